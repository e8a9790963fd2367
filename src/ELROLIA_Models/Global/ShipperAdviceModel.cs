namespace ELROLIA_Models.Global
{
    /// <summary>
    /// Pairs a CN number with a free-text advice string.
    /// </summary>
    public class ShipperAdviceModel
    {
        public string CN_Number { get; set; }
        public string Advice { get; set; }
    }
}
