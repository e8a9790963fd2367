using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using ELROLIA_Generics;
using ELROLIA_Models.Oms;
using ELROLIA_IRepositories.Oms;

namespace ELROLIA_Repositories.Oms
{
    public class VandLoadingRepository : IVandLoadingRepository
    {
        public Task<GenericResponse> GetBag(string BagNo, uint Branch_id)
        {
            throw new NotImplementedException();
        }

        public Task<bool> DeleteCN(string Cn, double TransId, uint BranchId)
        {
            throw new NotImplementedException();
        }

        public Task<string> Add(VanLoadingModel model)
        {
            throw new NotImplementedException();
        }

        public Task<List<VanLoadingModel>> GetVandLoadingByTransId(long Trans_Id, uint branch_id)
        {
            throw new NotImplementedException();
        }
    }
}
