/*
 * Declares gatepass time-in and time-out: listing, updating times for gatepasses and NOCR records,
 * and reports.
 */
using System.Collections.Generic;
using System.Threading.Tasks;
using ELROLIA_Generics;
using ELROLIA_Models.Oms;

namespace ELROLIA_IBusinessLogics.Oms
{
    public interface IGatepassInOutLogic
    {
        Task<List<GatepassInOutModel>> GatepassInOutList();
        Task<GenericResponse> UpdateTimeInOut(GatepassInOutModel model);
        /// <summary>
        /// Every lookup by trans_id except GetRouteStationByTransId also takes the branch.
        /// </summary>
        Task<GenericResponse> GetGatepassById(long trans_id, uint branch_id);
        Task<GenericResponse> GPInOutReport(string DateFrom, string DateTo, uint BranchId);
        /// <summary>
        /// Same filters as GPInOutReport above.
        /// </summary>
        Task<GenericResponse> GPInOutOnlineReport(string DateFrom, string DateTo, uint BranchId);
        Task<GenericResponse> GetNocrByTransId(long trans_id, uint branch);
        Task<GenericResponse> GetRouteStationByTransId(long trans_id);
        Task<GenericResponse> UpdateNOCRTimeInOut(GatepassInOutModel model);
        Task<GenericResponse> GetMobileInOutByTransId(long trans_id, uint branch);
    }
}
