/*
 * Holds a department id and its name as a simple lookup pair.
 */
namespace ELROLIA_Models.Global
{
    public class DepartmentModel
    {
        public int Department_Id { get; set; }
        public string Department_Name { get; set; }
    }
}
