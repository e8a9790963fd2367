using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using Dapper;
using MySqlConnector;

namespace ELROLIA_Repositories
{
    /// <summary>
    /// Connections to the branch's own database (Local), the central one (Online) and the billing
    /// server's stand-in (Billing). Each call returns a new, unopened connection.
    /// </summary>
    public static class DB
    {
        public static MySqlConnection Local()
        {
            return Open("ELROLIA_LOCAL_DB", "elrolia_local");
        }

        public static MySqlConnection Online()
        {
            return Open("ELROLIA_ONLINE_DB", "elrolia_online");
        }

        public static MySqlConnection Billing()
        {
            return Open("ELROLIA_BILLING_DB", "elrolia_billing");
        }

        /// <summary>
        /// The local database when isLocal, else the online one.
        /// </summary>
        public static MySqlConnection Pick(bool isLocal)
        {
            return isLocal ? Local() : Online();
        }

        /// <summary>
        /// The rows of a query on the local database, or the online one when local is false.
        /// </summary>
        public static async Task<List<T>> List<T>(string sql, object param = null, bool local = true)
        {
            using (var con = Pick(local))
            {
                return (await con.QueryAsync<T>(sql, param)).ToList();
            }
        }

        /// <summary>
        /// The first row of a query, or null (default) when there is none.
        /// </summary>
        public static async Task<T> First<T>(string sql, object param = null, bool local = true)
        {
            using (var con = Pick(local))
            {
                return await con.QueryFirstOrDefaultAsync<T>(sql, param);
            }
        }

        /// <summary>
        /// Runs a statement; true when it wrote or changed a row.
        /// </summary>
        public static async Task<bool> Execute(string sql, object param = null, bool local = true)
        {
            using (var con = Pick(local))
            {
                return await con.ExecuteAsync(sql, param) > 0;
            }
        }

        /// <summary>
        /// True when a COUNT(*) query counts more than nothing.
        /// </summary>
        public static async Task<bool> Exists(string sql, object param = null, bool local = true)
        {
            using (var con = Pick(local))
            {
                return await con.ExecuteScalarAsync<long>(sql, param) > 0;
            }
        }

        private static MySqlConnection Open(string variable, string database)
        {
            string cs = Environment.GetEnvironmentVariable(variable);
            if (string.IsNullOrEmpty(cs))
                cs = "Server=127.0.0.1;Port=3306;User ID=elrolia;Password=elrolia;AllowUserVariables=true;Database=" + database;
            return new MySqlConnection(cs);
        }
    }
}
