using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using ELROLIA_Models.Global;
using ELROLIA_IRepositories.Global;

namespace ELROLIA_Repositories.Global
{
    public class BranchRepository : IBranchRepository
    {
        public Task<List<BranchModel>> GetAllBranches()
        {
            throw new NotImplementedException();
        }

        public Task<List<BranchModel>> GetAllBranchesGroupByName()
        {
            throw new NotImplementedException();
        }

        public Task<List<CityModel>> GetAllCitiesGroupByName()
        {
            throw new NotImplementedException();
        }
    }
}
