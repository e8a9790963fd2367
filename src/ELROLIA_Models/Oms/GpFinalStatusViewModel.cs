namespace ELROLIA_Models.Oms
{
    public class GpFinalStatusViewModel
    {
        public string Item_No { get; set; }
        public string Status { get; set; }
    }
}
