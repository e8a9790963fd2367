/*
 * Reads clients from the local database sorted by name, either all of them or only those of one
 * city.
 */
using System.Collections.Generic;
using System.Threading.Tasks;
using ELROLIA_Models.Global;
using ELROLIA_IRepositories.Global;

namespace ELROLIA_Repositories.Global
{
    public class ClientRepository : IClientRepository
    {
        public async Task<List<ClientModel>> GetAllClients()
        {
            return await DB.List<ClientModel>("SELECT Client_Id, Client_Name, City_Id FROM clients ORDER BY Client_Name");
        }

        public async Task<List<ClientModel>> GetClientsByCity(int City_Id)
        {
            // City_Id is sent as a Dapper parameter, and a city with no clients gives an empty
            // list.
            return await DB.List<ClientModel>("SELECT Client_Id, Client_Name, City_Id FROM clients WHERE City_Id = @City_Id ORDER BY Client_Name", new { City_Id });
        }
    }
}
