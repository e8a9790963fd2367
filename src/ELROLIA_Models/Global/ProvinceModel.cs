namespace ELROLIA_Models.Global
{
    /// <summary>
    /// Holds a province id and its name as a lookup pair.
    /// </summary>
    public class ProvinceModel
    {
        public int Province_Id { get; set; }
        public string Province_Name { get; set; }
    }
}
