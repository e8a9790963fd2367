namespace ELROLIA_Models.Global
{
    /// <summary>
    /// Holds a product series id and its name as a lookup pair.
    /// </summary>
    public class ProductSeriesModel
    {
        public int Series_Id { get; set; }
        public string Series_Name { get; set; }
    }
}
