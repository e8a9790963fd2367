/*
 * Holds a long start-to-end range for one origin id.
 */
namespace ELROLIA_Models.Global
{
    public class CODRange
    {
        public long Start_Range { get; set; }
        public long End_Range { get; set; }
        public int Origin_Id { get; set; }
    }
}
