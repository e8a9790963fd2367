/*
 * Declares client lookups: all clients, or those of one city chosen by an int City_Id.
 */
using System.Collections.Generic;
using System.Threading.Tasks;
using ELROLIA_Models.Global;

namespace ELROLIA_IBusinessLogics.Global
{
    public interface IClientLogic
    {
        Task<List<ClientModel>> GetAllClients();
        Task<List<ClientModel>> GetClientsByCity(int City_Id);
    }
}
