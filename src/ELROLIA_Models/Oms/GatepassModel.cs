namespace ELROLIA_Models.Oms
{
    /// <summary>
    /// Holds a gatepass header: van, route, branch, date, a closed flag and a type. Trans_Id is a
    /// double.
    /// </summary>
    public class GatepassModel
    {
        public double Trans_Id { get; set; }
        public string Van_No { get; set; }
        public int Route_Id { get; set; }
        public int Branch_Id { get; set; }
        public string Trans_Date { get; set; }
        public bool Is_Closed { get; set; }
        public string Trans_Type { get; set; }
    }
}
