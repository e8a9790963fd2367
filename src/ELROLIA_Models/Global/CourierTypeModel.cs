/*
 * Holds a courier type id and name, matched by CourierModel.Courier_Type_Id.
 */
namespace ELROLIA_Models.Global
{
    public class CourierTypeModel
    {
        public int Courier_Type_Id { get; set; }
        public string Courier_Type_Name { get; set; }
    }
}
