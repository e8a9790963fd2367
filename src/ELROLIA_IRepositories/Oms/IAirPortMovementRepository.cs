/*
 * Declares an async contract that saves a VanLoadingModel and reads loadings and gatepasses by
 * transaction id, branch and transaction type. Trans_Id is a double here.
 */
using System.Collections.Generic;
using System.Threading.Tasks;
using ELROLIA_Models.Oms;

namespace ELROLIA_IRepositories.Oms
{
    public interface IAirPortMovementRepository
    {
        Task<bool> Add(VanLoadingModel model);
        Task<List<VanLoadingModel>> GetByTransId(double Trans_Id, int Branch_Id, string Trans_Type, bool isLocal);
        Task<List<GatepassModel>> getGatepassDetail(double Trans_Id, int Branch_Id, string Trans_Type);
    }
}
