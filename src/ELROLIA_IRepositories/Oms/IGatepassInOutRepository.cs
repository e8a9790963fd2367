/*
 * Declares async access to gatepass time-in and time-out records: reading one by transaction and
 * branch, updating its times, and NOCR and mobile variants. It also reads the route stations of a
 * gatepass and gives local and online reports over a date range for a branch.
 */
using System.Collections.Generic;
using System.Threading.Tasks;
using ELROLIA_Models.Oms;

namespace ELROLIA_IRepositories.Oms
{
    public interface IGatepassInOutRepository
    {
        Task<bool> UpdateTimeInOut(GatepassInOutModel model);
        Task<GatepassInOutModel> GetGatepassById(long trans_id, uint branch_id);
        Task<List<GatepassInOutModel>> GPInOutReport(string DateFrom, string DateTo, uint BranchId);
        Task<List<GatepassInOutModel>> GPInOutOnlineReport(string DateFrom, string DateTo, uint BranchId);
        Task<GatepassInOutModel> GetNocrByTransId(long trans_id, uint branch);
        Task<List<GatepassInOutModel>> GetRouteStationByTransId(long trans_id);
        Task<bool> UpdateNOCRTimeInOut(GatepassInOutModel model);
        Task<List<GatepassInOutModel>> GetMobileInOutByTransId(long trans_id, uint branch);
        Task<List<GatepassInOutModel>> GatepassInOutList();
    }
}
