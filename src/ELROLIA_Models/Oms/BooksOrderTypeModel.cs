namespace ELROLIA_Models.Oms
{
    /// <summary>
    /// Holds an order type id and name for book orders.
    /// </summary>
    public class BooksOrderTypeModel
    {
        public int Order_Type_Id { get; set; }
        public string Order_Type_Name { get; set; }
    }
}
