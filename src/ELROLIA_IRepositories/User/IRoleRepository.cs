/*
 * Declares async role access: all roles, one role by id, updating role rights, and the menus for a
 * role and app name.
 */
using System.Collections.Generic;
using System.Threading.Tasks;
using ELROLIA_Models.User;

namespace ELROLIA_IRepositories.User
{
    public interface IRoleRepository
    {
        Task<List<RoleModel>> GetAll();
        Task<RoleModel> GetById(int id);
        Task<bool> Update(RoleRightModel model);
        Task<List<MenuModel>> GetMenusRoleId(int roleid, string app);
    }
}
