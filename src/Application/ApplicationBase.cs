using System;
using System.Configuration;
using System.Data;
using System.Linq;
using Dapper;
using Mono.Data.Sqlite;

namespace CORE.Application
{
    /// <summary>
    /// Runs the parameterised SQL of the application classes on the SQLite database named by the
    /// connection string "CORE". Table and column names are the classes' own constants.
    /// </summary>
    public abstract class ApplicationBase
    {
        public static IDbConnection Connection()
        {
            return new SqliteConnection(ConfigurationManager.ConnectionStrings["CORE"].ConnectionString);
        }

        private static string InsertSql(string table, string columns)
        {
            return string.Format("insert into {0} ({1}) values (@{2})", table, columns, columns.Replace(", ", ", @"));
        }

        private static string[] Split(string columns)
        {
            return columns.Split(new[] { ", " }, StringSplitOptions.None);
        }

        /// <summary>
        /// The values of the named members only: Dapper would also take a member whose name differs
        /// in case alone, such as Funcionario.USERCienteVencExperiencia.
        /// </summary>
        private static DynamicParameters Parameters(string columns, object entity)
        {
            var parameters = new DynamicParameters();
            foreach (var column in Split(columns))
                parameters.Add(column, entity.GetType().GetProperty(column).GetValue(entity));
            return parameters;
        }

        protected static void Insert(string table, string columns, object entity)
        {
            using (var db = Connection())
                db.Execute(InsertSql(table, columns), Parameters(columns, entity));
        }

        protected static int InsertAutoIncrement(string table, string columns, object entity)
        {
            using (var db = Connection())
                return db.ExecuteScalar<int>(InsertSql(table, columns) + "; select last_insert_rowid()", Parameters(columns, entity));
        }

        protected static void Update(string table, string key, string columns, object entity)
        {
            var set = string.Join(", ", Split(columns).Select(c => c + " = @" + c));
            using (var db = Connection())
                db.Execute(string.Format("update {0} set {1} where {2} = @{2}", table, set, key), Parameters(key + ", " + columns, entity));
        }

        protected static void Delete(string table, string key, object id)
        {
            using (var db = Connection())
                db.Execute(string.Format("delete from {0} where {1} = @id", table, key), new { id });
        }
    }
}
