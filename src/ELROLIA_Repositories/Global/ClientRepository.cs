using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using ELROLIA_Models.Global;
using ELROLIA_IRepositories.Global;

namespace ELROLIA_Repositories.Global
{
    public class ClientRepository : IClientRepository
    {
        public Task<List<ClientModel>> GetAllClients()
        {
            throw new NotImplementedException();
        }

        public Task<List<ClientModel>> GetClientsByCity(int City_Id)
        {
            throw new NotImplementedException();
        }
    }
}
