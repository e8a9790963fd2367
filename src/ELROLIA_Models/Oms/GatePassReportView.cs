namespace ELROLIA_Models.Oms
{
    public class GatePassReportView
    {
        public GatepassModel Gatepass { get; set; }
    }
}
