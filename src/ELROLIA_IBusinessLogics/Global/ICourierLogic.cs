/*
 * Declares courier listing, creation, code checks and deletion; the changing calls answer with a
 * GenericResponse.
 */
using System.Collections.Generic;
using System.Threading.Tasks;
using ELROLIA_Generics;
using ELROLIA_Models.Global;

namespace ELROLIA_IBusinessLogics.Global
{
    public interface ICourierLogic
    {
        /// <summary>
        /// Branch-scoped list; GetAllGlobalCouriers takes no branch.
        /// </summary>
        Task<List<CourierModel>> GetAllCouriers(uint branch_id);
        Task<List<CourierModel>> GetAllGlobalCouriers();
        Task<GenericResponse> AddCourier(CourierModel model);
        /// <summary>
        /// Station_ID is an int here, unlike the uint branch_id above.
        /// </summary>
        Task<GenericResponse> CheckCourierCodeExists(int Station_ID, string Cour_Code);
        Task<GenericResponse> DeleteCourierByID(int Cour_ID);
    }
}
