/*
 * Tests the child records of one employee: dependents, charges, occurrences and uploaded
 * documents. Each test works against a live site through Site. xUnit builds a new instance for
 * each test, so the constructor creates a fresh, uniquely named employee every time. Rows are
 * saved through JSON actions and then checked in the Edit page's HTML. Deletes are checked by the
 * row disappearing from that page.
 */
using System.Collections;
using System.Net.Http;
using System.Net.Http.Headers;
using System.Text;
using System.Text.RegularExpressions;
using Xunit;

namespace CORE.BackOffice.UI.Tests
{
    public class FuncionarioChildrenTests
    {
        /// <summary>
        /// Id of the employee created for this test, taken from the search results, and used in
        /// every save and page read.
        /// </summary>
        private readonly string id;

        public FuncionarioChildrenTests()
        {
            var nome = Site.NewName("Helena");
            Site.CreateFuncionario(nome);
            // The unique name gives exactly one search match, so index 0 is the employee just
            // created.
            id = Site.Search(nome)[0];
        }

        private string EditPage()
        {
            return Site.Get("/Funcionario/Edit/" + id);
        }

        /// <summary>Saves a row, checks the answer and returns the saved row.</summary>
        private IDictionary Incluir(string action, params string[] fields)
        {
            // The fields are name and value pairs. An empty row id such as IdDependente "" asks
            // for a new row.
            var answer = Site.Json("/Funcionario/" + action, fields);
            Assert.Equal("Success", answer["status"]);
            Assert.Equal("Registro incluído com sucesso!", answer["message"]);
            return (IDictionary)answer["result"];
        }

        private void Delete(string action, object rowId)
        {
            // Delete actions put the success text in "result", not in "message" as saves do.
            Assert.Equal("Registro excluído com sucesso!", Site.Json("/Funcionario/" + action, "Id", rowId.ToString())["result"]);
        }

        [Fact]
        public void DependentsAreAddedChangedAndDeleted()
        {
            var primeiro = Incluir("IncluirDependente", "IdFuncionario", id, "IdDependente", "", "Nome", "Joana",
                "NrCPF", "1", "DtNascimento", "2015-01-02", "Parentesco", "Filha", "FlActive", "true");
            Incluir("IncluirDependente", "IdFuncionario", id, "IdDependente", "", "Nome", "Pedro",
                "NrCPF", "2", "DtNascimento", "2017-03-04", "Parentesco", "Filho", "FlActive", "true");
            // Passing the first row's id back makes this a change of that row instead of a third
            // insert.
            Incluir("IncluirDependente", "IdFuncionario", id, "IdDependente", primeiro["IdDependente"].ToString(), "Nome", "Joana Maria",
                "NrCPF", "1", "DtNascimento", "2015-01-02", "Parentesco", "Filha", "FlActive", "true");

            var page = EditPage();
            Assert.Contains("<td>Joana Maria</td>", page);
            Assert.Contains("<td>Pedro</td>", page);
            // Only the old name is missing from the page, which shows the change replaced Joana
            // rather than adding a row.
            Assert.DoesNotContain("<td>Joana</td>", page);

            Delete("DeleteDependente", primeiro["IdDependente"]);
            Assert.DoesNotContain("Joana Maria", EditPage());
        }

        [Fact]
        public void ChargeValueGetsTheSalaryConversionAndIsDeleted()
        {
            // The value is sent in comma-thousands, dot-decimal form, and the page is expected to
            // show it back in the same text.
            var encargo = Incluir("IncluirEncargo", "IdFuncionario", id, "IdEncargo", "", "Valor", "2,500.00");
            Assert.Contains("<td>2,500.00</td>", EditPage());

            Delete("DeleteEncargo", encargo["IdEncargo"]);
            Assert.DoesNotContain("<td>2,500.00</td>", EditPage());
        }

