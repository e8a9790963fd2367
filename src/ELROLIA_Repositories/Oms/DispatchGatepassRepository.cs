/*
 * Reads, opens and closes van gatepasses (table gatepass) and reports what was loaded on them,
 * joining van_loading to dispatch, shipment_status and branches. SelectGatepass is the shared
 * header query, also built on by AirPortMovementRepository.Gatepass. GatePassReport and
 * GatePassPrint both go through Report, which can close the gatepass first and then reads the
 * header and its loaded items on one connection. Several methods take Trans_Id as a double and
 * cast it to long before binding. OnlineTrackingByCn passes straight through to
 * DispatchRepository.Tracking.
 */
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using Dapper;
using MySqlConnector;
using ELROLIA_Models.Oms;
using ELROLIA_IRepositories.Oms;

namespace ELROLIA_Repositories.Oms
{
    public class DispatchGatepassRepository : IDispatchGatepassRepository
    {
        /// <summary>
        /// Ends in a space so callers can append a WHERE or ORDER BY clause directly; it is
        /// internal because another repository builds on it. Trans_Date comes back as a yyyy-mm-dd
        /// string.
        /// </summary>
        internal const string SelectGatepass = "SELECT Trans_Id, Van_No, Route_Id, Branch_Id, DATE_FORMAT(Trans_Date, '%Y-%m-%d') AS Trans_Date, Is_Closed, Trans_Type FROM gatepass ";
        private const string GatepassByTrans = SelectGatepass + "WHERE Trans_Id = @trans_id AND Branch_Id = @Branch_Id";
        /// <summary>
        /// Matches only open rows of that branch, so a second close changes no row; GatePassClose
        /// turns that false into its not-found message.
        /// </summary>
        private const string CloseSql = "UPDATE gatepass SET Is_Closed = 1 WHERE Trans_Id = @trans_id AND Branch_Id = @Branch_Id AND Is_Closed = 0";

        public async Task<List<GatepassModel>> GatepassList()
        {
            return await DB.List<GatepassModel>(SelectGatepass + "ORDER BY Trans_Id");
        }

        /// <summary>True when the gatepass was open and is closed now.</summary>
        public async Task<bool> CloseGatePass(long trans_id)
        {
            // Unlike CloseSql this has no Branch_Id filter, so every open gatepass row with this
            // Trans_Id is closed, whatever its branch.
            return await DB.Execute("UPDATE gatepass SET Is_Closed = 1 WHERE Trans_Id = @trans_id AND Is_Closed = 0", new { trans_id });
        }

        /// <summary>Opens a gatepass and returns its new Trans_Id.</summary>
        public async Task<double> Add(GatepassModel model)
        {
            // LAST_INSERT_ID runs in the same batch on the same connection, so it returns the id
            // of this insert; the long is widened to double for the return type.
            return await DB.First<long>("INSERT INTO gatepass (Branch_Id, Van_No, Route_Id, Trans_Type, Trans_Date, Trans_Time) VALUES (@Branch_Id, @Van_No, @Route_Id, @Trans_Type, CURDATE(), CURTIME()); SELECT LAST_INSERT_ID();", model);
        }

        public async Task<List<GatepassModel>> GatepassOpenList(uint BranchId)
        {
            return await DB.List<GatepassModel>(SelectGatepass + "WHERE Branch_Id = @BranchId AND Is_Closed = 0 ORDER BY Trans_Id", new { BranchId });
        }

        /// <summary>Online when OnlineApp or not Local; Close closes the gatepass before it is read.</summary>
        public async Task<GatePassReportView> GatePassReport(long trans_id, int Branch_Id, bool Close, bool Local, bool OnlineApp)
        {
            // Pick gets true only for Local without OnlineApp; Local=true with OnlineApp=true
            // passes false. The await sits inside the using, so the connection stays open until
            // Report finishes.
            using (var con = DB.Pick(Local && !OnlineApp))
            {
                return await Report(con, trans_id, Branch_Id, Close);
            }
        }

        public async Task<GatepassModel> JobCardReport(long trans_id, int Branch_Id)
        {
            return await DB.First<GatepassModel>(GatepassByTrans, new { trans_id, Branch_Id });
        }

