/*
 * Validates and saves user accounts, and loads users together with their roles and cities,
 * returning most results as GenericResponse objects. AddUser and UpdateUser run a chain of checks
 * that stops at the first failure, setting IsValid false with a user-facing message. After
 * validation they map the selected role id strings onto RoleModel entries, using the full role
 * list from the role repository, and only then call the user repository. ChangePassword applies
 * the same password rules as AddUser. In the GenericResponse methods exceptions become ServerError
 * responses, while the boolean helpers pass repository results and exceptions straight through.
 */
using ELROLIA_IBusinessLogics.User;
using ELROLIA_IRepositories.Global;
using ELROLIA_IRepositories.User;
using ELROLIA_Generics;
using ELROLIA_Models.User;
using ELROLIA_Models.ViewModels;
using ELROLIA_Repositories.Global;
using ELROLIA_Repositories.User;
using System;
using System.Collections.Generic;
using System.Linq;

namespace QuataTor.User
{
    public class UserLogic : IUserLogic
    {
        /// <summary>
        /// All repositories are created in the parameterless constructor and shared across methods.
        /// </summary>
        private IUserRepository repo;
        private IRoleRepository repoRole;
        private IBranchRepository RepoBranch;
        

        public UserLogic()
        {
            repo = new UserRepository();
            repoRole = new RoleRepository();
            RepoBranch = new BranchRepository();
        }

        /// <summary>
        /// Each validation failure returns at once with IsValid false and a message, leaving
        /// IsSuccessfullyExecuted and TypeOfMessage at their defaults; callers tell these cases
        /// apart from server errors through IsValid.
        /// </summary>
        public async System.Threading.Tasks.Task<GenericResponse> AddUser(UserModel model)
        {
            GenericResponse gr = new GenericResponse();

            try
            {
                if (string.IsNullOrEmpty(model.User_Name))
                {
                    gr.IsValid = false;

                    gr.Message = "Username is required.";
                    return gr;
                }
                if (string.IsNullOrEmpty(model.User_Password))
                {
                    gr.IsValid = false;

                    gr.Message = "Password is required.";
                    return gr;
                }
                if (string.IsNullOrEmpty(model.User_Password))
                {
                    gr.IsValid = false;

                    gr.Message = "Password is required.";
                    return gr;
                }
                // The username uniqueness lookup runs before the password strength rules, so a
                // taken name is reported even if the password is also weak.
                bool exist = await repo.IsUserExist(model.User_Name);
                if (exist == true)
                {
                    gr.IsValid = false;

                    gr.Message = "Username already exist";
                    return gr;
                }
                // Password rules, in order: at least 8 characters, not one of seven listed common
                // passwords (compared after ToLower, so changing case does not help), and at least
                // one letter and one digit. E.g. "abcdefgh" fails only the last rule, while
                // "Abcd1234" passes all three.
                if (model.User_Password.Length < 8)
                {
                    gr.IsValid = false;
                    gr.Message = "Password should be minimum 8 characters.";
                    return gr;
                }
                if (model.User_Password.ToLower() == "examplecorp123" || model.User_Password.ToLower() == "examplecorps123" || 
                        model.User_Password.ToLower() == "jdoe123" || model.User_Password.ToLower() == "jdoe1234" ||
                        model.User_Password.ToLower() == "oms12345" || model.User_Password.ToLower() == "abc12345" ||
                        model.User_Password.ToLower() == "xyz12345")
                {
                    gr.IsValid = false;

                    gr.Message = "Generic passwords are not allowed. Please use different password.";
                    return gr;
                }
                // char.IsLetter and char.IsDigit accept any Unicode letter or decimal digit, not
                // only ASCII ones.
                bool valid = model.User_Password.Any(char.IsLetter) && model.User_Password.Any(char.IsDigit);
                if (valid == false)
                {
                    gr.IsValid = false;

                    gr.Message = "Password required alpha numeric value e.g Xyz12345";
                    return gr;
                }
                // The string "0" counts as no employee number, the same as null or empty.
                if (string.IsNullOrEmpty(model.User_Employee_no) || model.User_Employee_no == "0")
                {
                    gr.IsValid = false;

                    gr.Message = "User employee number is required.";
                    return gr;
                }
                bool empNoExist = await repo.IsEmpNoExist(model.User_Employee_no);
                if (empNoExist == true)
                {
                    gr.IsValid = false;

                    gr.Message = "Employee number already exist";
                    return gr;
                }
                if (string.IsNullOrEmpty(model.User_Email))
                {
                    gr.IsValid = false;

                    gr.Message = "User email is required.";
                    return gr;
                }
                bool emailExist = await repo.IsEmailExist(model.User_Email);
                if (emailExist == true)
                {
                    gr.IsValid = false;

                    gr.Message = "Email already exist";
                    return gr;
                }
                // Both selection lists must be non-null with at least one entry; their contents
                // are not checked against known apps or roles at this point.
                if (model.List_Of_App_Id == null || model.List_Of_App_Id.Count() <= 0)
                {
                    gr.IsValid = false;

                    gr.Message = "Please select application module.";
                    return gr;
                }
                if (model.List_Of_Role_Id == null || model.List_Of_Role_Id.Count() <= 0)
                {
                    gr.IsValid = false;

                    gr.Message = "Please select user role.";
                    return gr;
                }


                // Each role's Role_Id.ToString() is looked up in the selected id strings. Selected
                // ids with no matching role are dropped silently, and only Role_Id and App_Id are
                // copied. E.g. List_Of_Role_Id ["2","9"] against roles 1 to 5 yields a single
                // entry, for role 2.
                List<RoleModel> lst = new List<RoleModel>();
                var roles = await repoRole.GetAll();
                var filtered_roles = roles.Where(x => model.List_Of_Role_Id.Contains(x.Role_Id.ToString())).ToList();
                foreach (RoleModel item in filtered_roles)
                {
                    RoleModel role = new RoleModel();
                    role.Role_Id = item.Role_Id;
                    role.App_Id = item.App_Id;
                    lst.Add(role);
                }


                model.List_User_Roles = lst;
                // The city ids are flattened into one comma-separated string, e.g. ids 4 and 7
                // become "4,7".
                model.Other_City_Ids = string.Join(",", model.List_Of_Cities_Id);
                model.Activation_Code = "";
                bool res = await repo.AddUser(model);
                // IsValid is set to true once validation has passed, even if the insert reports
                // false; in that case Message reads "fail".
                gr.IsSuccessfullyExecuted = res;
                gr.IsValid = true;
                gr.Message = res == true ? "success" : "fail";
            }
            catch (Exception ex)
            {
                gr.IsSuccessfullyExecuted = false;
                gr.TypeOfMessage = GenericEnums.MessageType.ServerError;
                gr.Message = ex.Message;
            }

            return gr;
        }

