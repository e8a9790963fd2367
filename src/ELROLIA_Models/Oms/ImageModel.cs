namespace ELROLIA_Models.Oms
{
    /// <summary>
    /// Holds an image as raw bytes, tied to a CN number at a branch.
    /// </summary>
    public class ImageModel
    {
        public int Image_Id { get; set; }
        public string CN_Number { get; set; }
        public int Branch_Id { get; set; }
        public byte[] Image { get; set; }
    }
}
