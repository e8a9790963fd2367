/*
 * Tests van loading, combined loading, van transfer, airport movement and van arrival. Each fact
 * calls Setup to rebuild one fixture. Item builds an AIR loading request at branch 1, and
 * Trans_Id_From matters only for combined loading. Loading bag LHM1 acts on the bag as a whole, as
 * its counts and totals below show. Van arrival reads the branch list from GlobalModel, so those
 * tests load it first.
 */
using System.Linq;
using System.Threading.Tasks;
using ELROLIA_IBusinessLogics.Oms;
using ELROLIA_Models.Global;
using ELROLIA_Models.Oms;
using ELROLIA_Models.ViewModels;
using QuataTor.Oms;
using Xunit;

namespace QuataTor.Tests
{
    public class VanTests
    {
        // Branch 1 (LH): gatepasses 1 and 3 open, 2 closed; bag LHM1 holds two CNs, LH1000000003 is dispatched alone.
        private static void Setup()
        {
            Db.Clear("gatepass", "dispatch", "van_loading", "van_transfer", "airport_movement", "van_arrival", "shipment_status", "branches");
            Db.Local("INSERT INTO branches (Branch_Id, Branch_Name, Barcode) VALUES (1, 'Lahore', 'LH'), (2, 'Karachi', 'KH')");
            Db.Local("INSERT INTO gatepass (Trans_Id, Branch_Id, Van_No, Is_Closed) VALUES (1, 1, 'V1', 0), (2, 1, 'V2', 1), (3, 1, 'V3', 0)");
            // LHM1 holds two CNs weighing 2.5 and 1.5. LH1000000003 has a null bag and is loaded
            // on its own.
            Db.Local("INSERT INTO dispatch (Mbag, Item_No, Branch_Id, Destination_Id, Pcs, Weight) VALUES "
                + "('LHM1', 'LH1000000001', 1, 2, 1, 2.5), ('LHM1', 'LH1000000002', 1, 2, 3, 1.5), (NULL, 'LH1000000003', 1, 2, 2, 4)");
        }

        private static VanLoadingModel Item(long trans, string item, long from = 0)
        {
            return new VanLoadingModel { Trans_Id = trans, Trans_Id_From = from, Item_No = item, Branch_Id = 1, Trans_Type = "AIR" };
        }

        [Fact]
        public async Task VanLoadingLoadsBagOnGatepass()
        {
            Setup();
            IVanLoadingLogic logic = new VanLoadingLogic();
            Assert.Equal("ok", await logic.Add(Item(1, "LHM1")));
            var bag = (await logic.GetVandLoadingByTransId(1, 1)).Single();
            // Item_Type "1" marks a bag. Pcs 2 equals its two CNs rather than their 1 + 3 pieces,
            // while Weight 4 is 2.5 + 1.5.
            Assert.Equal(("1", 2, 4m), (bag.Item_Type, bag.Pcs, bag.Weight));
            // GetBag returns one row per CN in the bag.
            Assert.Equal(2, ((System.Collections.IList)(await logic.GetBag("LHM1", 1)).GenericObject).Count);
            // Deleting by bag number removes the bag's loading row, leaving gatepass 1 empty.
            Assert.True(await logic.DeleteCN("LHM1", 1, 1));
            Assert.Empty(await logic.GetVandLoadingByTransId(1, 1));
        }

        [Fact]
        public async Task VanLoadingRefusesRepeatClosedAndUndispatched()
        {
            Setup();
            var logic = new VanLoadingLogic();
            await logic.Add(Item(1, "LH1000000003"));
            // A repeated load, closed gatepass 2 and the undispatched item each get their own
            // message. An unknown bag is not successful.
            Assert.Equal("Item already loaded", await logic.Add(Item(1, "LH1000000003")));
            Assert.Equal("Gatepass is closed", await logic.Add(Item(2, "LH1000000003")));
            Assert.Equal("Item is not dispatched", await logic.Add(Item(1, "LH1000000009")));
            Assert.False((await logic.GetBag("LHM9", 1)).IsSuccessfullyExecuted);
        }

        [Fact]
        public async Task CombinedLoadingTakesItemsOfAnotherGatepass()
        {
            Setup();
            await new VanLoadingLogic().Add(Item(1, "LHM1"));
            var logic = new VanLoadingCombinedLogic();
            // Combined loading moves items from gatepass 1 onto 3. LHM1 was loaded on 1, but
            // LH1000000003 was not, so it is refused.
            Assert.Equal("ok", await logic.Add(Item(3, "LHM1", 1)));
            Assert.Equal("Item is not on gatepass 1", await logic.Add(Item(3, "LH1000000003", 1)));
            // Only the receiving gatepass 3 counts as combined.
            Assert.Equal((true, false), (await logic.GatepassIsCombined(3, 1), await logic.GatepassIsCombined(1, 1)));
            Assert.Single(await logic.GetVandLoadingByTransId(3, 1, 1));
            // After the move, LHM1's loading row reports gatepass 3.
            Assert.Equal(3L, ((VanLoadingModel)(await logic.GetItem("LHM1")).GenericObject).Trans_Id);
            // Deleting the only combined item clears the combined state of gatepass 3.
            Assert.True(await logic.DeleteCN("LHM1", 3, 1, 1));
            Assert.False(await logic.GatepassIsCombined(3, 1));
        }

