/*
 * Checks the local report queries of ReportsLocalLogic against a fixture the constructor rebuilds
 * for every fact. Gatepass 7 is a van load from Lahore (5) to Karachi (6) holding bag LEM1 and CN
 * LE100000003. Gatepass 8 is an airport movement of bags LEM5–LEM7: LEM5 has arrived at branch 6,
 * LEM6 has an FW status, and LEM7 has neither. Incidents are recorded for LE100000003 at branch 5
 * and for LE100000004, which is dispatched inside bag LEM5.
 */
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using ELROLIA_Models.Oms;
using QuataTor.Global;
using Xunit;

namespace QuataTor.Tests
{
    public class ReportsLocalTests
    {
        private readonly ReportsLocalLogic logic = new ReportsLocalLogic();

        public ReportsLocalTests()
        {
            Db.Clear("branches", "gatepass", "van_loading", "airport_movement", "van_arrival", "shipment_status", "dispatch", "incidents");
            Db.Local(@"INSERT INTO branches (Branch_Id, Branch_Name) VALUES (5, 'Lahore'), (6, 'Karachi');
                INSERT INTO gatepass (Trans_Id, Branch_Id, Van_No, Route_Id) VALUES (7, 5, 'V1', 2), (8, 5, 'V2', 3);
                INSERT INTO van_loading (Trans_Id, Item_No, Branch_Id, Destination_Id, Pcs, Weight) VALUES (7, 'LEM1', 5, 6, 1, 10), (7, 'LE100000003', 5, 6, 2, 1.5);
                INSERT INTO airport_movement (Trans_Id, Item_No, Branch_Id, Destination_Id, Pcs, Load_Date) VALUES (8, 'LEM5', 5, 6, 1, CURDATE()), (8, 'LEM6', 5, 6, 1, CURDATE()), (8, 'LEM7', 5, 6, 1, CURDATE());
                INSERT INTO van_arrival (Trans_Id, Item_No, Branch_Id) VALUES (8, 'LEM5', 6);
                INSERT INTO shipment_status (Item_No, Status, Branch_Id, Status_Date, Status_Time) VALUES ('LEM6', 'FW', 6, CURDATE(), CURTIME());
                INSERT INTO dispatch (Mbag, Item_No, Branch_Id) VALUES ('LEM5', 'LE100000004', 5);
                INSERT INTO incidents (CN_Number, Branch_Id, Incident_Type_Id, Remarks, Incident_Date, Incident_Time)
                VALUES ('LE100000003', 5, 1, 'torn cover', CURDATE(), CURTIME()), ('LE100000004', 6, 1, 'wet', CURDATE(), CURTIME())");
        }

        [Fact]
        public async Task Gatepass_summaries_per_destination()
        {
            var gp = Assert.Single((List<GPSummeryModel>)(await logic.GPSummaryReport("7")).GenericObject);
            // Both items on gatepass 7 go to Karachi, so there is one destination with a total of
            // 2.
            Assert.Equal(("Karachi", 2), (gp.Destination, gp.Total));
            var s = await logic.BranchWiseLoadSummery("7", 5);
            var b = Assert.Single(s.Branches);
            // One bag and one CN: pieces 1 + 2 = 3 and weight 10 + 1.5 = 11.5.
            Assert.Equal(("V1", "Karachi", 1, 1, 3, 11.5m), (s.Van_No, b.Destination, b.Bags, b.Cns, b.Pcs, b.Weight));
            // Gatepass 7 belongs to branch 5, and asking for branch 6 yields null rather than an
            // empty summary.
            Assert.Null(await logic.BranchWiseLoadSummery("7", 6));
        }

        [Fact]
        public async Task Airport_movement_summary_and_balances()
        {
            // All three moved bags are returned with the flag true, and nothing with it false.
            Assert.Equal(3, (await logic.AirportMovementReport("8", 5, true)).Count);
            Assert.Empty(await logic.AirportMovementReport("8", 5, false));
            // Route 3 matches gatepass 8 and its three bags. Route 2 belongs to gatepass 7, which
            // has no airport movement.
            var sum = Assert.Single(await logic.AirportSummary("2000-01-01", 5, 3, true));
            Assert.Equal((8L, "V2", 3), (sum.Trans_Id, sum.Van_No, sum.Total));
            Assert.Empty(await logic.AirportSummary("2000-01-01", 5, 2, true));
            // Filter AR returns only the arrived bag LEM5. An empty filter returns the other two,
            // ordered by item number.
            Assert.Equal("LEM5", Assert.Single(await logic.AirportArrivalBalance("8", "AR", 5, true)).Item_No);
            Assert.Equal(new[] { "LEM6", "LEM7" }, (await logic.AirportArrivalBalance("8", "", 5, true)).Select(x => x.Item_No));
            // LEM5 has arrived and LEM6 has an FW row, leaving LEM7 as the only forward balance.
            Assert.Equal("LEM7", Assert.Single(await logic.AirportForwardBalance("", 5, true)).Item_No);
        }

        [Fact]
        public async Task Incidents_of_dispatched_and_arrived_items()
        {
            // The remarks filter 'torn' matches 'torn cover' on the CN loaded on gatepass 7.
            Assert.Equal("LE100000003", Assert.Single(await logic.IncidentDispatchReport("torn", "2000-01-01", "2100-01-01", "7")).CN_Number);
            Assert.Empty(await logic.IncidentDispatchReport("wet", "2000-01-01", "2100-01-01", ""));
            // LE100000004 is reached through its bag LEM5, which arrived from gatepass 8, so the
            // row carries Trans_Id 8.
            var a = Assert.Single(await logic.IncidentArrivalReport("", "2000-01-01", "2100-01-01", "8"));
            Assert.Equal(("LE100000004", 8L), (a.CN_Number, a.Trans_Id));
        }
    }
}
