using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using ELROLIA_Models.Global;
using ELROLIA_Models.User;
using ELROLIA_IRepositories.User;

namespace ELROLIA_Repositories.User
{
    public class UserRepository : IUserRepository
    {
        public Task<UserModel> Login(UserModel mod)
        {
            throw new NotImplementedException();
        }

        public Task<List<RoleModel>> GetUserRoles(int userid)
        {
            throw new NotImplementedException();
        }

        public Task<List<CityModel>> GetUserCities(int userid)
        {
            throw new NotImplementedException();
        }

        public Task<bool> Logout(uint userid)
        {
            throw new NotImplementedException();
        }

        public Task<bool> AddUser(UserModel model)
        {
            throw new NotImplementedException();
        }

        public Task<UserModel> GetByUserId(int userid)
        {
            throw new NotImplementedException();
        }

        public Task<bool> ChangePassword(UserModel model)
        {
            throw new NotImplementedException();
        }

        public Task<List<UserModel>> GetAllUsers()
        {
            throw new NotImplementedException();
        }

        public Task<List<CityModel>> GetUserAssignedCities(int userid)
        {
            throw new NotImplementedException();
        }

        public Task<bool> UpdateUser(UserModel model)
        {
            throw new NotImplementedException();
        }

        public Task<bool> AddUserLog(UserModel model)
        {
            throw new NotImplementedException();
        }

        public Task<List<FileDetailsModel>> GetLocalFile()
        {
            throw new NotImplementedException();
        }

        public Task<bool> VerifyPincode(string pincode)
        {
            throw new NotImplementedException();
        }

        public Task<bool> IsUserExist(string username)
        {
            throw new NotImplementedException();
        }

        public Task<bool> IsEmpNoExist(string Emp_No)
        {
            throw new NotImplementedException();
        }

        public Task<bool> IsEmailExist(string email)
        {
            throw new NotImplementedException();
        }

        public Task<bool> ActivateAccount(string guid)
        {
            throw new NotImplementedException();
        }
    }
}
