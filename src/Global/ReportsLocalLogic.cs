/*
 * Serves incident, GP summary and airport movement reports by forwarding filters to a
 * ReportsLocalRepository created in the constructor. Only GPSummaryReport catches errors and wraps
 * its result in a GenericResponse. Every other method returns the repository's data directly, and
 * its failures reach the caller. The isLocal flag on the airport reports is passed through
 * untouched, so what it selects is decided by the repository.
 */
using ELROLIA_IBusinessLogics.Global;
using ELROLIA_IRepositories.Global;
using ELROLIA_IRepositories.Oms;
using ELROLIA_Models.Global;
using ELROLIA_Models.Oms;
using ELROLIA_Repositories.Global;
using ELROLIA_Repositories.Oms;
using System;
using System.Collections.Generic;
using System.Threading.Tasks;

namespace QuataTor.Global
{
    public class ReportsLocalLogic : IReportsLocalLogic
    {
        private IReportsLocalRepository repo;

        public ReportsLocalLogic()
        {
            repo = new ReportsLocalRepository();
        }

        public async Task<List<IncidentReportModel>> IncidentArrivalReport(string Remarks, string DateFrom, string DateTo, string Trans_Id)
        {
            return await repo.IncidentArrivalReport(Remarks, DateFrom, DateTo, Trans_Id);
        }

        public async Task<List<IncidentReportModel>> IncidentDispatchReport(string Remarks, string DateFrom, string DateTo, string Trans_Id)
        {
            return await repo.IncidentDispatchReport(Remarks, DateFrom, DateTo, Trans_Id);
        }

        /// <summary>
        /// A new response is built per call, so no state leaks between calls.
        /// </summary>
        public async Task<ELROLIA_Generics.GenericResponse> GPSummaryReport(string Trans_Id)
        {
            ELROLIA_Generics.GenericResponse gr = new ELROLIA_Generics.GenericResponse();
            try
            {
                // The repository result becomes GenericObject; IsValid is not assigned on either
                // path, so callers should read IsSuccessfullyExecuted.
                gr.GenericObject = await repo.GPSummaryReport(Trans_Id);
                gr.IsSuccessfullyExecuted = true;
                gr.Message = ELROLIA_Generics.GenericMessages.Ok();
                gr.TypeOfMessage = ELROLIA_Generics.GenericEnums.MessageType.Success;
            }
            catch (Exception ex)
            {
                // On failure the exception text is returned in an Error-typed response instead of
                // being thrown.
                gr.GenericObject = null;
                gr.IsSuccessfullyExecuted = false;
                gr.TypeOfMessage = ELROLIA_Generics.GenericEnums.MessageType.Error;
                gr.Message = ex.Message;
            }
            return gr;
        }

        /// <summary>
        /// Rethrowing with throw ex resets the stack trace, hiding where the store failed.
        /// </summary>
        public async Task<List<VanLoadingModel>> AirportMovementReport(string Trans_Id, uint Branch_Id, bool isLocal)
        {
            try
            {
                // Trans_Id, Branch_Id and isLocal go through unchanged; the repository decides
                // what isLocal selects.
                return await repo.AirportMovementReport(Trans_Id, Branch_Id, isLocal);
            }
            catch (Exception ex)
            {

                throw ex;
            }
        }

        public async Task<List<AirportSummaryModel>> AirportSummary(string DateFrom, uint Branch_Id, int Route_Id, bool isLocal)
        {
            try
            {
                return await repo.AirportSummary(DateFrom, Branch_Id, Route_Id, isLocal);
            }
            catch (Exception ex)
            {

                throw ex;
            }
        }

        /// <summary>
        /// Status is an extra filter string, forwarded as is alongside the transaction, branch and
        /// isLocal values.
        /// </summary>
        public async Task<List<AirportArrivalBalance>> AirportArrivalBalance(string Trans_Id, string Status, uint Branch_Id, bool isLocal)
        {
            try
            {
                return await repo.AirportArrivalBalance(Trans_Id, Status, Branch_Id, isLocal);
            }
            catch (Exception ex)
            {

                throw ex;
            }
        }

        public async Task<List<AirportArrivalBalance>> AirportForwardBalance(string Trans_Id, uint Branch_Id, bool isLocal)
        {
            try
            {
                return await repo.AirportForwardBalance(Trans_Id, Branch_Id, isLocal);
            }
            catch (Exception ex)
            {

                throw ex;
            }
        }

        /// <summary>
        /// This method is not async and has no try, so the repository's task, failures included,
        /// goes directly to the caller.
        /// </summary>
        public Task<BranchWiseLoadSummery> BranchWiseLoadSummery(string Trans_Id, uint Branch_Id)
        {
            return repo.BranchWiseLoadSummery(Trans_Id, Branch_Id);
        }
    }
}
