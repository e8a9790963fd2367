/*
 * Declares return-to-origin bagging: adding, lookup by item or bag, master and packet bag reports,
 * and deleting a CN from a bag.
 */
using System.Collections.Generic;
using System.Threading.Tasks;
using ELROLIA_Generics;
using ELROLIA_Models.Oms;

namespace ELROLIA_IBusinessLogics.Oms
{
    public interface IReturnLogic
    {
        Task<GenericResponse> AddReturnToOrigin(DispatchModel model);
        Task<GenericResponse> GetByItemNo(string ItemNo);
        Task<GenericResponse> GetReturnByBagNo(string bagno);
        /// <summary>
        /// Unlike IDispatchLogic.MBagReport, takes no online flag.
        /// </summary>
        Task<List<DispatchModel>> MBagReport(string bag_no);
        Task<bool> DeleteMbagCN(string Cn, string BagNo, uint BranchId);
        Task<List<DispatchModel>> PBagReport(string bag_no);
        Task<bool> DeleteCN(string Cn, string BagNo, uint BranchId);
    }
}
