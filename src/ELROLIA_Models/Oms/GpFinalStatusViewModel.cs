namespace ELROLIA_Models.Oms
{
    /// <summary>
    /// Holds a status of one item at a branch, with the status date and time as strings.
    /// </summary>
    public class GpFinalStatusViewModel
    {
        public string Item_No { get; set; }
        public string Status { get; set; }
        public int Branch_Id { get; set; }
        public string Status_Date { get; set; }
        public string Status_Time { get; set; }
    }
}
