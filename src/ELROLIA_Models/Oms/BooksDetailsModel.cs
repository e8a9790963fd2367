namespace ELROLIA_Models.Oms
{
    public class BooksDetailsModel
    {
        public int Book_Type_Id { get; set; }
        public string Book_Type_Old { get; set; }
        public long Start_Range { get; set; }
        public long End_Range { get; set; }
        public int Origin_Id { get; set; }
        public int Courier_Id { get; set; }
    }
}
