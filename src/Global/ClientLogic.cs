/*
 * Forwards client lookups straight to a ClientRepository created in the constructor and returns
 * its lists without wrapping or catching errors, so any exception reaches the caller.
 */
using ELROLIA_IBusinessLogics.Global;
using ELROLIA_IRepositories.Global;
using ELROLIA_Models.Global;
using ELROLIA_Repositories.Global;
using System;
using System.Collections.Generic;
using System.Threading.Tasks;

namespace QuataTor.Global
{
    public class ClientLogic : IClientLogic
    {
        private IClientRepository repo;
        private ELROLIA_Generics.GenericResponse gr;

        public ClientLogic()
        {
            repo = new ClientRepository();
            gr = new ELROLIA_Generics.GenericResponse();
        }

        public async Task<List<ClientModel>> GetAllClients()
        {
            return await repo.GetAllClients();
        }

        public async Task<List<ClientModel>> GetClientsByCity(int City_Id)
        {
            return await repo.GetClientsByCity(City_Id);
        }
    }
}
