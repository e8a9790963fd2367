/*
 * Links one role id to a list of menu ids.
 */
using System.Collections.Generic;

namespace ELROLIA_Models.User
{
    public class RoleRightModel
    {
        public int Role_Id { get; set; }
        public List<int> List_Of_Menu_Id { get; set; }
    }
}
