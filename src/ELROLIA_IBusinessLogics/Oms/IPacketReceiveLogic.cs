/*
 * Declares courier packet receiving: recording receipts and volume weights, looking up status and
 * receipts by CN, and e-ship and retail bookings by courier.
 */
using System.Collections.Generic;
using System.Threading.Tasks;
using ELROLIA_Generics;
using ELROLIA_Models.Global;
using ELROLIA_Models.Oms;

namespace ELROLIA_IBusinessLogics.Oms
{
    public interface IPacketReceiveLogic
    {
        Task<GenericResponse> AddVolumeWeight(List<WeightDimentionModel> model, uint branch_id);
        Task<GenericResponse> AddCourierReceive(PacketReceiveModel model);
        /// <summary>
        /// Overloaded with GetLastStatus(string, string) below; a caller choosing by name and
        /// argument count, as the example runner does, finds two candidates, and a bare number as
        /// second argument parses for either.
        /// </summary>
        Task<GenericResponse> GetLastStatus(string cn, uint Branch_Id);
        Task<List<PacketReceiveModel>> GetCourierReceiveByDate(PacketReceiveModel model);
        Task<PacketReceiveModel> GetRcByCN(string cn);
        Task<bool> DeleteCN(string Cn, string Cn_Ref, uint BranchId);
        /// <summary>
        /// Takes no arguments and answers only true or false.
        /// </summary>
        Task<bool> UpdateDataToElroliaDB();
        Task<PacketReceiveModel> GetCourierByCn(string cn);
        Task<DaraResponseModel> WithoutPrefixLanterio(string ShortCn);
        Task<GenericResponse> GetLastStatus(string cn, string cn_ref);
        Task<GenericResponse> GetEshipByCN(string cn);
        Task<GenericResponse> GetPendingRcPrint(PacketReceiveModel model);
        /// <summary>
        /// The online flag is named is_Online here and isOnline in GetRetailBookingByCourier.
        /// </summary>
        Task<GenericResponse> GetEshipBookingByCourier(PacketReceiveModel model, bool is_Online);
        Task<GenericResponse> GetRetailBookingByCourier(PacketReceiveModel model, bool isOnline);
    }
}
