namespace ELROLIA_Models.User
{
    /// <summary>
    /// A menu entry: its id, its name and the id of its app.
    /// </summary>
    public class MenuModel
    {
        public int Menu_Id { get; set; }
        public string Menu_Name { get; set; }
        public int App_Id { get; set; }
    }
}
