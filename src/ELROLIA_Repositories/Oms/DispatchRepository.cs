using System.Collections.Generic;
using System.Threading.Tasks;
using Dapper;
using ELROLIA_Generics;
using ELROLIA_Models.Oms;
using ELROLIA_IRepositories.Oms;

namespace ELROLIA_Repositories.Oms
{
    /// <summary>
    /// Bags (table dispatch): each row is one item and the one bag it was put into, Pbag for a CN
    /// in a packet bag, Mbag for a packet bag or a CN (direct dispatch) in a master bag.
    /// </summary>
    public class DispatchRepository : IDispatchRepository
    {
        /// <summary>
        /// SELECT of DispatchModel rows from dispatch or return_to_origin (alias d), with the
        /// origin's name and any further columns.
        /// </summary>
        internal static string Select(string table, string columns = "")
        {
            return "SELECT d.Mbag, d.Pbag, d.Item_No, d.Item_Type, d.Branch_Id, d.Origin_Id, b.Branch_Name AS Origin, "
                + "d.Destination_Id, d.Destination, d.Pcs, d.Weight, DATE_FORMAT(d.Dispatch_Date, '%Y-%m-%d') AS Dispatch_Date, "
                + "TIME_FORMAT(d.Dispatch_Time, '%H:%i:%s') AS Dispatch_Time, d.User_Id" + columns + " FROM " + table
                + " d LEFT JOIN branches b ON b.Branch_Id = d.Origin_Id ";
        }

        /// <summary>
        /// The status row (@Status: DP, RF) of the item's row in dispatch or return_to_origin at
        /// @Branch_Id.
        /// </summary>
        internal static string StatusInsert(string table)
        {
            return "INSERT INTO shipment_status (Item_No, Status, Branch_Id, Destination_Id, Destination, User_Id, Status_Date, Status_Time) "
                + "SELECT Item_No, @Status, Branch_Id, Destination_Id, Destination, User_Id, Dispatch_Date, Dispatch_Time FROM "
                + table + " WHERE Item_No = @Item_No AND Branch_Id = @Branch_Id";
        }

        /// <summary>
        /// A CN goes into its packet bag (Pbag); a packet bag (third character P) goes into Mbag.
        /// </summary>
        public Task<GenericResponse> AddDispatch(DispatchModel model)
        {
            return IsBag(model.Item_No, 'P') ? Add(model, model.Mbag, null) : Add(model, null, model.Pbag);
        }

        /// <summary>
        /// A CN goes straight into the master bag Mbag.
        /// </summary>
        public Task<GenericResponse> AddDirectDispatch(DispatchModel model)
        {
            return Add(model, model.Mbag, null);
        }

        /// <summary>
        /// Rules: the bag's third character is M (master) or P (packet) as the bag requires, and the
        /// item is not yet in a bag at this branch. Writes the row and its DP status together.
        /// </summary>
        private async Task<GenericResponse> Add(DispatchModel model, string mbag, string pbag)
        {
            string bag = mbag ?? pbag;
            if (!IsBag(bag, mbag != null ? 'M' : 'P'))
                return Fail("Invalid bag number " + bag, null);
            using (var con = DB.Local())
            {
                await con.OpenAsync();
                var key = new { model.Item_No, model.Branch_Id };
                string sel = Select("dispatch") + "WHERE d.Item_No = @Item_No AND d.Branch_Id = @Branch_Id";
                DispatchModel old = await con.QueryFirstOrDefaultAsync<DispatchModel>(sel, key);
                if (old != null)
                    return Fail(model.Item_No + " is already dispatched in bag " + (old.Mbag ?? old.Pbag), old);
                using (var tx = con.BeginTransaction())
                {
                    string sql = "INSERT INTO dispatch (Mbag, Pbag, Item_No, Item_Type, Branch_Id, Origin_Id, Destination_Id, Destination, Pcs, Weight, Dispatch_Date, Dispatch_Time, User_Id) "
                        + "VALUES (@mbag, @pbag, @Item_No, IF(SUBSTRING(@Item_No, 3, 1) IN ('M', 'P'), '1', '0'), @Branch_Id, "
                        + "(SELECT Branch_Id FROM branches WHERE Barcode = LEFT(@Item_No, 2) LIMIT 1), @Destination_Id, "
                        + "COALESCE(NULLIF(@Destination, ''), (SELECT Branch_Name FROM branches WHERE Branch_Id = @Destination_Id)), "
                        + "@Pcs, @Weight, CURDATE(), CURTIME(), @User_Id)";
                    await con.ExecuteAsync(sql, new { mbag, pbag, model.Item_No, model.Branch_Id, model.Destination_Id, model.Destination, model.Pcs, model.Weight, model.User_Id }, tx);
                    await con.ExecuteAsync(StatusInsert("dispatch"), new { model.Item_No, model.Branch_Id, Status = RC.DP.ToString() }, tx);
                    DispatchModel row = await con.QueryFirstAsync<DispatchModel>(sel, key, tx);
                    tx.Commit();
                    return new GenericResponse { IsValid = true, IsSuccessfullyExecuted = true, Message = GenericMessages.Ok(), TypeOfMessage = GenericEnums.MessageType.Success, GenericObject = row };
                }
            }
        }

