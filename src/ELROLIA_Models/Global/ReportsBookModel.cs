namespace ELROLIA_Models.Global
{
    public class ReportsBookModel
    {
        public int Book_Type_Id { get; set; }
        public string Book_Type_Name { get; set; }
    }
}
