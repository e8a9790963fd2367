/*
 * Records CNs returned to their origin and reads them back by item, Mbag or Pbag.
 * AddReturnToOrigin writes the return row and a status row in one transaction. Every report method
 * goes through Query, which appends a WHERE fragment to the shared select. The delete methods pass
 * a condition and RC.RF to DispatchRepository.Remove.
 */
using System.Collections.Generic;
using System.Threading.Tasks;
using Dapper;
using ELROLIA_Generics;
using ELROLIA_Models.Oms;
using ELROLIA_IRepositories.Oms;

namespace ELROLIA_Repositories.Oms
{
    /// <summary>
    /// Return-to-origin bags (table return_to_origin): each row is a CN in a return master bag
    /// (Mbag) and, optionally, a packet bag (Pbag), addressed to the CN's origin.
    /// </summary>
    public class ReturnRepository : IReturnRepository
    {
        public Task<bool> CheckMbagPrint(string Mbag, uint Branch_Id)
        {
            // Counts the branch's rows of this Mbag that are already marked printed (Is_Printed =
            // 1).
            return DB.Exists("SELECT COUNT(*) FROM return_to_origin WHERE Mbag = @Mbag AND Branch_Id = @Branch_Id AND Is_Printed = 1", new { Mbag, Branch_Id });
        }

        /// <summary>
        /// Writes nothing and answers false unless the CN has arrived at this branch (an AR row) and
        /// its first two letters are a branch's barcode (its origin). Writes the RF row with it.
        /// </summary>
        public async Task<bool> AddReturnToOrigin(DispatchModel model)
        {
            using (var con = DB.Local())
            {
                await con.OpenAsync();
                using (var tx = con.BeginTransaction())
                {
                    // The branch whose Barcode equals the CN's first two characters supplies both
                    // Origin_Id and Destination_Id; for example, CN "AB1234" takes the branch with
                    // Barcode "AB". A blank Pbag is stored as NULL, and LIMIT 1 keeps the insert
                    // to one row if several branches share the barcode.
                    string sql = "INSERT INTO return_to_origin (Mbag, Pbag, Item_No, Item_Type, Branch_Id, Origin_Id, Destination_Id, Destination, Pcs, Weight, Dispatch_Date, Dispatch_Time, User_Id) "
                        + "SELECT @Mbag, NULLIF(@Pbag, ''), @Item_No, '0', @Branch_Id, b.Branch_Id, b.Branch_Id, b.Branch_Name, @Pcs, @Weight, CURDATE(), CURTIME(), @User_Id "
                        + "FROM branches b WHERE b.Barcode = LEFT(@Item_No, 2) AND EXISTS "
                        + "(SELECT 1 FROM shipment_status WHERE Item_No = @Item_No AND Branch_Id = @Branch_Id AND Status = 'AR') LIMIT 1";
                    // Zero rows means no branch matched or no AR row exists; returning here skips
                    // Commit, so nothing is written.
                    if (await con.ExecuteAsync(sql, model, tx) == 0)
                        return false;
                    await con.ExecuteAsync(DispatchRepository.StatusInsert("return_to_origin"), new { model.Item_No, model.Branch_Id, Status = RC.RF.ToString() }, tx);
                    // Commits the return row and its status row together.
                    tx.Commit();
                    return true;
                }
            }
        }

        public Task<List<DispatchModel>> GetByItemNo(string ItemNo)
        {
            return Query("WHERE d.Item_No = @bag", ItemNo);
        }

        public Task<List<DispatchModel>> GetReturnByBagNo(string bagno)
        {
            // A bag matches under either column, but a row whose Pbag is NULL can match only
            // through Mbag.
            return Query("WHERE @bag IN (d.Mbag, d.Pbag)", bagno);
        }

        public Task<List<DispatchModel>> MBagReport(string bag_no)
        {
            return Query("WHERE d.Mbag = @bag", bag_no);
        }

        public Task<List<DispatchModel>> PBagReport(string bag_no)
        {
            return Query("WHERE d.Pbag = @bag", bag_no);
        }

        private async Task<List<DispatchModel>> Query(string where, string bag)
        {
            // Every caller's value binds as @bag, including the item number from GetByItemNo.
            return await DB.List<DispatchModel>(DispatchRepository.Select("return_to_origin") + where + " ORDER BY d.Return_Id", new { bag });
        }

        public Task<bool> DeleteMbagCN(string Cn, string BagNo, uint BranchId)
        {
            return DispatchRepository.Remove("return_to_origin", RC.RF, "d.Item_No = @Cn AND d.Mbag = @BagNo AND d.Branch_Id = @BranchId", new { Cn, BagNo, BranchId });
        }

        public Task<bool> DeleteCN(string Cn, string BagNo, uint BranchId)
        {
            // Same as DeleteMbagCN, except that the bag is matched against Pbag.
            return DispatchRepository.Remove("return_to_origin", RC.RF, "d.Item_No = @Cn AND d.Pbag = @BagNo AND d.Branch_Id = @BranchId", new { Cn, BagNo, BranchId });
        }
    }
}
