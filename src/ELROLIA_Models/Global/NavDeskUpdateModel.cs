namespace ELROLIA_Models.Global
{
    /// <summary>
    /// Carries a single Update_Url string and nothing else.
    /// </summary>
    public class NavDeskUpdateModel
    {
        public string Update_Url { get; set; }
    }
}
