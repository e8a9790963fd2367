/*
 * Results and exceptions from most members pass straight through from a CommonRepository created
 * in the constructor. GetFinalStatus turns a shipment's status code into a readable Message, and
 * GetRefCn checks that reference CNs both exist and are marked generated. Both of these catch
 * exceptions and return a failed response instead of throwing. One repository instance serves all
 * calls on the object.
 */
using ELROLIA_Generics;
using ELROLIA_IBusinessLogics.Global;
using ELROLIA_IRepositories.Global;
using ELROLIA_Models.Global;
using ELROLIA_Repositories.Global;
using ELROLIA_Repositories.Oms;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;

namespace QuataTor.Global
{
    /// <summary>
    /// Pass-through for shared lookups; GetFinalStatus and GetRefCn build a response per call.
    /// </summary>
    public class CommonLogic : ICommonLogic
    {
        private ICommonRepository repo;

        public CommonLogic()
        {
            repo = new CommonRepository();
        }

        /// <summary>
        /// There is no try or await here, so the repository's task, including any failure, reaches
        /// the caller unchanged; the same holds for the other non-async members below.
        /// </summary>
        public Task<string> Encrypt(string textToEncrypt)
        {
            return repo.Encrypt(textToEncrypt);
        }

        public Task<string> Decrypt(string textToDecrypt)
        {
            return repo.Decrypt(textToDecrypt);
        }

        public Task<bool> AddBook(string CnFrom, string CnTo, string BranchId, bool IsOnline)
        {
            return repo.AddBook(CnFrom, CnTo, BranchId, IsOnline);
        }

        public Task<List<BookTypeModel>> GetAllBooksType()
        {
            return repo.GetAllBooksType();
        }
        public Task<List<ProductSeriesModel>> GetProductSeries()
        {
            return repo.GetProductSeries();
        }

        public async Task<GenericResponse> GetFinalStatus(string item_no, uint Branch_Id)
        {
            GenericResponse gr = new GenericResponse();
            try
            {
                // A null result still counts as a successful, valid lookup; only Message reports
                // that nothing was found.
                var result = await repo.GetFinalStatus(item_no, Branch_Id);
                gr.GenericObject = result;
                gr.IsSuccessfullyExecuted = true;
                gr.IsValid = true;
                if (result == null)
                {
                    gr.Message = "No Record found";
                }
                else
                {
                    // Known status codes map to fixed messages, some appending Destination or
                    // Cour_Name; e.g. Status "DP" with Destination "X" gives "Shipment Dispatched
                    // to X".
                    if (result.Status == "CB")
                    {
                        gr.Message = "Not Record Received from Bluecrest";
                    }
                    else if (result.Status == "RC")
                    {
                        gr.Message = "Shipment Received from Bluecrest";
                    }
                    else if (result.Status == "DP")
                    {
                        gr.Message = "Shipment Dispatched to " + result.Destination;
                    }
                    else if (result.Status == "RF")
                    {
                        gr.Message = "Shipment Reforward to " + result.Destination;
                    }
                    else if (result.Status == "AR")
                    {
                        gr.Message = "Shipment Arrived";
                    }
                    else if (result.Status == "AC")
                    {
                        gr.Message = "Shipment Assigned to " + result.Cour_Name;
                    }
                    else
                    {
                        // Any other code is returned raw as the message, so an unlisted status
                        // still shows something.
                        gr.Message = result.Status;
                    }
                }
                return gr;
            }
            catch (Exception ex)
            {
                // IsValid is cleared as well here, so callers checking only IsValid also see the
                // failure.
                gr.IsSuccessfullyExecuted = false;
                gr.IsValid = false;
                gr.GenericObject = null;
                gr.Message = ex.Message;
                return gr;
            }
        }

        public async Task<GenericResponse> GetRefCn(string Cn_Number, uint Branch_Id)
        {
            GenericResponse gr = new GenericResponse();
            try
            {
                var result = await repo.GetRefCn(Cn_Number, Branch_Id);
                // Null means no reference CNs: GenericObject stays unset and
                // IsSuccessfullyExecuted keeps its default.
                if (result == null)
                {
                    gr.IsValid = false;
                    gr.Message = "Refence CNs not not found.";
                }
                else if (result[0].Is_Generated == 0)
                {
                    gr.IsValid = false;
                    gr.Message = "Refence CNs generated but not saved. Please save reference CNs before proceeding.";
                }
                else
                {
                    // Only this branch exposes the list and marks the call successful.
                    gr.IsValid = true;
                    gr.GenericObject = result;
                    gr.IsSuccessfullyExecuted = true;
                }
                return gr;
            }
            catch (Exception ex)
            {
                gr.IsValid = false;
                gr.IsSuccessfullyExecuted = false;
                gr.GenericObject = null;
                gr.Message = ex.Message;
                return gr;
            }
        }
        public Task<BookingModel> ValidateCashCODDest(string Cn, uint BranchId, bool IsOnline)
        {
            return repo.ValidateCashCODDest(Cn, BranchId, IsOnline);

        }
        public Task<bool> IsCod(string Short_CN)
        {
            return repo.IsCod(Short_CN);
        }
        public Task<bool> IsCodLocal(string Short_CN, string FullCn, bool IsLoginBarcode)
        {
            return repo.IsCodLocal(Short_CN, FullCn, IsLoginBarcode);
        }
        public Task<List<ProvinceModel>> GetProvinces()
        {
            return repo.GetProvinces();
        }
        public Task<ShipperAdviceModel> ValidateShipperAdviceOnline(string Cn, uint BranchId)
        {
            return repo.ValidateShipperAdviceOnline(Cn, BranchId);

        }
        public Task<ShipperAdviceModel> ValidateShipperAdviceLocal(string Cn, uint BranchId)
        {
            return repo.ValidateShipperAdviceLocal(Cn, BranchId);

        }
        public Task<CodDownloadModel> ValidateReturnLocationOnline(string Cn, uint BranchId)
        {
            return repo.ValidateReturnLocationOnline(Cn, BranchId);

        }
        public Task<CodDownloadModel> ValidateReturnLocationLocal(string Cn, uint BranchId)
        {
            return repo.ValidateReturnLocationLocal(Cn, BranchId);

        }
        public Task<EmployeeModel> GetByEmployeeNo(string EmpNo, uint BranchId)
        {
            return repo.GetByEmployeeNo(EmpNo, BranchId);
        }
        /// <summary>
        /// From here down, each method awaits the repository and returns its value with no handling
        /// of its own, so exceptions reach the caller.
        /// </summary>
        public async Task<List<CODRange>> GetCodRanges()
        {
            return await repo.GetCodRanges();

        }

        public async Task<List<UserCounterModel>> GetUserCounter(uint Branchid, string eDate)
        {
            return await repo.getUserCounter(Branchid, eDate);
        }

        public async Task<bool> CheckTerminalStatus(string CN)
        {
            return await repo.CheckTerminalStatus(CN);
        }

        public async Task<bool> UpdateNavPincode()
        {
            return await repo.UpdateNavPincode();
        }

        public async Task<NavDeskUpdateModel> GetNavDeskUpdateURLs()
        {
            return await repo.GetNavDeskUpdateURLs();
        }

        public async Task<List<ExpressCenterModel>> GetExpressCenters(ExpressCenterModel model)
        {
            return await repo.GetExpressCenters(model);
        }

        public async Task<List<ProductModel>> GetDivisions()
        {
            return await repo.GetDivisions();
        }

        public async Task<List<InstructionModel>> GetSpecialInstructions()
        {
            return await repo.GetSpecialInstructions();
        }
    }
}
