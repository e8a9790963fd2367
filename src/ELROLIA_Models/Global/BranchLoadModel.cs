namespace ELROLIA_Models.Global
{
    /// <summary>
    /// What a gatepass carries for one destination branch: bags, loose CNs, pieces and weight.
    /// </summary>
    public class BranchLoadModel
    {
        public int Destination_Id { get; set; }
        public string Destination { get; set; }
        public int Bags { get; set; }
        public int Cns { get; set; }
        public int Pcs { get; set; }
        public decimal Weight { get; set; }
    }
}