        [Fact]
        public async Task VanTransferMovesLoadedGatepassToNewVan()
        {
            Setup();
            await new VanLoadingLogic().Add(Item(1, "LHM1"));
            var logic = new VanTransferLogic();
            // Gatepass 1, which has LHM1 loaded, moves to van V9, and its old van V1 is kept as
            // From_Van_No. Gatepass 3, with nothing loaded, is refused.
            Assert.True((await logic.SaveVanTransfer(new VanTransferViewModel { Trans_Id = 1, Van_No = "V9", Branch_Id = 1 })).IsSuccessfullyExecuted);
            Assert.Equal("V9", (await logic.getGatepassDetail(1, 1)).Single().Van_No);
            Assert.Equal("V1", Db.Scalar<string>("SELECT From_Van_No FROM van_transfer WHERE Trans_Id = 1"));
            Assert.Equal("Failed to transfer gatepass", (await logic.SaveVanTransfer(new VanTransferViewModel { Trans_Id = 3, Van_No = "V9", Branch_Id = 1 })).Message);
        }

        [Fact]
        public async Task AirportMovementRecordsBagOnceAndRefusesRepeat()
        {
            Setup();
            // The new gatepass id returned by Add is cast to long and used for the movement rows.
            long trans = (long)await new DispatchGatepassLogic().Add(new GatepassModel { Branch_Id = 1, Van_No = "V4", Trans_Type = "AIR" });
            var logic = new AirPortMovementLogic();
            Assert.True((await logic.Add(Item(trans, "LHM1"))).IsSuccessfullyExecuted);
            // A second scan of LHM1 is refused, and the stored row carries the bag weight 4.
            Assert.Equal("Shipment already scanned", (await logic.Add(Item(trans, "LHM1"))).Message);
            Assert.Equal(4m, (await logic.GetByTransId(trans, 1, "AIR", true)).Single().Weight);
            Assert.Equal("V4", (await logic.getGatepassDetail(trans, 1, "AIR")).Single().Van_No);
            // Seeded gatepass 1 returns no AIR gatepass detail.
            Assert.Empty(await logic.getGatepassDetail(1, 1, "AIR"));
        }

        [Fact]
        public async Task VanArrivalRecordsArrivalWithItsStatus()
        {
            Setup();
            // Prefix XX is absent from this list, and the next fact expects it to be reported as
            // an unknown origin city.
            GlobalModel.ListBranches = await new QuataTor.Global.BranchLogic().GetAllBranches();
            await new VanLoadingLogic().Add(Item(1, "LH1000000003"));
            var logic = new VanArrivalLogic();
            // One arrival comes with gatepass 1 and one without any gatepass, and both get AR at
            // branch 2.
            Assert.True((await logic.AddVanArrival(new DispatchModel { Item_No = "LH1000000003", Trans_Id = 1, Branch_Id = 2, Pcs = 2 })).IsSuccessfullyExecuted);
            Assert.True((await logic.AddVanArrival(new DispatchModel { Item_No = "LH1000000001", Branch_Id = 2, Pcs = 1 })).IsSuccessfullyExecuted);
            Assert.Equal(2, Db.Scalar<int>("SELECT COUNT(*) FROM shipment_status WHERE Status = 'AR' AND Branch_Id = 2"));
            var view = await logic.GetVanArrivalByTransId(1, 2);
            // Gatepass 1 still lists its one loaded item, and the arrival's Origin_Id is 1, the
            // branch with barcode LH.
            Assert.Equal((1, 1u), (view.Loaded.Count, view.Arrived.Single().Origin_Id));
            // The arrival made without a gatepass appears in the no-gatepass view.
            Assert.Equal("LH1000000001", (await logic.GetNgpArrivalByTransId(1, 2)).Arrived.Single().Item_No);
            Assert.True(await logic.UpdateVanArrival("LH1000000001", 1, 0));
            Assert.Equal(2, (await logic.VanArrivalReport(1, false, 2)).Count);
            // Deleting that arrival leaves the one AR row of the gatepass arrival.
            Assert.True(await logic.DeleteCn("LH1000000001", 2));
            Assert.Equal(1, Db.Scalar<int>("SELECT COUNT(*) FROM shipment_status WHERE Status = 'AR'"));
        }

        [Fact]
        public async Task VanArrivalRejectsUnknownShortAndRepeatedItems()
        {
            Setup();
            GlobalModel.ListBranches = await new QuataTor.Global.BranchLogic().GetAllBranches();
            var logic = new VanArrivalLogic();
            // An unknown prefix and a short item number are rejected. A first arrival is then
            // accepted and the repeat is refused as duplicate.
            Assert.Equal("Origin City (XX) not found", (await logic.AddVanArrival(new DispatchModel { Item_No = "XX1000000001" })).Message);
            Assert.Equal("Invalid Item Number", (await logic.AddVanArrival(new DispatchModel { Item_No = "LH1" })).Message);
            Assert.True((await logic.AddVanArrival(new DispatchModel { Item_No = "LH1000000001", Branch_Id = 2 })).IsValid);
            Assert.Equal("duplicate arrival", (await logic.AddVanArrival(new DispatchModel { Item_No = "LH1000000001", Branch_Id = 2 })).Message);
        }
    }
}
