/*
 * Declares van arrival against a gatepass transaction or without one, updating and deleting
 * arrived items, and a report.
 */
using System.Collections.Generic;
using System.Threading.Tasks;
using ELROLIA_Generics;
using ELROLIA_Models.Oms;

namespace ELROLIA_IBusinessLogics.Oms
{
    public interface IVanArrivalLogic
    {
        Task<ArrivalViewModel> GetVanArrivalByTransId(long Trans_Id, uint branch_id);
        /// <summary>
        /// item_type is an int whose values the implementation defines.
        /// </summary>
        Task<bool> UpdateVanArrival(string item, long Trans_Id, int item_type);
        Task<GenericResponse> AddVanArrival(DispatchModel mod);
        Task<ArrivalViewModel> GetNgpArrivalByTransId(long Trans_Id, uint branch_id);
        Task<bool> DeleteCn(string item, uint branch);
        /// <summary>
        /// is_none_gp is a flag passed with the gatepass number and branch.
        /// </summary>
        Task<List<VanArrivalModel>> VanArrivalReport(long gatepass, bool is_none_gp, uint branch_id);
    }
}
