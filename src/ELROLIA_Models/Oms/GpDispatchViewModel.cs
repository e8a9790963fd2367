namespace ELROLIA_Models.Oms
{
    public class GpDispatchViewModel
    {
        public string Item_No { get; set; }
    }
}
