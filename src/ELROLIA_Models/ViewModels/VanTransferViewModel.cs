/*
 * Groups a transaction id, van number, branch id and user id.
 */
namespace ELROLIA_Models.ViewModels
{
    public class VanTransferViewModel
    {
        public long Trans_Id { get; set; }
        public string Van_No { get; set; }
        public int Branch_Id { get; set; }
        public int User_Id { get; set; }
    }
}
