/*
 * Defines the AutoMapper rules that turn back-office UI view models into domain entities for
 * users, profiles, forms, configuration, employees, stores, positions, dependents, occurrences and
 * charges. The constructor registers each source and destination pair with CreateMap. The
 * ForMember calls link view-model properties, often upper-case with underscores, to entity
 * properties whose names differ. Most text values go through Trim, and navigation properties such
 * as Profile, Form, Cargo and Loja are ignored so that flat view-model fields never try to fill
 * related entities. Members not named in a ForMember are left to AutoMapper's same-name matching.
 */
using AutoMapper;
using CORE.BackOffice.UI.ViewModels.Cargo;
using CORE.BackOffice.UI.ViewModels.Configuration;
using CORE.BackOffice.UI.ViewModels.Form;
using CORE.BackOffice.UI.ViewModels.Funcionario;
using CORE.BackOffice.UI.ViewModels.Loja;
using CORE.BackOffice.UI.ViewModels.Profile;
using CORE.BackOffice.UI.ViewModels.ProfileForm;
using CORE.BackOffice.UI.ViewModels.User;
using CORE.Domain.Entities;

namespace CORE.BackOffice.UI.AutoMapper.AutoMapper
{
    /// <summary>
    /// Derives from AutoMapper's Profile, written with global:: because this project also has its
    /// own ViewModels.Profile namespace and a domain Profile entity.
    /// </summary>
    public class ViewModelToDomainMappingProfile : global::AutoMapper.Profile

    {
        /// <summary>
        /// Returns a fixed string that identifies this profile's maps within the mapper
        /// configuration.
        /// </summary>
        public override string ProfileName
        {
            get { return "ViewModelToDomainMappingProfile"; }
        }

