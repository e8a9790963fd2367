namespace ELROLIA_Models.Oms
{
    public class DailyMovementtModel
    {
        public long Trans_Id { get; set; }
    }
}
