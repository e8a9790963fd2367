/*
 * Declares async return-to-origin operations: adding returns, reading by item or bag, MBag and
 * PBag reports, deleting CNs from bags, and checking an MBag print per branch. Unlike
 * IDispatchRepository, its reports take no online flag.
 */
using System.Collections.Generic;
using System.Threading.Tasks;
using ELROLIA_Models.Oms;

namespace ELROLIA_IRepositories.Oms
{
    public interface IReturnRepository
    {
        Task<bool> CheckMbagPrint(string Mbag, uint Branch_Id);
        Task<bool> AddReturnToOrigin(DispatchModel model);
        Task<List<DispatchModel>> GetByItemNo(string ItemNo);
        Task<List<DispatchModel>> GetReturnByBagNo(string bagno);
        Task<List<DispatchModel>> MBagReport(string bag_no);
        Task<bool> DeleteMbagCN(string Cn, string BagNo, uint BranchId);
        Task<List<DispatchModel>> PBagReport(string bag_no);
        Task<bool> DeleteCN(string Cn, string BagNo, uint BranchId);
    }
}
