using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using ELROLIA_Models.Oms;
using ELROLIA_IRepositories.Oms;

namespace ELROLIA_Repositories.Oms
{
    public class DispatchGatepassRepository : IDispatchGatepassRepository
    {
        public Task<List<GatepassModel>> GatepassList()
        {
            throw new NotImplementedException();
        }

        public Task<bool> CloseGatePass(long trans_id)
        {
            throw new NotImplementedException();
        }

        public Task<double> Add(GatepassModel model)
        {
            throw new NotImplementedException();
        }

        public Task<List<GatepassModel>> GatepassOpenList(uint BranchId)
        {
            throw new NotImplementedException();
        }

        public Task<GatePassReportView> GatePassReport(long trans_id, int Branch_Id, bool Close, bool Local, bool OnlineApp)
        {
            throw new NotImplementedException();
        }

        public Task<GatepassModel> JobCardReport(long trans_id, int Branch_Id)
        {
            throw new NotImplementedException();
        }

        public Task<List<GpDispatchViewModel>> getDispatchdata(double Trans_Id, int Branch_Id)
        {
            throw new NotImplementedException();
        }

        public Task<List<GpFinalStatusViewModel>> getFinalStatus(double Trans_Id)
        {
            throw new NotImplementedException();
        }

        public Task<List<GatepassModel>> getGatepassDetail(double Trans_Id)
        {
            throw new NotImplementedException();
        }

        public Task<List<GPSummeryModel>> getGatepassSummery(double Trans_Id, uint Branch_Id)
        {
            throw new NotImplementedException();
        }

        public Task<List<TrackinigViewModel>> OnlineTrackingByCn(string Cn_Number)
        {
            throw new NotImplementedException();
        }

        public Task<List<DailyMovementtModel>> DailyMovementReport(string Zone, int CityId, int HubId, string DateFrom, string DateTo)
        {
            throw new NotImplementedException();
        }

        public Task<GatePassReportView> GatePassPrint(long trans_id, int Branch_Id, bool Close, bool Local)
        {
            throw new NotImplementedException();
        }

        public Task<string> GatePassClose(long trans_id, int Branch_Id, bool Local, bool OnlineApp)
        {
            throw new NotImplementedException();
        }
    }
}
