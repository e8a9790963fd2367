/*
 * Holds a CN number with the id of its return location.
 */
namespace ELROLIA_Models.Global
{
    public class CodDownloadModel
    {
        public string CN_Number { get; set; }
        public int Return_Location_Id { get; set; }
    }
}
