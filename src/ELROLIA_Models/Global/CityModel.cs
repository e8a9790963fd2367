/*
 * Describes a city with its zone and a role id; Default_City_Id is a string, unlike City_Id.
 */
namespace ELROLIA_Models.Global
{
    public class CityModel
    {
        public int City_Id { get; set; }
        public string City_Name { get; set; }
        public string Zone { get; set; }
        public string Default_City_Id { get; set; }
        public int Role_Id { get; set; }
    }
}
