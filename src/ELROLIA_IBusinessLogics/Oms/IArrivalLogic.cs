/*
 * Declares master-bag and packet-bag arrival: adding, reading by bag, deleting an item from a bag,
 * and bag reports. The M and P operations mirror each other, though AddMBagArrival answers with a
 * GenericResponse and AddPBagArrival only with a bool.
 */
using System.Collections.Generic;
using System.Threading.Tasks;
using ELROLIA_Generics;
using ELROLIA_Models.Oms;

namespace ELROLIA_IBusinessLogics.Oms
{
    public interface IArrivalLogic
    {
        Task<GenericResponse> AddMBagArrival(ArrivalModel model);
        Task<bool> DeleteMbagArrival(string Bag, string Item, uint BranchId);
        Task<GenericResponse> GetArrivalByMBagNo(string bag_no, uint branch_id);
        Task<bool> AddPBagArrival(ArrivalModel model);
        Task<GenericResponse> GetArrivalByPBagNo(string bag_no, uint branch_id);
        Task<bool> DeletePbagArrival(string Bag, string Item, uint BranchId);
        Task<List<ArrivalModel>> MBagReport(string bag_no, bool IsOnline);
        Task<List<ArrivalModel>> PBagReport(string bag_no, bool IsOnline);
        /// <summary>
        /// Filters by van and a date string within one branch.
        /// </summary>
        Task<List<ArrivalModel>> MBagArrivalByVanReport(string van_no, string date, uint branch_id);
    }
}
