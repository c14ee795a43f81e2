/*
 * A Documento row of one Funcionario. IdDocumento is made by the database; Caminho and Extensao
 * are stored as given.
 */
using System;

namespace CORE.Domain.Entities
{
    public class Documento
    {
        public int IdDocumento { get; set; }
        public Guid IdFuncionario { get; set; }
        public string Nome { get; set; }
        public string Caminho { get; set; }
        public string Extensao { get; set; }
        public Guid CreateUser { get; set; }
    }
}
