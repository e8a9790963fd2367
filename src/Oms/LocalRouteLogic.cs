/*
 * Routes are kept as master (head) routes with child (detail) routes and areas beneath them, and
 * employees are assigned to child routes. Lookups, adds and status changes each make one
 * repository call, and the outcome is turned into flags, a message and a returned object.
 * AddLeopardRouteAssign checks only that the employee number and name are present. The
 * active-assignment rule lives in CheckRouteAlreadyAssigned and is repeated by
 * UpdateLeopardAssignedRoute when a row is activated. Most responses keep IsSuccessfullyExecuted
 * true even when nothing was found or changed, so IsValid, Message or GenericObject carry the real
 * outcome.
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
    /// Business rules for local routes, their areas and rider assignments, over
    /// ILocalRouteRepository. Most methods wrap the result in a new GenericResponse.
    /// </summary>
    public class LocalRouteLogic : ILocalRouteLogic
    {
        /// <summary>
        /// The constructor creates a concrete LocalRouteRepository, so every instance uses it;
        /// there is no way to pass in another implementation.
        /// </summary>
        ILocalRouteRepository repo;
        public LocalRouteLogic()
        {
            repo = new LocalRouteRepository();
        }
        /// <summary>
        /// This lookup list and the two below are returned without a GenericResponse wrapper, so
        /// their exceptions reach the caller.
        /// </summary>
        public async Task<List<LocalAreaTypeModel>> GetLocalAreaType()
        {
            return await repo.GetLocalAreaType();
        }

        public async Task<List<LocalRouteCategoryModel>> GetLocalRouteCategory()
        {
            return await repo.GetLocalRouteCategory();
        }
        public async Task<List<LocalRouteTypeModel>> GetLocalRouteType()
        {
            return await repo.GetLocalRouteType();
        }
        public async Task<GenericResponse> GetLocalMasterRouteList(uint Station_Id,uint Hub_Id)
        {
            GenericResponse gr = new GenericResponse();
            try
            {
                var res = await repo.GetLocalMasterRouteList(Station_Id,Hub_Id);
                
                // A null result still counts as a successful call, with "No record found". Callers
                // must test GenericObject, not IsSuccessfullyExecuted, to tell an empty answer
                // from a hit. A non-null but empty result takes the success branch.
                if(res != null)
                {
                    // TypeOfMessage keeps its default on both non-exception branches; only the
                    // catch sets it.
                    gr.IsSuccessfullyExecuted = true;
                    gr.Message = "success";
                    gr.GenericObject = res;
                }
                else
                {
                    gr.IsSuccessfullyExecuted = true;
                    gr.GenericObject = null;
                    gr.Message = "No record found";
                }
            }
            catch(Exception ex)
            {
                gr.IsSuccessfullyExecuted = false;
                gr.GenericObject = null;
                gr.TypeOfMessage = GenericEnums.MessageType.exception;
                gr.Message = ex.Message;
            }
            return gr;
        }

        public async Task<GenericResponse> GetLocalMasterRouteByCode(int Route_Head_Code, uint Station_Id, uint Hub_Id)
        {
            GenericResponse gr = new GenericResponse();
            try
            {
                // This uses the same null-to-"No record found" handling as the list lookup, keyed
                // by numeric head code within a station and hub.
                var res = await repo.GetLocalMasterRouteByCode(Route_Head_Code,Station_Id,Hub_Id);
               
                if (res != null)
                {
                    gr.IsSuccessfullyExecuted = true;
                    gr.Message = "success";
                    gr.GenericObject = res;
                }
                else
                {
                    gr.IsSuccessfullyExecuted = true;
                    gr.GenericObject = null;
                    gr.Message = "No record found";
                }
            }
            catch (Exception ex)
            {
                gr.IsSuccessfullyExecuted = false;
                gr.GenericObject = null;
                gr.TypeOfMessage = GenericEnums.MessageType.exception;
                gr.Message = ex.Message;
            }
            return gr;
        }


        public async Task<GenericResponse> GetLocalMasterRouteByName(string Route_Head_Name, uint Station_Id, uint Hub_Id)
        {
            GenericResponse gr = new GenericResponse();
            try
            {
                // This has the same shape as the lookup by code, with the head name as the key.
                var res = await repo.GetLocalMasterRouteByName(Route_Head_Name,Station_Id,Hub_Id);
               
                if (res != null)
                {
                    gr.IsSuccessfullyExecuted = true;
                    gr.Message = "success";
                    gr.GenericObject = res;
                }
                else
                {
                    gr.IsSuccessfullyExecuted = true;
                    gr.GenericObject = null;
                    gr.Message = "No record found";
                }
            }
            catch (Exception ex)
            {
                gr.IsSuccessfullyExecuted = false;
                gr.GenericObject = null;
                gr.TypeOfMessage = GenericEnums.MessageType.exception;
                gr.Message = ex.Message;
            }
            return gr;
        }

        public async Task<GenericResponse> GetLocalDetailsRouteByName(LocalRouteDetailsModel model)
        {
            GenericResponse gr = new GenericResponse();
            try
            {
                var res = await repo.GetLocalDetailsRouteByName(model);

                // A found row is reported as "Child Route Already Exist". A non-null result
                // therefore means the child route already exists, yet the success flag is still
                // true.
                if (res != null)
                {
                    gr.IsSuccessfullyExecuted = true;
                    gr.Message = "Child Route Already Exist";
                    gr.GenericObject = res;
                }
                else
                {
                    gr.IsSuccessfullyExecuted = true;
                    gr.Message = "No record found";
                    gr.GenericObject = null;
                }
            }
            catch (Exception ex)
            {
                gr.IsSuccessfullyExecuted = false;
                gr.GenericObject = null;
                gr.TypeOfMessage = GenericEnums.MessageType.exception;
                gr.Message = ex.Message;
            }
            return gr;
        }


        public async Task<GenericResponse> GetLocalDetailsRouteById(int LocalRouteHead_Id, int LocaRouteDetailsId,uint Branch_Id)
        {
            GenericResponse gr = new GenericResponse();
            try
            {
                var res = await repo.GetLocalDetailsRouteById(LocalRouteHead_Id, LocaRouteDetailsId,Branch_Id);

                // This uses the same already-exists wording as the by-name check, but looks up by
                // head id and details id within a branch.
                if (res != null)
                {
                    gr.IsSuccessfullyExecuted = true;
                    gr.Message = "Child Route Already Exist";
                    gr.GenericObject = res;
                }
                else
                {
                    gr.IsSuccessfullyExecuted = true;
                    gr.Message = "No record found";
                    gr.GenericObject = null;
                }
            }
            catch (Exception ex)
            {
                gr.IsSuccessfullyExecuted = false;
                gr.GenericObject = null;
                gr.TypeOfMessage = GenericEnums.MessageType.exception;
                gr.Message = ex.Message;
            }
            return gr;
        }
        public async Task<GenericResponse> AddLocalRouteHead(LocalRouteHeadModel model)
        {
            GenericResponse gr = new GenericResponse();
            try
            {
                var res = await repo.AddLocalRouteHead(model);
            
                // Any value above zero counts as added and is itself returned in GenericObject.
                // For example, res = 42 gives GenericObject 42 with "Successfully Added".
                if (res > 0)
                {
                    gr.IsSuccessfullyExecuted = true;
                    gr.Message = "Successfully Added";
                    gr.GenericObject = res;                 
                }
                else
                {
                    // Zero or less still reports success, with GenericObject 0, so callers must
                    // test the value and not the flag.
                    gr.IsSuccessfullyExecuted = true;
                    gr.Message = "No record updated";
                    gr.GenericObject = 0;
                }
            }
            catch(Exception ex)
            {
                // The catch also uses 0 rather than null, so GenericObject stays numeric on every
                // path of this method.
                gr.GenericObject = 0;
                gr.IsSuccessfullyExecuted = false;
                gr.TypeOfMessage = GenericEnums.MessageType.exception;
                gr.Message = ex.Message;
            }
            return gr;
        }
        public async Task<GenericResponse> AddLocalRouteDetails(LocalRouteDetailsModel model)
        {
            GenericResponse gr = new GenericResponse();
            try
            {
                var res = await repo.AddLocalRouteDetails(model);
               
                if (res > 0)
                {
                    // The returned code is written back into the caller's own model, which is then
                    // returned. For example, res = 17 sets Local_Route_Details_Code to 17 on the
                    // object passed in.
                    model.Local_Route_Details_Code = res;
                    gr.IsSuccessfullyExecuted = true;
                    gr.Message = "Successfully Added";
                    gr.GenericObject = model;
                }
                else
                {
                    gr.IsSuccessfullyExecuted = true;
                    gr.GenericObject = null;
                    gr.Message = "No record updated";
                }
            }
            catch(Exception ex)
            {
                gr.GenericObject = null;
                gr.IsSuccessfullyExecuted = false;
                gr.TypeOfMessage = GenericEnums.MessageType.exception;
                gr.Message = ex.Message;
            }
            return gr;
        }
        public async Task<GenericResponse> AddLocalRouteAreas(List<LocalAreaModel> model)
        {
            GenericResponse gr = new GenericResponse();
            try
            {
                var res = await repo.AddLocalRouteAreas(model);
                
                // res is only compared with zero: any positive value reports success and returns
                // the whole input list.
                if (res > 0)
                {
                    gr.IsSuccessfullyExecuted = true;
                    gr.Message = "success";
                    gr.GenericObject = model;
                }
                else
                {
                    gr.IsSuccessfullyExecuted = true;
                    gr.Message = "no record updated";
                    gr.GenericObject = null;
                }
            }
            catch(Exception ex)
            {
                gr.GenericObject = null;
                gr.IsSuccessfullyExecuted = false;
                gr.TypeOfMessage = GenericEnums.MessageType.exception;
                gr.Message = ex.Message;
            }
            return gr;
        }

        public async Task<GenericResponse> AddLeopardRouteAssign(LocalRouteAssignModel model)
        {
            GenericResponse gr = new GenericResponse();
            try
            {
                // The checks run before any repository call, and their early returns never reach
                // the catch. An Emp_No of 0 is treated as absent. They run in order, so a model
                // lacking both number and name reports only the number.
                if(model.Emp_No == 0)
                {
                    gr.IsSuccessfullyExecuted = false;
                    gr.IsValid = false;
                    gr.Message = "Employee No is required";
                    gr.GenericObject = null;
                    return gr;
                }
                if (string.IsNullOrEmpty(model.Emp_Name))
                {
                    gr.IsSuccessfullyExecuted = false;
                    gr.IsValid = false;
                    gr.Message = "Employee name not found";
                    gr.GenericObject = null;
                    return gr;
                }
                var res = await repo.AddLeopardRouteAssign(model);
                
                // IsValid is not set on this path or the one below, so it keeps GenericResponse's
                // default.
                if (res > 0)
                {
                    gr.IsSuccessfullyExecuted = true;
                    gr.Message = "success";
                    gr.GenericObject = model;
                }
                else
                {
                    gr.IsSuccessfullyExecuted = true;
                    gr.Message = "no record updated";
                    gr.GenericObject = null;
                }
            }
            catch(Exception ex)
            {
                gr.GenericObject = null;
                gr.IsSuccessfullyExecuted = false;
                gr.TypeOfMessage = GenericEnums.MessageType.exception;
                gr.Message = ex.Message;
            }
            return gr;
        }
        public async Task<LocalRouteAssignModel> GetLocalRouteAssignByEmployee(LocalRouteAssignModel model)
        {
            return await repo.GetLocalRouteAssignByEmployee(model);
        }

        public async Task<GenericResponse> UpdateLeopardAssignedRoute(LocalRouteAssignModel model)
        {
            GenericResponse gr = new GenericResponse();
            // The active-assignment check runs only when activating; deactivation goes straight to
            // the repository. Any active row on the same head, details, branch and hub blocks the
            // update, even when that row belongs to the employee being updated.
            if (model.Is_Active)
            {
                List<LocalRouteAssignModel> lst = await repo.CheckRouteAlreadyAssigned(model.Local_Route_Head_Id, model.Local_Route_Details_Id, model.Branch_Id, model.Hub_Id);
                if (lst != null && lst.Count() > 0)
                {
                    LocalRouteAssignModel active_route = lst.Where(x => x.Is_Active).FirstOrDefault();
                    if (active_route != null)
                    {
                        gr.IsValid = false;
                        gr.IsSuccessfullyExecuted = true;
                        // The message joins number and name with a dash; for example, Emp_No 1234
                        // gives "Leopard: 1234-" followed by the name. IsValid false, not the
                        // success flag, tells the caller that the update was refused.
                        gr.Message = "Active Leopard Exist..!\n\nLeopard: " + active_route.Emp_No.ToString() + "-" + active_route.Emp_Name;
                        gr.GenericObject = active_route;
                        gr.IsValid = false;
                        return gr;
                    }
                }
            }
            // This method has no try/catch, so repository exceptions propagate instead of becoming
            // an exception-type response.
            bool res = await repo.UpdateLeopardAssignedRoute(model);
           
            if (res)
            {
                gr.IsValid = true;
                gr.IsSuccessfullyExecuted = true;
                gr.Message = "ok";
                gr.GenericObject = res;
            }
            else
            {
                // A false repository result is still reported as executed; only IsValid and the
                // message mark the failure.
                gr.IsSuccessfullyExecuted = true;
                gr.Message = "Route assign failed;";
                gr.GenericObject = null;
                gr.IsValid = false;
            }
            return gr;
        }

        public async Task<GenericResponse> CheckRouteAlreadyAssigned(int Head_Id, int Details_Id, int Branch_Id, int Hub_Id,uint Emp_No)
        {
            GenericResponse gr = new GenericResponse();
            try
            {
                List<LocalRouteAssignModel> lst = await repo.CheckRouteAlreadyAssigned(Head_Id, Details_Id, Branch_Id, Hub_Id);
                if (lst != null && lst.Count() > 0)
                {
                    // Both searches run over the same list before either is tested, and the active
                    // row is checked first. If the employee's own row is the active one, the
                    // caller gets "Active Leopard Exist" rather than the re-activate prompt. For
                    // example, with rows {5 inactive, 9 active} and Emp_No 5, the message names
                    // employee 9.
                    LocalRouteAssignModel active_route = lst.Where(x => x.Is_Active).FirstOrDefault();
                    LocalRouteAssignModel emp_route = lst.Where(x => x.Emp_No == Emp_No).FirstOrDefault();
                    if (active_route != null)
                    {
                        gr.IsValid = false;
                        gr.IsSuccessfullyExecuted = true;
                        gr.Message = "Active Leopard Exist!\n\nLeopard:\n" + active_route.Emp_No.ToString()+"-"+active_route.Emp_Name;
                        gr.GenericObject = active_route;
                        gr.IsValid = false;
                        return gr;
                    }
                    if (emp_route != null)
                    {
                        gr.IsValid = false;
                        gr.IsSuccessfullyExecuted = true;
                        gr.Message = "Already Exist!\n\nPlease Re-Active\n" + emp_route.Emp_No.ToString() + "-" + emp_route.Emp_Name;
                        // The employee's own (inactive) row is returned, to be re-activated.
                        gr.GenericObject = emp_route;
                        gr.IsValid = false;
                        return gr;
                    }
                    // Rows exist, but none is active and none belongs to this employee, so the
                    // assignment is allowed.
                    gr.IsSuccessfullyExecuted = true;
                    gr.Message = "success";
                    gr.GenericObject = null;
                    gr.IsValid = true;
                }
                else
                {
                    // A null or empty list means no row exists for this route, so it is reported
                    // as free with IsValid true.
                    gr.IsSuccessfullyExecuted = true;
                    gr.Message = "success";
                    gr.GenericObject = null;
                    gr.IsValid = true;
                }
            }
            catch (Exception ex)
            {
                gr.GenericObject = null;
                gr.IsSuccessfullyExecuted = false;
                gr.TypeOfMessage = GenericEnums.MessageType.exception;
                gr.Message = ex.Message;
                return gr;
            }
            return gr;
        }
        public async Task<List<LocalRouteDetailsModel>> GetLocalDetailsRouteByHead(int LocalRouteHead_Id,uint Branch_Id,uint Hub_Id)
        {
            // Both branch and hub filter this list, whereas GetLocalDetailsRouteById takes only a
            // branch.
            return await repo.GetLocalDetailsRouteByHead(LocalRouteHead_Id, Branch_Id, Hub_Id);
        }
        public async Task<List<LocalRouteAssignModel>> GetLeopardsAssigRoutesByChildCode(int Local_Route_Details_Code, uint Hub_Id)
        {
            return await repo.GetLeopardsAssigRoutesByChildCode(Local_Route_Details_Code, Hub_Id);
        }
        public async Task<GenericResponse> ChangeMasterRouteStatus(LocalRouteAssignModel model)
        {
            GenericResponse gr = new GenericResponse();
            // This method has no try/catch, so exceptions propagate. A false result reports
            // success with IsValid false and the "Route delete failed;" text;
            // ChangeChildRouteStatus returns the same shape.
            var res = await repo.ChangeMasterRouteStatus(model);
            
            if (res)
            {
                gr.IsValid = true;
                gr.IsSuccessfullyExecuted = true;
                gr.Message = "ok";
                gr.GenericObject = res;
            }
            else
            {
                gr.IsSuccessfullyExecuted = true;
                gr.Message = "Route delete failed;";
                gr.GenericObject = null;
                gr.IsValid = false;
            }
            return gr;
        }
        public async Task<GenericResponse> ChangeChildRouteStatus(LocalRouteAssignModel model)
        {
            GenericResponse gr = new GenericResponse();
            var res = await repo.ChangeChildRouteStatus(model);
                
            if (res)
            {
                gr.IsValid = true;
                gr.IsSuccessfullyExecuted = true;
                gr.Message = "ok";
                gr.GenericObject = res;
            }
            else
            {
                gr.IsSuccessfullyExecuted = true;
                gr.Message = "Route delete failed;";
                gr.GenericObject = null;
                gr.IsValid = false;
            }
            return gr;
        }

        public async Task<GenericResponse> GetAreasByChildRoute(LocalRouteDetailsModel model)
        {
            GenericResponse gr = new GenericResponse();
            // The repository call sits before the try, so its exceptions reach the caller. The try
            // covers only the field assignments, and whatever res holds, including null, is
            // returned with "ok".
            var res = await repo.GetAreasByChildRoute(model);
            try
            {

                gr.IsValid = true;
                gr.IsSuccessfullyExecuted = true;
                gr.Message = "ok";
                gr.GenericObject = res;
            }
            catch(Exception ex)
            {
                gr.IsSuccessfullyExecuted = false;
                gr.Message = ex.Message;
                gr.GenericObject = res;
                gr.IsValid = false;
            }
            return gr;
        }

        
    }
}
