namespace ELROLIA_Models.Global
{
    /// <summary>
    /// Holds an employee number and name with the employee's branch id.
    /// </summary>
    public class EmployeeModel
    {
        public string Emp_No { get; set; }
        public string Emp_Name { get; set; }
        public int Branch_Id { get; set; }
    }
}
