/*
 * Declares role reads and updates, and the menus of a role for one app named by a string.
 */
using System.Collections.Generic;
using System.Threading.Tasks;
using ELROLIA_Generics;
using ELROLIA_Models.User;

namespace ELROLIA_IBusinessLogics.User
{
    public interface IRoleLogic
    {
        Task<GenericResponse> GetAll();
        Task<GenericResponse> GetById(int id);
        Task<GenericResponse> Update(RoleRightModel model);
        Task<List<MenuModel>> GetMenusRoleId(int roleid, string app);
    }
}
