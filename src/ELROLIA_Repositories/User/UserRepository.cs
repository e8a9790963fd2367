/*
 * Stores user accounts, their roles and cities, and login log entries in the users, user_roles and
 * user_logs tables. Each password passes through MySQL's SHA2(…, 256), both when written (AddUser,
 * ChangePassword) and when compared (Login). AddUser and UpdateUser each write the users row and
 * then the roles through SaveRoles on the same connection and transaction, so a failure leaves
 * neither part saved. The Is*Exist checks count rows by name, employee number or email.
 */
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using Dapper;
using ELROLIA_Models.Global;
using ELROLIA_Models.User;
using ELROLIA_IRepositories.User;
using MySqlConnector;

namespace ELROLIA_Repositories.User
{
    public class UserRepository : IUserRepository
    {
        /// <summary>
        /// UserColumns leaves out User_Password, so no read here returns the stored hash.
        /// </summary>
        private const string UserColumns = "User_Id, User_Name, User_Email, User_Employee_no, User_Type, Is_Online, City_Id, Other_City_Ids";

        /// <summary>
        /// The active user with that name and password (stored as its SHA-256 hash), or null.
        /// </summary>
        public async Task<UserModel> Login(UserModel mod)
        {
            return await DB.First<UserModel>("SELECT " + UserColumns + " FROM users WHERE User_Name = @User_Name AND User_Password = SHA2(@User_Password, 256) AND Is_Active = 1", new { mod.User_Name, mod.User_Password });
        }

