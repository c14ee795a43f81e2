/*
 * A Dependente row that belongs to one Funcionario through IdFuncionario.
 */
using System;

namespace CORE.Domain.Entities
{
    public class Dependente
    {
        /// <summary>
        /// DependenteApplication.Create assigns a new GUID here, overwriting any value set before.
        /// </summary>
        public Guid IdDependente { get; set; }
        public Guid IdFuncionario { get; set; }
        public string Nome { get; set; }
        public string NrCPF { get; set; }
        public DateTime DtNascimento { get; set; }
        public string Parentesco { get; set; }
        public bool FlActive { get; set; }
        public Guid CreateUser { get; set; }
        public Guid? UserModified { get; set; }
    }
}
