/*
 * Incident business logic over an IncidentRepository created in the constructor. GetByCN and
 * IncidentReport place the repository's result in a new GenericResponse with the Ok message and
 * Success type, or the exception message and Error type. Add and Delete turn the repository's
 * boolean into a success or failure with a fixed message, and GetIncidentType returns the
 * repository's list directly. Each call builds its own response, and the repository field is the
 * only state shared between calls.
 */
using ELROLIA_Generics;
using ELROLIA_IBusinessLogics.Oms;
using ELROLIA_IRepositories.Oms;
using ELROLIA_Models.Global;
using ELROLIA_Models.Oms;
using ELROLIA_Repositories.Oms;
using System.Collections.Generic;
using System.Threading.Tasks;

namespace QuataTor.Oms
{
    /// <summary>
    /// Incident rules; most calls report through a response built per call.
    /// </summary>
    public class IncidentLogic : IIncidentLogic
    {
        /// <summary>
        /// Set once in the constructor and shared by every method on the instance.
        /// </summary>
        private IIncidentRepository repo;
        public IncidentLogic()
        {
            repo = new IncidentRepository();
        }
        public async Task<GenericResponse> GetByCN(string CN)
        {
            GenericResponse gr = new GenericResponse();
            try
            {

                // If this throws, GenericObject is not cleared in the catch and keeps the value
                // the new response started with.
                gr.GenericObject = await repo.GetByCN(CN);
                gr.IsSuccessfullyExecuted = true;
                gr.Message = GenericMessages.Ok();
                gr.TypeOfMessage =GenericEnums.MessageType.Success;
            }
            catch (System.Exception ex)
            {
                gr.IsSuccessfullyExecuted = false;
                gr.TypeOfMessage = GenericEnums.MessageType.Error;
                gr.Message = ex.Message;
            }
            return gr;
        }

        /// <summary>
        /// A false result from the repository becomes a failure with a fixed message; TypeOfMessage
        /// is never set.
        /// </summary>
        public async Task<GenericResponse> Add(IncidentModel model)
        {
            GenericResponse gr = new GenericResponse();
            try
            {
                // A false result and an exception both give IsSuccessfullyExecuted false, but only
                // the exception path carries a specific message.
                bool res = await repo.Add(model);
                if (res)
                {
                    gr.IsSuccessfullyExecuted = true;
                    gr.Message = "Successfully saved.";
                    return gr;
                }
                else
                {
                    gr.IsSuccessfullyExecuted = false;
                    gr.Message = "Error occured";
                    return gr;
                }
            }
            catch (System.Exception ex)
            {
                // GenericObject is never assigned in Add on any path, so callers get only the flag
                // and message.
                gr.IsSuccessfullyExecuted = false;
                gr.Message = ex.Message;
                return gr;
            }
        }

        /// <summary>
        /// Same pattern as Add: false from the repository means failure, and TypeOfMessage is not
        /// set.
        /// </summary>
        public async Task<GenericResponse> Delete(string cn, int branch_id)
        {
            GenericResponse gr = new GenericResponse();
            try
            {
                // The cn and branch_id values are forwarded unchanged; the response reports only
                // whether the repository returned true.
                bool res = await repo.Delete(cn, branch_id);
                if (res)
                {
                    gr.IsSuccessfullyExecuted = true;
                    gr.Message = "Successfully Deleted.";
                    return gr;
                }
                else
                {
                    gr.IsSuccessfullyExecuted = false;
                    gr.Message = "Error occured";
                    return gr;
                }
            }
            catch (System.Exception ex)
            {
                gr.IsSuccessfullyExecuted = false;
                gr.Message = ex.Message;
                return gr;
            }
        }

        public async Task<List<IncidentTypeModel>> GetIncidentType()
        {
            // No try block here: repository exceptions reach the caller instead of becoming a
            // failed response.
            return await repo.GetIncidentType();
        }

        public async Task<GenericResponse> IncidentReport(long TransId, string IncidentType, string DateFrom, string DateTo, string Zone, string City, string Hub)
        {
            GenericResponse gr = new GenericResponse();
            try
            {
                // TransId is a long, while every other filter, including dates, is a string passed
                // through unparsed.
                gr.GenericObject = await repo.IncidentReport(TransId, IncidentType, DateFrom, DateTo, Zone, City, Hub);
                gr.IsSuccessfullyExecuted = true;
                gr.Message = GenericMessages.Ok();
                gr.TypeOfMessage = GenericEnums.MessageType.Success;
            }
            catch (System.Exception ex)
            {
                gr.IsSuccessfullyExecuted = false;
                gr.TypeOfMessage = GenericEnums.MessageType.Error;
                gr.Message = ex.Message;
            }
            return gr;
        }
    }
}
