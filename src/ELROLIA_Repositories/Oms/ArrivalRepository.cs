using System.Collections.Generic;
using System.Threading.Tasks;
using Dapper;
using ELROLIA_Models.Oms;
using ELROLIA_IRepositories.Oms;

namespace ELROLIA_Repositories.Oms
{
    /// <summary>
    /// Bag arrivals (table bag_arrival): each row is one item (a CN or a packet bag) scanned out of
    /// an arrived master bag (Mbag) or packet bag (Pbag), with its AR status row.
    /// </summary>
    public class ArrivalRepository : IArrivalRepository
    {
        private const string Select = "SELECT a.Mbag, a.Pbag, a.Item_No, a.Branch_Id, DATE_FORMAT(a.Arrival_Date, '%Y-%m-%d') AS Arrival_Date, "
            + "TIME_FORMAT(a.Arrival_Time, '%H:%i:%s') AS Arrival_Time FROM bag_arrival a ";

        public Task<bool> AddMBagArrival(ArrivalModel model)
        {
            return Add(model, model.Mbag, null, 'M');
        }

        public Task<bool> AddPBagArrival(ArrivalModel model)
        {
            return Add(model, null, model.Pbag, 'P');
        }

        /// <summary>
        /// False when the bag's third character is not the bag type; a repeat scan of the item at
        /// this branch raises the duplicate error.
        /// </summary>
        private async Task<bool> Add(ArrivalModel model, string mbag, string pbag, char type)
        {
            string bag = mbag ?? pbag;
            if (bag == null || bag.Length < 3 || char.ToUpper(bag[2]) != type)
                return false;
            using (var con = DB.Local())
            {
                await con.OpenAsync();
                using (var tx = con.BeginTransaction())
                {
                    await con.ExecuteAsync("INSERT INTO bag_arrival (Mbag, Pbag, Item_No, Item_Type, Branch_Id, Arrival_Date, Arrival_Time) "
                        + "VALUES (@mbag, @pbag, @Item_No, IF(SUBSTRING(@Item_No, 3, 1) IN ('M', 'P'), '1', '0'), @Branch_Id, CURDATE(), CURTIME())",
                        new { mbag, pbag, model.Item_No, model.Branch_Id }, tx);
                    await con.ExecuteAsync("INSERT INTO shipment_status (Item_No, Status, Branch_Id, Status_Date, Status_Time) "
                        + "SELECT Item_No, 'AR', Branch_Id, Arrival_Date, Arrival_Time FROM bag_arrival WHERE Item_No = @Item_No AND Branch_Id = @Branch_Id",
                        new { model.Item_No, model.Branch_Id }, tx);
                    tx.Commit();
                    return true;
                }
            }
        }

        public Task<bool> DeleteMbagArrival(string Bag, string Item, uint BranchId)
        {
            return Remove("Mbag = @Bag", Bag, Item, BranchId);
        }

        public Task<bool> DeletePbagArrival(string Bag, string Item, uint BranchId)
        {
            return Remove("Pbag = @Bag", Bag, Item, BranchId);
        }

        /// <summary>
        /// Deletes the item's arrival row in the bag and its latest AR row at the branch.
        /// </summary>
        private async Task<bool> Remove(string bagWhere, string Bag, string Item, uint BranchId)
        {
            using (var con = DB.Local())
            {
                await con.OpenAsync();
                using (var tx = con.BeginTransaction())
                {
                    var param = new { Bag, Item, BranchId };
                    int n = await con.ExecuteAsync("DELETE FROM bag_arrival WHERE Item_No = @Item AND Branch_Id = @BranchId AND " + bagWhere, param, tx);
                    if (n > 0)
                        await con.ExecuteAsync("DELETE FROM shipment_status WHERE Item_No = @Item AND Branch_Id = @BranchId AND Status = 'AR' ORDER BY Status_Id DESC LIMIT 1", param, tx);
                    tx.Commit();
                    return n > 0;
                }
            }
        }

        public Task<List<ArrivalModel>> GetArrivalByMBagNo(string bag_no, uint branch_id)
        {
            return Query(true, "WHERE a.Mbag = @bag_no AND a.Branch_Id = @branch_id", new { bag_no, branch_id });
        }

        public Task<List<ArrivalModel>> GetArrivalByPBagNo(string bag_no, uint branch_id)
        {
            return Query(true, "WHERE a.Pbag = @bag_no AND a.Branch_Id = @branch_id", new { bag_no, branch_id });
        }

        public Task<List<ArrivalModel>> MBagReport(string bag_no, bool IsOnline)
        {
            return Query(!IsOnline, "WHERE a.Mbag = @bag_no", new { bag_no });
        }

        public Task<List<ArrivalModel>> PBagReport(string bag_no, bool IsOnline)
        {
            return Query(!IsOnline, "WHERE a.Pbag = @bag_no", new { bag_no });
        }

        /// <summary>
        /// The items scanned out of the master bags that the van (gatepass Van_No) brought to the
        /// branch on that date (van_arrival's Arrival_Date).
        /// </summary>
        public Task<List<ArrivalModel>> MBagArrivalByVanReport(string van_no, string date, uint branch_id)
        {
            return Query(true, "JOIN van_arrival v ON v.Item_No = a.Mbag AND v.Branch_Id = a.Branch_Id JOIN gatepass g ON g.Trans_Id = v.Trans_Id "
                + "WHERE g.Van_No = @van_no AND v.Arrival_Date = @date AND a.Branch_Id = @branch_id", new { van_no, date, branch_id });
        }

        private async Task<List<ArrivalModel>> Query(bool local, string where, object param)
        {
            return await DB.List<ArrivalModel>(Select + where + " ORDER BY a.Bag_Arrival_Id", param, local);
        }
    }
}
