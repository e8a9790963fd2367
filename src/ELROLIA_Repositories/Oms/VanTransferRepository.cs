using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using ELROLIA_Models.Oms;
using ELROLIA_Models.ViewModels;
using ELROLIA_IRepositories.Oms;

namespace ELROLIA_Repositories.Oms
{
    public class VanTransferRepository : IVanTransferRepository
    {
        public Task<bool> SaveVanTransfer(VanTransferViewModel model)
        {
            throw new NotImplementedException();
        }

        public Task<List<VanLoadingModel>> GetByTransId(double Trans_Id, int Branch_Id)
        {
            throw new NotImplementedException();
        }

        public Task<List<GatepassModel>> getGatepassDetail(double Trans_Id, int Branch_Id)
        {
            throw new NotImplementedException();
        }
    }
}
