/*
 * Authenticates a user through the user repository and wraps the outcome in a GenericResponse.
 * When asked, it also attaches the user's roles, cities and a derived list of applications. Login
 * and Logout catch every exception and report it as a ServerError response carrying the exception
 * message. The remaining methods hand the repository result straight back, so their exceptions
 * reach the caller.
 */
using ELROLIA_IBusinessLogics.User;
using ELROLIA_Generics;
using ELROLIA_Models.User;
using ELROLIA_Models.ViewModels;
using ELROLIA_Repositories.User;
using System;
using ELROLIA_IRepositories.User;
using System.Threading.Tasks;
using System.Linq;
using ELROLIA_Models.Global;

namespace QuataTor.User
{
    public class LoginLogic : ILoginLogic
    {
        /// <summary>
        /// Built in the parameterless constructor, so each LoginLogic always works against a
        /// UserRepository shared by all its methods.
        /// </summary>
        private IUserRepository repo;
        public LoginLogic()
        {
            repo = new UserRepository();
        }
        /// <summary>
        /// A null user from the repository is the only invalid-credentials case; it returns an
        /// Error response with no payload and leaves IsSuccessfullyExecuted untouched.
        /// </summary>
        public async Task<GenericResponse> Login(UserModel mod)
        {
            GenericResponse gr = new GenericResponse();
            UserViewModel uvm = new UserViewModel();
            try
            {
                UserModel user = await repo.Login(mod);
                if (user == null)
                {
                    gr.TypeOfMessage = GenericEnums.MessageType.Error;
                    gr.Message = "Invalid Username or Password.";
                    return gr;
                }

                // Only the exact, case-sensitive string "yes" loads roles and cities; any other
                // value, including null, returns the user with all three lists null.
                if (mod.Live_IP=="yes")
                {
                    var roles = await repo.GetUserRoles(Convert.ToInt32(user.User_Id));
                    var cities = await repo.GetUserCities(Convert.ToInt32(user.User_Id));

                    // Keeps cities with a non-empty Default_City_Id, then keeps one city per
                    // Role_Id, the first in repository order.
                    cities = cities.Where(x => string.IsNullOrEmpty(x.Default_City_Id) == false)
                       .GroupBy(x => x.Role_Id)
                       .Select(y => y.First()).ToList();
                    // Keeps selected roles (Is_Selected == 1), copies them into new RoleModel
                    // objects and drops duplicate Role_Ids, again keeping the first.
                    roles = roles.Where(x => x.Is_Selected == 1)
                        .Select(x => new RoleModel { App_Id = x.App_Id, App_Name = x.App_Name, Role_Id = x.Role_Id, Role_Name = x.Role_Name, Role_Type = x.Role_Type, Is_Selected = x.Is_Selected })
                        .GroupBy(x => x.Role_Id)
                        .Select(y => y.First()).ToList();

                    // Apps are derived from the already filtered roles, one per App_Id, with only
                    // App_Id and App_Name set; e.g. roles R1/App1, R2/App1 and R3/App2 give the
                    // apps App1 and App2.
                    var apps = roles.Select(x => new RoleModel { App_Id = x.App_Id, App_Name = x.App_Name })
                        .GroupBy(x => x.App_Id)
                        .Select(y => y.First()).ToList();

                    uvm.Users = user;
                    uvm.AssignedCities = cities;
                    uvm.AssignedRoles = roles;
                    uvm.AssignedApps = apps;
                }
                else
                {
                    uvm.Users = user;
                    uvm.AssignedCities = null;
                    uvm.AssignedRoles = null;
                    uvm.AssignedApps = null;
                }



                // On success Message is not set; only the payload and the OK type are filled in.
                gr.GenericObject = uvm;

                gr.TypeOfMessage = GenericEnums.MessageType.OK;
            }
            catch (Exception ex)
            {
                gr.IsSuccessfullyExecuted = false;
                gr.TypeOfMessage = GenericEnums.MessageType.ServerError;
                gr.Message = ex.Message;
            }
            return gr;
        }

        public async Task<GenericResponse> Logout(uint userid)
        {
            GenericResponse gr = new GenericResponse();
            try
            {
                gr.GenericObject = await repo.Logout(userid);
                gr.TypeOfMessage = GenericEnums.MessageType.OK;
                gr.Message = GenericMessages.Ok();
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
        /// Unlike Login and Logout, this and the following methods have no try/catch, so repository
        /// failures propagate to the caller.
        /// </summary>
        public Task<bool> AddUserLog(UserModel model)
        {
            return repo.AddUserLog(model);
        }

        public Task<System.Collections.Generic.List<FileDetailsModel>> GetLocalFile()
        {
            return repo.GetLocalFile();
        }

        public async Task<bool> VerifyPincode(string pincode)
        {
            return await repo.VerifyPincode(pincode);
        }
    }
}
