/*
 * Holds one item's load at a branch for a transaction, with its destination, pieces, weight and
 * load date; the date is kept as a string.
 */
namespace ELROLIA_Models.Global
{
    public class AirportArrivalBalance
    {
        public string Item_No { get; set; }
        public long Trans_Id { get; set; }
        public int Branch_Id { get; set; }
        public int Destination_Id { get; set; }
        public string Destination { get; set; }
        public int Pcs { get; set; }
        public decimal Weight { get; set; }
        public string Load_Date { get; set; }
    }
}
