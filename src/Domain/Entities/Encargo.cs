/*
 * An Encargo row of one Funcionario; EncargoViewModel shows Valor as N2 text.
 */
using System;

namespace CORE.Domain.Entities
{
    public class Encargo
    {
        public Guid IdEncargo { get; set; }
        public Guid IdFuncionario { get; set; }
        public decimal Valor { get; set; }
        public Guid CreateUser { get; set; }
        public Guid? UserModified { get; set; }
    }
}
