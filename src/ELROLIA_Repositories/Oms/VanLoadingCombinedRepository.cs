using System.Collections.Generic;
using System.Threading.Tasks;
using ELROLIA_Generics;
using ELROLIA_Models.Oms;
using ELROLIA_IRepositories.Oms;

namespace ELROLIA_Repositories.Oms
{
    public class VanLoadingCombinedRepository : IVanLoadingCombinedRepository
    {
        /// <summary>
        /// The item's latest loading (which gatepass carries it) as the GenericObject.
        /// </summary>
        public async Task<GenericResponse> GetItem(string ItemNo)
        {
            var item = await DB.First<VanLoadingModel>("SELECT " + VandLoadingRepository.Columns + ", User_Id FROM van_loading WHERE Item_No = @ItemNo ORDER BY Van_Loading_Id DESC LIMIT 1", new { ItemNo });
            return VandLoadingRepository.Found(item != null, item, "Item not loaded");
        }

        public Task<GenericResponse> GetBag(string BagNo, uint Branch_id)
        {
            return VandLoadingRepository.Bag(BagNo, Branch_id);
        }

        /// <summary>
        /// Loads onto the open gatepass Trans_Id the item Item_No of gatepass Trans_Id_From (all its
        /// items when Item_No is empty), keeping Trans_Id_From on the new rows.
        /// </summary>
        public Task<string> Add(VanLoadingModel model)
        {
            return VandLoadingRepository.Load(model, "INSERT INTO van_loading (" + VandLoadingRepository.Columns + ", Load_Date, Load_Time, User_Id) "
                + "SELECT @Trans_Id, Trans_Id, Item_No, Item_Type, Branch_Id, Destination_Id, Pcs, Weight, CURDATE(), CURTIME(), @User_Id FROM van_loading "
                + "WHERE Trans_Id = @Trans_Id_From AND Branch_Id = @Branch_Id AND (@Item_No = '' OR Item_No = @Item_No)", "Item is not on gatepass " + model.Trans_Id_From);
        }

        public Task<List<VanLoadingModel>> GetVandLoadingByTransId(long Trans_Id, long Trans_Id_From, uint branch_id)
        {
            return VandLoadingRepository.Loading("Trans_Id = @Trans_Id AND Trans_Id_From = @Trans_Id_From AND Branch_Id = @branch_id", new { Trans_Id, Trans_Id_From, branch_id });
        }

        /// <summary>
        /// The loading of gatepass Trans_Id of branch branch_id as the online database holds it.
        /// </summary>
        public async Task<List<VanArrivalCombinedModel>> GetOnlineVandLoadingbyTransId(long Trans_Id, uint branch_id)
        {
            return await DB.List<VanArrivalCombinedModel>("SELECT Trans_Id, Item_No FROM van_loading WHERE Trans_Id = @Trans_Id AND Branch_Id = @branch_id ORDER BY Van_Loading_Id", new { Trans_Id, branch_id }, false);
        }

        public async Task<bool> DeleteCN(string Cn, double TransId, double TransIdFrom, uint BranchId)
        {
            return await DB.Execute("DELETE FROM van_loading WHERE Trans_Id = @TransId AND Trans_Id_From = @TransIdFrom AND Item_No = @Cn AND Branch_Id = @BranchId", new { Cn, TransId, TransIdFrom, BranchId });
        }

        /// <summary>
        /// True when the gatepass carries items loaded from another gatepass.
        /// </summary>
        public Task<bool> GatepassIsCombined(long Trans_Id, uint branch_id)
        {
            return DB.Exists("SELECT COUNT(*) FROM van_loading WHERE Trans_Id = @Trans_Id AND Branch_Id = @branch_id AND Trans_Id_From <> 0", new { Trans_Id, branch_id });
        }
    }
}
