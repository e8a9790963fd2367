/*
 * Declares the async contract for receiving packets from couriers: saving volume weights and
 * courier receipts, Cod range checks and last-status lookups. It also lists EShip and retail
 * bookings by courier, pending print items and receipts by date. It further covers deletion and
 * UpdateDataToElroliaDB, which takes no arguments.
 */
using System.Collections.Generic;
using System.Threading.Tasks;
using ELROLIA_Models.Global;
using ELROLIA_Models.Oms;

namespace ELROLIA_IRepositories.Oms
{
    public interface IPacketReceiveRepository
    {
        Task<bool> AddVolumeWeight(List<WeightDimentionModel> model, uint branch_id);
        Task<bool> CheckCodRange(PacketReceiveModel model);
        /// <summary>
        /// GetLastStatus is overloaded: this form keys on a CN with its reference, and the next
        /// keys on a CN with a branch.
        /// </summary>
        Task<PacketReceiveModel> GetLastStatus(string cn, string cn_ref);
        Task<PacketReceiveModel> GetLastStatus(string cn, uint Branch_Id);
        Task<bool> AddCourierReceive(PacketReceiveModel model);
        Task<PacketReceiveModel> GetEshipByCN(string cn);
        Task<List<PacketReceiveModel>> GetPendingRcPrint(PacketReceiveModel model);
        Task<List<PacketReceiveModel>> GetEshipBookingByCourier(PacketReceiveModel model, bool is_Online);
        Task<List<PacketReceiveModel>> GetRetailBookingByCourier(PacketReceiveModel model, bool isOnline);
        Task<DaraResponseModel> WithoutPrefixLanterio(string ShortCn);
        Task<List<PacketReceiveModel>> GetCourierReceiveByDate(PacketReceiveModel model);
        Task<PacketReceiveModel> GetRcByCN(string cn);
        Task<bool> DeleteCN(string Cn, string Cn_Ref, uint BranchId);
        Task<bool> UpdateDataToElroliaDB();
        Task<PacketReceiveModel> GetCourierByCn(string cn);
    }
}
