namespace ELROLIA_Models.User
{
    /// <summary>
    /// Pairs a file's name with its URL string.
    /// </summary>
    public class FileDetailsModel
    {
        public string File_Name { get; set; }
        public string File_Url { get; set; }
    }
}
