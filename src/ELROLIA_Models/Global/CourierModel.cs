/*
 * Describes a courier by id, code and name, with its station and courier type ids.
 */
namespace ELROLIA_Models.Global
{
    public class CourierModel
    {
        public int Cour_ID { get; set; }
        public string Cour_Code { get; set; }
        public string Cour_Name { get; set; }
        public int Station_ID { get; set; }
        public int Courier_Type_Id { get; set; }
    }
}