        /// <summary>
        /// A null user from the repository is still reported as success, with a null payload.
        /// </summary>
        public async System.Threading.Tasks.Task<GenericResponse> GetByUserId(int userid)
        {
            GenericResponse gr = new GenericResponse();
            try
            {
                var res = await repo.GetByUserId(userid);
                gr.IsSuccessfullyExecuted = true;
                gr.GenericObject = res;
            }
            catch (Exception ex)
            {
                gr.IsSuccessfullyExecuted = false;
                gr.TypeOfMessage = GenericEnums.MessageType.ServerError;
                gr.Message = ex.Message;
            }

            return gr;
        }

        /// <summary>
        /// Only the password is validated here, using the same rules and order as AddUser; unlike
        /// AddUser, each rejection also sets IsSuccessfullyExecuted to false explicitly.
        /// </summary>
        public async System.Threading.Tasks.Task<GenericResponse> ChangePassword(UserModel model)
        {
            GenericResponse gr = new GenericResponse();
            try
            {
                if (string.IsNullOrEmpty(model.User_Password))
                {
                    gr.IsValid = false;
                    gr.IsSuccessfullyExecuted = false;
                    gr.Message = "User password is required.";
                    return gr;
                }
                if (model.User_Password.Length < 8)
                {
                    gr.IsValid = false;
                    gr.IsSuccessfullyExecuted = false;
                    gr.Message = "Password should be minimum 8 characters.";
                    return gr;
                }
                if (model.User_Password.ToLower()=="examplecorp123" || model.User_Password.ToLower() == "examplecorps123" ||
                        model.User_Password.ToLower() == "jdoe123" || model.User_Password.ToLower() == "jdoe1234" ||
                        model.User_Password.ToLower() == "oms12345" || model.User_Password.ToLower() == "abc12345" ||
                        model.User_Password.ToLower() == "xyz12345")
                {
                    gr.IsValid = false;
                    gr.IsSuccessfullyExecuted = false;
                    gr.Message = "Generic passwords are not allowed. Please use different password.";
                    return gr;
                }
                bool valid = model.User_Password.Any(char.IsLetter) && model.User_Password.Any(char.IsDigit);
                if (valid == false)
                {
                    gr.IsValid = false;
                    gr.IsSuccessfullyExecuted = false;
                    gr.Message = "Password required alpha numeric value e.g Xyz12345";
                    return gr;
                }
                // IsValid follows the repository result, so a failed change reads as invalid
                // rather than as a server error; on success the submitted model is returned as the
                // payload.
                bool res = await repo.ChangePassword(model);
                gr.IsSuccessfullyExecuted = res;
                gr.IsValid = res;
                gr.GenericObject = res == true ? model : null;
                gr.Message = res == true ? "Please inform respective staff to re-login using new password." : "Password change failed.";
            }
            catch (Exception ex)
            {
                gr.IsSuccessfullyExecuted = false;
                gr.TypeOfMessage = GenericEnums.MessageType.ServerError;
                gr.Message = ex.Message;
            }

            return gr;
        }

