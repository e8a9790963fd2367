using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using ELROLIA_Generics;
using ELROLIA_Models.Oms;
using ELROLIA_IRepositories.Oms;

namespace ELROLIA_Repositories.Oms
{
    public class DispatchRepository : IDispatchRepository
    {
        public Task<GenericResponse> AddDispatch(DispatchModel model)
        {
            throw new NotImplementedException();
        }

        public Task<GenericResponse> IsDispatched(string itemno, string current_status)
        {
            throw new NotImplementedException();
        }

        public Task<GenericResponse> AddDirectDispatch(DispatchModel model)
        {
            throw new NotImplementedException();
        }

        public Task<bool> DeleteBag(string Bag_No, string Bag_Type, uint BranchId, uint User_Id)
        {
            throw new NotImplementedException();
        }

        public Task<List<DispatchModel>> GetByBagNo(string bag_no)
        {
            throw new NotImplementedException();
        }

        public Task<DispatchModel> GetByPBag(string bag_no, uint BranchId)
        {
            throw new NotImplementedException();
        }

        public Task<List<DispatchModel>> PBagReport(string bag_no, bool IsOnline)
        {
            throw new NotImplementedException();
        }

        public Task<List<DispatchModel>> MBagReport(string bag_no, bool IsOnline)
        {
            throw new NotImplementedException();
        }

        public Task<bool> DeleteCN(string Cn, string BagNo, uint BranchId)
        {
            throw new NotImplementedException();
        }

        public Task<bool> DeleteMbagCN(string Cn, string BagNo, uint BranchId)
        {
            throw new NotImplementedException();
        }

        public Task<List<TrackinigViewModel>> TrackingByCn(string Cn_Number)
        {
            throw new NotImplementedException();
        }

        public Task<List<DispatchModel>> VanLoadingReport(string DateFrom, string DateTo, uint BranchId)
        {
            throw new NotImplementedException();
        }
    }
}
