namespace ELROLIA_Models.Oms
{
    public class VanArrivalModel
    {
        public long Trans_Id { get; set; }
        public string Item_No { get; set; }
    }
}
