using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using Dapper;
using ELROLIA_Models.Global;
using ELROLIA_Models.Oms;
using ELROLIA_IRepositories.Oms;

namespace ELROLIA_Repositories.Oms
{
    public class PacketReceiveRepository : IPacketReceiveRepository
    {
        private const string ReceiveColumns = "CN_Number, CN_Ref, Branch_Id, Courier_Id, Cour_Code, Cour_Name, Receive_Type_Id, Book_Type_Id, Origin_Id, Receive_Date";

        /// <summary>
        /// Bookings of a type ('' all) for a rider and/or a van ('' any) or one CN ('' any), with
        /// Is_Received YES when the CN has a receive row.
        /// </summary>
        private const string BookingsSql = @"SELECT b.CN_Number, b.Courier_Id, b.Cour_Code, b.Van_No, b.Origin_Id, b.Mail_No,
                IF(EXISTS (SELECT 1 FROM packet_receive p WHERE p.CN_Number = b.CN_Number), 'YES', 'NO') AS Is_Received
            FROM bookings b
            WHERE (@Booking_Type = '' OR b.Booking_Type = @Booking_Type) AND (@Cour_Code = '' OR b.Cour_Code = @Cour_Code)
                AND (@Van_No = '' OR b.Van_No = @Van_No) AND (@CN_Number = '' OR b.CN_Number = @CN_Number)
            ORDER BY b.CN_Number";

        public async Task<bool> AddVolumeWeight(List<WeightDimentionModel> model, uint branch_id)
        {
            using (var con = DB.Local())
            {
                await con.OpenAsync();
                using (var tx = con.BeginTransaction())
                {
                    int n = await con.ExecuteAsync(@"INSERT INTO volume_weight (CN_Number, Branch_Id, Weight, Length, Width, Height)
                        VALUES (@CN_Number, @Branch_Id, @Weight, @Length, @Width, @Height)
                        ON DUPLICATE KEY UPDATE Weight = VALUES(Weight), Length = VALUES(Length), Width = VALUES(Width), Height = VALUES(Height)",
                        model.Select(w => new { w.CN_Number, Branch_Id = branch_id, w.Weight, w.Length, w.Width, w.Height }), tx);
                    tx.Commit();
                    return n > 0;
                }
            }
        }

        public Task<bool> CheckCodRange(PacketReceiveModel model)
        {
            return DB.Exists("SELECT COUNT(*) FROM cod_ranges WHERE CAST(SUBSTRING(@CN_Number, 3) AS UNSIGNED) BETWEEN Start_Range AND End_Range", new { model.CN_Number });
        }

        /// <summary>
        /// The latest status row of the CN that concerns the whole CN or this reference; else CB
        /// from a booklet range of the CN's origin (its prefix) issued to a rider; else null.
        /// </summary>
        public Task<PacketReceiveModel> GetLastStatus(string cn, string cn_ref)
        {
            return LastStatus(cn, cn_ref, 0);
        }

        /// <summary>
        /// The latest status row of the CN; else CB from a booklet of this branch issued to a
        /// rider; else null.
        /// </summary>
        public Task<PacketReceiveModel> GetLastStatus(string cn, uint Branch_Id)
        {
            return LastStatus(cn, null, Branch_Id);
        }

