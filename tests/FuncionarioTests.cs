/*
 * Tests the employee screens of a running site end to end: search, create, detail, edit, delete
 * and spreadsheet export. Each test uses Site to make a uniquely named employee, then reads back
 * the HTML or JSON the site returns. Unique names keep each test's searches from matching rows
 * left by other tests.
 */
using System.Text.RegularExpressions;
using Xunit;

namespace CORE.BackOffice.UI.Tests
{
    public class FuncionarioTests
    {
        [Fact]
        public void SearchScreenOpensEmptyOrFilledFromTheQuery()
        {
            // Index starts with an empty Nome box, while IndexGet fills the box from the query
            // string.
            Assert.Contains("<input id=\"Nome\" name=\"Nome\" type=\"text\" value=\"\"", Site.Get("/Funcionario/Index"));
            Assert.Contains("value=\"Maria\"", Site.Get("/Funcionario/IndexGet?Nome=Maria"));
        }

        [Fact]
        public void UnknownAddressShowsThe404Page()
        {
            Assert.Contains("Página não encontrada", Site.Get("/Nada/Coisa"));
        }

        [Fact]
        public void SearchFindsByPartOfTheName()
        {
            // The random suffix makes the surname unique, so exactly the two employees created
            // below match and the count of 2 holds.
            var sobrenome = Site.NewName("Souza");
            Site.CreateFuncionario("Ana " + sobrenome);
            Site.CreateFuncionario("Bruno " + sobrenome);

            Assert.Equal(2, Site.Search(sobrenome).Count);
            Assert.Contains("Nenhum registro encontrado", Site.Post("/Funcionario/Index", "Nome", Site.NewName("Ninguém")));
        }

        /// <summary>
        /// N&amp;#227;o is the HTML-encoded Não, as the page renders it.
        /// </summary>
        [Theory]
        [InlineData("1", "N&#227;o", true)]
        [InlineData("3", "Sim", false)]
        [InlineData("2", "N&#227;o", false)]
        public void CreateStoresTheSalaryAndTheExperienceChoice(string experiencia, string efetivado, bool ciente)
        {
            var nome = Site.NewName("Carla");
            var answer = Site.CreateFuncionario(nome, "1,234.56", experiencia);
            Assert.Equal("Success", answer["status"]);
            Assert.Equal("Registro incluído com sucesso!", answer["result"]);

            var detail = Site.Get("/Funcionario/Detail/" + Site.Search(nome)[0]);
            Assert.Contains("<dd>1,234.56</dd>", detail);
            Assert.Contains("<dt>Efetivado</dt><dd>" + efetivado + "</dd>", detail);
            // Checks presence and absence both. The user id is expected only for experience choice
            // 1; for choices 3 and 2 it must be missing.
            Assert.Equal(ciente, detail.Contains("<dd>6f1c2a4e-0b7d-4c1e-9a53-2d8e7f4b1c90</dd>"));
        }

        [Fact]
        public void CreateWithoutSalaryAnswersWithError()
        {
            var nome = Site.NewName("Sem Salário");
            // An empty salary answers Error and stores nothing, so the search afterwards finds no
            // row.
            Assert.Equal("Error", Site.CreateFuncionario(nome, "")["status"]);
            Assert.Empty(Site.Search(nome));
        }

        [Fact]
        public void EditShowsTheChoicesAndSavesTheChange()
        {
            var nome = Site.NewName("Diego");
            Site.CreateFuncionario(nome, "1,234.56", "1");
            var id = Site.Search(nome)[0];

            var form = Site.Get("/Funcionario/Edit/" + id);
            // The select named IdSexo must have option 2, Feminino, selected on the next line,
            // matching the IdSexo 2 sent on create.
            Assert.Matches("name=\"IdSexo\">.*\\n.*<option selected=\"selected\" value=\"2\">Feminino", form);
            Assert.Contains("<option selected=\"selected\" value=\"25\">SP</option>", form);
            Assert.Contains("name=\"IdExperienciaVencer\"", form);
            // Reads the selected Cargo and Loja values so the edit posts them back unchanged.
            var cargo = Regex.Match(form, "<option selected=\"selected\" value=\"([^\"]+)\">Caixa").Groups[1].Value;
            var loja = Regex.Match(form, "name=\"IdLoja\"><option selected=\"selected\" value=\"([^\"]+)\"").Groups[1].Value;

            // Changes the name, birth date, salary and state (IdEstado 5) and sends the user id,
            // so each change can be checked on the detail page.
            var answer = Site.Json("/Funcionario/Edit", "IdFuncionario", id, "Nome", nome + " Editado", "NrCPF", "1",
                "DtNascimento", "1991-01-31", "IdCargo", cargo, "IdLoja", loja, "IdSexo", "1", "IdCategoriaHabilitacao", "3",
                "IdEstadoCivil", "1", "IdTipoConta", "2", "IdEstado", "5", "SalarioBase", "2,000.50", "Efetivado", "False",
                "UserCienteVencExperiencia", "6f1c2a4e-0b7d-4c1e-9a53-2d8e7f4b1c90");
            Assert.Equal("Registro alterado com sucesso!", answer["result"]);

            var detail = Site.Get("/Funcionario/Detail/" + id);
            Assert.Contains(nome + " Editado", detail);
            Assert.Contains("<dd>2,000.50</dd>", detail);
            // The date posted as 1991-01-31 is shown as 31/01/1991.
            Assert.Contains("<dd>31/01/1991</dd>", detail);
            Assert.Contains("<dd>6f1c2a4e-0b7d-4c1e-9a53-2d8e7f4b1c90</dd>", detail);
            // State 5 is now the selected option, labelled BA, in place of SP.
            Assert.Contains("<option selected=\"selected\" value=\"5\">BA</option>", Site.Get("/Funcionario/Edit/" + id));
        }

        [Fact]
        public void DeleteRemovesTheEmployee()
        {
            var nome = Site.NewName("Eva");
            Site.CreateFuncionario(nome);

            // Delete takes the employee id in the path and answers JSON with the message in
            // "result".
            Assert.Equal("Registro excluído com sucesso!", Site.Json("/Funcionario/Delete/" + Site.Search(nome)[0])["result"]);
            Assert.Empty(Site.Search(nome));
        }

        [Fact]
        public void ExportGivesTheFilteredListAsAnXlsAttachment()
        {
            var sobrenome = Site.NewName("Lima");
            Site.CreateFuncionario("Fabio " + sobrenome);
            Site.CreateFuncionario("Gina " + sobrenome);

            // The export posts the same Nome filter as the search form. The answer is an
            // attachment whose body is read as HTML table text.
            var response = Site.Send("/Funcionario/ExportToExcel", Site.Form("Nome", sobrenome));
            Assert.Equal("MyExcelFile.xls", response.Content.Headers.ContentDisposition.FileName);
            var sheet = response.Content.ReadAsStringAsync().Result;
            Assert.Contains("<td>Fabio " + sobrenome + "</td>", sheet);
            Assert.Contains("<td>Gina " + sobrenome + "</td>", sheet);
        }
    }
}
