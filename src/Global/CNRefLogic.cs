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
    /// One GenericResponse is reused for every call on an instance, so fields set by an earlier
    /// call stay unless overwritten.
    /// </summary>
    public class CNRefLogic : ICNRefLogic
    {
        private IPacketReceiveRepository _IPacketReceive;
        private ICNRefRepository repo;
        private ELROLIA_Generics.GenericResponse gr = null;


        public CNRefLogic()
        {
            _IPacketReceive = new PacketReceiveRepository();
            repo = new CNRefRepository();
            gr = new GenericResponse();
        }

        /// <summary>
        /// Both branches report success; a null result gives GenericObject null with message "ok",
        /// so callers must check GenericObject, not IsSuccessfullyExecuted.
        /// </summary>
        public async Task<GenericResponse> GetReferenceCN(CNRefModel model)
        {
            try
            {
                List<ELROLIA_Models.Oms.PacketReceiveModel> mod = new List<ELROLIA_Models.Oms.PacketReceiveModel>();
                List<CNRefModel> res = await repo.GetReferenceCN(model);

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
                // Any store error whose text contains "Duplicate" is shown as an already-scanned
                // shipment; other errors pass their text through.
                gr.Message = ex.Message.Contains("Duplicate") ? "Shipment already scanned" : ex.Message;
            }
            return gr;
        }

        /// <summary>
        /// GenericObject returns the same list only when the store reports true; a false save still
        /// sets IsValid true.
        /// </summary>
        public async Task<GenericResponse> SaveReferenceCN(List<CNRefModel> lst)
        {

            try
            {
                bool res = await repo.SaveReferenceCN(lst);
                gr.IsSuccessfullyExecuted = res;
                gr.IsValid = true;
                gr.Message = "ok";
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
        /// Message is not set here, so it keeps whatever an earlier call on this instance left;
        /// exceptions go to the caller.
        /// </summary>
        public async Task<GenericResponse> GetReceivedRefCn(string Cn_Number, uint Branch_Id)
        {
            try
            {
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
            try
            {
                // An empty or null CN is rejected before the store is touched.
                if (!string.IsNullOrEmpty(Cn_Number))
                {
                    var res = await repo.DeleteReferenceCN(Cn_Number, Branch_Id);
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
                gr.Message = ex.Message;
                return gr;
            }
        }

        /// <summary>
        /// Like GetReceivedRefCn, Message is left from any earlier call and errors propagate to the
        /// caller.
        /// </summary>
        public async Task<GenericResponse> GetArrivedRefCn(string Cn_Number, uint Branch_Id)
        {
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
