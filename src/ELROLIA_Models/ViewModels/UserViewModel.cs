/*
 * Bundles a UserModel with its assigned cities, roles and apps. Apps also use RoleModel, which
 * carries App_Id and App_Name.
 */
using System.Collections.Generic;
using ELROLIA_Models.Global;
using ELROLIA_Models.User;

namespace ELROLIA_Models.ViewModels
{
    public class UserViewModel
    {
        public UserModel Users { get; set; }
        public List<CityModel> AssignedCities { get; set; }
        public List<RoleModel> AssignedRoles { get; set; }
        public List<RoleModel> AssignedApps { get; set; }
    }
}
