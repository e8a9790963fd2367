using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using ELROLIA_Models.Global;
using ELROLIA_Models.Oms;
using ELROLIA_IRepositories.Oms;

namespace ELROLIA_Repositories.Oms
{
    public class PacketReceiveRepository : IPacketReceiveRepository
    {
        public Task<bool> AddVolumeWeight(List<WeightDimentionModel> model, uint branch_id)
        {
            throw new NotImplementedException();
        }

        public Task<bool> CheckCodRange(PacketReceiveModel model)
        {
            throw new NotImplementedException();
        }

        public Task<PacketReceiveModel> GetLastStatus(string cn, string cn_ref)
        {
            throw new NotImplementedException();
        }

        public Task<PacketReceiveModel> GetLastStatus(string cn, uint Branch_Id)
        {
            throw new NotImplementedException();
        }

        public Task<bool> AddCourierReceive(PacketReceiveModel model)
        {
            throw new NotImplementedException();
        }

        public Task<PacketReceiveModel> GetEshipByCN(string cn)
        {
            throw new NotImplementedException();
        }

        public Task<List<PacketReceiveModel>> GetPendingRcPrint(PacketReceiveModel model)
        {
            throw new NotImplementedException();
        }

        public Task<List<PacketReceiveModel>> GetEshipBookingByCourier(PacketReceiveModel model, bool is_Online)
        {
            throw new NotImplementedException();
        }

        public Task<List<PacketReceiveModel>> GetRetailBookingByCourier(PacketReceiveModel model, bool isOnline)
        {
            throw new NotImplementedException();
        }

        public Task<DaraResponseModel> WithoutPrefixLanterio(string ShortCn)
        {
            throw new NotImplementedException();
        }

        public Task<List<PacketReceiveModel>> GetCourierReceiveByDate(PacketReceiveModel model)
        {
            throw new NotImplementedException();
        }

        public Task<PacketReceiveModel> GetRcByCN(string cn)
        {
            throw new NotImplementedException();
        }

        public Task<bool> DeleteCN(string Cn, string Cn_Ref, uint BranchId)
        {
            throw new NotImplementedException();
        }

        public Task<bool> UpdateDataToElroliaDB()
        {
            throw new NotImplementedException();
        }

        public Task<PacketReceiveModel> GetCourierByCn(string cn)
        {
            throw new NotImplementedException();
        }
    }
}
