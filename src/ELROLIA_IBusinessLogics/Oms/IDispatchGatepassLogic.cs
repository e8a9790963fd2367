/*
 * Declares gatepass handling: creation, open lists, closing, printing and reports, plus tracking
 * and daily movement. Trans_Id is a long in the close and print calls but a double in the detail
 * queries.
 */
using System.Collections.Generic;
using System.Threading.Tasks;
using ELROLIA_Generics;
using ELROLIA_Models.Oms;

namespace ELROLIA_IBusinessLogics.Oms
{
    public interface IDispatchGatepassLogic
    {
        /// <summary>
        /// Answers with a double, the same type the detail queries take as Trans_Id.
        /// </summary>
        Task<double> Add(GatepassModel model);
        Task<List<GatepassModel>> GatepassOpenList(uint BranchId);
        Task<GenericResponse> GatepassList();
        Task<GenericResponse> CloseGatePass(long trans_id);
        /// <summary>
        /// Close, Local and OnlineApp are flags; GatePassPrint takes the same arguments without
        /// OnlineApp.
        /// </summary>
        Task<GatePassReportView> GatePassReport(long trans_id, int Branch_Id, bool Close, bool Local, bool OnlineApp);
        Task<GatepassModel> JobCardReport(long trans_id, int Branch_Id);
        Task<List<GpDispatchViewModel>> getDispatchdata(double Trans_Id, int Branch_Id);
        Task<List<GpFinalStatusViewModel>> getFinalStatus(double Trans_Id);
        Task<List<GatepassModel>> getGatepassDetail(double Trans_Id);
        Task<List<GPSummeryModel>> getGatepassSummery(double Trans_Id, uint Branch_Id);
        Task<List<TrackinigViewModel>> OnlineTrackingByCn(string Cn_Number);
        Task<List<DailyMovementtModel>> DailyMovementReport(string Zone, int CityId, int HubId, string DateFrom, string DateTo);
        Task<GatePassReportView> GatePassPrint(long trans_id, int Branch_Id, bool Close, bool Local);
        /// <summary>
        /// Unlike CloseGatePass, takes the branch and flags and answers with a string rather than a
        /// GenericResponse.
        /// </summary>
        Task<string> GatePassClose(long trans_id, int Branch_Id, bool Local, bool OnlineApp);
    }
}
