namespace ELROLIA_Models.Oms
{
    public class VanLoadingModel
    {
        public long Trans_Id { get; set; }
        public long Trans_Id_From { get; set; }
        public string Item_No { get; set; }
        public uint Branch_Id { get; set; }
    }
}
