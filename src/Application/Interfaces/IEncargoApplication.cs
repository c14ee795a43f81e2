/*
 * Create, edit and delete operations for Encargo rows; Create returns the new GUID key.
 */
using System;
using CORE.Domain.Entities;

namespace CORE.Application.Interfaces
{
    public interface IEncargoApplication
    {
        Guid Create(Encargo encargo);
        void Edit(Encargo encargo);
        void Delete(Guid id);
    }
}
