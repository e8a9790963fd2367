/*
 * Declares bag dispatch: adding ordinary or direct dispatches, reading bags, deleting CNs from
 * packet or master bags, tracking and van loading reports.
 */
using System.Collections.Generic;
using System.Threading.Tasks;
using ELROLIA_Generics;
using ELROLIA_Models.Oms;

namespace ELROLIA_IBusinessLogics.Oms
{
    public interface IDispatchLogic
    {
        Task<GenericResponse> AddDispatch(DispatchModel model);
        Task<List<DispatchModel>> GetByBagNo(string bag_no);
        Task<DispatchModel> GetByPBag(string bag_no, uint BranchId);
        Task<List<DispatchModel>> PBagReport(string bag_no, bool IsOnline);
        Task<List<DispatchModel>> MBagReport(string bag_no, bool IsOnline);
        /// <summary>
        /// Takes the item and its current status as strings and answers with a GenericResponse.
        /// </summary>
        Task<GenericResponse> IsDispatched(string itemno, string current_status);
        Task<bool> DeleteCN(string Cn, string BagNo, uint BranchId);
        Task<bool> DeleteMbagCN(string Cn, string BagNo, uint BranchId);
        Task<List<TrackinigViewModel>> TrackingByCn(string Cn_Number);
        Task<GenericResponse> AddDirectDispatch(DispatchModel model);
        Task<List<DispatchModel>> VanLoadingReport(string DateFrom, string DateTo, uint BranchId);
        /// <summary>
        /// Removes a whole bag of the given type, taking the user id alongside the branch.
        /// </summary>
        Task<GenericResponse> DeleteBag(string Bag_No, string Bag_Type, uint BranchId, uint User_Id);
    }
}