        private static bool IsBag(string no, char type)
        {
            return no != null && no.Length > 2 && char.ToUpper(no[2]) == type;
        }

        private static GenericResponse Fail(string message, object obj)
        {
            return new GenericResponse { IsValid = false, IsSuccessfullyExecuted = false, Message = message, TypeOfMessage = GenericEnums.MessageType.Error, GenericObject = obj };
        }

        /// <summary>
        /// IsValid tells whether the item has a DP row after its latest current_status row (any DP
        /// row when it has none); GenericObject is its latest dispatch row, or null.
        /// </summary>
        public async Task<GenericResponse> IsDispatched(string itemno, string current_status)
        {
            bool dispatched = await DB.Exists("SELECT COUNT(*) FROM shipment_status WHERE Item_No = @itemno AND Status = 'DP' AND Status_Id > "
                + "COALESCE((SELECT MAX(Status_Id) FROM shipment_status WHERE Item_No = @itemno AND Status = @current_status), 0)", new { itemno, current_status });
            DispatchModel row = dispatched
                ? await DB.First<DispatchModel>(Select("dispatch") + "WHERE d.Item_No = @itemno ORDER BY d.Dispatch_Id DESC LIMIT 1", new { itemno })
                : null;
            return new GenericResponse { IsValid = dispatched, IsSuccessfullyExecuted = true, Message = dispatched ? "Dispatched" : "Not dispatched", TypeOfMessage = GenericEnums.MessageType.info, GenericObject = row };
        }

        /// <summary>
        /// Removes the bag's own row (a packet bag in a master bag) and the rows put into it, with
        /// their DP rows. The bag number tells the type, so Bag_Type is not needed.
        /// </summary>
        public Task<bool> DeleteBag(string Bag_No, string Bag_Type, uint BranchId, uint User_Id)
        {
            return Remove("d.Branch_Id = @BranchId AND @Bag_No IN (d.Mbag, d.Pbag, d.Item_No)", new { Bag_No, BranchId });
        }

        public Task<bool> DeleteCN(string Cn, string BagNo, uint BranchId)
        {
            return Remove("d.Item_No = @Cn AND d.Pbag = @BagNo AND d.Branch_Id = @BranchId", new { Cn, BagNo, BranchId });
        }

        public Task<bool> DeleteMbagCN(string Cn, string BagNo, uint BranchId)
        {
            return Remove("d.Item_No = @Cn AND d.Mbag = @BagNo AND d.Branch_Id = @BranchId", new { Cn, BagNo, BranchId });
        }

        private Task<bool> Remove(string where, object param)
        {
            return Remove("dispatch", RC.DP, where, param);
        }

