using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using ELROLIA_Models.Global;
using ELROLIA_IRepositories.Oms;

namespace ELROLIA_Repositories.Oms
{
    public class CNRefRepository : ICNRefRepository
    {
        public Task<List<CNRefModel>> GetReferenceCN(CNRefModel model)
        {
            throw new NotImplementedException();
        }

        public Task<bool> SaveReferenceCN(List<CNRefModel> lst)
        {
            throw new NotImplementedException();
        }

        public Task<List<CNRefModel>> GetReceivedRefCn(string Cn_Number, uint Branch_Id)
        {
            throw new NotImplementedException();
        }

        public Task<List<CNRefModel>> GetArrivedRefCn(string Cn_Number, uint Branch_Id)
        {
            throw new NotImplementedException();
        }

        public Task<bool> DeleteReferenceCN(string Cn_Number, uint Branch_Id)
        {
            throw new NotImplementedException();
        }
    }
}
