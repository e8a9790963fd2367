/*
 * Declares van transfer: reading loadings and gatepass details of a transaction, and saving a
 * transfer as one VanTransferViewModel.
 */
using System.Collections.Generic;
using System.Threading.Tasks;
using ELROLIA_Generics;
using ELROLIA_Models.Oms;
using ELROLIA_Models.ViewModels;

namespace ELROLIA_IBusinessLogics.Oms
{
    public interface IVanTransferLogic
    {
        Task<List<VanLoadingModel>> GetByTransId(double Trans_Id, int Branch_Id);
        Task<List<GatepassModel>> getGatepassDetail(double Trans_Id, int Branch_Id);
        Task<GenericResponse> SaveVanTransfer(VanTransferViewModel model);
    }
}
