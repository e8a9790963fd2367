/*
 * Reads roles together with their app name and sets which menus a role may open. The read methods
 * share RoleSelect, which joins roles to apps, so a role whose App_Id has no apps row is not
 * returned. Update and GetMenusRoleId work on role_menus, which links roles to menus.
 */
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using Dapper;
using ELROLIA_Models.User;
using ELROLIA_IRepositories.User;

namespace ELROLIA_Repositories.User
{
    public class RoleRepository : IRoleRepository
    {
        private const string RoleSelect = "SELECT r.Role_Id, r.Role_Name, r.Role_Type, r.App_Id, a.App_Name FROM roles r JOIN apps a ON a.App_Id = r.App_Id";

        public async Task<List<RoleModel>> GetAll()
        {
            return await DB.List<RoleModel>(RoleSelect + " ORDER BY r.App_Id, r.Role_Id");
        }

        public async Task<RoleModel> GetById(int id)
        {
            return await DB.First<RoleModel>(RoleSelect + " WHERE r.Role_Id = @id", new { id });
        }

        /// <summary>
        /// Replaces the role's menu rights with List_Of_Menu_Id in one transaction.
        /// </summary>
        public async Task<bool> Update(RoleRightModel model)
        {
            using (var con = DB.Local())
            {
                await con.OpenAsync();
                using (var tx = con.BeginTransaction())
                {
                    // Deleting first makes Update a full replacement, so an empty List_Of_Menu_Id
                    // leaves the role with no menus.
                    await con.ExecuteAsync("DELETE FROM role_menus WHERE Role_Id = @Role_Id", new { model.Role_Id }, tx);
                    // Dapper runs the insert once per menu id in the sequence, all inside tx. If
                    // any insert throws, Commit is never reached and the delete is rolled back
                    // with it.
                    await con.ExecuteAsync("INSERT INTO role_menus (Role_Id, Menu_Id) VALUES (@Role_Id, @Menu_Id)",
                        model.List_Of_Menu_Id.Select(m => new { model.Role_Id, Menu_Id = m }), tx);
                    tx.Commit();
                    return true;
                }
            }
        }

        /// <summary>
        /// The menus of app (its App_Id) that the role may open.
        /// </summary>
        public async Task<List<MenuModel>> GetMenusRoleId(int roleid, string app)
        {
            return await DB.List<MenuModel>(@"SELECT m.Menu_Id, m.Menu_Name, m.App_Id FROM menus m
                    JOIN role_menus rm ON rm.Menu_Id = m.Menu_Id
                    WHERE rm.Role_Id = @roleid AND m.App_Id = @app ORDER BY m.Menu_Id", new { roleid, app });
        }
    }
}
