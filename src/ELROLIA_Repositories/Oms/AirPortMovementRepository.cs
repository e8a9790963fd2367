using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using ELROLIA_Models.Oms;
using ELROLIA_IRepositories.Oms;

namespace ELROLIA_Repositories.Oms
{
    public class AirPortMovementRepository : IAirPortMovementRepository
    {
        public Task<bool> Add(VanLoadingModel model)
        {
            throw new NotImplementedException();
        }

        public Task<List<VanLoadingModel>> GetByTransId(double Trans_Id, int Branch_Id, string Trans_Type, bool isLocal)
        {
            throw new NotImplementedException();
        }

        public Task<List<GatepassModel>> getGatepassDetail(double Trans_Id, int Branch_Id, string Trans_Type)
        {
            throw new NotImplementedException();
        }
    }
}
