/*
 * Gate-pass in/out business logic over a GatepassInOutRepository built in the constructor.
 * GatepassInOutList awaits the repository and rethrows any exception. Every other method awaits
 * one repository call and puts its result in a new GenericResponse with the Ok message and Success
 * type. On an exception it instead sets GenericObject to null, marks the call as failed with Error
 * type, and carries the exception's message. The methods do not depend on each other; the
 * repository field is their only shared state.
 */
using ELROLIA_Generics;
using ELROLIA_IBusinessLogics.Oms;
using ELROLIA_IRepositories.Oms;
using ELROLIA_Models.Oms;
using ELROLIA_Repositories.Oms;
using System.Collections.Generic;
using System.Threading.Tasks;

namespace QuataTor.Oms
{
    /// <summary>
    /// Gate pass in/out rules; most calls wrap repository results in a new response and clear
    /// GenericObject on failure.
    /// </summary>
    public class GatepassInOutLogic : IGatepassInOutLogic
    {
        /// <summary>
        /// Assigned once in the constructor; every method reads it and none replaces it.
        /// </summary>
        private IGatepassInOutRepository repo;
        public GatepassInOutLogic()
        {
            // The concrete repository is created here, so the instance cannot be pointed at
            // another implementation.
            repo = new GatepassInOutRepository();
        }
        public async Task<List<GatepassInOutModel>> GatepassInOutList()
        {
            try
            {
                // Any repository exception is caught and thrown again unchanged, so this list call
                // reports failures by throwing, not through a response.
                return await repo.GatepassInOutList();
            }
            catch (System.Exception ex)
            {
                throw ex;
            }
        }
        public async Task<GenericResponse> UpdateTimeInOut(GatepassInOutModel model)
        {
            GenericResponse gr = new GenericResponse();
            try
            {
                // Whatever the repository returns for the update becomes GenericObject; its type
                // is decided by the repository.
                gr.GenericObject = await repo.UpdateTimeInOut(model);
                gr.IsSuccessfullyExecuted = true;
                gr.Message = GenericMessages.Ok();
                gr.TypeOfMessage = GenericEnums.MessageType.Success;
            }
            catch (System.Exception ex)
            {
                // If the await threw, the assignment above never ran; this line makes
                // GenericObject null whatever the GenericResponse constructor set.
                gr.GenericObject = null;
                gr.IsSuccessfullyExecuted = false;
                gr.TypeOfMessage = GenericEnums.MessageType.Error;
                gr.Message = ex.Message;
            }
            return gr;
        }
        public async Task<GenericResponse> GetGatepassById(long trans_id, uint branch_id)
        {
            GenericResponse gr = new GenericResponse();
            try
            {
                // The lookup is scoped by both trans_id and branch_id, forwarded in that order.
                gr.GenericObject = await repo.GetGatepassById(trans_id, branch_id);
                gr.IsSuccessfullyExecuted = true;
                gr.Message = GenericMessages.Ok();
                gr.TypeOfMessage = GenericEnums.MessageType.Success;
            }
            catch (System.Exception ex)
            {
                gr.GenericObject = null;
                gr.IsSuccessfullyExecuted = false;
                gr.TypeOfMessage = GenericEnums.MessageType.Error;
                gr.Message = ex.Message;
            }
            return gr;
        }

