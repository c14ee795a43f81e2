/*
 * Lists the active rows of the Loja table sorted by Nome, opening and disposing a SQLite
 * connection on every call.
 */
using System.Collections.Generic;
using System.Linq;
using CORE.Application.Interfaces;
using CORE.Domain.Entities;
using Dapper;

namespace CORE.Application
{
    public class LojaApplication : ApplicationBase, ILojaApplication
    {
        public List<Loja> Get()
        {
            using (var db = Connection())
                return db.Query<Loja>("select * from Loja where FlActive order by Nome").ToList();
        }
    }
}
