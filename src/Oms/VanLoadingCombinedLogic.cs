/*
 * Forwards combined van-loading operations to a VanLoadingCombinedRepository built in the
 * constructor, returning each repository task unchanged with no extra checks. Loading lookups and
 * deletions here take both a Trans_Id and a Trans_Id_From, and a separate check reports whether a
 * gatepass is combined.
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
    public class VanLoadingCombinedLogic : IVanLoadingCombinedLogic
    {
        IVanLoadingCombinedRepository repo;
        GenericResponse gr;
        
        public VanLoadingCombinedLogic()
        {
            repo = new VanLoadingCombinedRepository();
            gr = new GenericResponse();
        }

        public Task<string> Add(VanLoadingModel model)
        {
            return repo.Add(model);
        }

        public Task<List<VanLoadingModel>> GetVandLoadingByTransId(long Trans_Id, long Trans_Id_From, uint branch_id)
        {
            return repo.GetVandLoadingByTransId(Trans_Id, Trans_Id_From, branch_id);
        }

        public Task<List<VanArrivalCombinedModel>> GetOnlineVandLoadingbyTransId(long Trans_Id, uint branch_id)
        {
            return repo.GetOnlineVandLoadingbyTransId(Trans_Id, branch_id);
        }

        public Task<long> Update(VanLoadingModel model)
        {
            throw new NotImplementedException();
        }

        /// <summary>
        /// DeleteCN takes both the target and the source transaction ids as doubles, along with the
        /// branch.
        /// </summary>
        public Task<bool> DeleteCN(string Cn, double TransId, double TransIdFrom, uint BranchId)
        {
            return repo.DeleteCN(Cn, TransId, TransIdFrom, BranchId);
        }

        /// <summary>
        /// GetItem and GetBag already get a GenericResponse from the repository, so no wrapping is
        /// done here.
        /// </summary>
        public Task<GenericResponse> GetItem(string ItemNo)
        {
            return repo.GetItem(ItemNo);
        }

        public Task<GenericResponse> GetBag(string BagNo, uint Branch_id)
        {
            return repo.GetBag(BagNo, Branch_id);
        }

        public Task<bool> GatepassIsCombined(long Trans_Id, uint branch_id)
        {
            return repo.GatepassIsCombined(Trans_Id, branch_id);
        }
    }
}
