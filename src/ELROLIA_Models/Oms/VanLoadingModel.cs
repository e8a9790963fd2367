namespace ELROLIA_Models.Oms
{
    /// <summary>
    /// Holds one loaded item with its source transaction, destination, pieces, weight, type and
    /// user. ReportsLocalRepository.AirportMovementReport fills only six of these fields, and the
    /// rest keep their defaults.
    /// </summary>
    public class VanLoadingModel
    {
        public long Trans_Id { get; set; }
        public long Trans_Id_From { get; set; }
        public string Item_No { get; set; }
        public uint Branch_Id { get; set; }
        public string Item_Type { get; set; }
        public uint Destination_Id { get; set; }
        public int Pcs { get; set; }
        public decimal Weight { get; set; }
        public string Trans_Type { get; set; }
        public int User_Id { get; set; }
    }
}
