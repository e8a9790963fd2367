/*
 * Tests DispatchLogic on the local database. It bags a CN into a packet bag and that bag into a
 * master bag, dispatches a CN directly into the master bag, then reads the bag reports, tracking
 * and van loading. It also checks the rules against double dispatch and invalid bags, and the
 * deletes of a CN and a bag. Setup clears the tables and seeds branches 1 (KH) and 2 (Lahore). M
 * builds a one-piece, 2.5 kg dispatch from 1 to 2 by user 7, so every item shares those values.
 */
using System;
using System.Linq;
using System.Threading.Tasks;
using ELROLIA_Models.Oms;
using QuataTor.Oms;
using Xunit;

namespace QuataTor.Tests
{
    public class DispatchTests
    {
        const string Cn = "KH123456789";

        static DispatchLogic Setup()
        {
            Db.Clear("dispatch", "shipment_status", "branches", "gatepass", "van_loading");
            Db.Local("INSERT INTO branches (Branch_Id, Branch_Name, Barcode) VALUES (1, 'Karachi', 'KH'), (2, 'Lahore', 'LH')");
            return new DispatchLogic();
        }

        static DispatchModel M(string item, string mbag, string pbag)
        {
            return new DispatchModel { Item_No = item, Mbag = mbag, Pbag = pbag, Branch_Id = 1, Destination_Id = 2, Pcs = 1, Weight = 2.5m, User_Id = 7 };
        }

        [Fact]
        public async Task BagsCnsAndPacketBags()
        {
            var l = Setup();
            // The CN is first received (RC) at branch 1, which gives tracking a row before
            // dispatch.
            Db.Local("INSERT INTO shipment_status (Item_No, Status, Branch_Id, Status_Date, Status_Time) VALUES (@Cn, 'RC', 1, CURDATE(), CURTIME())", new { Cn });
            Assert.True((await l.AddDispatch(M(Cn, null, "KHP1"))).IsSuccessfullyExecuted);
            Assert.True((await l.AddDispatch(M("KHP1", "KHM1", null))).IsSuccessfullyExecuted);
            Assert.True((await l.AddDirectDispatch(M("KH223456789", "KHM1", null))).IsSuccessfullyExecuted);
            // After three dispatch calls involving KHM1, directly or through KHP1, the master bag
            // report has three rows.
            Assert.Equal(3, (await l.MBagReport("KHM1", false)).Count);
            Assert.Equal(2.5m, (await l.GetByPBag("KHP1", 1)).Weight);
            var t = await l.TrackingByCn(Cn);
            // Tracking lists the seeded RC, then the DP written by dispatch, with the destination
            // resolved to branch 2's name.
            Assert.Equal("RC DP Lahore", t[0].Status + " " + t[1].Status + " " + t[1].Destination);
            var r = await l.IsDispatched(Cn, "RC");
            Assert.True(r.IsValid);
            Assert.Equal("KHP1", ((DispatchModel)r.GenericObject).Pbag);
            string today = DateTime.Today.ToString("yyyy-MM-dd");
            Assert.Empty(await l.VanLoadingReport(today, today, 1));
            // Add returns the new gatepass Trans_Id as a number, cast to long here.
            long trans = (long)await new DispatchGatepassLogic().Add(new GatepassModel { Branch_Id = 1, Van_No = "V1" });
            await new VanLoadingLogic().Add(new VanLoadingModel { Trans_Id = trans, Item_No = "KHP1", Branch_Id = 1 });
            var report = await l.VanLoadingReport(today, today, 1);
            // Loading only KHP1 onto the gatepass makes both the CN inside it and the bag itself
            // appear under the same Trans_Id, CN first.
            Assert.Equal(new[] { (Cn, trans), ("KHP1", trans) }, report.Select(x => (x.Item_No, x.Trans_Id)));
        }

        [Fact]
        public async Task RulesAndDeletes()
        {
            var l = Setup();
            await l.AddDispatch(M(Cn, null, "KHP1"));
            var r = await l.AddDispatch(M(Cn, null, "KHP2"));
            Assert.False(r.IsSuccessfullyExecuted);
            // A CN already in KHP1 cannot go into KHP2; the message names the existing bag.
            Assert.Equal(Cn + " is already dispatched in bag KHP1", r.Message);
            Assert.StartsWith("Invalid bag", (await l.AddDirectDispatch(M("KH223456789", "KHP2", null))).Message);
            Assert.True(await l.DeleteCN(Cn, "KHP1", 1));
            // Once the CN is removed from its bag, IsDispatched with an empty status finds
            // nothing.
            Assert.False((await l.IsDispatched(Cn, "")).IsValid);
            Assert.True((await l.AddDispatch(M(Cn, null, "KHP2"))).IsSuccessfullyExecuted);
            Assert.Equal("BAG Deleted Successfully.", (await l.DeleteBag("KHP2", "P", 1, 7)).Message);
            // Deleting packet bag KHP2 with type "P" removes its dispatch rows and status rows,
            // leaving both tables empty.
            Assert.Equal(0, Db.Scalar<int>("SELECT (SELECT COUNT(*) FROM dispatch) + (SELECT COUNT(*) FROM shipment_status)"));
            // The bag no longer exists, so a second delete reports failure.
            Assert.Equal("Failed to delete Bag", (await l.DeleteBag("KHP2", "P", 1, 7)).Message);
        }
    }
}
