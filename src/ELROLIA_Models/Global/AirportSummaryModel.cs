namespace ELROLIA_Models.Global
{
    public class AirportSummaryModel
    {
        public long Trans_Id { get; set; }
    }
}
