/*
 * Declares single-transaction van loading; IVanLoadingCombinedLogic has the same calls plus a
 * Trans_Id_From.
 */
using System.Collections.Generic;
using System.Threading.Tasks;
using ELROLIA_Generics;
using ELROLIA_Models.Oms;

namespace ELROLIA_IBusinessLogics.Oms
{
    public interface IVanLoadingLogic
    {
        Task<string> Add(VanLoadingModel model);
        Task<GenericResponse> GetBag(string BagNo, uint Branch_id);
        Task<List<VanLoadingModel>> GetVandLoadingByTransId(long Trans_Id, uint branch_id);
        Task<long> Update(VanLoadingModel model);
        /// <summary>
        /// TransId is a double here, while GetVandLoadingByTransId takes a long.
        /// </summary>
        Task<bool> DeleteCN(string Cn, double TransId, uint BranchId);
    }
}
