/*
 * Searches, loads, creates, edits and deletes Funcionario rows together with their Dependente,
 * Encargo, Ocorrencia and Documento rows. GetById fills the four child lists on the same
 * connection as the main query. Delete removes child rows before the Funcionario row. Create and
 * Edit go through the ApplicationBase helpers, which bind each named column to the property of the
 * same name.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using CORE.Application.Interfaces;
using CORE.Domain.Entities;
using Dapper;

namespace CORE.Application
{
    public class FuncionarioApplication : ApplicationBase, IFuncionarioApplication
    {
        /// <summary>
        /// Each name must match a Funcionario property exactly in case, because ApplicationBase
        /// looks the value up by name; SalarioBase and UserCienteVencExperiencia are nullable and
        /// may be written as null.
        /// </summary>
        private const string Columns = "Nome, NrCPF, DtNascimento, IdCargo, IdLoja, IdSexo, IdCategoriaHabilitacao, " +
            "IdEstadoCivil, IdTipoConta, IdEstado, SalarioBase, Efetivado, UserCienteVencExperiencia";

        public List<Funcionario> Get(Funcionario filter)
        {
            // A null Nome makes the first test true, so every employee is returned; otherwise Nome
            // matches anywhere in the name, e.g. "ana" matches "Mariana". The filter object itself
            // must not be null.
            using (var db = Connection())
                return db.Query<Funcionario>("select * from Funcionario where @Nome is null or Nome like '%' || @Nome || '%' order by Nome",
                    new { filter.Nome }).ToList();
        }

        public Funcionario GetById(Guid id)
        {
            using (var db = Connection())
            {
                // One parameter object serves all five queries.
                var p = new { id };
                // QuerySingle throws if no employee has the id, before any child query runs.
                var funcionario = db.QuerySingle<Funcionario>("select * from Funcionario where IdFuncionario = @id", p);
                funcionario.Dependentes = db.Query<Dependente>("select * from Dependente where IdFuncionario = @id order by Nome", p).ToList();
                funcionario.Encargos = db.Query<Encargo>("select * from Encargo where IdFuncionario = @id", p).ToList();
                funcionario.Ocorrencias = db.Query<Ocorrencia>("select * from Ocorrencia where IdFuncionario = @id order by DtOcorrencia", p).ToList();
                funcionario.Documentos = db.Query<Documento>("select * from Documento where IdFuncionario = @id", p).ToList();
                return funcionario;
            }
        }

        public Guid Create(Funcionario funcionario)
        {
            funcionario.IdFuncionario = Guid.NewGuid();
            Insert("Funcionario", "IdFuncionario, CreateUser, " + Columns, funcionario);
            return funcionario.IdFuncionario;
        }

        public void Edit(Funcionario funcionario)
        {
            Update("Funcionario", "IdFuncionario", "UserModified, " + Columns, funcionario);
        }

        public void Delete(Guid id)
        {
            // Child tables are cleared before Funcionario. Each Delete opens its own connection,
            // so the five statements do not form one transaction.
            foreach (var table in new[] { "Dependente", "Encargo", "Ocorrencia", "Documento", "Funcionario" })
                Delete(table, "IdFuncionario", id);
        }
    }
}
