namespace ELROLIA_Models.Oms
{
    /// <summary>
    /// Carries an employee's number, name and active flag with the route head, route details,
    /// branch and hub ids; it has no logic.
    /// </summary>
    public class LocalRouteAssignModel
    {
        public uint Emp_No { get; set; }
        public string Emp_Name { get; set; }
        public bool Is_Active { get; set; }
        public int Local_Route_Head_Id { get; set; }
        public int Local_Route_Details_Id { get; set; }
        public int Branch_Id { get; set; }
        public int Hub_Id { get; set; }
    }
}
