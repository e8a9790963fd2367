/*
 * Records items arriving by van at a branch. AddVanArrival works out the origin branch from the
 * item number's two-letter prefix using the cached GlobalModel.ListBranches. It then classifies
 * the item by its third character, stamps the current date and time, and saves through a
 * VanArrivalRepository built in the constructor. The other methods forward gatepass lookups,
 * updates, deletions and the report to that repository unchanged.
 */
using ELROLIA_Generics;
using ELROLIA_IBusinessLogics.Oms;
using ELROLIA_IRepositories.Oms;
using ELROLIA_Models.Global;
using ELROLIA_Models.Oms;
using ELROLIA_Repositories.Oms;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;

namespace QuataTor.Oms
{
    /// <summary>
    /// Records items arriving by van; each call builds its own response.
    /// </summary>
    public class VanArrivalLogic : IVanArrivalLogic
    {
        IVanArrivalRepository repo;

        //default constructor
        public VanArrivalLogic()
        {
            //initialize
            repo = new VanArrivalRepository();
        }

        public Task<ArrivalViewModel> GetVanArrivalByTransId(long Trans_Id, uint branch_id)
        {
            return repo.GetVanArrivalByTransId(Trans_Id,branch_id);
        }

        public Task<bool> UpdateVanArrival(string item, long Trans_Id, int item_type)
        {
            return repo.UpdateVanArrival(item, Trans_Id, item_type);
        }

        public async Task<GenericResponse> AddVanArrival(DispatchModel mod)
        {
            GenericResponse gr = new GenericResponse();

            try
            {
                // Items shorter than CN_LENGTH are rejected before any Substring call below reads
                // the prefix.
                if (mod.Item_No.Length < GConst.CN_LENGTH)
                {
                    gr.GenericObject = null;
                    gr.IsValid = false;
                    gr.IsSuccessfullyExecuted = false;
                    gr.Message = "Invalid Item Number";
                    return gr;
                }

                // The first two characters, upper-cased, must match a branch Barcode in the cached
                // list; for example, an item starting "ab" matches a branch whose Barcode is "AB".
                BranchModel branch = GlobalModel.ListBranches.Where(x => x.Barcode == mod.Item_No.Substring(0, 2).ToUpper()).FirstOrDefault();
                if (branch == null)
                {
                    gr.GenericObject = null;
                    gr.IsSuccessfullyExecuted = false;
                    gr.Message = "Origin City (" + mod.Item_No.Substring(0, 2).ToUpper() + ") not found";
                    return gr;
                }
                mod.Origin_Id = Convert.ToUInt32(branch.Branch_Id);
                // Origin is looked up again by Branch_Id and takes the name of the first list
                // entry with that id.
                mod.Origin = GlobalModel.ListBranches.Where(x => x.Branch_Id == mod.Origin_Id).FirstOrDefault().Branch_Name;

                mod.Status = RC.AR.ToString();
                // A third character of M or P gives Item_Type "1", one piece, and the entered
                // Weight as Mbag_Weight; any other item keeps its Pcs and gets Mbag_Weight 0.
                mod.Item_Type = (mod.Item_No.ToUpper().Substring(2, 1) == "M" || mod.Item_No.ToUpper().Substring(2, 1) == "P") ? "1" : "0";
                // Date and time come from the server's local clock, in fixed formats.
                mod.Dispatch_Date = DateTime.Now.ToString("yyyy-MM-dd");
                mod.Dispatch_Time = DateTime.Now.ToString("HH:mm:ss");
                mod.Pcs = (mod.Item_No.ToUpper().Substring(2, 1) == "M" || mod.Item_No.ToUpper().Substring(2, 1) == "P") ? 1 : mod.Pcs;
                mod.Mbag_Weight = mod.Item_Type == "1" ? Convert.ToDouble(mod.Weight) : 0.0;
                mod.Vol_Weight = 0;
                // Special instructions are stored as one comma-joined string, which is empty when
                // no list is supplied.
                mod.Special_Instruction = (mod.Special_Instruction_List == null) ? "" : string.Join(",", mod.Special_Instruction_List);


                var res = await repo.AddVanArrival(mod);
                gr.GenericObject = mod;
                gr.IsSuccessfullyExecuted = res;
                gr.IsValid = true;
                gr.Message = res == true ? "ok" : "fail";
                gr.TypeOfMessage = res == true ? GenericEnums.MessageType.Success : GenericEnums.MessageType.Error;
            }
            catch (Exception ex)
            {
                gr.GenericObject = null;
                gr.IsSuccessfullyExecuted = false;
                gr.TypeOfMessage = GenericEnums.MessageType.Error;
                // Any exception whose message contains "Duplicate" is reported as a duplicate
                // arrival; other messages are passed on as they are.
                gr.Message = ex.Message.Contains("Duplicate") ? "duplicate arrival" : ex.Message;
            }
            return gr;
        }

        public Task<ArrivalViewModel> GetNgpArrivalByTransId(long Trans_Id, uint branch_id)
        {
            return repo.GetNgpArrivalByTransId(Trans_Id, branch_id);
        }

        public async Task<bool> DeleteCn(string item, uint branch)
        {
            return await repo.DeleteCn(item,branch);
        }

        public async Task<List<VanArrivalModel>> VanArrivalReport(long gatepass, bool is_none_gp, uint branch_id)
        {
            return await repo.VanArrivalReport(gatepass, is_none_gp,branch_id);
        }
    }
}
