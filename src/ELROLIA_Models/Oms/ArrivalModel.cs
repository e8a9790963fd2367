/*
 * Records one item's arrival in an MBag or PBag at a branch, with the date and time as strings.
 */
namespace ELROLIA_Models.Oms
{
    public class ArrivalModel
    {
        public string Mbag { get; set; }
        public string Pbag { get; set; }
        public string Item_No { get; set; }
        public uint Branch_Id { get; set; }
        public string Arrival_Date { get; set; }
        public string Arrival_Time { get; set; }
    }
}
