namespace ELROLIA_Models.Global
{
    public class AirportArrivalBalance
    {
        public string Item_No { get; set; }
    }
}
