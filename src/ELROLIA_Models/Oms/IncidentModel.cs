namespace ELROLIA_Models.Oms
{
    /// <summary>
    /// Holds one incident logged against a CN at a branch by a user, with its type and remarks, and
    /// the date and time as strings.
    /// </summary>
    public class IncidentModel
    {
        public long Incident_Id { get; set; }
        public string CN_Number { get; set; }
        public int Branch_Id { get; set; }
        public int Incident_Type_Id { get; set; }
        public string Remarks { get; set; }
        public int User_Id { get; set; }
        public string Incident_Date { get; set; }
        public string Incident_Time { get; set; }
    }
}
