/*
 * Plain data holder tying an area id and name to a route-details id.
 */
namespace ELROLIA_Models.Oms
{
    public class LocalAreaModel
    {
        public int Local_Area_Id { get; set; }
        public int Local_Route_Details_Id { get; set; }
        public string Area_Name { get; set; }
    }
}
