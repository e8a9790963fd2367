/*
 * Holds one transaction's totals for a van and route: a count, pieces and a decimal weight, with
 * the date as a string.
 */
namespace ELROLIA_Models.Global
{
    public class AirportSummaryModel
    {
        public long Trans_Id { get; set; }
        public string Trans_Date { get; set; }
        public string Van_No { get; set; }
        public int Route_Id { get; set; }
        public int Total { get; set; }
        public int Pcs { get; set; }
        public decimal Weight { get; set; }
    }
}
