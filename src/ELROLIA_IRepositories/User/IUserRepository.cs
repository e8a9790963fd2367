/*
 * Declares async user account operations: login, logout, adding and updating users, and password
 * change. It also reads roles and cities per user, writes a user log and activates an account by
 * guid. Separate checks test whether a username, employee number or email is already taken, and
 * one verifies a pincode.
 */
using System.Collections.Generic;
using System.Threading.Tasks;
using ELROLIA_Models.Global;
using ELROLIA_Models.User;

namespace ELROLIA_IRepositories.User
{
    public interface IUserRepository
    {
        Task<UserModel> Login(UserModel mod);
        Task<List<RoleModel>> GetUserRoles(int userid);
        Task<List<CityModel>> GetUserCities(int userid);
        Task<bool> Logout(uint userid);
        Task<bool> AddUser(UserModel model);
        Task<UserModel> GetByUserId(int userid);
        Task<bool> ChangePassword(UserModel model);
        Task<List<UserModel>> GetAllUsers();
        Task<List<CityModel>> GetUserAssignedCities(int userid);
        Task<bool> UpdateUser(UserModel model);
        Task<bool> AddUserLog(UserModel model);
        Task<List<FileDetailsModel>> GetLocalFile();
        Task<bool> VerifyPincode(string pincode);
        Task<bool> IsUserExist(string username);
        Task<bool> IsEmpNoExist(string Emp_No);
        Task<bool> IsEmailExist(string email);
        Task<bool> ActivateAccount(string guid);
    }
}
