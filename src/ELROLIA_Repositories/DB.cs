using System;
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

        private static MySqlConnection Open(string variable, string database)
        {
            string cs = Environment.GetEnvironmentVariable(variable);
            if (string.IsNullOrEmpty(cs))
                cs = "Server=127.0.0.1;Port=3306;User ID=elrolia;Password=elrolia;AllowUserVariables=true;Database=" + database;
            return new MySqlConnection(cs);
        }
    }
}
