namespace ELROLIA_Models.Oms
{
    /// <summary>
    /// Holds one status line for an item: number, status code, branch, destination and courier.
    /// Date and time are kept as strings, and CommonRepository.GetFinalStatus returns this type.
    /// </summary>
    public class TrackinigViewModel
    {
        public string Item_No { get; set; }
        public string Status { get; set; }
        public int Branch_Id { get; set; }
        public string Destination { get; set; }
        public string Cour_Code { get; set; }
        public string Cour_Name { get; set; }
        public string Status_Date { get; set; }
        public string Status_Time { get; set; }
    }
}
