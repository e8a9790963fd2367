/*
 * Tests login, role and user administration logic against seeded data. User ali (id 7) is inactive
 * with activation code g-1, home city 1, extra city 2 and roles 1 and 3. User sara (id 8) is
 * active with no home city. Both passwords are stored with the database's SHA2 function at 256
 * bits from the plain text Secret123. NewUser builds a candidate that passes every AddUser check,
 * and the cases spoil one field at a time. Login wraps LoginLogic with a fixed Live_IP value.
 */
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using ELROLIA_Models.User;
using ELROLIA_Models.ViewModels;
using QuataTor.User;
using Xunit;

namespace QuataTor.Tests
{
    public class UserTests
    {
        public UserTests()
        {
            Db.Clear("users", "user_roles", "user_logs", "roles", "apps", "menus", "role_menus", "cities", "local_files");
            Db.Local(@"INSERT INTO cities (City_Id, City_Name) VALUES (1, 'Karachi'), (2, 'Lahore'), (3, 'Quetta');
                INSERT INTO apps VALUES (1, 'Navigator'), (3, 'Debriefing');
                INSERT INTO roles (Role_Id, Role_Name, App_Id) VALUES (1, 'Admin', 1), (2, 'Clerk', 1), (3, 'Debriefer', 3);
                INSERT INTO menus (Menu_Id, Menu_Name, App_Id) VALUES (1, 'Receive', 1), (2, 'Bagging', 1), (3, 'Debrief', 3);
                INSERT INTO users (User_Id, User_Name, User_Password, User_Email, User_Employee_no, City_Id, Other_City_Ids, Activation_Code, Is_Active)
                    VALUES (7, 'ali', SHA2('Secret123', 256), 'ali@x.com', '500', 1, '2', 'g-1', 0), (8, 'sara', SHA2('Secret123', 256), 's@x.com', '501', NULL, '', '', 1);
                INSERT INTO user_roles VALUES (7, 1, 1), (7, 3, 3);
                INSERT INTO local_files VALUES ('app.zip', 'http://localhost/app.zip');");
        }

        private static UserModel NewUser(string name = "omar", string password = "Omar12345", string empNo = "600", string email = "o@x.com")
        {
            // Role 99 has no roles row, and cities 2 and 3 are extras beside home city 1. Both
            // details show up in the AddUser test's results.
            return new UserModel { User_Name = name, User_Password = password, User_Employee_no = empNo, User_Email = email, City_Id = 1,
                List_Of_App_Id = new List<string> { "1" }, List_Of_Role_Id = new List<string> { "2", "99" }, List_Of_Cities_Id = new List<string> { "2", "3" } };
        }

        private static Task<ELROLIA_Generics.GenericResponse> Login(string name, string password)
        {
            return new LoginLogic().Login(new UserModel { User_Name = name, User_Password = password, Live_IP = "yes" });
        }

        [Fact]
        public async Task Login_ActivatedUser_GetsSelectedRolesDefaultCityAndApps_ThenLogsOut()
        {
            // The correct password still fails while ali is inactive.
            Assert.Equal("Invalid Username or Password.", (await Login("ali", "Secret123")).Message);
            // Activation by code g-1 lets ali log in below, but only with the right password.
            Assert.True(await new UserLogic().ActivateAccount("g-1"));
            Assert.Equal("Invalid Username or Password.", (await Login("ali", "Wrong1234")).Message);

            var uvm = (UserViewModel)(await Login("ali", "Secret123")).GenericObject;
            // Roles 1 and 3 come from user_roles, and apps 1 and 3 match those roles' App_Id
            // values.
            Assert.Equal(new[] { 1, 3 }, uvm.AssignedRoles.Select(r => r.Role_Id));
            Assert.Equal(new[] { 1, 3 }, uvm.AssignedApps.Select(a => a.App_Id));
            // Although Other_City_Ids holds 2, every assigned city returned at login is the home
            // city 1.
            Assert.All(uvm.AssignedCities, c => Assert.Equal(1, c.City_Id));

            var login = new LoginLogic();
            // Logout returns false before any user_logs row exists and true once AddUserLog has
            // written one.
            Assert.False((bool)(await login.Logout(7)).GenericObject);
            Assert.True(await login.AddUserLog(new UserModel { User_Id = 7, Live_IP = "yes" }));
            Assert.True((bool)(await login.Logout(7)).GenericObject);
            Assert.Equal("app.zip", (await login.GetLocalFile()).Single().File_Name);
        }

        [Fact]
        public async Task Roles_UpdateMenuRights_ThenMenusOfRoleInApp()
        {
            var logic = new RoleLogic();
            // A menu list holding id 1 twice makes the update fail.
            Assert.False((await logic.Update(new RoleRightModel { Role_Id = 2, List_Of_Menu_Id = new List<int> { 1, 1 } })).IsSuccessfullyExecuted);
            var all = await logic.GetAll();
            // A successful GetAll carries MessageType OK and a null message.
            Assert.Equal((ELROLIA_Generics.GenericEnums.MessageType.OK, null), (all.TypeOfMessage, all.Message));
            Assert.Equal(3, ((List<RoleModel>)all.GenericObject).Count);
            Assert.Equal("Debriefing", ((RoleModel)(await logic.GetById(3)).GenericObject).App_Name);
            // Role 1 belongs to app 1, yet menus from both apps are saved. GetMenusRoleId then
            // filters by the app id string.
            Assert.True((await logic.Update(new RoleRightModel { Role_Id = 1, List_Of_Menu_Id = new List<int> { 1, 2, 3 } })).IsSuccessfullyExecuted);
            Assert.Equal(new[] { "Receive", "Bagging" }, (await logic.GetMenusRoleId(1, "1")).Select(m => m.Menu_Name));
            Assert.Equal("Debrief", (await logic.GetMenusRoleId(1, "3")).Single().Menu_Name);
        }

        [Fact]
        public async Task AddUser_ChecksInOrder_ThenSavesRolesAndCities()
        {
            var logic = new UserLogic();
            // Each case breaks one rule while passing every check before it. For example, 'ali'
            // with password 'x' must report the existing username, not the short password, so the
            // username check comes first. 'ABC12345' is refused as generic, 'omarrrrrr' as having
            // no digits, and employee number '0' as missing.
            var cases = new (UserModel, string)[]
            {
                (NewUser(name: "ali", password: "x"), "Username already exist"),
                (NewUser(password: "Omar123"), "Password should be minimum 8 characters."),
                (NewUser(password: "ABC12345"), "Generic passwords are not allowed. Please use different password."),
                (NewUser(password: "omarrrrrr"), "Password required alpha numeric value e.g Xyz12345"),
                (NewUser(empNo: "0"), "User employee number is required."),
                (NewUser(empNo: "500"), "Employee number already exist"),
                (NewUser(email: ""), "User email is required."),
                (NewUser(email: "ali@x.com"), "Email already exist"),
            };
            foreach (var (model, message) in cases)
                Assert.Equal(message, (await logic.AddUser(model)).Message);
            // Empty app and role lists are each rejected with their own message.
            var noApp = NewUser();
            noApp.List_Of_App_Id.Clear();
            Assert.Equal("Please select application module.", (await logic.AddUser(noApp)).Message);
            var noRole = NewUser();
            noRole.List_Of_Role_Id.Clear();
            Assert.Equal("Please select user role.", (await logic.AddUser(noRole)).Message);

            var added = await logic.AddUser(NewUser());
            Assert.Equal(("success", true), (added.Message, added.IsValid));
            // Each uniqueness helper finds the new user's name, employee number and email.
            Assert.True(await logic.IsUserExist("omar") && await logic.IsEmpNoExist("600") && await logic.IsEmailExist("o@x.com"));
            Assert.False(await logic.IsUserExist("nobody"));
            var users = (List<UserModel>)(await logic.GetAllUsers()).GenericObject;
            uint id = users.Single(u => u.User_Name == "omar").User_Id;
            var uvm = (UserViewModel)(await logic.GetUserRoleCities((int)id)).GenericObject;
            // All three roles come back, and only role 2 is marked selected, because the requested
            // role 99 has no roles row.
            Assert.Equal(new[] { 2 }, uvm.AssignedRoles.Where(r => r.Is_Selected == 1).Select(r => r.Role_Id));
            Assert.Equal(3, uvm.AssignedRoles.Count);
            var cities = (UserBranchViewModel)(await logic.GetUserAssignedCities((int)id)).GenericObject;
            // The assigned cities are home city 1 plus the chosen 2 and 3.
            Assert.Equal(new[] { 1, 2, 3 }, cities.AssignedCities.Select(c => c.City_Id));
            // The chosen cities are stored as comma-joined text.
            Assert.Equal("2,3", ((UserModel)(await logic.GetByUserId((int)id)).GenericObject).Other_City_Ids);
        }

        [Fact]
        public async Task ChangePassword_NewPasswordLogsIn_OldNoLonger()
        {
            // After the change, sara logs in with the new password and the old one fails.
            var res = await new UserLogic().ChangePassword(new UserModel { User_Id = 8, User_Password = "Newpass99" });
            Assert.Equal("Please inform respective staff to re-login using new password.", res.Message);
            Assert.NotNull((await Login("sara", "Newpass99")).GenericObject);
            Assert.Equal("Invalid Username or Password.", (await Login("sara", "Secret123")).Message);
        }

        [Fact]
        public async Task UpdateUser_NavigatorAndDebriefingAppsNeedTheirRoles()
        {
            var logic = new UserLogic();
            // Apps 1 and 3 are chosen but only role 3, which belongs to app 3, so the Navigator
            // roles check fails first.
            var model = new UserModel { User_Id = 8, User_Employee_no = "501", Skip_Emp_Validation = true, User_Type = "O", City_Id = 2,
                List_Of_App_Id = new List<string> { "1", "3" }, List_Of_Role_Id = new List<string> { "3" }, List_Of_Cities_Id = new List<string>() };
            Assert.Equal("Please Select Navigator Roles.", (await logic.UpdateUser(model)).Message);
            model.List_Of_Role_Id = new List<string> { "1" };
            // With only role 1, the Debriefing check fails instead, and with both roles the update
            // succeeds.
            Assert.Equal("Please select Debriefing Roles.", (await logic.UpdateUser(model)).Message);
            model.List_Of_Role_Id.Add("3");
            Assert.Equal("success", (await logic.UpdateUser(model)).Message);
            var saved = (UserModel)(await logic.GetByUserId(8)).GenericObject;
            // The saved user has Is_Online set, city 2 and exactly two user_roles rows.
            Assert.True(saved.Is_Online);
            Assert.Equal(2, saved.City_Id);
            Assert.Equal(2L, Db.Scalar<long>("SELECT COUNT(*) FROM user_roles WHERE User_Id = 8"));
        }
    }
}
