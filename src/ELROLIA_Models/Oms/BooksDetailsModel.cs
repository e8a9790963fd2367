/*
 * Describes a book range at an origin with its courier, province, status, order and express
 * centre. Book_Type_Old is a string here, while BookTypeModel keeps it as an int.
 */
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
        public string Cour_Code { get; set; }
        public string Province { get; set; }
        public string Status { get; set; }
        public int Order_Id { get; set; }
        public int Express_Center_Id { get; set; }
    }
}
