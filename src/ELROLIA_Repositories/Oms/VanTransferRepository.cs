/*
 * Moves a gatepass to another van and reads back its loading and details. SaveVanTransfer logs the
 * move in van_transfer and updates gatepass in one transaction. The two reads delegate to
 * VandLoadingRepository.Loading and AirPortMovementRepository.Gatepass.
 */
using System.Collections.Generic;
using System.Threading.Tasks;
using Dapper;
using ELROLIA_Models.Oms;
using ELROLIA_Models.ViewModels;
using ELROLIA_IRepositories.Oms;

namespace ELROLIA_Repositories.Oms
{
    public class VanTransferRepository : IVanTransferRepository
    {
        /// <summary>
        /// Puts the loaded gatepass Trans_Id on van Van_No and records the change in van_transfer;
        /// false when the gatepass is not found at the branch or carries nothing.
        /// </summary>
        public async Task<bool> SaveVanTransfer(VanTransferViewModel model)
        {
            using (var con = DB.Local())
            {
                await con.OpenAsync();
                using (var tx = con.BeginTransaction())
                {
                    // Copies the gatepass's current Van_No as From_Van_No, so this insert must run
                    // before the UPDATE below. The EXISTS clause writes nothing for a gatepass
                    // that has no van_loading rows.
                    int moved = await con.ExecuteAsync("INSERT INTO van_transfer (Trans_Id, Branch_Id, From_Van_No, To_Van_No, Transfer_Date, Transfer_Time, User_Id) "
                        + "SELECT Trans_Id, Branch_Id, Van_No, @Van_No, CURDATE(), CURTIME(), @User_Id FROM gatepass g WHERE Trans_Id = @Trans_Id AND Branch_Id = @Branch_Id "
                        + "AND EXISTS (SELECT 1 FROM van_loading l WHERE l.Trans_Id = g.Trans_Id AND l.Branch_Id = g.Branch_Id)", model, tx);
                    if (moved == 0)
                        return false;
                    // Runs only after the log row exists, so the log row and the new van take
                    // effect together on Commit.
                    await con.ExecuteAsync("UPDATE gatepass SET Van_No = @Van_No WHERE Trans_Id = @Trans_Id AND Branch_Id = @Branch_Id", model, tx);
                    tx.Commit();
                    return true;
                }
            }
        }

        public Task<List<VanLoadingModel>> GetByTransId(double Trans_Id, int Branch_Id)
        {
            // Lists the gatepass's loaded rows at the branch, in loading order.
            return VandLoadingRepository.Loading("Trans_Id = @Trans_Id AND Branch_Id = @Branch_Id", new { Trans_Id, Branch_Id });
        }

        public Task<List<GatepassModel>> getGatepassDetail(double Trans_Id, int Branch_Id)
        {
            return AirPortMovementRepository.Gatepass(Trans_Id, Branch_Id, "");
        }
    }
}
