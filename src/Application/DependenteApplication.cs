/*
 * Creates, edits and deletes Dependente rows through the ApplicationBase helpers, with a new GUID
 * key made in Create.
 */
using System;
using CORE.Application.Interfaces;
using CORE.Domain.Entities;

namespace CORE.Application
{
    public class DependenteApplication : ApplicationBase, IDependenteApplication
    {
        /// <summary>
        /// Each name here must match a Dependente property exactly, because ApplicationBase reads
        /// each value by its column name.
        /// </summary>
        private const string Columns = "Nome, NrCPF, DtNascimento, Parentesco, FlActive";

        public Guid Create(Dependente dependente)
        {
            dependente.IdDependente = Guid.NewGuid();
            // IdFuncionario and CreateUser must already be set by the caller; only the key is made
            // here.
            Insert("Dependente", "IdDependente, IdFuncionario, CreateUser, " + Columns, dependente);
            return dependente.IdDependente;
        }

        public void Edit(Dependente dependente)
        {
            // IdFuncionario and CreateUser are left out, so an edit keeps the owner and creator
            // from the insert.
            Update("Dependente", "IdDependente", "UserModified, " + Columns, dependente);
        }

        public void Delete(Guid id)
        {
            Delete("Dependente", "IdDependente", id);
        }
    }
}
