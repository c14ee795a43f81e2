/*
 * Reads, creates and deletes Documento rows, whose integer key is made by the database on insert.
 */
using CORE.Application.Interfaces;
using CORE.Domain.Entities;
using Dapper;

namespace CORE.Application
{
    public class DocumentoApplication : ApplicationBase, IDocumentoApplication
    {
        public Documento GetById(int id)
        {
            // QuerySingle throws when no row, or more than one row, has the id.
            using (var db = Connection())
                return db.QuerySingle<Documento>("select * from Documento where IdDocumento = @id", new { id });
        }

        public int Create(Documento documento)
        {
            // Returns last_insert_rowid as the new IdDocumento.
            return InsertAutoIncrement("Documento", "IdFuncionario, Nome, Caminho, Extensao, CreateUser", documento);
        }

        public void Delete(int id)
        {
            Delete("Documento", "IdDocumento", id);
        }
    }
}
