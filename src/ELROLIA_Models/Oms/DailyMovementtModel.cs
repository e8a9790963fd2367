namespace ELROLIA_Models.Oms
{
    /// <summary>
    /// Holds one row of the daily movement report: a gatepass transaction with its branch, van,
    /// route, item count and weight.
    /// </summary>
    public class DailyMovementtModel
    {
        public long Trans_Id { get; set; }
        public string Trans_Date { get; set; }
        public int Branch_Id { get; set; }
        public string Branch_Name { get; set; }
        public string Van_No { get; set; }
        public int Route_Id { get; set; }
        public int Items { get; set; }
        public decimal Weight { get; set; }
    }
}
