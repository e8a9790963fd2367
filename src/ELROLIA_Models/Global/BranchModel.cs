/*
 * Describes a branch by id, name, barcode, city id and zone; GlobalModel.ListBranches holds a list
 * of these.
 */
namespace ELROLIA_Models.Global
{
    public class BranchModel
    {
        public int Branch_Id { get; set; }
        public string Branch_Name { get; set; }
        public string Barcode { get; set; }
        public int City_Id { get; set; }
        public string Zone { get; set; }
    }
}
