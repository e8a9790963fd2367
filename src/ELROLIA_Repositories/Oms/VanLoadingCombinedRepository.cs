using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using ELROLIA_Generics;
using ELROLIA_Models.Oms;
using ELROLIA_IRepositories.Oms;

namespace ELROLIA_Repositories.Oms
{
    public class VanLoadingCombinedRepository : IVanLoadingCombinedRepository
    {
        public Task<GenericResponse> GetItem(string ItemNo)
        {
            throw new NotImplementedException();
        }

        public Task<GenericResponse> GetBag(string BagNo, uint Branch_id)
        {
            throw new NotImplementedException();
        }

        public Task<string> Add(VanLoadingModel model)
        {
            throw new NotImplementedException();
        }

        public Task<List<VanLoadingModel>> GetVandLoadingByTransId(long Trans_Id, long Trans_Id_From, uint branch_id)
        {
            throw new NotImplementedException();
        }

        public Task<List<VanArrivalCombinedModel>> GetOnlineVandLoadingbyTransId(long Trans_Id, uint branch_id)
        {
            throw new NotImplementedException();
        }

        public Task<bool> DeleteCN(string Cn, double TransId, double TransIdFrom, uint BranchId)
        {
            throw new NotImplementedException();
        }

        public Task<bool> GatepassIsCombined(long Trans_Id, uint branch_id)
        {
            throw new NotImplementedException();
        }
    }
}
