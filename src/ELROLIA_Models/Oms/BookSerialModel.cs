namespace ELROLIA_Models.Oms
{
    /// <summary>
    /// Pairs a book type with one booking-via option, each given by id and name.
    /// </summary>
    public class BookSerialModel
    {
        public int Book_Type_Id { get; set; }
        public string Book_Type_Name { get; set; }
        public int Booking_Via_Id { get; set; }
        public string Booking_Via_Name { get; set; }
    }
}
