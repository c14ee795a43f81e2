/*
 * Create, edit and delete operations for Ocorrencia rows; Create returns the integer key made by
 * the database.
 */
using CORE.Domain.Entities;

namespace CORE.Application.Interfaces
{
    public interface IOcorrenciaApplication
    {
        int Create(Ocorrencia ocorrencia);
        void Edit(Ocorrencia ocorrencia);
        void Delete(int id);
    }
}
