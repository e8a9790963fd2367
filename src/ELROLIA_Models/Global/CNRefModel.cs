/*
 * Links a CN number to a reference CN at a branch, along with an int Is_Generated value.
 */
namespace ELROLIA_Models.Global
{
    public class CNRefModel
    {
        public string CN_Number { get; set; }
        public string CN_Ref { get; set; }
        public int Branch_Id { get; set; }
        public int Is_Generated { get; set; }
    }
}
