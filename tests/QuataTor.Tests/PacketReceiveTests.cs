/*
 * Exercises the courier receive workflow through PacketReceiveLogic, CNRefLogic, CommonLogic,
 * LanterioLogic and EShipLogic. The constructor runs before every fact and resets and seeds the
 * tables. The seed gives branch 10 the barcode AB and adds two books over the numeric range
 * 100–199: one for rider R1 at origin 10 and one for R9 at origin 1202. CN numbers such as
 * AB000000150 therefore fall inside R1's book. Static helpers wrap the receive call, cast
 * GenericResponse payloads and insert status rows, so each test reads as a sequence of expected
 * messages and stored values.
 */
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using ELROLIA_Generics;
using ELROLIA_Models.Global;
using ELROLIA_Models.Oms;
using QuataTor.Global;
using QuataTor.Oms;
using Xunit;

namespace QuataTor.Tests
{
    public class PacketReceiveTests
    {
        /// <summary>
        /// Cn is the CN that every test works on. Ok is the exact message text expected from a
        /// successful save.
        /// </summary>
        const string Cn = "AB000000150", Ok = "Record saved successfully.";
        /// <summary>
        /// Shared instance for the direct logic calls. Receives made through Rc build their own
        /// PacketReceiveLogic instead.
        /// </summary>
        readonly PacketReceiveLogic l = new PacketReceiveLogic();

        public PacketReceiveTests()
        {
            // This runs for each fact because xUnit creates a new test class instance per test, so
            // no test sees rows left by another.
            Db.Clear("shipment_status", "cn_ref", "books_details", "bookings", "cod_ranges", "packet_receive", "volume_weight", "branches");
            Db.Local("INSERT INTO branches (Branch_Id, Branch_Name, Barcode, Zone) VALUES (10, 'A', 'AB', 'N')");
            // Both books cover 100–199 but differ in origin and rider. Receive_SavesRc_AndChecks
            // uses the second one when it receives RW000000150 with rider R9.
            Db.Local("INSERT INTO books_details (Book_Type_Id, Start_Range, End_Range, Origin_Id, Courier_Id, Cour_Code) VALUES (3, 100, 199, 10, 7, 'R1'), (4, 100, 199, 1202, 9, 'R9')");
        }

        /// <summary>
        /// Builds a new request model and returns only the response message, so callers compare
        /// exact strings. The defaults are rider R1, branch 10, receive type 1 and no reference CN.
        /// </summary>
        static async Task<string> Rc(string cn, string cour = "R1", int branch = 10, int type = 1, string cnRef = null) =>
            (await new PacketReceiveLogic().AddCourierReceive(new PacketReceiveModel { CN_Number = cn, Cour_Code = cour, Branch_Id = branch, Receive_Type_Id = type, CN_Ref = cnRef })).Message;

        /// <summary>
        /// Direct cast of the payload: a wrong T throws InvalidCastException and fails the test
        /// instead of yielding null.
        /// </summary>
        static T Obj<T>(GenericResponse r) => (T)r.GenericObject;

        /// <summary>
        /// Inserts a status row for the item at branch br with rider R1 and the database's current
        /// date and time. The receive checks then see the item as already scanned.
        /// </summary>
        static void St(string item, string st, int br = 10) =>
            Db.Local("INSERT INTO shipment_status (Item_No, Status, Branch_Id, Cour_Code, Status_Date, Status_Time) VALUES (@item, @st, @br, 'R1', CURDATE(), CURTIME())", new { item, st, br });

        static List<PacketReceiveModel> Rows(GenericResponse r) => Obj<List<PacketReceiveModel>>(r);

