namespace ELROLIA_Models.Global
{
    public class BranchWiseLoadSummery
    {
        public long Trans_Id { get; set; }
    }
}
