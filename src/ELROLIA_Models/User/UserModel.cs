/*
 * Holds a user's account fields, including password, email, employee number, type, online flag,
 * city and activation code. Other_City_Ids is one string, while List_Of_Cities_Id, List_Of_App_Id
 * and List_Of_Role_Id are string lists and List_User_Roles holds RoleModel objects. This class
 * does not keep these in step. User_Id is uint.
 */
using System.Collections.Generic;

namespace ELROLIA_Models.User
{
    public class UserModel
    {
        public uint User_Id { get; set; }
        public string User_Name { get; set; }
        public string User_Password { get; set; }
        public string User_Email { get; set; }
        public string User_Employee_no { get; set; }
        public string User_Type { get; set; }
        public bool Is_Online { get; set; }
        public int City_Id { get; set; }
        public string Live_IP { get; set; }
        public string Other_City_Ids { get; set; }
        public string Activation_Code { get; set; }
        public List<string> List_Of_App_Id { get; set; }
        public List<string> List_Of_Role_Id { get; set; }
        public List<string> List_Of_Cities_Id { get; set; }
        public List<RoleModel> List_User_Roles { get; set; }
        public bool Skip_Emp_Validation { get; set; }
    }
}