        [Fact]
        public async Task Receive_SavesRc_AndChecks()
        {
            // The first receive of Cn saves and writes the one RC row, so the next line can read
            // Status without a WHERE clause.
            Assert.Equal(Ok, await Rc(Cn));
            Assert.Equal("RC", Db.Scalar<string>("SELECT Status FROM shipment_status"));
            // Receiving the same CN again is refused, and the expected text must match exactly,
            // trailing space included.
            Assert.Equal("CN already entered as 'RC' ", await Rc(Cn));
            // Number 500 lies outside both seeded books, so the CN counts as not issued.
            Assert.Equal("CN is not issued.", await Rc("AB000000500"));
            // This number is one character shorter than Cn and gets the invalid-number message
            // rather than the not-issued one.
            Assert.Equal("CN number is invalid.", await Rc("AB00000150"));
            Assert.Equal("invalid CN.", await Rc("A1000000151"));
            // Rider R2 differs from the book's R1, so receive type 1 is refused and the message
            // names the rider the CN was issued to.
            Assert.Equal("Rider code is not valid. CN issued to 'R1'", await Rc("AB000000151", "R2"));
            // The same rider mismatch is accepted when the receive type is 2.
            Assert.Equal(Ok, await Rc("AB000000152", "R2", type: 2));
            // Once a cod_ranges row covers number 153, rider R2 is accepted even with the default
            // receive type 1.
            Db.Local("INSERT INTO cod_ranges (Start_Range, End_Range) VALUES (153, 153)");
            Assert.Equal(Ok, await Rc("AB000000153", "R2"));
            St("AB000000154", "DP");
            St("AB000000155", "AR");
            // The DP and AR rows seeded through St each block a receive, with different messages.
            Assert.Equal("CN already dispatched.", await Rc("AB000000154"));
            Assert.Equal("CN already Arrived' ", await Rc("AB000000155"));
            // Rider R9 and branch 486 go with the second book. The next line checks that
            // packet_receive stores 486, the branch passed in, not the book origin 1202.
            Assert.Equal(Ok, await Rc("RW000000150", "R9", 486));
            Assert.Equal(486, Db.Scalar<int>("SELECT Branch_Id FROM packet_receive WHERE CN_Number LIKE 'RW%'"));
            // One row names CN 'X', which was never received. The sum 2.5 + 1 = 3.5 shows that
            // both rows are stored.
            var w = new List<WeightDimentionModel> { new() { CN_Number = Cn, Weight = 2.5m }, new() { CN_Number = "X", Weight = 1 } };
            Assert.True((await l.AddVolumeWeight(w, 10)).IsValid);
            Assert.Equal(3.5m, Db.Scalar<decimal>("SELECT SUM(Weight) FROM volume_weight"));
        }

        [Fact]
        public async Task LastStatus_ReceivedCns_DeleteAllowsReceiveAgain()
        {
            // Before any receive, the uint overload reads the status from the book: CB, rider R1,
            // courier 7, book type 3, origin 10.
            var cb = Obj<PacketReceiveModel>(await l.GetLastStatus(Cn, 10u));
            Assert.Equal(("CB", "R1", 7, 3, 10), (cb.Status, cb.Cour_Code, cb.Courier_Id, cb.Book_Type_Id, cb.Origin_Id));
            // This ESHIP booking is what makes GetEshipByCN report the CN as received below.
            Db.Local("INSERT INTO bookings (CN_Number, Booking_Type) VALUES (@Cn, 'ESHIP')", new { Cn });
            // Receiving with reference P1 lets the string overload of GetLastStatus find the CN by
            // that reference.
            Assert.Equal(Ok, await Rc(Cn, cnRef: "P1"));
            Assert.Equal("RC", Obj<PacketReceiveModel>(await l.GetLastStatus(Cn, "P1")).Status);
            Assert.Equal("P1", (await l.GetRcByCN(Cn)).CN_Ref);
            // Exactly one row is expected for branch 10 today, because the constructor cleared
            // packet_receive.
            Assert.Single(await l.GetCourierReceiveByDate(new PacketReceiveModel { Branch_Id = 10, Receive_Date = System.DateTime.Today }));
            Assert.Equal("R1", (await l.GetCourierByCn(Cn)).Cour_Code);
            Assert.Equal("YES", Obj<PacketReceiveModel>(await l.GetEshipByCN(Cn)).Is_Received);
            // After DeleteCN removes the receive, the same CN and reference save again with the
            // success message rather than the already-entered one.
            Assert.True(await l.DeleteCN(Cn, "P1", 10));
            Assert.Equal(Ok, await Rc(Cn, cnRef: "P1"));
        }

