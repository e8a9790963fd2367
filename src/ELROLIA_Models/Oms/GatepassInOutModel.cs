namespace ELROLIA_Models.Oms
{
    public class GatepassInOutModel
    {
        public long Trans_Id { get; set; }
        public string Time_Out { get; set; }
        public string Time_In { get; set; }
    }
}