        public async Task<GenericResponse> GPInOutReport(string DateFrom, string DateTo, uint BranchId)
        {
            GenericResponse gr = new GenericResponse();
            try
            {
                // Dates stay strings here; GPInOutOnlineReport below takes the same three
                // arguments and differs only in the repository method it calls.
                gr.GenericObject = await repo.GPInOutReport(DateFrom,DateTo,BranchId);
                gr.IsSuccessfullyExecuted = true;
                gr.Message = GenericMessages.Ok();
                gr.TypeOfMessage = GenericEnums.MessageType.Success;
            }
            catch (System.Exception ex)
            {
                // Clearing the object means a failed report never returns partial rows alongside
                // the error.
                gr.GenericObject = null;
                gr.IsSuccessfullyExecuted = false;
                gr.TypeOfMessage = GenericEnums.MessageType.Error;
                gr.Message = ex.Message;
            }
            return gr;
        }
        public async Task<GenericResponse> GPInOutOnlineReport(string DateFrom, string DateTo, uint BranchId)
        {
            GenericResponse gr = new GenericResponse();
            try
            {
                gr.GenericObject = await repo.GPInOutOnlineReport(DateFrom, DateTo, BranchId);
                gr.IsSuccessfullyExecuted = true;
                gr.Message = GenericMessages.Ok();
                gr.TypeOfMessage = GenericEnums.MessageType.Success;
            }
            catch (System.Exception ex)
            {
                gr.GenericObject = null;
                gr.IsSuccessfullyExecuted = false;
                gr.TypeOfMessage = GenericEnums.MessageType.Error;
                gr.Message = ex.Message;
            }
            return gr;
        }

        public async Task<GenericResponse> GetNocrByTransId(long trans_id, uint branch)
        {
            GenericResponse gr = new GenericResponse();
            try
            {
                // Takes the same pair of arguments as GetGatepassById but calls a separate
                // repository method.
                gr.GenericObject = await repo.GetNocrByTransId(trans_id,branch);
                gr.IsSuccessfullyExecuted = true;
                gr.Message = GenericMessages.Ok();
                gr.TypeOfMessage = GenericEnums.MessageType.Success;
            }
            catch (System.Exception ex)
            {
                gr.GenericObject = null;
                gr.IsSuccessfullyExecuted = false;
                gr.TypeOfMessage = GenericEnums.MessageType.Error;
                gr.Message = ex.Message;
            }
            return gr;
        }

        public async Task<GenericResponse> GetRouteStationByTransId(long trans_id)
        {
            GenericResponse gr = new GenericResponse();
            try
            {
                // Unlike the other lookups here, this one takes no branch, only the transaction
                // id.
                gr.GenericObject = await repo.GetRouteStationByTransId(trans_id);
                gr.IsSuccessfullyExecuted = true;
                gr.Message = GenericMessages.Ok();
                gr.TypeOfMessage = GenericEnums.MessageType.Success;
            }
            catch (System.Exception ex)
            {
                gr.GenericObject = null;
                gr.IsSuccessfullyExecuted = false;
                gr.TypeOfMessage = GenericEnums.MessageType.Error;
                gr.Message = ex.Message;
            }
            return gr;
        }

        public async Task<GenericResponse> UpdateNOCRTimeInOut(GatepassInOutModel model)
        {
            GenericResponse gr = new GenericResponse();
            try
            {
                // Uses the same model type as UpdateTimeInOut but a separate repository method;
                // the response is built the same way.
                gr.GenericObject = await repo.UpdateNOCRTimeInOut(model);
                gr.IsSuccessfullyExecuted = true;
                gr.Message = GenericMessages.Ok();
                gr.TypeOfMessage = GenericEnums.MessageType.Success;
            }
            catch (System.Exception ex)
            {
                gr.GenericObject = null;
                gr.IsSuccessfullyExecuted = false;
                gr.TypeOfMessage = GenericEnums.MessageType.Error;
                gr.Message = ex.Message;
            }
            return gr;
        }

        public async Task<GenericResponse> GetMobileInOutByTransId(long trans_id, uint branch)
        {
            GenericResponse gr = new GenericResponse();
            try
            {
                // Keyed by transaction and branch like GetNocrByTransId; on failure GenericObject
                // is cleared the same way.
                gr.GenericObject = await repo.GetMobileInOutByTransId(trans_id, branch);
                gr.IsSuccessfullyExecuted = true;
                gr.Message = GenericMessages.Ok();
                gr.TypeOfMessage = GenericEnums.MessageType.Success;
            }
            catch (System.Exception ex)
            {
                gr.GenericObject = null;
                gr.IsSuccessfullyExecuted = false;
                gr.TypeOfMessage = GenericEnums.MessageType.Error;
                gr.Message = ex.Message;
            }
            return gr;
        }
    }
}