        [Fact]
        public async Task Bookings_PendingLists_Sync_ShortCn_EShipReports()
        {
            // Two bookings share van V1 and rider R1: an ESHIP one for Cn and a RETAIL one for CN
            // 160. Only Cn is received next.
            Db.Local(@"INSERT INTO bookings (CN_Number, Booking_Type, Cour_Code, Van_No, Courier_Id, Origin_Id, Book_Date) VALUES (@Cn, 'ESHIP', 'R1', 'V1', 7, 10, '2026-01-05'),
                ('AB000000160', 'RETAIL', 'R1', 'V1', 8, 10, '2026-01-05')", new { Cn });
            await Rc(Cn);
            var r0 = Rows(await l.GetPendingRcPrint(new PacketReceiveModel { Cour_Code = "R1" }))[0];
            // Both bookings count as receivable, so the balance is 2 − 1 = 1.
            Assert.Equal((2, 1, 1), (r0.Receiveable, r0.Received, r0.Balance));
            Assert.Equal("YES", Rows(await l.GetEshipBookingByCourier(new PacketReceiveModel { Van_No = "V1" }, false)).Single().Is_Received);
            Assert.Equal("NO", Rows(await l.GetRetailBookingByCourier(new PacketReceiveModel { Cour_Code = "R1" }, false)).Single().Is_Received);
            // An empty model returns a validation message instead of rows.
            Assert.Equal("Staff ID or Van No is Missing", (await l.GetRetailBookingByCourier(new PacketReceiveModel(), false)).Message);
            // The first sync returns true and an immediate second one returns false. The synced
            // rider code is then checked with online: true.
            Assert.True(await l.UpdateDataToElroliaDB());
            Assert.False(await l.UpdateDataToElroliaDB());
            Assert.Equal("R1", Db.Scalar<string>("SELECT Cour_Code FROM packet_receive", online: true));
            // The nine digits without a prefix resolve to Cn at origin 10, while a four-digit
            // number gives Status false.
            var d = await new LanterioLogic().WithoutPrefixLanterio("000000150");
            Assert.Equal((true, Cn, 10), (d.Status, d.CN_Number, d.Origin_Id));
            Assert.False((await l.WithoutPrefixLanterio("0150")).Status);
            var e = new EShipLogic();
            // The filters match the ESHIP booking's zone, origin, courier and book date. The sync
            // report with empty filters still returns the one received booking.
            Assert.Equal(Cn, (await e.GetEShipReport("N", "10", "7", "2026-01-05")).Single().CN_Number);
            Assert.Equal(1, (await e.GetEShipDataSyncReport("N", "", "", "")).Single().Received);
        }

        /// <summary>
        /// Builds one reference row per given string, each for Cn at branch 10.
        /// </summary>
        static List<CNRefModel> Refs(params string[] refs) => refs.Select(r => new CNRefModel { CN_Number = Cn, CN_Ref = r, Branch_Id = 10 }).ToList();

        /// <summary>
        /// Single throws if the payload holds zero rows or more than one, so callers also assert
        /// the row count.
        /// </summary>
        static string One(GenericResponse r) => Obj<List<CNRefModel>>(r).Single().CN_Ref;

        [Fact]
        public async Task ReferenceCns_SaveReadDelete()
        {
            var c = new CNRefLogic();
            // P1 and P2 save together, and a later P2 alone is refused as already scanned.
            Assert.True((await c.SaveReferenceCN(Refs("P1", "P2"))).IsSuccessfullyExecuted);
            Assert.Equal("Shipment already scanned", (await c.SaveReferenceCN(Refs("P2"))).Message);
            // Refs("")[0] supplies only the CN and branch as the lookup key, and both saved
            // references come back.
            Assert.Equal(2, Obj<List<CNRefModel>>(await c.GetReferenceCN(Refs("")[0])).Count);
            await Rc(Cn, cnRef: "P1");
            // P1 is received at branch 10 and P2 gets an AR status at branch 20, so each
            // branch-specific query returns a single reference.
            St("P2", "AR", 20);
            Assert.Equal("P1", One(await c.GetReceivedRefCn(Cn, 10)));
            Assert.Equal("P2", One(await c.GetArrivedRefCn(Cn, 20)));
            // An empty CN fails validation rather than deleting anything.
            Assert.StartsWith("Validation Failed.", (await c.DeleteReferenceCN("", 10)).Message);
            Assert.True((await c.DeleteReferenceCN(Cn, 10)).IsSuccessfullyExecuted);
            // Cn gets generated reference P1, AB2 gets one generated and one non-generated
            // reference, and AB3 gets none. GetRefCn returns rows for Cn and distinct messages for
            // the other two.
            Db.Local("INSERT INTO cn_ref (CN_Ref, CN_Number, Branch_Id, Is_Generated) VALUES ('P1', @Cn, 10, 1), ('Q1', 'AB2', 10, 1), ('Q2', 'AB2', 10, 0)", new { Cn });
            var g = new CommonLogic();
            Assert.Equal("P1", One(await g.GetRefCn(Cn, 10)));
            Assert.StartsWith("Refence CNs generated", (await g.GetRefCn("AB2", 10)).Message);
            Assert.StartsWith("Refence CNs not", (await g.GetRefCn("AB3", 10)).Message);
        }
    }
}