        /// <summary>
        /// Unlike the other read methods, this one also sets IsValid to true and Message to "ok" on
        /// success.
        /// </summary>
        public async System.Threading.Tasks.Task<GenericResponse> GetAllUsers()
        {
            GenericResponse gr = new GenericResponse();
            try
            {
                var res = await repo.GetAllUsers();
                gr.IsSuccessfullyExecuted = true;
                gr.IsValid = true;
                gr.GenericObject = res;
                gr.Message = "ok";
            }
            catch (Exception ex)
            {
                gr.IsSuccessfullyExecuted = false;
                gr.TypeOfMessage = GenericEnums.MessageType.ServerError;
                gr.Message = ex.Message;
            }

            return gr;
        }

        /// <summary>
        /// An unknown user id still returns success, with a view model whose Users and
        /// AssignedCities were never assigned. Cities are fetched only after the user lookup has
        /// found a user.
        /// </summary>
        public async System.Threading.Tasks.Task<GenericResponse> GetUserAssignedCities(int userid)
        {
            GenericResponse gr = new GenericResponse();
            UserBranchViewModel vm = new UserBranchViewModel();
            try
            {
                UserModel user = await repo.GetByUserId(userid);
                if (user != null)
                {
                    vm.Users = user;
                    vm.AssignedCities = await repo.GetUserAssignedCities(userid);
                }
                gr.IsSuccessfullyExecuted = true;
                gr.GenericObject = vm;
            }
            catch (Exception ex)
            {
                // The catch clears the payload, so a failure never returns a partly filled view
                // model.
                gr.GenericObject = null;
                gr.IsSuccessfullyExecuted = false;
                gr.TypeOfMessage = GenericEnums.MessageType.ServerError;
                gr.Message = ex.Message;
            }

            return gr;
        }

        /// <summary>
        /// These pass-through checks have no exception handling; AddUser and UpdateUser call the
        /// repository versions directly.
        /// </summary>
        public async System.Threading.Tasks.Task<bool> IsUserExist(string username)
        {
            return await repo.IsUserExist(username);
        }

        public async System.Threading.Tasks.Task<bool> IsEmpNoExist(string Emp_No)
        {
            return await repo.IsEmpNoExist(Emp_No);
        }

        public async System.Threading.Tasks.Task<bool> IsEmailExist(string email)
        {
            return await repo.IsEmailExist(email);
        }

