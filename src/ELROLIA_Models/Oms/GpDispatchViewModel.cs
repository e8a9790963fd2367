namespace ELROLIA_Models.Oms
{
    /// <summary>
    /// Holds one bag or CN on a gatepass, as returned by getDispatchdata and listed in
    /// GatePassReportView.Items, with its destination, pieces and weight.
    /// </summary>
    public class GpDispatchViewModel
    {
        public string Mbag { get; set; }
        public string Pbag { get; set; }
        public string Item_No { get; set; }
        public string Item_Type { get; set; }
        public int Destination_Id { get; set; }
        public string Destination { get; set; }
        public int Pcs { get; set; }
        public decimal Weight { get; set; }
    }
}
