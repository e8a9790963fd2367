/*
 * Declares user accounts: adding, updating, password change, lookups by int user id, city
 * assignments and account activation by a guid string.
 */
using System.Threading.Tasks;
using ELROLIA_Generics;
using ELROLIA_Models.User;

namespace ELROLIA_IBusinessLogics.User
{
    public interface IUserLogic
    {
        Task<GenericResponse> AddUser(UserModel model);
        Task<GenericResponse> GetByUserId(int userid);
        Task<GenericResponse> ChangePassword(UserModel model);
        Task<GenericResponse> GetAllUsers();
        Task<GenericResponse> GetUserAssignedCities(int userid);
        /// <summary>
        /// The three existence checks answer true or false for a user name, an employee number or
        /// an email.
        /// </summary>
        Task<bool> IsUserExist(string username);
        Task<bool> IsEmpNoExist(string Emp_No);
        Task<bool> IsEmailExist(string email);
        Task<GenericResponse> UpdateUser(UserModel model);
        Task<bool> ActivateAccount(string guid);
        Task<GenericResponse> GetUserRoleCities(int userid);
    }
}
