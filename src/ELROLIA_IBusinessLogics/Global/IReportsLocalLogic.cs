/*
 * Declares local reports on incidents, gatepasses, airport movement and branch loads, with
 * Trans_Id a string throughout. The airport reports take an isLocal flag alongside the branch.
 */
using System.Collections.Generic;
using System.Threading.Tasks;
using ELROLIA_Generics;
using ELROLIA_Models.Global;
using ELROLIA_Models.Oms;

namespace ELROLIA_IBusinessLogics.Global
{
    public interface IReportsLocalLogic
    {
        Task<List<IncidentReportModel>> IncidentArrivalReport(string Remarks, string DateFrom, string DateTo, string Trans_Id);
        Task<List<IncidentReportModel>> IncidentDispatchReport(string Remarks, string DateFrom, string DateTo, string Trans_Id);
        /// <summary>
        /// Returns a GenericResponse, whereas IReportsLocalRepository.GPSummaryReport returns a
        /// list of GPSummeryModel.
        /// </summary>
        Task<GenericResponse> GPSummaryReport(string Trans_Id);
        Task<List<VanLoadingModel>> AirportMovementReport(string Trans_Id, uint Branch_Id, bool isLocal);
        Task<List<AirportSummaryModel>> AirportSummary(string DateFrom, uint Branch_Id, int Route_Id, bool isLocal);
        /// <summary>
        /// Shares its row type with AirportForwardBalance, which has no Status filter.
        /// </summary>
        Task<List<AirportArrivalBalance>> AirportArrivalBalance(string Trans_Id, string Status, uint Branch_Id, bool isLocal);
        Task<List<AirportArrivalBalance>> AirportForwardBalance(string Trans_Id, uint Branch_Id, bool isLocal);
        Task<BranchWiseLoadSummery> BranchWiseLoadSummery(string Trans_Id, uint Branch_Id);
    }
}
