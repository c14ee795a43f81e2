/*
 * Operations on Funcionario rows: a name search, a full load with child lists, a create that
 * returns the new GUID, an edit and a delete.
 */
using System;
using System.Collections.Generic;
using CORE.Domain.Entities;

namespace CORE.Application.Interfaces
{
    public interface IFuncionarioApplication
    {
        List<Funcionario> Get(Funcionario filter);
        Funcionario GetById(Guid id);
        Guid Create(Funcionario funcionario);
        void Edit(Funcionario funcionario);
        void Delete(Guid id);
    }
}
