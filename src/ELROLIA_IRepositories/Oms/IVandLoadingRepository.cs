/*
 * Declares async van loading: a bag lookup as a GenericResponse, an add that returns a string, a
 * read by transaction and branch, and CN deletion.
 */
using System.Collections.Generic;
using System.Threading.Tasks;
using ELROLIA_Generics;
using ELROLIA_Models.Oms;

namespace ELROLIA_IRepositories.Oms
{
    public interface IVandLoadingRepository
    {
        Task<GenericResponse> GetBag(string BagNo, uint Branch_id);
        Task<bool> DeleteCN(string Cn, double TransId, uint BranchId);
        Task<string> Add(VanLoadingModel model);
        Task<List<VanLoadingModel>> GetVandLoadingByTransId(long Trans_Id, uint branch_id);
    }
}
