/*
 * A Funcionario row plus navigation members that its table columns do not fill. GetById loads the
 * four child lists. The shown queries leave Cargo, Loja and USERCienteVencExperiencia unset.
 */
using System;
using System.Collections.Generic;

namespace CORE.Domain.Entities
{
    public class Funcionario
    {
        public Guid IdFuncionario { get; set; }
        public string Nome { get; set; }
        public string NrCPF { get; set; }
        public DateTime DtNascimento { get; set; }
        public Guid IdCargo { get; set; }
        public Cargo Cargo { get; set; }
        public Guid IdLoja { get; set; }
        public Loja Loja { get; set; }
        /// <summary>
        /// IdSexo through IdEstado hold the 1-based positions of BaseController's fixed lists, e.g.
        /// IdTipoConta 3 is Salário.
        /// </summary>
        public int IdSexo { get; set; }
        public int IdCategoriaHabilitacao { get; set; }
        public int IdEstadoCivil { get; set; }
        public int IdTipoConta { get; set; }
        public int IdEstado { get; set; }
        /// <summary>
        /// Nullable here, while the view model carries it as N2 text.
        /// </summary>
        public decimal? SalarioBase { get; set; }
        public bool Efetivado { get; set; }
        public Guid? UserCienteVencExperiencia { get; set; }
        /// <summary>
        /// This User object is unrelated to the GUID column above, and the GUID is the only one of
        /// the two that is saved.
        /// </summary>
        public User USERCienteVencExperiencia { get; set; }
        public Guid CreateUser { get; set; }
        public Guid? UserModified { get; set; }
        public List<Dependente> Dependentes { get; set; }
        public List<Encargo> Encargos { get; set; }
        public List<Ocorrencia> Ocorrencias { get; set; }
        public List<Documento> Documentos { get; set; }
    }
}
