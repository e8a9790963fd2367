namespace ELROLIA_Models.Oms
{
    public class IncidentReportModel
    {
        public string CN_Number { get; set; }
        public string Remarks { get; set; }
        public long Incident_Id { get; set; }
        public int Incident_Type_Id { get; set; }
        public string Incident_Type_Name { get; set; }
        public int Branch_Id { get; set; }
        public string Branch_Name { get; set; }
        public string Incident_Date { get; set; }
        /// <summary>The gatepass the item was loaded on or arrived by (0: none / without a gatepass).</summary>
        public long Trans_Id { get; set; }
    }
}
