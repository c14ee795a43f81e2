/*
 * Registers AutoMapper maps from the domain entities to the Funcionario view models. Global.asax
 * adds this profile next to ViewModelToDomainMappingProfile in Mapper.Initialize. Amounts are
 * turned into text here.
 */
using System.Globalization;
using CORE.BackOffice.UI.ViewModels.Funcionario;
using CORE.Domain.Entities;

namespace CORE.BackOffice.UI.AutoMapper.AutoMapper
{
    public class DomainToViewModelMappingProfile : global::AutoMapper.Profile
    {
        public override string ProfileName
        {
            get { return "DomainToViewModelMappingProfile"; }
        }

        /// <summary>
        /// Amounts are written as "1,234.56", the text that ViewModelToDomainMappingProfile reads back.
        /// </summary>
        public DomainToViewModelMappingProfile()
        {
            // SalarioBase is formatted with N2 in the invariant culture, so 1234.5 becomes
            // "1,234.50". Cargo and Loja are select lists in the view model, unrelated to the
            // entity's Cargo and Loja objects, so they are ignored.
            CreateMap<Funcionario, FuncionarioViewModel>()
                .ForMember(vm => vm.SalarioBase, vm => vm.MapFrom(src => src.SalarioBase.Value.ToString("N2", CultureInfo.InvariantCulture)))
                .ForMember(vm => vm.UserCienteVencExperiencia, vm => vm.MapFrom(src => src.UserCienteVencExperiencia))
                .ForMember(vm => vm.Cargo, vm => vm.Ignore())
                .ForMember(vm => vm.Loja, vm => vm.Ignore());
            // The Dependente, Ocorrencia and Documento maps copy members by matching name, with no
            // configuration.
            CreateMap<Dependente, DependenteViewModel>();
            // Valor becomes text in the same way: 12.3 becomes "12.30".
            CreateMap<Encargo, EncargoViewModel>()
                .ForMember(vm => vm.Valor, vm => vm.MapFrom(src => src.Valor.ToString("N2", CultureInfo.InvariantCulture)));
            CreateMap<Ocorrencia, OcorrenciaViewModel>();
            CreateMap<Documento, DocumentoViewModel>();
        }
    }
}
