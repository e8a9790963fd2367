namespace ELROLIA_Models.Oms
{
    public class IncidentReportModel
    {
        public string CN_Number { get; set; }
        public string Remarks { get; set; }
    }
}
