/*
 * Plain data holder pairing an area type id with its name.
 */
namespace ELROLIA_Models.Oms
{
    public class LocalAreaTypeModel
    {
        public int Area_Type_Id { get; set; }
        public string Area_Type_Name { get; set; }
    }
}
