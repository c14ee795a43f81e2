/*
 * Funcionario fields for editing, with a SelectListItem list beside each selectable id to feed its
 * drop-down. SalarioBase is N2 text written by DomainToViewModelMappingProfile and read back by
 * ViewModelToDomainMappingProfile. The child lists hold the mapped Dependente, Encargo, Ocorrencia
 * and Documento view models.
 */
using System;
using System.Collections.Generic;
using System.Web.Mvc;

namespace CORE.BackOffice.UI.ViewModels.Funcionario
{
    public class FuncionarioViewModel
    {
        public Guid IdFuncionario { get; set; }
        public string Nome { get; set; }
        public string NrCPF { get; set; }
        public DateTime DtNascimento { get; set; }
        public Guid IdCargo { get; set; }
        /// <summary>
        /// The entity mapping ignores this, so it stays null until a SelectList such as the one
        /// from DDLCargo is assigned.
        /// </summary>
        public IEnumerable<SelectListItem> Cargo { get; set; }
        public Guid IdLoja { get; set; }
        public IEnumerable<SelectListItem> Loja { get; set; }
        /// <summary>
        /// The int ids match the 1-based positions of BaseController's fixed lists, e.g. IdSexo 2
        /// is Feminino.
        /// </summary>
        public int IdSexo { get; set; }
        public IEnumerable<SelectListItem> Sexo { get; set; }
        public int IdCategoriaHabilitacao { get; set; }
        public IEnumerable<SelectListItem> CategoriaHabilitacao { get; set; }
        public int IdEstadoCivil { get; set; }
        public IEnumerable<SelectListItem> EstadoCivil { get; set; }
        public int IdTipoConta { get; set; }
        public IEnumerable<SelectListItem> TipoConta { get; set; }
        public int IdEstado { get; set; }
        public IEnumerable<SelectListItem> Estado { get; set; }
        /// <summary>
        /// Funcionario has no member of this name, so the mapping leaves it at 0, which matches no
        /// DDLExperienciaVencer item.
        /// </summary>
        public int IdExperienciaVencer { get; set; }
        public IEnumerable<SelectListItem> ExperienciaVencer { get; set; }
        public string SalarioBase { get; set; }
        public bool Efetivado { get; set; }
        /// <summary>
        /// Copied from the entity's GUID, not from its USERCienteVencExperiencia User object.
        /// </summary>
        public Guid? UserCienteVencExperiencia { get; set; }
        public Guid CreateUser { get; set; }
        public Guid? UserModified { get; set; }
        public List<DependenteViewModel> Dependentes { get; set; }
        public List<EncargoViewModel> Encargos { get; set; }
        public List<OcorrenciaViewModel> Ocorrencias { get; set; }
        public List<DocumentoViewModel> Documentos { get; set; }
    }
}
