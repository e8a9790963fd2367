namespace ELROLIA_Models.Oms
{
    public class EShipSummaryModel
    {
        public int Total { get; set; }
    }
}
