/*
 * Contract for listing Loja rows, used by BaseController.DDLLoja for its drop-down.
 */
using System.Collections.Generic;
using CORE.Domain.Entities;

namespace CORE.Application.Interfaces
{
    public interface ILojaApplication
    {
        List<Loja> Get();
    }
}
