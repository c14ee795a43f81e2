/*
 * Encargo fields for display, with Valor as N2 text such as "1,500.00" instead of a decimal.
 */
using System;

namespace CORE.BackOffice.UI.ViewModels.Funcionario
{
    public class EncargoViewModel
    {
        public Guid IdEncargo { get; set; }
        public Guid IdFuncionario { get; set; }
        public string Valor { get; set; }
        public Guid CreateUser { get; set; }
        public Guid? UserModified { get; set; }
    }
}