        /// <summary>
        /// No username, password or email checks run here. It validates the employee number and the
        /// app and role selections, then requires matching roles for apps "1" and "3".
        /// </summary>
        public async System.Threading.Tasks.Task<GenericResponse> UpdateUser(UserModel model)
        {
            GenericResponse gr = new GenericResponse();
            try
            {
                // Is_Online is derived from User_Type before any validation runs, so the caller's
                // model is changed even when the update is rejected.
                model.Is_Online = model.User_Type == "O";
                if (string.IsNullOrEmpty(model.User_Employee_no) || model.User_Employee_no=="0")
                {
                    gr.IsValid = false;

                    gr.Message = "User employee number is required.";
                    return gr;
                }
                // When Skip_Emp_Validation is true, the employee number is only checked for
                // presence, not for uniqueness.
                if (model.Skip_Emp_Validation == false)
                {
                    bool empNoExist = await repo.IsEmpNoExist(model.User_Employee_no);
                    if (empNoExist == true)
                    {
                        gr.IsValid = false;

                        gr.Message = "Employee number already exist";
                        return gr;
                    }
                }
                
                if (model.List_Of_App_Id == null || model.List_Of_App_Id.Count() <= 0)
                {
                    gr.IsValid = false;

                    gr.Message = "Please select application module.";
                    return gr;
                }
                if (model.List_Of_Role_Id == null || model.List_Of_Role_Id.Count() <= 0)
                {
                    gr.IsValid = false;

                    gr.Message = "Please select user role.";
                    return gr;
                }


                // Role ids are mapped the same way as in AddUser; the mapped list must exist
                // before the per-app checks below can run.
                List<RoleModel> lst = new List<RoleModel>();
                var roles = await repoRole.GetAll();
                var filtered_roles = roles.Where(x => model.List_Of_Role_Id.Contains(x.Role_Id.ToString())).ToList();
                foreach (RoleModel item in filtered_roles)
                {
                    RoleModel role = new RoleModel();
                    role.Role_Id = item.Role_Id;
                    role.App_Id = item.App_Id;
                    lst.Add(role);
                }
                model.List_User_Roles = lst;
                // For apps "1" and "3", at least one mapped role must belong to that app. E.g.
                // apps ["1","3"] with only App_Id 1 roles pass the first check and are rejected by
                // the second. Other app ids have no such check.
                if (model.List_Of_App_Id.Contains("1"))
                {
                    if (!model.List_User_Roles.Any(x => x.App_Id == 1))
                    {
                        gr.IsValid = false;
                        gr.Message = "Please Select Navigator Roles.";
                        return gr;
                    }
                }
                if (model.List_Of_App_Id.Contains("3"))
                {
                    if (!model.List_User_Roles.Any(x => x.App_Id == 3))
                    {
                        gr.IsValid = false;
                        gr.Message = "Please select Debriefing Roles.";
                        return gr;
                    }
                }
                model.Other_City_Ids = string.Join(",", model.List_Of_Cities_Id);
                bool res = await repo.UpdateUser(model);
                gr.IsSuccessfullyExecuted = res;
                gr.IsValid = true;
                // The payload is always null here; the outcome is reported only through
                // IsSuccessfullyExecuted and Message.
                gr.GenericObject = null;
                gr.Message = res == true ? "success" : "fail";
            }
            catch (Exception ex)
            {
                gr.IsSuccessfullyExecuted = false;
                gr.TypeOfMessage = GenericEnums.MessageType.ServerError;
                gr.Message = ex.Message;
            }

            return gr;
        }

        /// <summary>
        /// A pass-through with no exception handling that returns the repository's boolean.
        /// </summary>
        public async System.Threading.Tasks.Task<bool> ActivateAccount(string guid)
        {
            return await repo.ActivateAccount(guid);
        }

        /// <summary>
        /// Unlike Login, roles and cities come back unfiltered, with no Is_Selected,
        /// Default_City_Id or duplicate filtering and no app list. An unknown user still yields
        /// success with an unassigned view model.
        /// </summary>
        public async System.Threading.Tasks.Task<GenericResponse> GetUserRoleCities(int userid)
        {
            GenericResponse gr = new GenericResponse();
            try
            {
                UserViewModel uvm = new UserViewModel();
                UserModel user = await repo.GetByUserId(userid);
                if (user != null)
                {
                    uvm.Users = user;
                    uvm.AssignedRoles = await repo.GetUserRoles(userid);
                    uvm.AssignedCities = await repo.GetUserCities(userid);
                }
                gr.IsSuccessfullyExecuted = true;
                gr.GenericObject = uvm;
            }
            catch (Exception ex)
            {
                gr.GenericObject = null;
                gr.IsSuccessfullyExecuted = false;
                gr.TypeOfMessage = GenericEnums.MessageType.ServerError;
                gr.Message = ex.Message;
            }

            return gr;
        }
    }


}
