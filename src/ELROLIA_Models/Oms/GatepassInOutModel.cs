namespace ELROLIA_Models.Oms
{
    /// <summary>
    /// Holds a gatepass with its van, route and station and its time-out and time-in, both kept as
    /// strings rather than times.
    /// </summary>
    public class GatepassInOutModel
    {
        public long Trans_Id { get; set; }
        public string Time_Out { get; set; }
        public string Time_In { get; set; }
        public int Branch_Id { get; set; }
        public string Van_No { get; set; }
        public int Route_Id { get; set; }
        public string Route_Name { get; set; }
        public int Station_Id { get; set; }
        public string Station_Name { get; set; }
    }
}
