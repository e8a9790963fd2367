using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using ELROLIA_Models.Oms;
using ELROLIA_IRepositories.Oms;

namespace ELROLIA_Repositories.Oms
{
    public class VanArrivalRepository : IVanArrivalRepository
    {
        public Task<bool> AddVanArrival(DispatchModel mod)
        {
            throw new NotImplementedException();
        }

        public Task<ArrivalViewModel> GetVanArrivalByTransId(long Trans_Id, uint branch_id)
        {
            throw new NotImplementedException();
        }

        public Task<bool> UpdateVanArrival(string item, long Trans_Id, int item_type)
        {
            throw new NotImplementedException();
        }

        public Task<ArrivalViewModel> GetNgpArrivalByTransId(long Trans_Id, uint branch_id)
        {
            throw new NotImplementedException();
        }

        public Task<bool> DeleteCn(string item, uint branch)
        {
            throw new NotImplementedException();
        }

        public Task<List<VanArrivalModel>> VanArrivalReport(long gatepass, bool is_none_gp, uint branch_id)
        {
            throw new NotImplementedException();
        }
    }
}
