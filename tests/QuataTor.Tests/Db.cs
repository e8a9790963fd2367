using Dapper;
using ELROLIA_Repositories;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace QuataTor.Tests
{
    /// <summary>
    /// Test data: runs SQL on the local or the online database (the ones DB.Local and DB.Online
    /// reach) and empties tables in both.
    /// </summary>
    public static class Db
    {
        public static int Local(string sql, object param = null)
        {
            using (var con = DB.Local()) return con.Execute(sql, param);
        }

        public static int Online(string sql, object param = null)
        {
            using (var con = DB.Online()) return con.Execute(sql, param);
        }

        public static T Scalar<T>(string sql, object param = null, bool online = false)
        {
            using (var con = online ? DB.Online() : DB.Local()) return con.ExecuteScalar<T>(sql, param);
        }

        public static void Clear(params string[] tables)
        {
            foreach (string t in tables)
            {
                Local("DELETE FROM " + t);
                Online("DELETE FROM " + t);
            }
        }
    }
}
