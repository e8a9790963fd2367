/*
 * Handles MBag and PBag arrivals over an ArrivalRepository built in the constructor, which is the
 * only state held. Results reach callers in two ways. The MBag add and both bag lookups catch
 * exceptions and report them inside a GenericResponse. The PBag add, the deletes and the reports
 * return repository results directly and let exceptions propagate.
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
    
   public class ArrivalLogic : IArrivalLogic
    {
        IArrivalRepository repo;

        public ArrivalLogic()
        {
            repo = new ArrivalRepository();
        }
        public async Task<GenericResponse> AddMBagArrival(ArrivalModel model)
        {
            GenericResponse gr = new GenericResponse();
            try
            {
                var res = await repo.AddMBagArrival(model);
                gr.GenericObject = model;
                gr.IsSuccessfullyExecuted = res;
                // A false repository result keeps MessageType.info; only the flag and the "fail"
                // text mark it as failed.
                gr.Message = res ? "ok" : "fail";
                gr.TypeOfMessage = GenericEnums.MessageType.info;
            }
            catch (Exception ex)
            {
                gr.GenericObject = null;
                gr.IsSuccessfullyExecuted = false;
                gr.TypeOfMessage = GenericEnums.MessageType.exception;
                // Only exception text holding the case-sensitive substring "Duplicate" becomes the
                // already-scanned message.
                gr.Message = ex.Message.Contains("Duplicate") ? "Shipment already scanned" : ex.Message;
            }
            return gr;
        }

        public Task<bool> DeleteMbagArrival(string Bag, string Item, uint BranchId)
        {
            return repo.DeleteMbagArrival(Bag, Item, BranchId);
        }

        public async Task<GenericResponse> GetArrivalByMBagNo(string bag_no, uint branch_id)
        {
            GenericResponse gr = new GenericResponse();
            try
            {
                var res = await repo.GetArrivalByMBagNo(bag_no,branch_id);
                gr.GenericObject = res;
                // Success is set whatever the repository returned, so a null or empty result still
                // counts as executed. Message is left unset on this path.
                gr.IsSuccessfullyExecuted = true;
                gr.TypeOfMessage = GenericEnums.MessageType.info;
            }
            catch (Exception ex)
            {
                gr.GenericObject = null;
                gr.IsSuccessfullyExecuted = false;
                gr.TypeOfMessage = GenericEnums.MessageType.exception;
                gr.Message = ex.Message;
            }
            return gr;
        }

        
        /// <summary>
        /// Unlike AddMBagArrival, a failure here reaches the caller as an exception rather than a
        /// GenericResponse, and no already-scanned message is produced.
        /// </summary>
        public async Task<bool> AddPBagArrival(ArrivalModel model)
        {
            try
            {
                return await repo.AddPBagArrival(model);
            }
            catch(Exception ex)
            {
                throw ex;
            }
        }

        public async Task<GenericResponse> GetArrivalByPBagNo(string bag_no, uint branch_id)
        {
            GenericResponse gr = new GenericResponse();
            try
            {
                var res = await repo.GetArrivalByPBagNo(bag_no, branch_id);
                gr.GenericObject = res;
                // As with the MBag lookup, any non-throwing result is reported as executed, with
                // Message left unset.
                gr.IsSuccessfullyExecuted = true;
                gr.TypeOfMessage = GenericEnums.MessageType.info;
            }
            catch (Exception ex)
            {
                gr.GenericObject = null;
                gr.IsSuccessfullyExecuted = false;
                gr.TypeOfMessage = GenericEnums.MessageType.exception;
                gr.Message = ex.Message;
            }
            return gr;
        }

        public async Task<bool> DeletePbagArrival(string Bag, string Item, uint BranchId)
        {
            return await repo.DeletePbagArrival(Bag, Item, BranchId);
        }

        /// <summary>
        /// IsOnline is handed through unchanged; this layer does not pick a data source itself.
        /// </summary>
        public async Task<List<ArrivalModel>> MBagReport(string bag_no, bool IsOnline)
        {
            try
            {
                return await repo.MBagReport(bag_no, IsOnline);
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        public async Task<List<ArrivalModel>> PBagReport(string bag_no, bool IsOnline)
        {
            try
            {
                return await repo.PBagReport(bag_no, IsOnline);
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// The date stays a string and goes to the repository as is, with no parsing or format
        /// check here.
        /// </summary>
        public async Task<List<ArrivalModel>> MBagArrivalByVanReport(string van_no, string date, uint branch_id)
        {
            try
            {
                return await repo.MBagArrivalByVanReport(van_no, date, branch_id);
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }
    }
}
