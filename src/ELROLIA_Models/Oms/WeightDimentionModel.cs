namespace ELROLIA_Models.Oms
{
    /// <summary>
    /// Holds a CN's weight with its length, width and height as decimals; no volume is computed
    /// here.
    /// </summary>
    public class WeightDimentionModel
    {
        public string CN_Number { get; set; }
        public decimal Weight { get; set; }
        public decimal Length { get; set; }
        public decimal Width { get; set; }
        public decimal Height { get; set; }
    }
}
