namespace ELROLIA_Models.Oms
{
    /// <summary>
    /// Plain data holder pairing a route type id with its name.
    /// </summary>
    public class LocalRouteTypeModel
    {
        public int Route_Type_Id { get; set; }
        public string Route_Type_Name { get; set; }
    }
}
