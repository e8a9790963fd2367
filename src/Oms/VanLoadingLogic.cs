/*
 * Passes single-gatepass van-loading operations to a VandLoadingRepository built in the
 * constructor, returning repository tasks without awaiting or changing their results.
 */
using ELROLIA_Generics;
using ELROLIA_IBusinessLogics.Oms;
using ELROLIA_IRepositories.Oms;
using ELROLIA_Models.Oms;
using ELROLIA_Repositories.Oms;
using System;
using System.Collections.Generic;
using System.Threading.Tasks;

namespace QuataTor.Oms
{
    public class VanLoadingLogic : IVanLoadingLogic
    {
        IVandLoadingRepository repo;
        GenericResponse gr;
        
        public VanLoadingLogic()
        {
            repo = new VandLoadingRepository();
            gr = new GenericResponse();
        }

        public Task<string> Add(VanLoadingModel model)
        {
            return repo.Add(model);
        }

        public Task<GenericResponse> GetBag(string BagNo, uint Branch_id)
        {
            return repo.GetBag(BagNo, Branch_id);
        }

        public Task<List<VanLoadingModel>> GetVandLoadingByTransId(long Trans_Id, uint branch_id)
        {
            return repo.GetVandLoadingByTransId(Trans_Id, branch_id);
        }

        public Task<long> Update(VanLoadingModel model)
        {
            throw new NotImplementedException();
        }

        /// <summary>
        /// DeleteCN is implemented explicitly for IVanLoadingLogic, so it can be called only
        /// through that interface, not on a VanLoadingLogic variable.
        /// </summary>
        Task<bool> IVanLoadingLogic.DeleteCN(string Cn, double TransId, uint BranchId)
        {
            return repo.DeleteCN(Cn, TransId, BranchId);
        }
    }
}
