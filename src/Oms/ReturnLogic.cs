/*
 * Handles return-to-origin bags through one ReturnRepository built in the constructor. An item can
 * be added to a bag only while CheckMbagPrint returns false for that bag and branch; otherwise the
 * bag is reported as closed. Lookups by item and by bag number are wrapped in GenericResponse. The
 * bag reports and the deletions hand back repository results directly.
 */
using ELROLIA_Generics;
using ELROLIA_IBusinessLogics.Oms;
using ELROLIA_IRepositories.Oms;
using ELROLIA_Models.Oms;
using ELROLIA_Repositories.Oms;
using System;
using System.Collections.Generic;
using System.Threading.Tasks;

namespace QuataTor.Oms
{
    /// <summary>
    /// Return-to-origin bags; each call builds its own GenericResponse.
    /// </summary>
    public class ReturnLogic : IReturnLogic
    {
        IReturnRepository repo;
        public ReturnLogic()
        {
            repo = new ReturnRepository();
        }

        public async Task<GenericResponse> AddReturnToOrigin(DispatchModel model)
        {
            GenericResponse gr = new GenericResponse();
            try
            {
                // A true result from CheckMbagPrint means the bag is closed, so the request is
                // reported as executed but invalid and nothing is written.
                if(await repo.CheckMbagPrint(model.Mbag, model.Branch_Id) == false)
                {
                    var res = await repo.AddReturnToOrigin(model);
                    // The repository's boolean drives both GenericObject and
                    // IsSuccessfullyExecuted, while IsValid stays true either way.
                    gr.GenericObject = res ? model : null;
                    gr.IsSuccessfullyExecuted = res;
                    gr.IsValid = true;
                    gr.Message = res == true ? "ok" : "failed";
                }
                else
                {
                    gr.GenericObject = null;
                    gr.IsSuccessfullyExecuted = true;
                    gr.IsValid = false;
                    gr.Message = "Bag is already closed";
                }
            }
            catch(Exception ex)
            {
                gr.GenericObject = null;
                gr.IsSuccessfullyExecuted = false;
                gr.TypeOfMessage = GenericEnums.MessageType.Error;
                gr.Message = ex.Message;
            }
            return gr;
        }

        /// <summary>
        /// A null lookup result still reports success, and TypeOfMessage is left at its default on
        /// this path.
        /// </summary>
        public async Task<GenericResponse> GetByItemNo(string ItemNo)
        {
            GenericResponse gr = new GenericResponse();
            try
            {
                var res = await repo.GetByItemNo(ItemNo);
                gr.GenericObject = res;
                gr.IsSuccessfullyExecuted = true;
                gr.Message = "ok";
            }
            catch (Exception ex)
            {
                gr.GenericObject = null;
                gr.IsSuccessfullyExecuted = false;
                gr.TypeOfMessage = GenericEnums.MessageType.Error;
                gr.Message = ex.Message;
            }
            return gr;
        }

        /// <summary>
        /// Same shape as GetByItemNo, keyed by bag number instead of item number.
        /// </summary>
        public async Task<GenericResponse> GetReturnByBagNo(string bagno)
        {
            GenericResponse gr = new GenericResponse();
            try
            {
                var res = await repo.GetReturnByBagNo(bagno);
                gr.GenericObject = res;
                gr.IsSuccessfullyExecuted = true;
                gr.Message = "ok";
            }
            catch (Exception ex)
            {
                gr.GenericObject = null;
                gr.IsSuccessfullyExecuted = false;
                gr.TypeOfMessage = GenericEnums.MessageType.Error;
                gr.Message = ex.Message;
            }
            return gr;
        }

        /// <summary>
        /// Exceptions from the report query propagate to the caller instead of becoming a response.
        /// </summary>
        public async Task<List<DispatchModel>> MBagReport(string bag_no)
        {
            try
            {
                return await repo.MBagReport(bag_no);
            }
            catch(Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// Deletion results pass straight through with no response wrapping.
        /// </summary>
        public Task<bool> DeleteMbagCN(string Cn, string BagNo, uint BranchId)
        {
            return repo.DeleteMbagCN(Cn, BagNo, BranchId);
        }

        public async Task<List<DispatchModel>> PBagReport(string bag_no)
        {
            try
            {
                return await repo.PBagReport(bag_no);
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        public Task<bool> DeleteCN(string Cn, string BagNo, uint BranchId)
        {
            return repo.DeleteCN(Cn, BagNo, BranchId);
        }
    }
}
