using System.Collections.Generic;

namespace ELROLIA_Models.Global
{
    /// <summary>
    /// Lookups the host loads once at its start (BranchLogic.GetAllBranches fills ListBranches).
    /// </summary>
    public static class GlobalModel
    {
        public static List<BranchModel> ListBranches { get; set; } = new List<BranchModel>();
    }
}