        [Fact]
        public void OccurrencesGetNewIdsAndAreDeleted()
        {
            var falta = Incluir("IncluirOcorrencia", "IdFuncionario", id, "IdOcorrencia", "", "Nome", "Falta",
                "Descricao", "Sem aviso", "DtOcorrencia", "2026-01-05", "FlActive", "true");
            var atraso = Incluir("IncluirOcorrencia", "IdFuncionario", id, "IdOcorrencia", "", "Nome", "Atraso",
                "Descricao", "Trânsito", "DtOcorrencia", "2026-01-06", "FlActive", "true");
            // A saved occurrence gets a nonzero id, and the two inserts get different ids, so
            // deleting one leaves the other.
            Assert.NotEqual(0, falta["IdOcorrencia"]);
            Assert.NotEqual(falta["IdOcorrencia"], atraso["IdOcorrencia"]);
            Assert.Contains("<td>Atraso</td>", EditPage());

            Delete("DeleteOcorrencia", falta["IdOcorrencia"]);
            var page = EditPage();
            Assert.DoesNotContain("<td>Falta</td>", page);
            Assert.Contains("<td>Atraso</td>", page);
        }

        [Fact]
        public void UploadedFilesAreDownloadedBackAndDeleted()
        {
            // One file holds bytes 0 and 255 and the other plain text, so the byte-for-byte
            // compare after download covers binary content too.
            var files = new[] { new { Nome = "folha.bin", Bytes = new byte[] { 0, 1, 2, 255 } },
                                new { Nome = "contrato.txt", Bytes = Encoding.UTF8.GetBytes("contrato") } };
            var upload = new MultipartFormDataContent { { new StringContent(id), "IdFuncionario" } };
            foreach (var file in files)
            {
                var content = new ByteArrayContent(file.Bytes);
                content.Headers.ContentType = new MediaTypeHeaderValue("application/octet-stream"); // as a browser sends it
                upload.Add(content, "files", file.Nome);
            }
            Assert.Contains("\"status\":\"Success\"", Site.Send("/Funcionario/FileUpload", upload).Content.ReadAsStringAsync().Result);

            var page = EditPage();
            foreach (var file in files)
            {
                // Finds the download link whose text starts with this file name and keeps the path
                // with its numeric idDocumento.
                var link = Regex.Match(page, "href=\"(/Funcionario/FileDownload\\?idDocumento=\\d+)\">" + file.Nome).Groups[1].Value;
                var response = Site.Open(link);
                // The download must come back under the name it was uploaded with, and with the
                // same bytes.
                Assert.Equal(file.Nome, response.Content.Headers.ContentDisposition.FileName);
                Assert.Equal(file.Bytes, response.Content.ReadAsByteArrayAsync().Result);
            }

            // The id is read from the page fetched before the delete, and only folha.bin is
            // removed.
            Delete("DeleteDocumento", Regex.Match(page, "idDocumento=(\\d+)\">folha.bin").Groups[1].Value);
            Assert.DoesNotContain("folha.bin", EditPage());
        }

        [Fact]
        public void UploadWithoutFilesAnswersWithWarning()
        {
            // A browser sends an empty part for a file input with nothing chosen.
            var empty = new ByteArrayContent(new byte[0]);
            // The quotes are written into Name and FileName so the header reads name="files" and
            // filename="", as a browser sends it.
            empty.Headers.ContentDisposition = new ContentDispositionHeaderValue("form-data") { Name = "\"files\"", FileName = "\"\"" };
            empty.Headers.ContentType = new MediaTypeHeaderValue("application/octet-stream");
            // The empty part is added without a name argument because its Content-Disposition is
            // already set above.
            var upload = new MultipartFormDataContent { { new StringContent(id), "IdFuncionario" }, empty };

            var answer = Site.Send("/Funcionario/FileUpload", upload).Content.ReadAsStringAsync().Result;
            // With only an empty file part, the site answers with a Warning status and a message,
            // not Success.
            Assert.Contains("\"status\":\"Warning\"", answer);
            Assert.Contains("Necessário selecionar ao menos 1 arquivo!", answer);
        }
    }
}
