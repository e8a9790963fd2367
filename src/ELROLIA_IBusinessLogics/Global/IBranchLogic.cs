/*
 * Declares lists of branches and cities; none of its three lookups takes a filter, so each returns
 * a full list.
 */
using System.Collections.Generic;
using System.Threading.Tasks;
using ELROLIA_Models.Global;

namespace ELROLIA_IBusinessLogics.Global
{
    public interface IBranchLogic
    {
        Task<List<BranchModel>> GetAllBranches();
        Task<List<BranchModel>> GetAllBranchesGroupByName();
        Task<List<CityModel>> GetAllCitiesGroupByName();
    }
}
