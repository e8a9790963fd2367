namespace ELROLIA_Models.Oms
{
    /// <summary>
    /// Plain data holder pairing a route category id with its name.
    /// </summary>
    public class LocalRouteCategoryModel
    {
        public int Route_Category_Id { get; set; }
        public string Route_Category_Name { get; set; }
    }
}
