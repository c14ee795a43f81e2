/*
 * Creates, edits and deletes Ocorrencia rows, whose integer key comes from the database on insert.
 */
using CORE.Application.Interfaces;
using CORE.Domain.Entities;

namespace CORE.Application
{
    public class OcorrenciaApplication : ApplicationBase, IOcorrenciaApplication
    {
        private const string Columns = "Nome, Descricao, DtOcorrencia, FlActive";

        public int Create(Ocorrencia ocorrencia)
        {
            // Returns last_insert_rowid as the new IdOcorrencia; the entity's own IdOcorrencia is
            // not set by this call.
            return InsertAutoIncrement("Ocorrencia", "IdFuncionario, CreateUser, " + Columns, ocorrencia);
        }

        public void Edit(Ocorrencia ocorrencia)
        {
            // IdFuncionario and CreateUser are not in the set list, so an edit cannot move an
            // occurrence to another employee.
            Update("Ocorrencia", "IdOcorrencia", "UserModified, " + Columns, ocorrencia);
        }

        public void Delete(int id)
        {
            Delete("Ocorrencia", "IdOcorrencia", id);
        }
    }
}
