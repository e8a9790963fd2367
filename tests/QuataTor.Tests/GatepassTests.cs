/*
 * Tests DispatchGatepassLogic and GatepassInOutLogic on the local database, and on the online one
 * where a method reads it. The constructor empties the tables and seeds branches 1 Karachi
 * (South), 2 Lahore (Central) and 3 Quetta (West). It also seeds gatepass 5 of branch 1 on route 7
 * with three van loading rows, so every test starts from that gatepass. The tests cover opening
 * and closing, report and print calls under different flags, destination summaries, final status,
 * daily movement filters, time out and time in, NOCR trips and route stations.
 */
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using ELROLIA_Models.Oms;
using QuataTor.Oms;
using Xunit;

namespace QuataTor.Tests
{
    public class GatepassTests
    {
        private readonly DispatchGatepassLogic gp = new DispatchGatepassLogic();
        private readonly GatepassInOutLogic io = new GatepassInOutLogic();

        /// <summary>Gatepass 5 of branch 1 (route 7: Lahore, Quetta) carrying a bag and a CN to Lahore and a CN to Quetta.</summary>
        public GatepassTests()
        {
            Db.Clear("gatepass", "van_loading", "dispatch", "shipment_status", "branches", "van_routes", "van_route_stations", "nocr_trips", "gatepass_mobile_in_out");
            Db.Local("INSERT INTO branches (Branch_Id, Branch_Name, Barcode, City_Id, Zone) VALUES (1,'Karachi','KH',1,'South'),(2,'Lahore','LH',2,'Central'),(3,'Quetta','QT',3,'West')");
            Db.Local("INSERT INTO gatepass (Trans_Id, Branch_Id, Van_No, Route_Id, Trans_Date) VALUES (5,1,'V1',7,CURDATE())");
            // The master bag weighs 10 with 2 pieces and the Lahore CN weighs 1.5, giving Lahore 3
            // pieces and 11.5. All three rows weigh 13.5.
            Db.Local("INSERT INTO van_loading (Trans_Id, Item_No, Branch_Id, Destination_Id, Pcs, Weight) VALUES (5,'KHM0001',1,2,2,10),(5,'KH1000000001',1,2,1,1.5),(5,'KH1000000002',1,3,1,2)");
        }

        [Fact]
        public async Task Add_lists_open_and_closes()
        {
            double id = await gp.Add(new GatepassModel { Branch_Id = 1, Van_No = "V2", Route_Id = 7 });
            // The open list for branch 1 holds the seeded gatepass 5 and then the new one.
            Assert.Equal(new[] { 5.0, id }, (await gp.GatepassOpenList(1)).Select(g => g.Trans_Id));
            Assert.Equal(2, ((List<GatepassModel>)(await gp.GatepassList()).GenericObject).Count);
            Assert.True((bool)(await gp.CloseGatePass((long)id)).GenericObject);
            // Closing succeeds once; the second call returns false for an already closed gatepass.
            Assert.False((bool)(await gp.CloseGatePass((long)id)).GenericObject);
            Assert.Equal("Gatepass closed.", await gp.GatePassClose(5, 1, true, false));
            Assert.Empty(await gp.GatepassOpenList(1));
            // With both gatepasses closed, this call returns a text saying the gatepass was not
            // found or is already closed.
            Assert.Equal("Gatepass not found or already closed.", await gp.GatePassClose(5, 1, true, true));
        }

        [Fact]
        public async Task Report_and_print_read_the_flagged_database()
        {
            var r = await gp.GatePassReport(5, 1, false, true, false);
            Assert.Equal("V1", r.Gatepass.Van_No);
            // Each van loading row's Destination_Id is turned into a branch name, so there is one
            // entry per row.
            Assert.Equal(new[] { "Lahore", "Lahore", "Quetta" }, r.Items.Select(i => i.Destination));
            // These flags give no print result; the other pair returns the gatepass marked closed.
            Assert.Null(await gp.GatePassPrint(5, 1, false, false));
            Assert.True((await gp.GatePassPrint(5, 1, true, true)).Gatepass.Is_Closed);
            Assert.Equal(7, (await gp.JobCardReport(5, 1)).Route_Id);
            Assert.Single(await gp.getGatepassDetail(5));
        }

        [Fact]
        public async Task Summary_dispatch_data_and_final_status()
        {
            var s = await gp.getGatepassSummery(5, 1);
            // The summary groups by destination. Lahore has 2 entries (the bag and one CN), 3
            // pieces (2 + 1) and a weight of 11.5 (10 + 1.5).
            Assert.Equal((2, 3, 11.5m), (s[0].Total, s[0].Pcs, s[0].Weight));
            Assert.Equal("Quetta", s[1].Destination);
            Db.Local("INSERT INTO dispatch (Mbag, Item_No, Branch_Id) VALUES ('KHM0001','KH1000000009',1),('KHM0002','KH1000000008',1)");
            // Only dispatch rows whose master bag is loaded on gatepass 5 come back, so KHM0001 is
            // included and KHM0002 is left out.
            Assert.Equal("KH1000000009", (await gp.getDispatchdata(5, 1)).Single().Item_No);
            Db.Local("INSERT INTO shipment_status (Item_No, Status, Branch_Id, Status_Date, Status_Time) VALUES ('KHM0001','DP',1,CURDATE(),CURTIME()),('KHM0001','AR',2,CURDATE(),CURTIME())");
            var f = await gp.getFinalStatus(5);
            // The bag's status rows end in AR at branch 2 and AR is returned; the two CNs have no
            // status rows and give null.
            Assert.Equal(new[] { "AR", null, null }, f.Select(x => x.Status));
        }

