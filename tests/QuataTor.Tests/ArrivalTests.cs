/*
 * Runs the arrival flow end to end on the local database, using gatepass 5 on van V1, whose van
 * arrival at branch 2 lists master bag KHM1. KHM1 is scanned first and then packet bag KHP1, which
 * holds one CN. The test then reads the results back through a lookup and a van report, and
 * deletes the packet bag's arrival.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using ELROLIA_Models.Oms;
using QuataTor.Oms;
using Xunit;

namespace QuataTor.Tests
{
    public class ArrivalTests
    {
        [Fact]
        public async Task ScansItemsOutOfArrivedBags()
        {
            // Both databases are emptied before seeding, so the status counts below are exact.
            Db.Clear("bag_arrival", "shipment_status", "van_arrival", "gatepass");
            Db.Local("INSERT INTO gatepass (Trans_Id, Branch_Id, Van_No) VALUES (5, 1, 'V1')");
            Db.Local("INSERT INTO van_arrival (Trans_Id, Item_No, Branch_Id, Arrival_Date) VALUES (5, 'KHM1', 2, CURDATE())");
            var l = new ArrivalLogic();
            var m = new ArrivalModel { Mbag = "KHM1", Item_No = "KHP1", Branch_Id = 2 };
            Assert.True((await l.AddMBagArrival(m)).IsSuccessfullyExecuted);
            // A repeated master bag scan is refused with this message and adds no status row.
            Assert.Equal("Shipment already scanned", (await l.AddMBagArrival(m)).Message);
            Assert.True(await l.AddPBagArrival(new ArrivalModel { Pbag = "KHP1", Item_No = "KH123456789", Branch_Id = 2 }));
            // Two accepted scans leave two AR rows; the refused scan adds none.
            Assert.Equal(2, Db.Scalar<int>("SELECT COUNT(*) FROM shipment_status WHERE Status = 'AR'"));
            Assert.Single((List<ArrivalModel>)(await l.GetArrivalByPBagNo("KHP1", 2)).GenericObject);
            // The van report for V1, dated today at branch 2, lists KHP1 as the one item that
            // arrived through KHM1.
            Assert.Equal("KHP1", (await l.MBagArrivalByVanReport("V1", DateTime.Today.ToString("yyyy-MM-dd"), 2)).Single().Item_No);
            Assert.True(await l.DeletePbagArrival("KHP1", "KH123456789", 2));
            // Deleting the packet bag arrival takes the status table from two rows to one.
            Assert.Equal(1, Db.Scalar<int>("SELECT COUNT(*) FROM shipment_status"));
        }
    }
}