        /// <summary>
        /// Every role, with Is_Selected 1 where the user holds it.
        /// </summary>
        public async Task<List<RoleModel>> GetUserRoles(int userid)
        {
            // The LEFT JOIN keeps the roles the user lacks; for those, ur.Role_Id is NULL and
            // Is_Selected becomes 0.
            return await DB.List<RoleModel>(@"SELECT r.Role_Id, r.Role_Name, r.Role_Type, r.App_Id, a.App_Name,
                    CASE WHEN ur.Role_Id IS NULL THEN 0 ELSE 1 END AS Is_Selected
                    FROM roles r JOIN apps a ON a.App_Id = r.App_Id
                    LEFT JOIN user_roles ur ON ur.Role_Id = r.Role_Id AND ur.User_Id = @userid
                    ORDER BY r.App_Id, r.Role_Id", new { userid });
        }

        /// <summary>
        /// The user's cities (default city first, then the other cities) for each role the user
        /// holds, each row with the user's default city.
        /// </summary>
        public async Task<List<CityModel>> GetUserCities(int userid)
        {
            // Each city is joined once per role of the user, and FIND_IN_SET reads Other_City_Ids
            // as a comma-separated list. Sorting by c.City_Id <> u.City_Id puts the default city
            // (0) ahead of the rest (1). For City_Id 5, Other_City_Ids "7,3" and roles 1 and 2,
            // the result is 5, 3, 7 for role 1, then the same for role 2. A user with no roles
            // gets no rows.
            return await DB.List<CityModel>(@"SELECT c.City_Id, c.City_Name, c.Zone, CAST(u.City_Id AS CHAR) AS Default_City_Id, ur.Role_Id
                    FROM users u JOIN user_roles ur ON ur.User_Id = u.User_Id
                    JOIN cities c ON c.City_Id = u.City_Id OR FIND_IN_SET(c.City_Id, u.Other_City_Ids)
                    WHERE u.User_Id = @userid
                    ORDER BY ur.Role_Id, c.City_Id <> u.City_Id, c.City_Id", new { userid });
        }

        /// <summary>
        /// Closes the user's open log entries; true when one was open.
        /// </summary>
        public async Task<bool> Logout(uint userid)
        {
            return await DB.Execute("UPDATE user_logs SET Logout_Time = NOW() WHERE User_Id = @userid AND Logout_Time IS NULL", new { userid });
        }

        public async Task<bool> AddUserLog(UserModel model)
        {
            // Opens a log entry with no Logout_Time, which Logout later closes.
            return await DB.Execute("INSERT INTO user_logs (User_Id, Live_IP, Login_Time) VALUES (@User_Id, @Live_IP, NOW())", new { model.User_Id, model.Live_IP });
        }

        public async Task<List<FileDetailsModel>> GetLocalFile()
        {
            return await DB.List<FileDetailsModel>("SELECT File_Name, File_Url FROM local_files ORDER BY File_Name");
        }

        public async Task<bool> VerifyPincode(string pincode)
        {
            return await DB.Exists("SELECT COUNT(*) FROM nav_pincode WHERE Pincode = @pincode", new { pincode });
        }

        public async Task<bool> IsUserExist(string username)
        {
            return await DB.Exists("SELECT COUNT(*) FROM users WHERE User_Name = @username", new { username });
        }

        public async Task<bool> IsEmpNoExist(string Emp_No)
        {
            return await DB.Exists("SELECT COUNT(*) FROM users WHERE User_Employee_no = @Emp_No", new { Emp_No });
        }

        public async Task<bool> IsEmailExist(string email)
        {
            return await DB.Exists("SELECT COUNT(*) FROM users WHERE User_Email = @email", new { email });
        }

        /// <summary>
        /// Saves the user and its roles (List_User_Roles) in one transaction.
        /// </summary>
        public async Task<bool> AddUser(UserModel model)
        {
            using (var con = DB.Local())
            {
                await con.OpenAsync();
                using (var tx = con.BeginTransaction())
                {
                    // The INSERT yields no result, so the scalar read is the new id from the
                    // trailing SELECT LAST_INSERT_ID(). It is stored on model before SaveRoles
                    // runs, because SaveRoles reads model.User_Id.
                    model.User_Id = await con.ExecuteScalarAsync<uint>(@"INSERT INTO users (User_Name, User_Password, User_Email, User_Employee_no, User_Type, Is_Online, City_Id, Other_City_Ids, Activation_Code)
                        VALUES (@User_Name, SHA2(@User_Password, 256), @User_Email, @User_Employee_no, @User_Type, @Is_Online, @City_Id, @Other_City_Ids, @Activation_Code);
                        SELECT LAST_INSERT_ID();", model, tx);
                    await SaveRoles(con, tx, model);
                    tx.Commit();
                    return true;
                }
            }
        }

        public async Task<UserModel> GetByUserId(int userid)
        {
            return await DB.First<UserModel>("SELECT " + UserColumns + " FROM users WHERE User_Id = @userid", new { userid });
        }

        public async Task<bool> ChangePassword(UserModel model)
        {
            // Hashes the new password the same way Login compares it.
            return await DB.Execute("UPDATE users SET User_Password = SHA2(@User_Password, 256) WHERE User_Id = @User_Id", new { model.User_Password, model.User_Id });
        }

        public async Task<List<UserModel>> GetAllUsers()
        {
            return await DB.List<UserModel>("SELECT " + UserColumns + " FROM users ORDER BY User_Name");
        }

        /// <summary>
        /// The user's default city and other cities.
        /// </summary>
        public async Task<List<CityModel>> GetUserAssignedCities(int userid)
        {
            return await DB.List<CityModel>(@"SELECT c.City_Id, c.City_Name, c.Zone, CAST(u.City_Id AS CHAR) AS Default_City_Id
                    FROM users u JOIN cities c ON c.City_Id = u.City_Id OR FIND_IN_SET(c.City_Id, u.Other_City_Ids)
                    WHERE u.User_Id = @userid ORDER BY c.City_Id", new { userid });
        }

        /// <summary>
        /// Updates the user's details and replaces its roles in one transaction.
        /// </summary>
        public async Task<bool> UpdateUser(UserModel model)
        {
            using (var con = DB.Local())
            {
                await con.OpenAsync();
                using (var tx = con.BeginTransaction())
                {
                    // The password is left unchanged here; ChangePassword is what sets it.
                    int n = await con.ExecuteAsync(@"UPDATE users SET User_Email = @User_Email, User_Employee_no = @User_Employee_no, User_Type = @User_Type,
                        Is_Online = @Is_Online, City_Id = @City_Id, Other_City_Ids = @Other_City_Ids WHERE User_Id = @User_Id", model, tx);
                    // When the update reports no row, returning before Commit keeps the user's old
                    // roles.
                    if (n == 0)
                        return false;
                    // Deleting before SaveRoles makes the role list a full replacement.
                    await con.ExecuteAsync("DELETE FROM user_roles WHERE User_Id = @User_Id", new { model.User_Id }, tx);
                    await SaveRoles(con, tx, model);
                    tx.Commit();
                    return true;
                }
            }
        }

        /// <summary>
        /// Activates the account whose activation code is guid.
        /// </summary>
        public async Task<bool> ActivateAccount(string guid)
        {
            // Clearing Activation_Code means the same code cannot match again. The @guid <> ''
            // test stops an empty guid from matching accounts whose code is already cleared.
            return await DB.Execute("UPDATE users SET Is_Active = 1, Activation_Code = '' WHERE Activation_Code = @guid AND @guid <> ''", new { guid });
        }

        private static Task SaveRoles(MySqlConnection con, MySqlTransaction tx, UserModel model)
        {
            // Runs the insert once per entry of List_User_Roles within the caller's transaction,
            // and an empty list inserts nothing. Each row's App_Id comes from the model, not from
            // the roles table.
            return con.ExecuteAsync("INSERT INTO user_roles (User_Id, Role_Id, App_Id) VALUES (@User_Id, @Role_Id, @App_Id)",
                model.List_User_Roles.Select(r => new { model.User_Id, r.Role_Id, r.App_Id }), tx);
        }

    }
}
