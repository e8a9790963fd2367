/*
 * Declares the same client lookups as IClientLogic: every client, or those of one int City_Id.
 */
using System.Collections.Generic;
using System.Threading.Tasks;
using ELROLIA_Models.Global;

namespace ELROLIA_IRepositories.Global
{
    public interface IClientRepository
    {
        Task<List<ClientModel>> GetAllClients();
        Task<List<ClientModel>> GetClientsByCity(int City_Id);
    }
}
