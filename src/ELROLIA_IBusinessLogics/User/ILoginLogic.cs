/*
 * Declares login and logout, user log entries, a local file list and pincode checks.
 */
using System.Collections.Generic;
using System.Threading.Tasks;
using ELROLIA_Generics;
using ELROLIA_Models.User;

namespace ELROLIA_IBusinessLogics.User
{
    public interface ILoginLogic
    {
        Task<GenericResponse> Login(UserModel mod);
        /// <summary>
        /// Logout identifies the user by uint id only.
        /// </summary>
        Task<GenericResponse> Logout(uint userid);
        Task<bool> AddUserLog(UserModel model);
        Task<List<FileDetailsModel>> GetLocalFile();
        Task<bool> VerifyPincode(string pincode);
    }
}
