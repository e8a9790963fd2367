namespace ELROLIA_Models.Oms
{
    /// <summary>
    /// Holds one row of the EShip report: a CN booked at an origin branch for a courier, with
    /// pieces, weight and Cod amount. Book_Date is a DateTime, and Is_Received is a string.
    /// </summary>
    public class EShipReportModel
    {
        public string CN_Number { get; set; }
        public System.DateTime Book_Date { get; set; }
        public int Origin_Id { get; set; }
        public string Branch_Name { get; set; }
        public int Destination_Id { get; set; }
        public int Courier_Id { get; set; }
        public string Cour_Code { get; set; }
        public int Pcs { get; set; }
        public decimal Weight { get; set; }
        public decimal Cod_Amount { get; set; }
        public string Is_Received { get; set; }
    }
}
