namespace ELROLIA_Models.Oms
{
    /// <summary>
    /// Holds the totals of a gatepass for one destination: a count, pieces and weight.
    /// </summary>
    public class GPSummeryModel
    {
        public int Destination_Id { get; set; }
        public string Destination { get; set; }
        public int Total { get; set; }
        public int Pcs { get; set; }
        public decimal Weight { get; set; }
    }
}
