namespace ELROLIA_Models.Oms
{
    /// <summary>
    /// Holds one route-details entry: its id, code, parent route head id, name, branch, hub and
    /// active flag. Branch_Id and Hub_Id are uint here but int in LocalRouteAssignModel, so copying
    /// between them needs a cast.
    /// </summary>
    public class LocalRouteDetailsModel
    {
        public int Local_Route_Details_Id { get; set; }
        public int Local_Route_Details_Code { get; set; }
        public int Local_Route_Head_Id { get; set; }
        public string Route_Details_Name { get; set; }
        public uint Branch_Id { get; set; }
        public uint Hub_Id { get; set; }
        public bool Is_Active { get; set; }
    }
}
