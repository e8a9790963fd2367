namespace ELROLIA_Models.Oms
{
    /// <summary>
    /// Holds one arrived item: transaction id, item number and type, origin, piece count and
    /// decimal weight. Arrival date and time are kept as separate strings.
    /// </summary>
    public class VanArrivalModel
    {
        public long Trans_Id { get; set; }
        public string Item_No { get; set; }
        public string Item_Type { get; set; }
        public uint Origin_Id { get; set; }
        public int Pcs { get; set; }
        public decimal Weight { get; set; }
        public string Arrival_Date { get; set; }
        public string Arrival_Time { get; set; }
    }
}
