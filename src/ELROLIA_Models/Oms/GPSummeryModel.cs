namespace ELROLIA_Models.Oms
{
    public class GPSummeryModel
    {
        public string Destination { get; set; }
        public int Total { get; set; }
    }
}
