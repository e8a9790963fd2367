using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using Dapper;
using ELROLIA_Models.Oms;
using ELROLIA_IRepositories.Oms;

namespace ELROLIA_Repositories.Oms
{
    public class VanArrivalRepository : IVanArrivalRepository
    {
        private const string Arrivals = "SELECT Trans_Id, Item_No, Item_Type, Origin_Id, Pcs, Weight, DATE_FORMAT(Arrival_Date, '%Y-%m-%d') AS Arrival_Date, "
            + "TIME_FORMAT(Arrival_Time, '%H:%i:%s') AS Arrival_Time FROM van_arrival WHERE Trans_Id = @Arrived AND Branch_Id = @branch_id ORDER BY Van_Arrival_Id";

        /// <summary>
        /// Loaded: what gatepass Trans_Id carries; Arrived: the branch's arrivals recorded under Arrived.
        /// </summary>
        private static async Task<ArrivalViewModel> View(long Trans_Id, long Arrived, uint branch_id)
        {
            using (var con = DB.Local())
            {
                return new ArrivalViewModel
                {
                    Loaded = (await con.QueryAsync<VanArrivalModel>("SELECT Trans_Id, Item_No, Item_Type, Pcs, Weight FROM van_loading WHERE Trans_Id = @Trans_Id ORDER BY Van_Loading_Id", new { Trans_Id })).ToList(),
                    Arrived = (await con.QueryAsync<VanArrivalModel>(Arrivals, new { Arrived, branch_id })).ToList()
                };
            }
        }

        /// <summary>
        /// Writes the arrival (Trans_Id 0: without a gatepass) and its AR status row in one transaction;
        /// a repeat raises Duplicate.
        /// </summary>
        public async Task<bool> AddVanArrival(DispatchModel mod)
        {
            using (var con = DB.Local())
            {
                await con.OpenAsync();
                using (var tx = con.BeginTransaction())
                {
                    await con.ExecuteAsync("INSERT INTO van_arrival (Trans_Id, Item_No, Item_Type, Origin_Id, Branch_Id, Pcs, Weight, Arrival_Date, Arrival_Time, User_Id) "
                        + "VALUES (@Trans_Id, @Item_No, @Item_Type, @Origin_Id, @Branch_Id, @Pcs, @Weight, @Dispatch_Date, @Dispatch_Time, @User_Id); "
                        + "INSERT INTO shipment_status (Item_No, Status, Branch_Id, Destination_Id, Destination, User_Id, Status_Date, Status_Time) "
                        + "VALUES (@Item_No, @Status, @Branch_Id, @Destination_Id, @Destination, @User_Id, CURDATE(), CURTIME())", mod, tx);
                    tx.Commit();
                    return true;
                }
            }
        }

        public Task<ArrivalViewModel> GetVanArrivalByTransId(long Trans_Id, uint branch_id)
        {
            return View(Trans_Id, Trans_Id, branch_id);
        }

        /// <summary>
        /// Puts an arrival (e.g. one made without a gatepass) under gatepass Trans_Id.
        /// </summary>
        public async Task<bool> UpdateVanArrival(string item, long Trans_Id, int item_type)
        {
            return await DB.Execute("UPDATE van_arrival SET Trans_Id = @Trans_Id, Item_Type = @item_type WHERE Item_No = @item", new { item, Trans_Id, item_type });
        }

        /// <summary>
        /// Loaded: what gatepass Trans_Id carries; Arrived: the branch's arrivals without a gatepass.
        /// </summary>
        public Task<ArrivalViewModel> GetNgpArrivalByTransId(long Trans_Id, uint branch_id)
        {
            return View(Trans_Id, 0, branch_id);
        }

        /// <summary>
        /// Removes the arrival and its (latest) AR status row.
        /// </summary>
        public async Task<bool> DeleteCn(string item, uint branch)
        {
            using (var con = DB.Local())
            {
                await con.OpenAsync();
                using (var tx = con.BeginTransaction())
                {
                    if (await con.ExecuteAsync("DELETE FROM van_arrival WHERE Item_No = @item AND Branch_Id = @branch", new { item, branch }, tx) == 0)
                        return false;
                    await con.ExecuteAsync("DELETE FROM shipment_status WHERE Item_No = @item AND Branch_Id = @branch AND Status = 'AR' ORDER BY Status_Id DESC LIMIT 1", new { item, branch }, tx);
                    tx.Commit();
                    return true;
                }
            }
        }

        /// <summary>
        /// The branch's arrivals of gatepass `gatepass`, or those without a gatepass when is_none_gp.
        /// </summary>
        public async Task<List<VanArrivalModel>> VanArrivalReport(long gatepass, bool is_none_gp, uint branch_id)
        {
            return await DB.List<VanArrivalModel>(Arrivals, new { Arrived = is_none_gp ? 0 : gatepass, branch_id });
        }
    }
}
