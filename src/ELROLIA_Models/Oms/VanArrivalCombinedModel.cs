namespace ELROLIA_Models.Oms
{
    /// <summary>
    /// Pairs a long transaction id with a single item number.
    /// </summary>
    public class VanArrivalCombinedModel
    {
        public long Trans_Id { get; set; }
        public string Item_No { get; set; }
    }
}
