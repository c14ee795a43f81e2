/*
 * Read, create and delete operations for Documento rows, which use integer keys.
 */
using CORE.Domain.Entities;

namespace CORE.Application.Interfaces
{
    public interface IDocumentoApplication
    {
        Documento GetById(int id);
        int Create(Documento documento);
        void Delete(int id);
    }
}
