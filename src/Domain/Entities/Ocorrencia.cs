/*
 * An Ocorrencia row of one Funcionario; GetById lists them ordered by DtOcorrencia.
 */
using System;

namespace CORE.Domain.Entities
{
    public class Ocorrencia
    {
        /// <summary>
        /// Made by the database on insert and returned by Create, not written back to this
        /// property.
        /// </summary>
        public int IdOcorrencia { get; set; }
        public Guid IdFuncionario { get; set; }
        public string Nome { get; set; }
        public string Descricao { get; set; }
        public DateTime DtOcorrencia { get; set; }
        public bool FlActive { get; set; }
        public Guid CreateUser { get; set; }
        public Guid? UserModified { get; set; }
    }
}
