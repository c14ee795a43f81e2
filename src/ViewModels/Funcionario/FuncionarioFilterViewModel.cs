/*
 * Holds only the name text matched by the Funcionario search.
 */
namespace CORE.BackOffice.UI.ViewModels.Funcionario
{
    public class FuncionarioFilterViewModel
    {
        public string Nome { get; set; }
    }
}
