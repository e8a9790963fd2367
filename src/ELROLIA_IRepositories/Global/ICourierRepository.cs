/*
 * Declares courier storage; unlike ICourierLogic it returns raw values: the added CourierModel and
 * bools for the code check and deletion.
 */
using System.Collections.Generic;
using System.Threading.Tasks;
using ELROLIA_Models.Global;

namespace ELROLIA_IRepositories.Global
{
    public interface ICourierRepository
    {
        Task<CourierModel> AddCourier(CourierModel model);
        Task<bool> CheckCourierCodeExists(int Station_ID, string Cour_Code);
        Task<bool> DeleteCourierByID(int Cour_ID);
        Task<List<CourierModel>> GetAllCouriers(uint branch_id);
        Task<List<CourierModel>> GetAllGlobalCouriers();
    }
}
