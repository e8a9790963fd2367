namespace ELROLIA_Models.Oms
{
    /// <summary>
    /// Holds an incident type id and name, as listed by GetIncidentType.
    /// </summary>
    public class IncidentTypeModel
    {
        public int Incident_Type_Id { get; set; }
        public string Incident_Type_Name { get; set; }
    }
}
