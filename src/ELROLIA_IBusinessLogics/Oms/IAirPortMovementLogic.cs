/*
 * Declares airport movement: adding a van-loading record, and reading loadings or gatepass details
 * for a transaction.
 */
using System.Collections.Generic;
using System.Threading.Tasks;
using ELROLIA_Generics;
using ELROLIA_Models.Oms;

namespace ELROLIA_IBusinessLogics.Oms
{
    public interface IAirPortMovementLogic
    {
        Task<GenericResponse> Add(VanLoadingModel model);
        /// <summary>
        /// Trans_Id is a double and Branch_Id an int here.
        /// </summary>
        Task<List<VanLoadingModel>> GetByTransId(double Trans_Id, int Branch_Id, string Trans_Type, bool isLocal);
        Task<List<GatepassModel>> getGatepassDetail(double Trans_Id, int Branch_Id, string Trans_Type);
    }
}
