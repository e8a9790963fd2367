using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using ELROLIA_Models.Oms;
using ELROLIA_IRepositories.Oms;

namespace ELROLIA_Repositories.Oms
{
    public class ReturnRepository : IReturnRepository
    {
        public Task<bool> CheckMbagPrint(string Mbag, uint Branch_Id)
        {
            throw new NotImplementedException();
        }

        public Task<bool> AddReturnToOrigin(DispatchModel model)
        {
            throw new NotImplementedException();
        }

        public Task<List<DispatchModel>> GetByItemNo(string ItemNo)
        {
            throw new NotImplementedException();
        }

        public Task<List<DispatchModel>> GetReturnByBagNo(string bagno)
        {
            throw new NotImplementedException();
        }

        public Task<List<DispatchModel>> MBagReport(string bag_no)
        {
            throw new NotImplementedException();
        }

        public Task<bool> DeleteMbagCN(string Cn, string BagNo, uint BranchId)
        {
            throw new NotImplementedException();
        }

        public Task<List<DispatchModel>> PBagReport(string bag_no)
        {
            throw new NotImplementedException();
        }

        public Task<bool> DeleteCN(string Cn, string BagNo, uint BranchId)
        {
            throw new NotImplementedException();
        }
    }
}
