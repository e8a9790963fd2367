/*
 * Dispatch business logic over a DispatchRepository created in the constructor. AddDispatch and
 * AddDirectDispatch copy the repository's own GenericResponse field by field. IsDispatched returns
 * the repository's response object itself, and DeleteBag turns a boolean into a response with a
 * fixed message. The bag lookups and bag reports await inside a try and rethrow, and the remaining
 * calls return the repository task unawaited. In every method that builds a response, an exception
 * becomes a failed response carrying the exception's message.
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
    /// Dispatch rules; the add, direct add, dispatch check and delete calls report through a
    /// GenericResponse, the others pass results through.
    /// </summary>
    public class DispatchLogic : IDispatchLogic
    {
        /// <summary>
        /// Set once in the constructor and used by every method; no other state is kept between
        /// calls.
        /// </summary>
        private IDispatchRepository repo;
        public DispatchLogic()
        {
            repo = new DispatchRepository();
        }

        /// <summary>
        /// Copies every field of the repository's response into its own, so the repository's
        /// own success flag and message are what the caller sees.
        /// </summary>
        public async Task<GenericResponse> AddDispatch(DispatchModel model)
        {
            GenericResponse gr = new GenericResponse();
            try
            {
                // If the repository returns null, reading its fields below throws, and the catch
                // reports that exception as a failure.
                GenericResponse mod = await repo.AddDispatch(model);
                gr.GenericObject = mod.GenericObject;
                gr.IsSuccessfullyExecuted = mod.IsSuccessfullyExecuted;
                gr.Message = mod.Message;
                gr.TypeOfMessage = mod.TypeOfMessage;
            }
            catch (System.Exception ex)
            {
                // GenericObject is not assigned on this path, so it keeps whatever the new
                // response started with.
                gr.IsSuccessfullyExecuted = false;
                gr.TypeOfMessage = GenericEnums.MessageType.Error;
                gr.Message = ex.Message;
            }
            return gr;
        }

        public async Task<List<DispatchModel>> GetByBagNo(string bag_no)
        {
            try
            {
                // The exception is caught and thrown again, so the caller sees the same exception
                // object as if there were no try block.
                return await repo.GetByBagNo(bag_no);
            }
            catch (System.Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// Takes a branch as well as the bag number and returns a single model, not a list.
        /// </summary>
        public async Task<DispatchModel> GetByPBag(string bag_no, uint BranchId)
        {
            try
            {
               return await repo.GetByPBag(bag_no, BranchId);
               
            }
            catch (System.Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// IsOnline is forwarded unchanged; PBagReport and MBagReport differ only in the repository
        /// method they call.
        /// </summary>
        public async Task<List<DispatchModel>> PBagReport(string bag_no, bool IsOnline)
        {
            try
            {
                return await repo.PBagReport(bag_no,IsOnline);
            }catch(System.Exception ex)
            {
                throw ex;
            }
        }
        public async Task<List<DispatchModel>> MBagReport(string bag_no, bool IsOnline)
        {
            try
            {
                return await repo.MBagReport(bag_no, IsOnline);
            }
            catch (System.Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// On success the repository's own response object is returned; only failures build one
        /// here.
        /// </summary>
        public async Task<GenericResponse> IsDispatched(string itemno, string current_status)
        {
            try
            {
                // On success the repository decides every field of the response, including its
                // message type.
                return await repo.IsDispatched(itemno,current_status);
            }
            catch(System.Exception ex)
            {
                // A new response is built only here, so a failure never carries a GenericObject.
                GenericResponse gr = new GenericResponse();
                gr.IsSuccessfullyExecuted = false;
                gr.TypeOfMessage = GenericEnums.MessageType.Error;
                gr.Message = ex.Message;
                return gr;
            }
        }

        /// <summary>
        /// The repository's bool is returned raw; DeleteCN and DeleteMbagCN do not turn false into
        /// a message.
        /// </summary>
        public Task<bool> DeleteCN(string Cn, string BagNo, uint BranchId)
        {
            return repo.DeleteCN(Cn, BagNo, BranchId);
        }

        public Task<bool> DeleteMbagCN(string Cn, string BagNo, uint BranchId)
        {
            return repo.DeleteMbagCN(Cn, BagNo, BranchId);
        }

        public Task<List<TrackinigViewModel>> TrackingByCn(string Cn_Number)
        {
            return repo.TrackingByCn(Cn_Number);
        }

        public async Task<GenericResponse> AddDirectDispatch(DispatchModel model)
        {
            GenericResponse gr = new GenericResponse();
            try
            {
                // Same copy as AddDispatch: a failure the repository reports in its response is
                // passed through, not turned into an exception.
                GenericResponse mod = await repo.AddDirectDispatch(model);
                gr.GenericObject = mod.GenericObject;
                gr.IsSuccessfullyExecuted = mod.IsSuccessfullyExecuted;
                gr.Message = mod.Message;
                gr.TypeOfMessage = mod.TypeOfMessage;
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
        /// Both dates are forwarded as strings; parsing and range rules are left to the repository.
        /// </summary>
        public Task<List<DispatchModel>> VanLoadingReport(string DateFrom, string DateTo, uint BranchId)
        {
            return repo.VanLoadingReport(DateFrom, DateTo, BranchId);
        }

        public async Task<GenericResponse> DeleteBag(string Bag_No, string Bag_Type, uint BranchId, uint User_Id)
        {
            GenericResponse gr = new GenericResponse();
            try
            {
                bool res = await repo.DeleteBag(Bag_No, Bag_Type, BranchId, User_Id);
                // GenericObject is set to an empty string on both outcomes, so callers never see
                // null here.
                gr.GenericObject = "";
                // TypeOfMessage is not set on this path, so a false result carries only the flag
                // and the failure message; only the catch sets Error.
                gr.IsSuccessfullyExecuted = res;
                gr.Message = res ? "BAG Deleted Successfully." : "Failed to delete Bag";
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
