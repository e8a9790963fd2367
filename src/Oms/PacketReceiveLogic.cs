/*
 * Validates and records courier receipt of CNs, and wraps repository lookups in GenericResponse
 * objects for callers. All work goes through one PacketReceiveRepository built in the constructor.
 * AddCourierReceive is the core path: it may remap the branch, runs CheckCodRange, loads the CN's
 * last status, applies a fixed sequence of format and status checks, fills the model from that
 * status, and only then writes the receive record. The pending-print and booking-by-courier
 * queries share one pattern: reject when both staff code and van number are empty, otherwise stamp
 * summary counts onto the first row of the result.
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
    /// Business rules around packet receiving; each method builds and returns its own
    /// GenericResponse.
    /// </summary>
    public class PacketReceiveLogic : IPacketReceiveLogic
    {
        // Repository
        IPacketReceiveRepository repo;

        //default constructor
        public PacketReceiveLogic()
        {
            //instantiate our repository
            repo = new PacketReceiveRepository();
        }
        /// <summary>
        /// Saves a list of volume-weight entries for a branch and, on success, echoes the same list
        /// back in GenericObject. On a false result or an exception, TypeOfMessage and IsValid keep
        /// their GenericResponse defaults, so callers should test IsSuccessfullyExecuted.
        /// </summary>
        public async Task<GenericResponse> AddVolumeWeight(List<WeightDimentionModel> model,uint branch_id)
        {
            GenericResponse gr = new GenericResponse();
            try
            {
                //call to our repo's function and pass the model to add and get the result
                bool res = await repo.AddVolumeWeight(model, branch_id);
                //if result is success
                if (res == true)
                {
                    //manage our generic response

                    gr.GenericObject = model;
                    gr.IsSuccessfullyExecuted = true;
                    gr.IsValid = true;
                    gr.Message = "Done successfully!";
                    gr.TypeOfMessage = GenericEnums.MessageType.Success;
                }
                //or if result is fail
                else
                {
                    //manage our generic response
                    gr.GenericObject = null;
                    gr.IsSuccessfullyExecuted = false;
                    gr.Message = "Failed to add vol weight.";

                }
            }
            //if error
            catch (Exception ex)
            {
                //manage error and send back as generic response
                gr.GenericObject = null;
                gr.IsSuccessfullyExecuted = false;
                gr.Message = ex.Message;
            }
            //return response
            return gr;
        }
        /// <summary>
        /// The checks run in a fixed order and the first failing one returns early with
        /// GenericObject null, so it alone decides the message; IsSuccessfullyExecuted is set true
        /// only after a successful save.
        /// </summary>
        public async Task<GenericResponse> AddCourierReceive(PacketReceiveModel model)
        {
            GenericResponse gr = new GenericResponse();

            try
            {
                // Branch 486 receiving a CN with prefix "RW" is treated as branch 1202 for the
                // range check and status lookup, then switched back before saving. A CN shorter
                // than two characters makes Substring throw here, which the catch turns into an
                // error response.
                bool IsRwp = false;
                if (model.Branch_Id == 486 && model.CN_Number.Substring(0,2)=="RW")
                {
                   model.Branch_Id = 1202;
                    IsRwp = true;
                }

                // This result is used only later, to waive the rider-code match.
                bool iscod = await repo.CheckCodRange(model);


                //get last status of course receive
                PacketReceiveModel result;
                // Without a CN_Ref the last status is found by CN and branch; with one, by CN and
                // reference, and the branch is not passed.
                if (string.IsNullOrEmpty(model.CN_Ref))
                    result = await repo.GetLastStatus(model.CN_Number, (uint)model.Branch_Id);
                else
                    result = await repo.GetLastStatus(model.CN_Number, model.CN_Ref);

                // The default pattern is two letters followed by nine digits; when the CN is
                // exactly CN_LENGTH long, the digit count becomes SHORT_CN_LENGTH instead.
                System.Text.RegularExpressions.Regex cnFormat = new System.Text.RegularExpressions.Regex(@"^[a-zA-Z]{2}[0-9]{9}$");
                if (model.CN_Number.Length == GConst.CN_LENGTH)
                    cnFormat = new System.Text.RegularExpressions.Regex(@"^[a-zA-Z]{2}[0-9]{" + GConst.SHORT_CN_LENGTH + "}$");

                // The issued check runs before the format checks, so a malformed CN the repository
                // does not find reports "CN is not issued." and IsValid is not set false.
                if (result == null)
                {
                    gr.GenericObject = null;
                    gr.Message = "CN is not issued.";
                    return gr;
                }
                // Only lengths CN_LENGTH - 1 and CN_LENGTH pass; any other length is rejected here
                // before the pattern is tried.
                if (model.CN_Number.Length != GConst.CN_LENGTH - 1 && model.CN_Number.Length != GConst.CN_LENGTH)
                {
                    gr.GenericObject = null;
                    gr.IsValid = false;
                    gr.Message = "CN number is invalid.";
                    return gr;
                }
                if (!cnFormat.IsMatch(model.CN_Number))
                {
                    gr.GenericObject = null;
                    gr.IsValid = false;
                    gr.Message = "invalid CN.";
                    return gr;
                }

                // A CN whose last status is DP or FW can no longer be received.
                if (result.Status == RC.DP.ToString() || result.Status == RC.FW.ToString())
                {
                    gr.GenericObject = null;
                    gr.IsValid = false;
                    gr.Message = "CN already dispatched.";
                    return gr;
                }
                // For receive type 2 the rider code is not compared and is later copied from the
                // issued record; for other types the rider must match the one the CN was issued
                // to, unless CheckCodRange returned true.
                if (model.Receive_Type_Id != 2)
                {
                    if (result.Cour_Code != model.Cour_Code && iscod == false)
                    {
                        gr.GenericObject = null;
                        gr.IsValid = false;
                        gr.Message = "Rider code is not valid. CN issued to '" + result.Cour_Code + "'";
                        return gr;
                    }
                }
                // AR gets its own message; any remaining status other than CB is rejected with
                // that status shown, so only a CN last in CB reaches the save.
                if (result.Status == RC.AR.ToString())
                {
                    gr.GenericObject = null;
                    gr.Message = "CN already Arrived' ";
                    return gr;
                }
                if (result.Status != RC.CB.ToString())
                {
                    gr.GenericObject = null;
                    gr.Message = "CN already entered as '" + result.Status + "' ";
                    return gr;
                }

                // The saved record takes status RC, keeps the caller's Book_Type_Id unless it is 0
                // (then it comes from the last status), and always takes Origin_Id from the last
                // status.
                model.Status = RC.RC.ToString();
                model.Book_Type_Id = model.Book_Type_Id == 0 ? result.Book_Type_Id : model.Book_Type_Id;
                model.Origin_Id = result.Origin_Id;
                if (model.Receive_Type_Id == 2)
                {
                    model.Courier_Id = result.Courier_Id;
                    model.Cour_Code = result.Cour_Code;
                }
                // Restores branch 486 so the receive is stored under the receiving branch rather
                // than the remapped 1202.
                if(IsRwp)
                {
                    model.Branch_Id = 486;
                }
                //add receive data in data base by model object
                bool res = await repo.AddCourierReceive(model);

                //if success result
                if (res == true)
                {
                    gr.GenericObject = model;
                    gr.IsSuccessfullyExecuted = true;
                    gr.IsValid = true;
                    gr.Message = "Record saved successfully.";
                    gr.TypeOfMessage = GenericEnums.MessageType.Success;
                }
                else
                {
                    gr.GenericObject = null;
                    gr.IsSuccessfullyExecuted = false;
                    gr.Message = "Error occured.";
                }
                return gr;
            }
            catch (Exception ex)
            {
                // Unlike the validation failures above, an exception sets TypeOfMessage to Error.
                gr.IsSuccessfullyExecuted = false;
                gr.TypeOfMessage = GenericEnums.MessageType.Error;
                gr.Message = ex.Message;
                return gr;
            }
        }



        /// <summary>
        /// A null status from the repository still counts as a successful call, so callers must
        /// check GenericObject themselves.
        /// </summary>
        public async Task<GenericResponse> GetLastStatus(string cn, uint Branch_Id)
        {
            GenericResponse gr = new GenericResponse();

            try
            {
                gr.GenericObject = await repo.GetLastStatus(cn, Branch_Id);
                gr.IsSuccessfullyExecuted = true;
                gr.Message = GenericMessages.Ok();
                gr.TypeOfMessage = GenericEnums.MessageType.Success;
            }
            catch (Exception ex)
            {
                gr.IsSuccessfullyExecuted = false;
                gr.TypeOfMessage = GenericEnums.MessageType.Error;
                gr.Message = ex.Message;
            }
            return gr;
        }

        /// <summary>
        /// This method and the ones up to WithoutPrefixLanterio are plain pass-throughs with no
        /// response wrapping or error handling.
        /// </summary>
        public async Task<List<PacketReceiveModel>> GetCourierReceiveByDate(PacketReceiveModel model)
        {
            return await repo.GetCourierReceiveByDate(model);
        }

        public async Task<PacketReceiveModel> GetRcByCN(string cn)
        {
            return await repo.GetRcByCN(cn);
        }

        public async Task<Boolean> DeleteCN(string Cn, string Cn_Ref, uint BranchId)
        {

            return await repo.DeleteCN(Cn, Cn_Ref, BranchId);
        }

        public async Task<bool> UpdateDataToElroliaDB()
        {
            return await repo.UpdateDataToElroliaDB();
        }

        public async Task<PacketReceiveModel> GetCourierByCn(string cn)
        {
            return await repo.GetCourierByCn(cn);
        }
        public Task<DaraResponseModel> WithoutPrefixLanterio(string ShortCn)
        {
            return repo.WithoutPrefixLanterio(ShortCn);
        }

        /// <summary>
        /// Same as the branch overload, but the lookup is by CN and CN_Ref.
        /// </summary>
        public async Task<GenericResponse> GetLastStatus(string cn, string cn_ref)
        {
            GenericResponse gr = new GenericResponse();

            try
            {
                gr.GenericObject = await repo.GetLastStatus(cn, cn_ref);
                gr.IsSuccessfullyExecuted = true;
                gr.Message = GenericMessages.Ok();
                gr.TypeOfMessage = GenericEnums.MessageType.Success;
            }
            catch (Exception ex)
            {
                gr.IsSuccessfullyExecuted = false;
                gr.TypeOfMessage = GenericEnums.MessageType.Error;
                gr.Message = ex.Message;
            }
            return gr;
        }

        /// <summary>
        /// Wraps the e-ship lookup by CN in the same success or error response shape.
        /// </summary>
        public async Task<GenericResponse> GetEshipByCN(string cn)
        {
            GenericResponse gr = new GenericResponse();
            try
            {
                gr.GenericObject = await repo.GetEshipByCN(cn);
                gr.IsSuccessfullyExecuted = true;
                gr.Message = GenericMessages.Ok();
                gr.TypeOfMessage = GenericEnums.MessageType.Success;
            }
            catch (Exception ex)
            {
                gr.IsSuccessfullyExecuted = false;
                gr.TypeOfMessage = GenericEnums.MessageType.Error;
                gr.Message = ex.Message;
            }
            return gr;
        }

        /// <summary>
        /// A request with neither Cour_Code nor Van_No is reported as executed successfully but
        /// invalid, and the repository is not called.
        /// </summary>
        public async Task<GenericResponse> GetPendingRcPrint(PacketReceiveModel model)
        {
            GenericResponse gr = new GenericResponse();
            try
            {
                if(string.IsNullOrEmpty(model.Cour_Code) && string.IsNullOrEmpty(model.Van_No) )
                {
                    gr.GenericObject = null;
                    gr.IsValid = false;                    
                    gr.IsSuccessfullyExecuted = true;                    
                    gr.Message = "Staff ID or Van No is Missing";
                    gr.TypeOfMessage = GenericEnums.MessageType.Success;
                }
                else
                {
                    List<PacketReceiveModel> res = await repo.GetPendingRcPrint(model);
                    if (res != null)
                    {
                        if(res.Count > 0)
                        {
                            // The counts cover only rows with Mail_No 0 and are stored on the
                            // first row: Receiveable counts all such rows, Received those with
                            // Is_Received "YES", Balance those with "NO". For example, rows
                            // (0,YES), (0,NO), (0,NO), (5,YES) give 3, 1 and 2.
                            res[0].Receiveable = res.Where(x => x.Mail_No == 0).ToList().Count;
                            res[0].Received = res.Where(x => x.Is_Received == "YES" && x.Mail_No == 0).ToList().Count;
                            res[0].Balance = res.Where(x => x.Is_Received == "NO" && x.Mail_No == 0).ToList().Count;

                        }
                    }
                    // A null or empty list becomes a null GenericObject while the response still
                    // reports success.
                    gr.GenericObject = (res != null && res.Count > 0) ? res : null;
                    gr.IsSuccessfullyExecuted = true;
                    gr.IsValid = true;
                    gr.Message = GenericMessages.Ok();
                    gr.TypeOfMessage = GenericEnums.MessageType.Success;
                }
                return gr;
            }
            catch(Exception ex)
            {
                // Unlike the lookup wrappers above, exceptions here propagate to the caller
                // instead of becoming an error response.
                throw ex;
            }
        }

        /// <summary>
        /// Same pattern as GetPendingRcPrint, with is_Online forwarded to the repository unchanged.
        /// </summary>
        public async Task<GenericResponse> GetEshipBookingByCourier(PacketReceiveModel model, bool is_Online)
        {
            GenericResponse gr = new GenericResponse();
            try
            {
                if (string.IsNullOrEmpty(model.Cour_Code) && string.IsNullOrEmpty(model.Van_No)) 
                {
                    gr.GenericObject = null;
                    gr.IsValid = false;
                    gr.IsSuccessfullyExecuted = true;
                    gr.Message = "Staff ID or Van No is Missing";
                    gr.TypeOfMessage = GenericEnums.MessageType.Success;
                }
                else
                {
                    List<PacketReceiveModel> res = await repo.GetEshipBookingByCourier(model, is_Online);
                    if (res != null)
                    {
                        if (res.Count > 0)
                        {
                            res[0].Receiveable = res.Where(x => x.Mail_No == 0).ToList().Count;
                            res[0].Received = res.Where(x => x.Is_Received == "YES" && x.Mail_No == 0).ToList().Count;
                            res[0].Balance = res.Where(x => x.Is_Received == "NO" && x.Mail_No == 0).ToList().Count;

                        }
                    }
                    gr.GenericObject = (res != null && res.Count > 0) ? res : null;
                    gr.IsSuccessfullyExecuted = true;
                    gr.IsValid = true;
                    gr.Message = GenericMessages.Ok();
                    gr.TypeOfMessage = GenericEnums.MessageType.Success;
                }
                return gr;
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// Same pattern again for retail bookings; isOnline is forwarded unchanged and exceptions
        /// propagate to the caller.
        /// </summary>
        public async Task<GenericResponse> GetRetailBookingByCourier(PacketReceiveModel model, bool isOnline)
        {
            GenericResponse gr = new GenericResponse();
            try
            {
                if (string.IsNullOrEmpty(model.Cour_Code) && string.IsNullOrEmpty(model.Van_No))
                {
                    gr.GenericObject = null;
                    gr.IsValid = false;
                    gr.IsSuccessfullyExecuted = true;                   
                    gr.Message = "Staff ID or Van No is Missing";
                    gr.TypeOfMessage = GenericEnums.MessageType.Success;
                }
                else
                {
                    List<PacketReceiveModel> res = await repo.GetRetailBookingByCourier(model, isOnline);
                    if (res != null)
                    {
                        if (res.Count > 0)
                        {
                            res[0].Receiveable = res.Where(x => x.Mail_No == 0).ToList().Count;
                            res[0].Received = res.Where(x => x.Is_Received == "YES" && x.Mail_No == 0).ToList().Count;
                            res[0].Balance = res.Where(x => x.Is_Received == "NO" && x.Mail_No == 0).ToList().Count;

                        }
                    }
                    gr.GenericObject = (res != null && res.Count > 0) ? res : null;
                    gr.IsSuccessfullyExecuted = true;
                    gr.IsValid = true;
                    gr.Message = GenericMessages.Ok();
                    gr.TypeOfMessage = GenericEnums.MessageType.Success;
                }
                return gr;
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }
    }
}
