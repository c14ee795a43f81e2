/*
 * Lists the active rows of the Cargo table sorted by Nome, opening and disposing a SQLite
 * connection on every call through ApplicationBase.Connection.
 */
using System.Collections.Generic;
using System.Linq;
using CORE.Application.Interfaces;
using CORE.Domain.Entities;
using Dapper;

namespace CORE.Application
{
    public class CargoApplication : ApplicationBase, ICargoApplication
    {
        public List<Cargo> Get()
        {
            using (var db = Connection())
                return db.Query<Cargo>("select * from Cargo where FlActive order by Nome").ToList();
        }
    }
}
