/*
 * Holds a client's id and name and the id of its city.
 */
namespace ELROLIA_Models.Global
{
    public class ClientModel
    {
        public int Client_Id { get; set; }
        public string Client_Name { get; set; }
        public int City_Id { get; set; }
    }
}