        /// <summary>The dispatch rows (contents) of the bags loaded on the gatepass.</summary>
        public Task<List<GpDispatchViewModel>> getDispatchdata(double Trans_Id, int Branch_Id)
        {
            // A van_loading row holds a bag number; it matches each dispatch row whose Mbag or
            // Pbag equals it, so one loaded bag yields all of its contents.
            return DB.List<GpDispatchViewModel>(@"SELECT d.Mbag, d.Pbag, d.Item_No, d.Item_Type, d.Destination_Id, d.Destination, d.Pcs, d.Weight
                FROM van_loading v JOIN dispatch d ON d.Branch_Id = v.Branch_Id AND v.Item_No IN (d.Mbag, d.Pbag)
                WHERE v.Trans_Id = @Trans_Id AND v.Branch_Id = @Branch_Id ORDER BY d.Dispatch_Id", new { Trans_Id = (long)Trans_Id, Branch_Id });
        }

        /// <summary>The latest shipment_status row of each item loaded on the gatepass.</summary>
        public Task<List<GpFinalStatusViewModel>> getFinalStatus(double Trans_Id)
        {
            // The subquery takes the highest Status_Id for the item across all branches; the LEFT
            // JOIN keeps items with no status, with null status fields. Only Trans_Id filters the
            // loading rows, not Branch_Id.
            return DB.List<GpFinalStatusViewModel>(@"SELECT v.Item_No, s.Status, s.Branch_Id, DATE_FORMAT(s.Status_Date, '%Y-%m-%d') AS Status_Date, TIME_FORMAT(s.Status_Time, '%H:%i:%s') AS Status_Time
                FROM van_loading v LEFT JOIN shipment_status s ON s.Status_Id = (SELECT MAX(Status_Id) FROM shipment_status WHERE Item_No = v.Item_No)
                WHERE v.Trans_Id = @Trans_Id ORDER BY v.Van_Loading_Id", new { Trans_Id = (long)Trans_Id });
        }

        public async Task<List<GatepassModel>> getGatepassDetail(double Trans_Id)
        {
            return await DB.List<GatepassModel>(SelectGatepass + "WHERE Trans_Id = @Trans_Id", new { Trans_Id = (long)Trans_Id });
        }

        /// <summary>Items, pieces and weight loaded per destination.</summary>
        public Task<List<GPSummeryModel>> getGatepassSummery(double Trans_Id, uint Branch_Id)
        {
            // COALESCE gives 0 instead of null for the sums; a destination with no branches row
            // still forms a group, with a null name.
            return DB.List<GPSummeryModel>(@"SELECT v.Destination_Id, b.Branch_Name AS Destination, COUNT(*) AS Total, COALESCE(SUM(v.Pcs), 0) AS Pcs, COALESCE(SUM(v.Weight), 0) AS Weight
                FROM van_loading v LEFT JOIN branches b ON b.Branch_Id = v.Destination_Id
                WHERE v.Trans_Id = @Trans_Id AND v.Branch_Id = @Branch_Id GROUP BY v.Destination_Id, b.Branch_Name ORDER BY v.Destination_Id", new { Trans_Id = (long)Trans_Id, Branch_Id });
        }

        public Task<List<TrackinigViewModel>> OnlineTrackingByCn(string Cn_Number)
        {
            return DispatchRepository.Tracking(Cn_Number, false);
        }

        /// <summary>
        /// Gatepasses of the period with their item count and weight; Zone and CityId filter the
        /// gatepass's branch, HubId is that branch itself. Empty / 0 means all.
        /// </summary>
        public Task<List<DailyMovementtModel>> DailyMovementReport(string Zone, int CityId, int HubId, string DateFrom, string DateTo)
        {
            // The LEFT JOIN to van_loading keeps gatepasses with nothing loaded: COUNT(v.Item_No)
            // gives 0 and Weight 0. A null Zone becomes '' so it means all zones; BETWEEN includes
            // both dates.
            return DB.List<DailyMovementtModel>(@"SELECT g.Trans_Id, DATE_FORMAT(g.Trans_Date, '%Y-%m-%d') AS Trans_Date, g.Branch_Id, b.Branch_Name, g.Van_No, g.Route_Id,
                COUNT(v.Item_No) AS Items, COALESCE(SUM(v.Weight), 0) AS Weight
                FROM gatepass g LEFT JOIN branches b ON b.Branch_Id = g.Branch_Id
                LEFT JOIN van_loading v ON v.Trans_Id = g.Trans_Id AND v.Branch_Id = g.Branch_Id
                WHERE g.Trans_Date BETWEEN @DateFrom AND @DateTo AND (@Zone = '' OR b.Zone = @Zone)
                AND (@CityId = 0 OR b.City_Id = @CityId) AND (@HubId = 0 OR g.Branch_Id = @HubId)
                GROUP BY g.Trans_Id, g.Branch_Id ORDER BY g.Trans_Date, g.Trans_Id", new { Zone = Zone ?? "", CityId, HubId, DateFrom, DateTo });
        }

        /// <summary>Close closes the gatepass before it is read.</summary>
        public async Task<GatePassReportView> GatePassPrint(long trans_id, int Branch_Id, bool Close, bool Local)
        {
            using (var con = DB.Pick(Local))
            {
                return await Report(con, trans_id, Branch_Id, Close);
            }
        }

        /// <summary>Online when OnlineApp or not Local.</summary>
        public async Task<string> GatePassClose(long trans_id, int Branch_Id, bool Local, bool OnlineApp)
        {
            return await DB.Execute(CloseSql, new { trans_id, Branch_Id }, Local && !OnlineApp) ? "Gatepass closed." : "Gatepass not found or already closed.";
        }

        private static async Task<GatePassReportView> Report(MySqlConnection con, long trans_id, int Branch_Id, bool Close)
        {
            var p = new { trans_id, Branch_Id };
            // The close runs before the header read, so the returned header already shows the new
            // Is_Closed; there is no transaction around the two steps.
            if (Close)
                await con.ExecuteAsync(CloseSql, p);
            var gatepass = await con.QueryFirstOrDefaultAsync<GatepassModel>(GatepassByTrans, p);
            // No gatepass for that Trans_Id and branch gives null, and the item query is skipped.
            if (gatepass == null)
                return null;
            const string sql = @"SELECT v.Item_No, v.Item_Type, v.Destination_Id, b.Branch_Name AS Destination, v.Pcs, v.Weight
                FROM van_loading v LEFT JOIN branches b ON b.Branch_Id = v.Destination_Id
                WHERE v.Trans_Id = @trans_id AND v.Branch_Id = @Branch_Id ORDER BY v.Van_Loading_Id";
            // Items use the same trans_id and Branch_Id parameters as the header, in loading
            // order.
            return new GatePassReportView { Gatepass = gatepass, Items = (await con.QueryAsync<GpDispatchViewModel>(sql, p)).ToList() };
        }
    }
}
