/*
 * Contract for listing Cargo rows, implemented by CargoApplication and injected into
 * BaseController.
 */
using System.Collections.Generic;
using CORE.Domain.Entities;

namespace CORE.Application.Interfaces
{
    public interface ICargoApplication
    {
        List<Cargo> Get();
    }
}
