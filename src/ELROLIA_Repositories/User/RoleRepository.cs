using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using ELROLIA_Models.User;
using ELROLIA_IRepositories.User;

namespace ELROLIA_Repositories.User
{
    public class RoleRepository : IRoleRepository
    {
        public Task<List<RoleModel>> GetAll()
        {
            throw new NotImplementedException();
        }

        public Task<RoleModel> GetById(int id)
        {
            throw new NotImplementedException();
        }

        public Task<bool> Update(RoleRightModel model)
        {
            throw new NotImplementedException();
        }

        public Task<List<MenuModel>> GetMenusRoleId(int roleid, string app)
        {
            throw new NotImplementedException();
        }
    }
}