        /// <summary>
        /// All maps are registered here, so they exist once the profile has been constructed and
        /// added to a mapper configuration.
        /// </summary>
        public ViewModelToDomainMappingProfile()
        {

            #region User
            // This filter map sets no IdUser or Password explicitly. Those members are filled only
            // if the filter view model has properties whose names match.
            CreateMap<UserFilterViewModel, CORE.Domain.Entities.User>()
               .ForMember(ent => ent.Profile, ent => ent.Ignore())
               .ForMember(ent => ent.IdProfile, ent => ent.MapFrom(src => src.ID_PROFILE))
               .ForMember(ent => ent.Name, ent => ent.MapFrom(src => src.NAME_USER.Trim()))
               .ForMember(ent => ent.Login, ent => ent.MapFrom(src => src.LOGIN_USER.Trim()))
               .ForMember(ent => ent.Email, ent => ent.MapFrom(src => src.EMAIL.Trim()))
               .ForMember(ent => ent.Document, ent => ent.MapFrom(src => src.DOCUMENT.Trim()))
               .ForMember(ent => ent.FlActive, ent => ent.MapFrom(src => src.FL_ACTIVE));//BOOL
            // The edit map also carries the key and the password, and Trim strips outer spaces
            // from the password before it reaches the entity.
            CreateMap<UserViewModel, CORE.Domain.Entities.User>()
               .ForMember(ent => ent.Profile, ent => ent.Ignore())
               .ForMember(ent => ent.IdUser, ent => ent.MapFrom(src => src.ID_USER))
               .ForMember(ent => ent.IdProfile, ent => ent.MapFrom(src => src.ID_PROFILE))
               .ForMember(ent => ent.Name, ent => ent.MapFrom(src => src.NAME_USER.Trim()))
               .ForMember(ent => ent.Login, ent => ent.MapFrom(src => src.LOGIN_USER.Trim()))
               .ForMember(ent => ent.Email, ent => ent.MapFrom(src => src.EMAIL.Trim()))
               .ForMember(ent => ent.Document, ent => ent.MapFrom(src => src.DOCUMENT.Trim()))
               .ForMember(ent => ent.Password, ent => ent.MapFrom(src => src.PASSWORD_USER.Trim()))
               .ForMember(ent => ent.FlActive, ent => ent.MapFrom(src => src.FL_ACTIVE));//BOOL
            #endregion

            #region USER - PROFILE
            // Profile maps only rename and trim. There is no navigation property here to ignore.
            CreateMap<ProfileFilterViewModel, CORE.Domain.Entities.Profile>()
               .ForMember(ent => ent.IdProfile, ent => ent.MapFrom(src => src.ID_PROFILE))
               .ForMember(ent => ent.Name, ent => ent.MapFrom(src => src.NAME_PROFILE.Trim()))
               .ForMember(ent => ent.FlActive, ent => ent.MapFrom(src => src.FL_ACTIVE));
            CreateMap<ProfileViewModel, CORE.Domain.Entities.Profile>()
               .ForMember(ent => ent.IdProfile, ent => ent.MapFrom(src => src.ID_PROFILE))
               .ForMember(ent => ent.Name, ent => ent.MapFrom(src => src.NAME_PROFILE.Trim()))
               .ForMember(ent => ent.FlActive, ent => ent.MapFrom(src => src.FL_ACTIVE));
            #endregion

            #region USER - PROFILE - FORM
            // For the filter, IgnoreAllUnmapped runs before the explicit members, and only the
            // profile, form and active flag are copied. The per-action flags are not among them.
            CreateMap<ProfileFormFilterViewModel, CORE.Domain.Entities.ProfileXForm>()
               .IgnoreAllUnmapped()
               .ForMember(ent => ent.Profile, ent => ent.Ignore())
               .ForMember(ent => ent.Form, ent => ent.Ignore())
               .ForMember(ent => ent.IdProfile, ent => ent.MapFrom(src => src.ID_PROFILE))
               .ForMember(ent => ent.IdForm, ent => ent.MapFrom(src => src.ID_FORM))
               .ForMember(ent => ent.FlActive, ent => ent.MapFrom(src => src.FL_ACTIVE));
            // The full map copies the link key, both foreign keys, the create, delete, search and
            // update permission flags, and CreateUser. The Profile and Form objects are ignored,
            // so only the ids tie the row to them.
            CreateMap<ProfileFormViewModel, CORE.Domain.Entities.ProfileXForm>()
               .ForMember(ent => ent.Profile, ent => ent.Ignore())
               .ForMember(ent => ent.Form, ent => ent.Ignore())
               .ForMember(ent => ent.IdProfileXForm, ent => ent.MapFrom(src => src.ID_PROFILE_X_FORM))
               .ForMember(ent => ent.IdProfile, ent => ent.MapFrom(src => src.ID_PROFILE))
               .ForMember(ent => ent.IdForm, ent => ent.MapFrom(src => src.ID_FORM))
               .ForMember(ent => ent.FlCreate, ent => ent.MapFrom(src => src.FL_CREATE))
               .ForMember(ent => ent.FlDelete, ent => ent.MapFrom(src => src.FL_DELETE))
               .ForMember(ent => ent.FlSearch, ent => ent.MapFrom(src => src.FL_SEARCH))
               .ForMember(ent => ent.FlUpdate, ent => ent.MapFrom(src => src.FL_UPDATE))
               .ForMember(ent => ent.FlActive, ent => ent.MapFrom(src => src.FL_ACTIVE))
               .ForMember(ent => ent.CreateUser, ent => ent.MapFrom(src => src.CREATE_USER));
            #endregion

            #region USER - PROFILE - FORM - FORM
            // The form filter copies name and description but not the icon, which only
            // FormViewModel supplies.
            CreateMap<FormFilterViewModel, CORE.Domain.Entities.Form>()
               .ForMember(ent => ent.IdForm, ent => ent.MapFrom(src => src.ID_FORM))
               .ForMember(ent => ent.Name, ent => ent.MapFrom(src => src.NAME_FORM.Trim()))
               .ForMember(ent => ent.Descricao, ent => ent.MapFrom(src => src.DESC_FORM.Trim()))
               .ForMember(ent => ent.FlActive, ent => ent.MapFrom(src => src.FL_ACTIVE));
            // ICON_FORM is trimmed like the other text fields.
            CreateMap<FormViewModel, CORE.Domain.Entities.Form>()
               .ForMember(ent => ent.IdForm, ent => ent.MapFrom(src => src.ID_FORM))
               .ForMember(ent => ent.Name, ent => ent.MapFrom(src => src.NAME_FORM.Trim()))
               .ForMember(ent => ent.Descricao, ent => ent.MapFrom(src => src.DESC_FORM.Trim()))
               .ForMember(ent => ent.Icon, ent => ent.MapFrom(src => src.ICON_FORM.Trim()))
               .ForMember(ent => ent.FlActive, ent => ent.MapFrom(src => src.FL_ACTIVE));
            #endregion

            #region CONFIGURATION
            // The system configuration map carries the id and trims the system name and color
            // text.
            CreateMap<ConfigurationViewModel, CORE.Domain.Entities.ConfigurationSystem>()
               .ForMember(ent => ent.IdConfigurationSystem, ent => ent
                .MapFrom(src => src.ID_CONFIGURATION_SYSTEM))
               .ForMember(ent => ent.Name, ent => ent.MapFrom(src => src.NAME_SYSTEM.Trim()))
               .ForMember(ent => ent.ColorSystem, ent => ent.MapFrom(src => src.COLOR_SYSTEM.Trim()));
            #endregion

            #region FUNCIONÁRIO
            // SalarioBase is rewritten as text: commas are removed first, then the dot becomes a
            // comma. For example "1,234.56" becomes "1234.56" and then "1234,56". The two steps
            // must run in this order, or the new comma would be stripped as well. The entity has
            // two members that differ only in letter case. Only UserCienteVencExperiencia is
            // filled, and USERCienteVencExperiencia is ignored, along with the Cargo and Loja
            // objects.
            CreateMap<FuncionarioViewModel, Funcionario>()
                .ForMember(ent => ent.SalarioBase, ent => ent
                .MapFrom(src => src.SalarioBase.Replace(",", "").Replace('.', ',')))
                .ForMember(ent => ent.UserCienteVencExperiencia, ent => ent.MapFrom(src => src.UserCienteVencExperiencia))
                .ForMember(ent => ent.USERCienteVencExperiencia, ent => ent.Ignore())
                .ForMember(ent => ent.Cargo, ent => ent.Ignore())
                .ForMember(ent => ent.Loja, ent => ent.Ignore());

            // These maps have no ForMember calls, so they depend entirely on properties with
            // matching names.
            CreateMap<DependenteViewModel, Dependente>();
            // A Funcionario built from the filter has only those members whose names match the
            // filter view model's properties.
            CreateMap<FuncionarioFilterViewModel, Funcionario>();
            #endregion

            #region LOJA 
            // The store filter takes its active flag from FL_ACTIVE, while the store view model
            // below uses FlActive.
            CreateMap<LojaFilterViewModel, Loja>()
               .ForMember(ent => ent.IdLoja, ent => ent.MapFrom(src => src.IdLoja))
               .ForMember(ent => ent.Nome, ent => ent.MapFrom(src => src.Nome.Trim()))
               .ForMember(ent => ent.CNPJ, ent => ent.MapFrom(src => src.CNPJ.Trim()))
               .ForMember(ent => ent.Descricao, ent => ent.MapFrom(src => src.Descricao.Trim()))
               .ForMember(ent => ent.FlActive, ent => ent.MapFrom(src => src.FL_ACTIVE));//BOOL
            // The full store map trims the name, CNPJ and description text.
            CreateMap<LojaViewModel, Loja>()
               .ForMember(ent => ent.IdLoja, ent => ent.MapFrom(src => src.IdLoja))
               .ForMember(ent => ent.Nome, ent => ent.MapFrom(src => src.Nome.Trim()))
               .ForMember(ent => ent.CNPJ, ent => ent.MapFrom(src => src.CNPJ.Trim()))
               .ForMember(ent => ent.Descricao, ent => ent.MapFrom(src => src.Descricao.Trim()))
               .ForMember(ent => ent.FlActive, ent => ent.MapFrom(src => src.FlActive));//BOOL
            #endregion

            #region CARGO 
            // The position maps copy the id and the trimmed name, and they differ only in which
            // active-flag property they read.
            CreateMap<CargoFilterViewModel, Cargo>()
               .ForMember(ent => ent.IdCargo, ent => ent.MapFrom(src => src.IdCargo))
               .ForMember(ent => ent.Nome, ent => ent.MapFrom(src => src.Nome.Trim()))
               .ForMember(ent => ent.FlActive, ent => ent.MapFrom(src => src.FL_ACTIVE));//BOOL
            // Here the active flag comes from FlActive.
            CreateMap<CargoViewModel, Cargo>()
               .ForMember(ent => ent.IdCargo, ent => ent.MapFrom(src => src.IdCargo))
               .ForMember(ent => ent.Nome, ent => ent.MapFrom(src => src.Nome.Trim()))
               .ForMember(ent => ent.FlActive, ent => ent.MapFrom(src => src.FlActive));//BOOL
            #endregion

            #region DEPENDENTE
            // This map sets the dependent's key, its employee id, the trimmed name, CPF and
            // relationship, the birth date and the active flag.
            CreateMap<DependenteViewModel, Dependente>()
               .ForMember(ent => ent.IdDependente, ent => ent.MapFrom(src => src.IdDependente))
               .ForMember(ent => ent.IdFuncionario, ent => ent.MapFrom(src => src.IdFuncionario))
               .ForMember(ent => ent.Nome, ent => ent.MapFrom(src => src.Nome.Trim()))
               .ForMember(ent => ent.NrCPF, ent => ent.MapFrom(src => src.NrCPF.Trim()))
               .ForMember(ent => ent.DtNascimento, ent => ent.MapFrom(src => src.DtNascimento))
               .ForMember(ent => ent.Parentesco, ent => ent.MapFrom(src => src.Parentesco.Trim()))
               .ForMember(ent => ent.FlActive, ent => ent.MapFrom(src => src.FlActive));//BOOL
            #endregion

            #region OCORRENCIA
            // The occurrence map keeps the employee id as a plain foreign key and trims the name
            // and description.
            CreateMap<OcorrenciaViewModel, Ocorrencia>()
               .ForMember(ent => ent.IdOcorrencia, ent => ent.MapFrom(src => src.IdOcorrencia))
               .ForMember(ent => ent.IdFuncionario, ent => ent.MapFrom(src => src.IdFuncionario))
               .ForMember(ent => ent.Nome, ent => ent.MapFrom(src => src.Nome.Trim()))
               .ForMember(ent => ent.Descricao, ent => ent.MapFrom(src => src.Descricao.Trim()))
               .ForMember(ent => ent.DtOcorrencia, ent => ent.MapFrom(src => src.DtOcorrencia))
               .ForMember(ent => ent.FlActive, ent => ent.MapFrom(src => src.FlActive));//BOOL
            #endregion
            #region User
            // Only Password is set explicitly, trimmed. Any other User member is filled only where
            // ChangePasswordViewModel has a property with the same name.
            CreateMap<ChangePasswordViewModel, CORE.Domain.Entities.User>()
               .ForMember(ent => ent.Password, ent => ent.MapFrom(src => src.Password.Trim()));

            #endregion

            #region Encargo
            // Valor goes through the same rewrite as SalarioBase: the commas are stripped first,
            // then the dot becomes a comma.
            CreateMap<EncargoViewModel, Encargo>()
                .ForMember(ent => ent.Valor, ent => ent
                .MapFrom(src => src.Valor.Replace(",", "").Replace('.', ',')));
            #endregion
        }
    }
}
