/*
 * Declares the same three branch and city lookups as IBranchLogic, with identical signatures.
 */
using System.Collections.Generic;
using System.Threading.Tasks;
using ELROLIA_Models.Global;

namespace ELROLIA_IRepositories.Global
{
    public interface IBranchRepository
    {
        Task<List<BranchModel>> GetAllBranches();
        Task<List<BranchModel>> GetAllBranchesGroupByName();
        Task<List<CityModel>> GetAllCitiesGroupByName();
    }
}
