/*
 * Holds a CN number with its origin and destination ids.
 */
namespace ELROLIA_Models.Global
{
    public class BookingModel
    {
        public string CN_Number { get; set; }
        public int Origin_Id { get; set; }
        public int Destination_Id { get; set; }
    }
}
