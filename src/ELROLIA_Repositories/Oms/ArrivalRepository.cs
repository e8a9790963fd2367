using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using ELROLIA_Models.Oms;
using ELROLIA_IRepositories.Oms;

namespace ELROLIA_Repositories.Oms
{
    public class ArrivalRepository : IArrivalRepository
    {
        public Task<bool> AddMBagArrival(ArrivalModel model)
        {
            throw new NotImplementedException();
        }

        public Task<List<ArrivalModel>> GetArrivalByMBagNo(string bag_no, uint branch_id)
        {
            throw new NotImplementedException();
        }

        public Task<List<ArrivalModel>> GetArrivalByPBagNo(string bag_no, uint branch_id)
        {
            throw new NotImplementedException();
        }

        public Task<bool> DeleteMbagArrival(string Bag, string Item, uint BranchId)
        {
            throw new NotImplementedException();
        }

        public Task<bool> AddPBagArrival(ArrivalModel model)
        {
            throw new NotImplementedException();
        }

        public Task<bool> DeletePbagArrival(string Bag, string Item, uint BranchId)
        {
            throw new NotImplementedException();
        }

        public Task<List<ArrivalModel>> MBagReport(string bag_no, bool IsOnline)
        {
            throw new NotImplementedException();
        }

        public Task<List<ArrivalModel>> PBagReport(string bag_no, bool IsOnline)
        {
            throw new NotImplementedException();
        }

        public Task<List<ArrivalModel>> MBagArrivalByVanReport(string van_no, string date, uint branch_id)
        {
            throw new NotImplementedException();
        }
    }
}
