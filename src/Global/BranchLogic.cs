/*
 * Passes branch and city queries straight through to a BranchRepository built in the constructor,
 * returning the repository's tasks without awaiting, wrapping or changing the results.
 */
using ELROLIA_IBusinessLogics.Global;
using ELROLIA_IRepositories.Global;
using ELROLIA_Models.Global;
using ELROLIA_Repositories.Global;
using System.Collections.Generic;
using System.Threading.Tasks;

namespace QuataTor.Global
{
    public class BranchLogic : IBranchLogic
    {
        private IBranchRepository repo;

        public BranchLogic()
        {
            // Each instance builds its own repository, and there is no constructor parameter for
            // supplying a different one.
            repo = new BranchRepository();
        }


        public Task<List<BranchModel>> GetAllBranches()
        {
            return repo.GetAllBranches();
        }

        public Task<List<BranchModel>> GetAllBranchesGroupByName()
        {
            return repo.GetAllBranchesGroupByName();
        }

        public Task<List<CityModel>> GetAllCitiesGroupByName()
        {
            return repo.GetAllCitiesGroupByName();
        }
    }
}