        [Fact]
        public async Task Online_tracking_in_order()
        {
            // These rows are written only online, so the call must read the online database.
            Db.Online("INSERT INTO shipment_status (Item_No, Status, Branch_Id, Status_Date, Status_Time) VALUES ('KH1000000001','RC',1,'2026-01-02','10:00:00'),('KH1000000001','DP',1,'2026-01-02','11:00:00')");
            var t = await gp.OnlineTrackingByCn("KH1000000001");
            Assert.Equal(new[] { "RC", "DP" }, t.Select(x => x.Status));
            // Status_Time comes back as a string.
            Assert.Equal("11:00:00", t[1].Status_Time);
        }

        [Fact]
        public async Task Daily_movement_filters()
        {
            // Gatepass 6 at branch 2 falls inside today's window, but gatepass 8, dated 2020, does
            // not.
            Db.Local("INSERT INTO gatepass (Trans_Id, Branch_Id, Trans_Date) VALUES (6,2,CURDATE()),(8,1,'2020-01-01')");
            // Today is read from the database so it matches the CURDATE used in the seeds.
            string d = Db.Scalar<string>("SELECT DATE_FORMAT(CURDATE(), '%Y-%m-%d')");
            var all = await gp.DailyMovementReport("", 0, 0, d, d);
            Assert.Equal(new[] { 5L, 6L }, all.Select(m => m.Trans_Id));
            // Gatepass 5 totals 3 items and 13.5 in weight across its loading rows.
            Assert.Equal((3, 13.5m), (all[0].Items, all[0].Weight));
            // Zone Central matches only branch 2, so only gatepass 6 is returned.
            Assert.Equal(6, (await gp.DailyMovementReport("Central", 0, 0, d, d)).Single().Trans_Id);
            Assert.Equal(5, (await gp.DailyMovementReport("", 1, 1, d, d)).Single().Trans_Id);
        }

        [Fact]
        public async Task Time_out_then_in()
        {
            // Setting only Time_Out succeeds, and the gatepass appears in the list while it waits
            // for Time_In.
            Assert.True((bool)(await io.UpdateTimeInOut(new GatepassInOutModel { Trans_Id = 5, Branch_Id = 1, Time_Out = "2026-01-02 08:00:00" })).GenericObject);
            Assert.Single(await io.GatepassInOutList());
            await io.UpdateTimeInOut(new GatepassInOutModel { Trans_Id = 5, Branch_Id = 1, Time_In = "2026-01-02 18:30:00" });
            var g = (GatepassInOutModel)(await io.GetGatepassById(5, 1)).GenericObject;
            // The second call fills Time_In and keeps the earlier Time_Out.
            Assert.Equal(("2026-01-02 08:00:00", "2026-01-02 18:30:00"), (g.Time_Out, g.Time_In));
            // Once both times are set, the gatepass drops out of the list.
            Assert.Empty(await io.GatepassInOutList());
            // Gatepass 5 does not belong to branch 2, so the update returns false.
            Assert.False((bool)(await io.UpdateTimeInOut(new GatepassInOutModel { Trans_Id = 5, Branch_Id = 2, Time_In = "2026-01-02 19:00:00" })).GenericObject);
        }

        [Fact]
        public async Task In_out_reports_local_and_online()
        {
            Db.Online("INSERT INTO gatepass (Trans_Id, Branch_Id, Trans_Date) VALUES (9,1,'2026-01-02')");
            // Gatepass 9 exists only online, so the local report is empty and the online one finds
            // it.
            Assert.Empty((List<GatepassInOutModel>)(await io.GPInOutReport("2026-01-01", "2026-01-03", 1)).GenericObject);
            Assert.Equal(9, ((List<GatepassInOutModel>)(await io.GPInOutOnlineReport("2026-01-01", "2026-01-03", 1)).GenericObject).Single().Trans_Id);
        }

        [Fact]
        public async Task Nocr_route_stations_and_mobile_times()
        {
            Db.Local("INSERT INTO nocr_trips (Trans_Id, Branch_Id, Van_No) VALUES (3,1,'V9')");
            Assert.True((bool)(await io.UpdateNOCRTimeInOut(new GatepassInOutModel { Trans_Id = 3, Branch_Id = 1, Time_Out = "2026-01-02 07:00:00" })).GenericObject);
            var n = (GatepassInOutModel)(await io.GetNocrByTransId(3, 1)).GenericObject;
            // The NOCR trip keeps its van number, gains a Time_Out and still has no Time_In.
            Assert.Equal(("V9", "2026-01-02 07:00:00", null), (n.Van_No, n.Time_Out, n.Time_In));
            Db.Local("INSERT INTO van_routes VALUES (7,'North',1); INSERT INTO van_route_stations VALUES (7,3,2),(7,2,1)");
            var st = (List<GatepassInOutModel>)(await io.GetRouteStationByTransId(5)).GenericObject;
            // Stations are inserted Quetta first but come back Lahore, Quetta, named from the
            // branches table.
            Assert.Equal(new[] { "Lahore", "Quetta" }, st.Select(x => x.Station_Name));
            Db.Local("INSERT INTO gatepass_mobile_in_out (Trans_Id, Branch_Id, Station_Id, Time_In) VALUES (5,1,2,'2026-01-02 12:00:00'),(4,1,2,NULL)");
            var m = (List<GatepassInOutModel>)(await io.GetMobileInOutByTransId(5, 1)).GenericObject;
            // The row for gatepass 4 is left out, and station 2 is shown by its branch name.
            Assert.Equal(("Lahore", "2026-01-02 12:00:00"), (m.Single().Station_Name, m[0].Time_In));
        }
    }
}
