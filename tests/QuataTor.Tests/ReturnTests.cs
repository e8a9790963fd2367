/*
 * Tests ReturnLogic's return-to-origin path. Setup resets the tables and seeds CN KH123456789 as
 * arrived (AR) at Lahore; its KH prefix matches Karachi's barcode. It returns the DispatchModel
 * each test then uses, with master bag LHM9 at branch 2.
 */
using System.Threading.Tasks;
using ELROLIA_Models.Oms;
using QuataTor.Oms;
using Xunit;

namespace QuataTor.Tests
{
    public class ReturnTests
    {
        static DispatchModel Setup()
        {
            Db.Clear("return_to_origin", "shipment_status", "branches");
            Db.Local("INSERT INTO branches (Branch_Id, Branch_Name, Barcode) VALUES (1, 'Karachi', 'KH'), (2, 'Lahore', 'LH')");
            Db.Local("INSERT INTO shipment_status (Item_No, Status, Branch_Id, Status_Date, Status_Time) VALUES ('KH123456789', 'AR', 2, CURDATE(), CURTIME())");
            return new DispatchModel { Item_No = "KH123456789", Mbag = "LHM9", Pbag = "LHP9", Branch_Id = 2, Pcs = 1 };
        }

        [Fact]
        public async Task ReturnsArrivedCnToOrigin()
        {
            var m = Setup();
            Assert.Equal("ok", (await new ReturnLogic().AddReturnToOrigin(m)).Message);
            // The RF row's destination is Karachi, the branch whose barcode matches the CN prefix.
            Assert.Equal("Karachi", Db.Scalar<string>("SELECT Destination FROM shipment_status WHERE Status = 'RF'"));
            Assert.Single(await new ReturnLogic().MBagReport("LHM9"));
        }

        [Fact]
        public async Task NotArrivedClosedBagAndDelete()
        {
            var m = Setup();
            var l = new ReturnLogic();
            await l.AddReturnToOrigin(m);
            Assert.True(await l.DeleteCN(m.Item_No, "LHP9", 2));
            // Deleting the return leaves only the seeded AR row.
            Assert.Equal(1, Db.Scalar<int>("SELECT COUNT(*) FROM shipment_status"));
            m.Item_No = "KH223456789";
            // KH223456789 has no AR row at branch 2, and the save reports failed.
            Assert.Equal("failed", (await l.AddReturnToOrigin(m)).Message);
            // A printed row already in LHM9 makes that bag count as closed.
            Db.Local("INSERT INTO return_to_origin (Mbag, Item_No, Branch_Id, Is_Printed) VALUES ('LHM9', 'X', 2, 1)");
            Assert.Equal("Bag is already closed", (await l.AddReturnToOrigin(m)).Message);
            // The arrived CN is accepted again once it goes into a different bag, LHM8.
            m.Item_No = "KH123456789";
            m.Mbag = "LHM8";
            Assert.True((await l.AddReturnToOrigin(m)).IsValid);
        }
    }
}
