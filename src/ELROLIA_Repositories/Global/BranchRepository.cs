using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using Dapper;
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

        public Task<List<BranchModel>> GetAllBranchesGroupByName()
        {
            throw new System.NotImplementedException();
        }

        public Task<List<CityModel>> GetAllCitiesGroupByName()
        {
            throw new System.NotImplementedException();
        }
    }
}
