namespace ELROLIA_Models.Global
{
    public class DaraResponseModel
    {
        public bool Status { get; set; }
        public string Message { get; set; }
        public string CN_Number { get; set; }
    }
}
