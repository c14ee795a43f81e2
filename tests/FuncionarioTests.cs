using Xunit;

namespace CORE.BackOffice.UI.Tests
{
    public class FuncionarioTests
    {
        [Fact]
        public void SearchScreenOpensEmptyOrFilledFromTheQuery()
        {
            Assert.Contains("<input id=\"Nome\" name=\"Nome\" type=\"text\" value=\"\"", Site.Get("/Funcionario/Index"));
            Assert.Contains("value=\"Maria\"", Site.Get("/Funcionario/IndexGet?Nome=Maria"));
        }

        [Fact]
        public void UnknownAddressShowsThe404Page()
        {
            Assert.Contains("Página não encontrada", Site.Get("/Nada/Coisa"));
        }
    }
}
