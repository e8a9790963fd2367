/*
 * Reads the branch and city lookups from the local database through DB.List; duplicate names
 * collapse to one row carrying the lowest id.
 */
using System.Collections.Generic;
using System.Threading.Tasks;
using ELROLIA_Models.Global;
using ELROLIA_IRepositories.Global;

namespace ELROLIA_Repositories.Global
{
    public class BranchRepository : IBranchRepository
    {
        public async Task<List<BranchModel>> GetAllBranches()
        {
            return await DB.List<BranchModel>("SELECT Branch_Id, Branch_Name, Barcode, City_Id, Zone FROM branches ORDER BY Branch_Id");
        }

        /// <summary>
        /// One row per branch name (its lowest id).
        /// </summary>
        public async Task<List<BranchModel>> GetAllBranchesGroupByName()
        {
            // Two branches named alike with ids 4 and 9 yield one row with Branch_Id 4; Barcode,
            // City_Id and Zone are not selected, so they stay unset.
            return await DB.List<BranchModel>("SELECT MIN(Branch_Id) AS Branch_Id, Branch_Name FROM branches GROUP BY Branch_Name ORDER BY Branch_Name");
        }

        /// <summary>
        /// One row per city name (its lowest id).
        /// </summary>
        public async Task<List<CityModel>> GetAllCitiesGroupByName()
        {
            return await DB.List<CityModel>("SELECT MIN(City_Id) AS City_Id, City_Name FROM cities GROUP BY City_Name ORDER BY City_Name");
        }
    }
}