        /// <summary>
        /// Deletes the rows of table (dispatch or return_to_origin) matching where (alias d) and their
        /// status rows, in one transaction.
        /// </summary>
        internal static async Task<bool> Remove(string table, RC status, string where, object param)
        {
            using (var con = DB.Local())
            {
                await con.OpenAsync();
                using (var tx = con.BeginTransaction())
                {
                    var withStatus = new DynamicParameters(param);
                    withStatus.Add("Status", status.ToString());
                    await con.ExecuteAsync("DELETE s FROM shipment_status s JOIN " + table + " d ON s.Item_No = d.Item_No AND s.Branch_Id = d.Branch_Id AND s.Status = @Status "
                        + "WHERE " + where, withStatus, tx);
                    int n = await con.ExecuteAsync("DELETE d FROM " + table + " d WHERE " + where, param, tx);
                    tx.Commit();
                    return n > 0;
                }
            }
        }

        public Task<List<DispatchModel>> GetByBagNo(string bag_no)
        {
            return Query(true, "WHERE @bag_no IN (d.Mbag, d.Pbag)", new { bag_no });
        }

        /// <summary>
        /// The packet bag as one item: its CNs' pieces and weight summed, the first CN's destination.
        /// </summary>
        public async Task<DispatchModel> GetByPBag(string bag_no, uint BranchId)
        {
            using (var con = DB.Local())
            {
                string sql = "SELECT Pbag, Pbag AS Item_No, '1' AS Item_Type, Branch_Id, MIN(Destination_Id) AS Destination_Id, MIN(Destination) AS Destination, "
                    + "SUM(Pcs) AS Pcs, SUM(Weight) AS Weight FROM dispatch WHERE Pbag = @bag_no AND Branch_Id = @BranchId GROUP BY Pbag, Branch_Id";
                return await con.QueryFirstOrDefaultAsync<DispatchModel>(sql, new { bag_no, BranchId });
            }
        }

        public Task<List<DispatchModel>> PBagReport(string bag_no, bool IsOnline)
        {
            return Query(!IsOnline, "WHERE d.Pbag = @bag_no", new { bag_no });
        }

        /// <summary>
        /// The master bag's packet bags and CNs, and the CNs of those packet bags.
        /// </summary>
        public Task<List<DispatchModel>> MBagReport(string bag_no, bool IsOnline)
        {
            return Query(!IsOnline, "WHERE d.Mbag = @bag_no OR (d.Pbag, d.Branch_Id) IN (SELECT Item_No, Branch_Id FROM dispatch WHERE Mbag = @bag_no)", new { bag_no });
        }

        /// <summary>
        /// SELECT of TrackinigViewModel rows from shipment_status.
        /// </summary>
        internal const string StatusRows = "SELECT Item_No, Status, Branch_Id, Destination, Cour_Code, Cour_Name, DATE_FORMAT(Status_Date, '%Y-%m-%d') AS Status_Date, "
            + "TIME_FORMAT(Status_Time, '%H:%i:%s') AS Status_Time FROM shipment_status ";

        public Task<List<TrackinigViewModel>> TrackingByCn(string Cn_Number)
        {
            return Tracking(Cn_Number, true);
        }

        /// <summary>
        /// The CN's status rows in order, from the local database or the online one.
        /// </summary>
        internal static Task<List<TrackinigViewModel>> Tracking(string Cn_Number, bool local)
        {
            return DB.List<TrackinigViewModel>(StatusRows + "WHERE Item_No = @Cn_Number ORDER BY Status_Id", new { Cn_Number }, local);
        }

        /// <summary>
        /// The dispatch rows of the bags and CNs loaded on a van at the branch between the dates,
        /// each with the gatepass it was loaded on.
        /// </summary>
        public Task<List<DispatchModel>> VanLoadingReport(string DateFrom, string DateTo, uint BranchId)
        {
            return DB.List<DispatchModel>(Select("dispatch", ", v.Trans_Id") + "JOIN van_loading v ON v.Branch_Id = d.Branch_Id AND v.Item_No IN (d.Mbag, d.Pbag, d.Item_No) "
                + "WHERE v.Branch_Id = @BranchId AND v.Load_Date BETWEEN @DateFrom AND @DateTo ORDER BY v.Van_Loading_Id, d.Dispatch_Id", new { DateFrom, DateTo, BranchId });
        }

        private async Task<List<DispatchModel>> Query(bool local, string where, object param)
        {
            return await DB.List<DispatchModel>(Select("dispatch") + where + " ORDER BY d.Dispatch_Id", param, local);
        }
    }
}
