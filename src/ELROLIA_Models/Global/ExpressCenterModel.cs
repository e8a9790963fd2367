namespace ELROLIA_Models.Global
{
    /// <summary>
    /// Holds an express centre id and name with its city id.
    /// </summary>
    public class ExpressCenterModel
    {
        public int Express_Center_Id { get; set; }
        public string Express_Center_Name { get; set; }
        public int City_Id { get; set; }
    }
}
