namespace ELROLIA_Models.Oms
{
    /// <summary>
    /// Holds one route head: its id, code, name, station and hub ids and active flag; the two
    /// location ids are uint.
    /// </summary>
    public class LocalRouteHeadModel
    {
        public int Local_Route_Head_Id { get; set; }
        public int Route_Head_Code { get; set; }
        public string Route_Head_Name { get; set; }
        public uint Station_Id { get; set; }
        public uint Hub_Id { get; set; }
        public bool Is_Active { get; set; }
    }
}
