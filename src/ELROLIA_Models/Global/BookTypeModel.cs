/*
 * Pairs a book type id and name with an old type id, which is an int here.
 */
namespace ELROLIA_Models.Global
{
    public class BookTypeModel
    {
        public int Book_Type_Id { get; set; }
        public string Book_Type_Name { get; set; }
        public int Book_Type_Old { get; set; }
    }
}
