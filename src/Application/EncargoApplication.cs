/*
 * Creates, edits and deletes Encargo rows keyed by a GUID that Create makes and writes back to the
 * entity.
 */
using System;
using CORE.Application.Interfaces;
using CORE.Domain.Entities;

namespace CORE.Application
{
    public class EncargoApplication : ApplicationBase, IEncargoApplication
    {
        public Guid Create(Encargo encargo)
        {
            encargo.IdEncargo = Guid.NewGuid();
            Insert("Encargo", "IdEncargo, IdFuncionario, CreateUser, Valor", encargo);
            return encargo.IdEncargo;
        }

        public void Edit(Encargo encargo)
        {
            // An edit writes only Valor and UserModified; IdFuncionario and CreateUser stay as
            // inserted.
            Update("Encargo", "IdEncargo", "UserModified, Valor", encargo);
        }

        public void Delete(Guid id)
        {
            Delete("Encargo", "IdEncargo", id);
        }
    }
}
