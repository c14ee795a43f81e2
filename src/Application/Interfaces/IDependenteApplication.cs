/*
 * Write operations for Dependente rows; Create returns the GUID key it assigns to the entity.
 */
using System;
using CORE.Domain.Entities;

namespace CORE.Application.Interfaces
{
    public interface IDependenteApplication
    {
        Guid Create(Dependente dependente);
        void Edit(Dependente dependente);
        void Delete(Guid id);
    }
}
