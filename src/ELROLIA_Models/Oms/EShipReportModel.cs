namespace ELROLIA_Models.Oms
{
    public class EShipReportModel
    {
        public string CN_Number { get; set; }
    }
}
