/*
 * Bundles a UserModel with the cities assigned to it, as CityModel entries.
 */
using System.Collections.Generic;
using ELROLIA_Models.Global;
using ELROLIA_Models.User;

namespace ELROLIA_Models.ViewModels
{
    public class UserBranchViewModel
    {
        public UserModel Users { get; set; }
        public List<CityModel> AssignedCities { get; set; }
    }
}
