using System.Collections.Generic;

namespace ELROLIA_Models.Global
{
    /// <summary>
    /// The load of one gatepass, per destination branch.
    /// </summary>
    public class BranchWiseLoadSummery
    {
        public long Trans_Id { get; set; }
        public int Branch_Id { get; set; }
        public string Van_No { get; set; }
        public string Trans_Date { get; set; }
        public List<BranchLoadModel> Branches { get; set; }
    }
}
