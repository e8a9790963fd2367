/*
 * Declares async combined van loading: item and bag lookups as GenericResponse, and an add that
 * returns a string. It also reads loadings by a target and a source transaction id, deletes a CN,
 * and checks whether a gatepass is combined.
 */
using System.Collections.Generic;
using System.Threading.Tasks;
using ELROLIA_Generics;
using ELROLIA_Models.Oms;

namespace ELROLIA_IRepositories.Oms
{
    public interface IVanLoadingCombinedRepository
    {
        Task<GenericResponse> GetItem(string ItemNo);
        Task<GenericResponse> GetBag(string BagNo, uint Branch_id);
        Task<string> Add(VanLoadingModel model);
        Task<List<VanLoadingModel>> GetVandLoadingByTransId(long Trans_Id, long Trans_Id_From, uint branch_id);
        Task<List<VanArrivalCombinedModel>> GetOnlineVandLoadingbyTransId(long Trans_Id, uint branch_id);
        Task<bool> DeleteCN(string Cn, double TransId, double TransIdFrom, uint BranchId);
        Task<bool> GatepassIsCombined(long Trans_Id, uint branch_id);
    }
}
