/*
 * Declares async van transfer: saving a VanTransferViewModel and reading loadings and gatepass
 * details for a transaction and branch.
 */
using System.Collections.Generic;
using System.Threading.Tasks;
using ELROLIA_Models.Oms;
using ELROLIA_Models.ViewModels;

namespace ELROLIA_IRepositories.Oms
{
    public interface IVanTransferRepository
    {
        Task<bool> SaveVanTransfer(VanTransferViewModel model);
        Task<List<VanLoadingModel>> GetByTransId(double Trans_Id, int Branch_Id);
        Task<List<GatepassModel>> getGatepassDetail(double Trans_Id, int Branch_Id);
    }
}
