namespace ELROLIA_Models.Oms
{
    /// <summary>
    /// Holds totals per origin and courier for the EShip sync report: all bookings and those
    /// received.
    /// </summary>
    public class EShipSummaryModel
    {
        public int Total { get; set; }
        public int Origin_Id { get; set; }
        public string Branch_Name { get; set; }
        public int Courier_Id { get; set; }
        public string Cour_Code { get; set; }
        public int Received { get; set; }
    }
}
