namespace ELROLIA_Models.Oms
{
    public class IncidentModel
    {
        public string CN_Number { get; set; }
        public int Branch_Id { get; set; }
        public int Incident_Type_Id { get; set; }
    }
}
