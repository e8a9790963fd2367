namespace ELROLIA_Models.User
{
    /// <summary>
    /// A role with its type and its app's id and name. Is_Selected is an int, not a bool.
    /// </summary>
    public class RoleModel
    {
        public int Role_Id { get; set; }
        public string Role_Name { get; set; }
        public string Role_Type { get; set; }
        public int App_Id { get; set; }
        public string App_Name { get; set; }
        public int Is_Selected { get; set; }
    }
}
