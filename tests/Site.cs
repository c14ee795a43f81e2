/*
 * Drives the running site over HTTP the way a browser would, for the UI tests. One shared
 * HttpClient sends every request, and each call blocks on .Result. Get, Post and Json build on
 * Open, Form and Send. CreateFuncionario, Search and NewName chain these into the employee steps
 * the tests repeat.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Net.Http;
using System.Text.RegularExpressions;
using System.Web.Script.Serialization;

namespace CORE.BackOffice.UI.Tests
{
    /// <summary>
    /// The running site (run.sh test sets SITE), used as a browser would.
    /// </summary>
    public static class Site
    {
        /// <summary>
        /// Shared by all tests. The SITE environment variable picks the base address, with a local
        /// default when it is unset.
        /// </summary>
        private static readonly HttpClient Client = new HttpClient
        {
            BaseAddress = new Uri(Environment.GetEnvironmentVariable("SITE") ?? "http://127.0.0.1:8080")
        };

        public static HttpResponseMessage Open(string url)
        {
            return Client.GetAsync(url).Result;
        }

        public static string Get(string url)
        {
            return Open(url).Content.ReadAsStringAsync().Result;
        }

        public static HttpResponseMessage Send(string url, HttpContent content)
        {
            return Client.PostAsync(url, content).Result;
        }

        /// <summary>A form of name, value, name, value, ...</summary>
        public static FormUrlEncodedContent Form(params string[] fields)
        {
            // Pairs items as name and value. An odd last item is dropped, so ("Nome","Ana","X")
            // sends only Nome=Ana.
            return new FormUrlEncodedContent(Enumerable.Range(0, fields.Length / 2)
                .Select(i => new KeyValuePair<string, string>(fields[2 * i], fields[2 * i + 1])));
        }

        public static string Post(string url, params string[] fields)
        {
            return Send(url, Form(fields)).Content.ReadAsStringAsync().Result;
        }

        public static Dictionary<string, object> Json(string url, params string[] fields)
        {
            // Nested JSON objects come back as dictionaries, which lets tests cast "result" to
            // IDictionary.
            return new JavaScriptSerializer().Deserialize<Dictionary<string, object>>(Post(url, fields));
        }

        /// <summary>Creates an employee through the Create form, with the first Cargo and Loja offered.</summary>
        public static Dictionary<string, object> CreateFuncionario(string nome, string salario = "1,234.56", string experiencia = "2")
        {
            var form = Get("/Funcionario/Create");
            // Takes the value of the first option right after the select's name. It gives an empty
            // string when no such select is found.
            Func<string, string> first = name => Regex.Match(form, "name=\"" + name + "\"><option value=\"([^\"]+)\"").Groups[1].Value;
            return Json("/Funcionario/Create", "Nome", nome, "NrCPF", "123.456.789-00", "DtNascimento", "1990-05-20",
                "IdCargo", first("IdCargo"), "IdLoja", first("IdLoja"), "IdSexo", "2", "IdCategoriaHabilitacao", "2",
                "IdEstadoCivil", "2", "IdTipoConta", "1", "IdEstado", "25", "SalarioBase", salario, "IdExperienciaVencer", experiencia);
        }

        /// <summary>The ids of the employees that the search finds by this name.</summary>
        public static List<string> Search(string nome)
        {
            // Collects each 36-character id from the Edit links in the results page. No match
            // gives an empty list.
            return Regex.Matches(Post("/Funcionario/Index", "Nome", nome), "Edit/([0-9a-f-]{36})")
                .Cast<Match>().Select(m => m.Groups[1].Value).ToList();
        }

        public static string NewName(string prefix)
        {
            // Appends 8 hex characters of a new Guid, for example "Helena 3f2a9c1b", so names do
            // not repeat between runs.
            return prefix + " " + Guid.NewGuid().ToString("N").Substring(0, 8);
        }
    }
}