        private async Task<PacketReceiveModel> LastStatus(string cn, string cn_ref, uint branchId)
        {
            return await DB.First<PacketReceiveModel>(@"SELECT Item_No AS CN_Number, CN_Ref, Status, Branch_Id, Courier_Id, Cour_Code, Cour_Name FROM shipment_status
                WHERE Item_No = @cn AND (@cn_ref IS NULL OR CN_Ref IS NULL OR CN_Ref = @cn_ref) ORDER BY Status_Id DESC LIMIT 1", new { cn, cn_ref })
                ?? await DB.First<PacketReceiveModel>(IssuedTo, new { cn, branchId });
        }

        /// <summary>
        /// The booklet range issued to a rider that holds the digits of the CN @cn, as status CB;
        /// no row when there is none. The booklet's origin is @branchId, or when 0 the branch whose
        /// Barcode is the CN's prefix.
        /// </summary>
        internal const string IssuedTo = @"SELECT @cn AS CN_Number, @cn AS Item_No, 'CB' AS Status, b.Courier_Id, b.Cour_Code, c.Cour_Name, b.Book_Type_Id, b.Origin_Id
            FROM books_details b LEFT JOIN couriers c ON c.Cour_ID = b.Courier_Id
            WHERE b.Courier_Id IS NOT NULL AND CAST(SUBSTRING(@cn, 3) AS UNSIGNED) BETWEEN b.Start_Range AND b.End_Range
                AND (b.Origin_Id = @branchId OR @branchId = 0 AND b.Origin_Id IN (SELECT Branch_Id FROM branches WHERE Barcode = LEFT(@cn, 2)))
            ORDER BY b.Book_Id DESC LIMIT 1";

        /// <summary>
        /// Writes the receive row and the CN's RC status row in one transaction; a repeat raises
        /// the duplicate error.
        /// </summary>
        public async Task<bool> AddCourierReceive(PacketReceiveModel model)
        {
            using (var con = DB.Local())
            {
                await con.OpenAsync();
                using (var tx = con.BeginTransaction())
                {
                    await con.ExecuteAsync(@"INSERT INTO packet_receive (CN_Number, CN_Ref, Branch_Id, Courier_Id, Cour_Code, Cour_Name, Receive_Type_Id, Book_Type_Id, Origin_Id, Receive_Date, Receive_Time)
                        VALUES (@CN_Number, IFNULL(@CN_Ref, ''), @Branch_Id, @Courier_Id, @Cour_Code, @Cour_Name, @Receive_Type_Id, @Book_Type_Id, @Origin_Id, CURDATE(), CURTIME())",
                        model, tx);
                    await con.ExecuteAsync(@"INSERT INTO shipment_status (Item_No, CN_Ref, Status, Branch_Id, Courier_Id, Cour_Code, Cour_Name, Status_Date, Status_Time)
                        VALUES (@CN_Number, NULLIF(@CN_Ref, ''), @Status, @Branch_Id, @Courier_Id, @Cour_Code, @Cour_Name, CURDATE(), CURTIME())",
                        model, tx);
                    tx.Commit();
                    return true;
                }
            }
        }

        public async Task<PacketReceiveModel> GetEshipByCN(string cn)
        {
            return (await Bookings("ESHIP", new PacketReceiveModel { CN_Number = cn }, true)).FirstOrDefault();
        }

        public Task<List<PacketReceiveModel>> GetPendingRcPrint(PacketReceiveModel model)
        {
            return Bookings("", model, true);
        }

        public Task<List<PacketReceiveModel>> GetEshipBookingByCourier(PacketReceiveModel model, bool is_Online)
        {
            return Bookings("ESHIP", model, !is_Online);
        }

        public Task<List<PacketReceiveModel>> GetRetailBookingByCourier(PacketReceiveModel model, bool isOnline)
        {
            return Bookings("RETAIL", model, !isOnline);
        }

        private async Task<List<PacketReceiveModel>> Bookings(string type, PacketReceiveModel model, bool isLocal)
        {
            return await DB.List<PacketReceiveModel>(BookingsSql, new
                {
                    Booking_Type = type,
                    Cour_Code = model.Cour_Code ?? "",
                    Van_No = model.Van_No ?? "",
                    CN_Number = model.CN_Number ?? ""
                }, isLocal);
        }

        /// <summary>
        /// The latest booking whose CN, less its two-letter prefix, is the short CN, with its booking data.
        /// </summary>
        public async Task<DaraResponseModel> WithoutPrefixLanterio(string ShortCn)
        {
            var res = await DB.First<DaraResponseModel>(@"SELECT CN_Number, Origin_Id, Destination_Id, Pcs, Weight, Cod_Amount FROM bookings
                WHERE SUBSTRING(CN_Number, 3) = @ShortCn ORDER BY Book_Date DESC, CN_Number LIMIT 1", new { ShortCn });
            if (res == null)
                return new DaraResponseModel { Status = false, Message = "No booking found for CN " + ShortCn + "." };
            res.Status = true;
            res.Message = "ok";
            return res;
        }

        public async Task<List<PacketReceiveModel>> GetCourierReceiveByDate(PacketReceiveModel model)
        {
            return await DB.List<PacketReceiveModel>(
                    "SELECT " + ReceiveColumns + " FROM packet_receive WHERE Branch_Id = @Branch_Id AND Receive_Date = @Receive_Date AND (@Cour_Code = '' OR Cour_Code = @Cour_Code) ORDER BY Receive_Id",
                    new { model.Branch_Id, Receive_Date = model.Receive_Date.Date, Cour_Code = model.Cour_Code ?? "" });
        }

        public async Task<PacketReceiveModel> GetRcByCN(string cn)
        {
            return await DB.First<PacketReceiveModel>(
                    "SELECT " + ReceiveColumns + ", 'RC' AS Status FROM packet_receive WHERE CN_Number = @cn ORDER BY Receive_Id DESC LIMIT 1", new { cn });
        }

        /// <summary>
        /// Removes the receive row and its RC status row, so the CN can be received again.
        /// </summary>
        public async Task<bool> DeleteCN(string Cn, string Cn_Ref, uint BranchId)
        {
            using (var con = DB.Local())
            {
                await con.OpenAsync();
                using (var tx = con.BeginTransaction())
                {
                    var p = new { Cn, Cn_Ref = Cn_Ref ?? "", BranchId };
                    int n = await con.ExecuteAsync("DELETE FROM packet_receive WHERE CN_Number = @Cn AND CN_Ref = @Cn_Ref AND Branch_Id = @BranchId", p, tx);
                    await con.ExecuteAsync("DELETE FROM shipment_status WHERE Item_No = @Cn AND IFNULL(CN_Ref, '') = @Cn_Ref AND Branch_Id = @BranchId AND Status = 'RC'", p, tx);
                    tx.Commit();
                    return n > 0;
                }
            }
        }

        /// <summary>
        /// Copies the local receive rows not yet copied into the online database and marks them;
        /// true when rows were copied.
        /// </summary>
        public async Task<bool> UpdateDataToElroliaDB()
        {
            using (var local = DB.Local())
            using (var online = DB.Online())
            {
                await local.OpenAsync();
                await online.OpenAsync();
                using (var ltx = local.BeginTransaction())
                using (var otx = online.BeginTransaction())
                {
                    var rows = (await local.QueryAsync("SELECT Receive_Id, " + ReceiveColumns + ", Receive_Time FROM packet_receive WHERE Is_Synced = 0 FOR UPDATE", transaction: ltx)).ToList();
                    if (rows.Count == 0)
                        return false;
                    await online.ExecuteAsync(@"REPLACE INTO packet_receive (" + ReceiveColumns + @", Receive_Time)
                        VALUES (@CN_Number, @CN_Ref, @Branch_Id, @Courier_Id, @Cour_Code, @Cour_Name, @Receive_Type_Id, @Book_Type_Id, @Origin_Id, @Receive_Date, @Receive_Time)", rows, otx);
                    await local.ExecuteAsync("UPDATE packet_receive SET Is_Synced = 1 WHERE Receive_Id IN @ids", new { ids = rows.Select(r => (long)r.Receive_Id).ToList() }, ltx);
                    otx.Commit();
                    ltx.Commit();
                    return true;
                }
            }
        }

        /// <summary>
        /// The rider the CN's booklet range is issued to (status CB); null when none.
        /// </summary>
        public Task<PacketReceiveModel> GetCourierByCn(string cn)
        {
            return DB.First<PacketReceiveModel>(IssuedTo, new { cn, branchId = 0 });
        }
    }
}
