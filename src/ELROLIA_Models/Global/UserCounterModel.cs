namespace ELROLIA_Models.Global
{
    /// <summary>
    /// Holds a user's id and name with an int total.
    /// </summary>
    public class UserCounterModel
    {
        public int User_Id { get; set; }
        public string User_Name { get; set; }
        public int Total { get; set; }
    }
}
