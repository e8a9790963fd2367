/*
 * Wraps reference CN reads, saves and deletes from a CNRefRepository in GenericResponse objects,
 * so callers read IsValid, IsSuccessfullyExecuted and Message. The constructor creates the
 * repositories itself, and each method awaits one repository call, passing on the arguments it was
 * given. GetReferenceCN, SaveReferenceCN and DeleteReferenceCN turn an exception into an error
 * response. The first two replace any exception text containing "Duplicate" with "Shipment already
 * scanned".
 */
using ELROLIA_Generics;
using ELROLIA_IBusinessLogics.Global;
using ELROLIA_IRepositories.Global;
using ELROLIA_IRepositories.Oms;
using ELROLIA_Models.Global;
using ELROLIA_Repositories.Global;
using ELROLIA_Repositories.Oms;
using System;
using System.Collections.Generic;
using System.Threading.Tasks;

namespace QuataTor.Global
{
    /// <summary>
    /// Each call builds its own GenericResponse.
    /// </summary>
    public class CNRefLogic : ICNRefLogic
    {
        private IPacketReceiveRepository _IPacketReceive;
        /// <summary>
        /// Repository behind every method here; it is created once per CNRefLogic instance and
        /// shared by all its calls.
        /// </summary>
        private ICNRefRepository repo;


        public CNRefLogic()
        {
            _IPacketReceive = new PacketReceiveRepository();
            repo = new CNRefRepository();
        }

        public async Task<GenericResponse> GetReferenceCN(CNRefModel model)
        {
            GenericResponse gr = new GenericResponse();
            try
            {
                List<CNRefModel> res = await repo.GetReferenceCN(model);

                // The result passes through unchanged: a null list and a non-null one (an empty
                // one included) both end as a successful, valid "ok" response and differ only in
                // GenericObject.
                if (res != null)
                {
                    gr.IsValid = true;
                    gr.IsSuccessfullyExecuted = true;
                    gr.Message = "ok";
                    gr.GenericObject = res;
                }
                else
                {
                    gr.IsValid = true;
                    gr.IsSuccessfullyExecuted = true;
                    gr.Message = "ok";
                    gr.GenericObject = null;

                }
            }
            catch (Exception ex)
            {
                gr.GenericObject = null;
                gr.IsSuccessfullyExecuted = false;
                gr.TypeOfMessage = GenericEnums.MessageType.Error;
                // Contains is case-sensitive, so only text with "Duplicate" in that exact case is
                // replaced; e.g. "Duplicate entry ..." becomes "Shipment already scanned", while
                // "duplicate entry ..." is returned as is.
                gr.Message = ex.Message.Contains("Duplicate") ? "Shipment already scanned" : ex.Message;
            }
            return gr;
        }

        public async Task<GenericResponse> SaveReferenceCN(List<CNRefModel> lst)
        {
            GenericResponse gr = new GenericResponse();

            try
            {
                bool res = await repo.SaveReferenceCN(lst);
                // The repository's bool drives IsSuccessfullyExecuted while IsValid stays true, so
                // a false save still reads as valid with message "ok" but carries no object.
                gr.IsSuccessfullyExecuted = res;
                gr.IsValid = true;
                gr.Message = "ok";
                // On success the same list passed in is echoed back as GenericObject.
                gr.GenericObject = res ? lst : null;
            }
            catch (Exception ex)
            {
                gr.GenericObject = null;
                gr.IsSuccessfullyExecuted = false;
                gr.TypeOfMessage = GenericEnums.MessageType.Error;
                gr.Message = ex.Message.Contains("Duplicate") ? "Shipment already scanned" : ex.Message;
            }
            return gr;
        }

        /// <summary>
        /// Message is not set here; exceptions go to the caller.
        /// </summary>
        public async Task<GenericResponse> GetReceivedRefCn(string Cn_Number, uint Branch_Id)
        {
            GenericResponse gr = new GenericResponse();
            try
            {
                // GenericObject holds whatever the repository returns, null included; the success
                // flags are set without looking at its content.
                var res = await repo.GetReceivedRefCn(Cn_Number, Branch_Id);
                gr.IsSuccessfullyExecuted = true;
                gr.IsValid = true;
                gr.GenericObject = res;

                return gr;
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        public async Task<GenericResponse> DeleteReferenceCN(string Cn_Number, uint Branch_Id)
        {
            GenericResponse gr = new GenericResponse();
            try
            {
                // A null or empty CN skips the repository entirely and returns a validation
                // failure without touching stored data.
                if (!string.IsNullOrEmpty(Cn_Number))
                {
                    var res = await repo.DeleteReferenceCN(Cn_Number, Branch_Id);
                    // Both flags mirror the repository result, so a failed delete is reported as
                    // invalid as well as unsuccessful.
                    gr.IsSuccessfullyExecuted = res;
                    gr.IsValid = res;
                    gr.Message = res ? "Reference CNs Deleted sussfully" : "Failed to Delete reference CNs";
                    gr.GenericObject = null;
                }
                else
                {
                    gr.IsSuccessfullyExecuted = false;
                    gr.IsValid = false;
                    gr.Message = "Validation Failed. CN is required.";
                    gr.GenericObject = null;
                }
                return gr;

            }
            catch (Exception ex)
            {
                gr.GenericObject = null;
                gr.IsSuccessfullyExecuted = false;
                gr.TypeOfMessage = GenericEnums.MessageType.Error;
                // Unlike GetReferenceCN and SaveReferenceCN, the raw exception text is returned
                // here, with no "Duplicate" mapping.
                gr.Message = ex.Message;
                return gr;
            }
        }

        /// <summary>
        /// Like GetReceivedRefCn, Message is not set and errors propagate to the caller.
        /// </summary>
        public async Task<GenericResponse> GetArrivedRefCn(string Cn_Number, uint Branch_Id)
        {
            GenericResponse gr = new GenericResponse();
            try
            {
                var res = await repo.GetArrivedRefCn(Cn_Number, Branch_Id);
                gr.IsSuccessfullyExecuted = true;
                gr.IsValid = true;
                gr.GenericObject = res;
                return gr;
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }
    }
}
