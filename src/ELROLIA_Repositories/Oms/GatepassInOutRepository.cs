using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using ELROLIA_Models.Oms;
using ELROLIA_IRepositories.Oms;

namespace ELROLIA_Repositories.Oms
{
    public class GatepassInOutRepository : IGatepassInOutRepository
    {
        public Task<bool> UpdateTimeInOut(GatepassInOutModel model)
        {
            throw new NotImplementedException();
        }

        public Task<GatepassInOutModel> GetGatepassById(long trans_id, uint branch_id)
        {
            throw new NotImplementedException();
        }

        public Task<List<GatepassInOutModel>> GPInOutReport(string DateFrom, string DateTo, uint BranchId)
        {
            throw new NotImplementedException();
        }

        public Task<List<GatepassInOutModel>> GPInOutOnlineReport(string DateFrom, string DateTo, uint BranchId)
        {
            throw new NotImplementedException();
        }

        public Task<GatepassInOutModel> GetNocrByTransId(long trans_id, uint branch)
        {
            throw new NotImplementedException();
        }

        public Task<List<GatepassInOutModel>> GetRouteStationByTransId(long trans_id)
        {
            throw new NotImplementedException();
        }

        public Task<bool> UpdateNOCRTimeInOut(GatepassInOutModel model)
        {
            throw new NotImplementedException();
        }

        public Task<List<GatepassInOutModel>> GetMobileInOutByTransId(long trans_id, uint branch)
        {
            throw new NotImplementedException();
        }

        public Task<List<GatepassInOutModel>> GatepassInOutList()
        {
            throw new NotImplementedException();
        }
    }
}
