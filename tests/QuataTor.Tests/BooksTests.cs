/*
 * Tests the booklet lifecycle in BooksLogic and the stock reports in ReportsBookLogic on the local
 * database. Covered are ordering and receiving ranges, issuing to a courier or express center and
 * taking them back, overlap checks against booklets and COD ranges, lookup lists, and balance per
 * courier. The constructor empties every table involved. It then seeds book type 1 (old type 77),
 * branch 10 (code KH, province Sindh, zone South) and courier 5 (code R1, name Ali), so every test
 * starts from the same state. The helpers build, insert or validate ranges that all use origin 10,
 * type 1 and Sindh.
 */
using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using ELROLIA_Models.Oms;
using ELROLIA_Models.ViewModels;
using QuataTor.Global;
using QuataTor.Oms;
using Xunit;

namespace QuataTor.Tests
{
    public class BooksTests
    {
        private readonly BooksLogic logic = new BooksLogic();
        private readonly ReportsBookLogic rep = new ReportsBookLogic();
        /// <summary>
        /// Used as both the from and to date, so the reports cover only rows dated today by
        /// CURDATE.
        /// </summary>
        private static readonly string Today = DateTime.Today.ToString("yyyy-MM-dd");

        public BooksTests()
        {
            Db.Clear("books_details", "books_orders", "book_types", "branches", "couriers", "cod_ranges", "shipment_status",
                "products", "book_booking_via", "book_order_types", "express_staff");
            // The third book type column, 77, is what later shows up as Book_Type_Old on ordered
            // and downloaded booklets.
            Db.Local("INSERT INTO book_types VALUES (1, 'Retail', 77); INSERT INTO branches VALUES (10, 'Karachi', 'KH', 1, 'South', 'Sindh');"
                + "INSERT INTO couriers (Cour_ID, Cour_Code, Cour_Name, Station_ID) VALUES (5, 'R1', 'Ali', 10)");
        }

        private static BooksDetailsModel Range(long s, long e) => new BooksDetailsModel { Origin_Id = 10, Start_Range = s, End_Range = e, Book_Type_Id = 1, Province = "Sindh" };

        /// <summary>
        /// Inserts a booklet directly, with no order, courier or express center, so it starts out
        /// unassigned.
        /// </summary>
        private void Booklet(long s, long e) => Db.Local("INSERT INTO books_details (Book_Type_Id, Start_Range, End_Range, Origin_Id, Province) VALUES (1, @s, @e, 10, 'Sindh')", new { s, e });

        /// <summary>
        /// Counts the booklets ValidateBookRange finds inside 1000–1099 for the given courier,
        /// blocking on Result. For example, booklet 1000–1049 counts 1 for courier 0 before it is
        /// issued, then 1 for courier 5 and 0 for courier 0 afterwards.
        /// </summary>
        private int Valid(int courier) => logic.ValidateBookRange(1000, 1099, 1, "Sindh", 10, courier).Result.Count;

        [Fact]
        public async Task OrderIsStampedWithOldTypeAndReceived()
        {
            // One order of type 2 holding two 50-number ranges.
            var order = new BooksViewModel { Order_Type_Id = 2, BooksDetails = new List<BooksDetailsModel> { Range(100, 149), Range(150, 199) } };
            Assert.True(await logic.AddBooksOrder(order));
            // Both detail rows, joined to their order, carry old type '77' copied from book type 1
            // and the status Ordered.
            Assert.Equal(2, Db.Scalar<int>("SELECT COUNT(*) FROM books_details d JOIN books_orders o USING (Order_Id) WHERE Book_Type_Old = '77' AND Status = 'Ordered'"));
            var r = Range(100, 149);
            r.Status = "Received";
            // Only the row matching 100–149 becomes Received. That is why 150 remains receivable
            // and the received report counts a single booklet.
            Assert.True(await logic.UpdateBookStatus(r));
            Assert.Equal(100, Assert.Single(await logic.GetBookDetailsByStatus(r)).Start_Range);
            // The purchase request report shows the one order with its 2 booklets.
            Assert.Equal(2, Assert.Single(await rep.PurchaseRequestReport(Today, Today)).Books);
            Assert.Equal(150, Assert.Single(await rep.StockReceiveableReport(Today, Today)).Start_Range);
            Assert.Equal(1, Assert.Single(await rep.StockReceivedReport(Today, Today)).Books);
            // A window in the past returns nothing, so the report is filtered by date.
            Assert.Empty(await rep.PurchaseRequestReport("2000-01-01", "2000-01-02"));
        }

        [Fact]
        public async Task RangeIsIssuedToRiderAndExpressAndTakenBack()
        {
            Booklet(1000, 1049);
            Assert.Equal(1, Valid(0));
            // The range 1000–1099 is wider than the booklet 1000–1049, yet issuing by it still
            // reaches the booklet.
            var r = Range(1000, 1099);
            r.Courier_Id = 5;
            Assert.True(await logic.UpdateBooksToCourier(r));
            // The courier's code R1 is stamped onto the booklet along with its id.
            Assert.Equal("R1", Db.Scalar<string>("SELECT Cour_Code FROM books_details WHERE Courier_Id = 5"));
            Assert.Equal((1, 0), (Valid(5), Valid(0)));
            // Empty strings act as "no filter"; a courier code of R2 matches nothing.
            Assert.Equal("Ali", Assert.Single(await rep.IssuedToStaffReport("", "", "", "", "", "", "")).Cour_Name);
            Assert.Empty(await rep.IssuedToStaffReport("", "", "", "", "R2", "", ""));
            // Taking the booklet back from the rider makes it count as unassigned again.
            Assert.True(await logic.DeleteFromRider(r));
            Assert.Equal(1, Valid(0));
            r.Express_Center_Id = 3;
            Assert.True(await logic.UpdateBooksToExpress(r));
            Assert.Equal(3, Db.Scalar<int>("SELECT Express_Center_Id FROM books_details"));
            Assert.True(await logic.DeleteExpressBooks(r));
            // Removing the express assignment sets Express_Center_Id to NULL and keeps the row.
            Assert.Null(Db.Scalar<int?>("SELECT Express_Center_Id FROM books_details"));
            Assert.True(await logic.DeleteBooks(r));
            // A second delete finds no row and returns false.
            Assert.False(await logic.DeleteBooks(r));
        }

        [Fact]
        public async Task OverlapsOfBookletsAndCodRanges()
        {
            Booklet(1000, 1049);
            // Bounds are inclusive. 1040–1060 overlaps 1000–1049 and returns that booklet,
            // 1050–1060 starts just past its end, and origin 11 has no booklets.
            Assert.Equal(1000, (await logic.IsBookAreadyAssigned(1040, 1060, 10)).Start_Range);
            Assert.Null(await logic.IsBookAreadyAssigned(1050, 1060, 10));
            Assert.Null(await logic.IsBookAreadyAssigned(1040, 1060, 11));
            Db.Local("INSERT INTO cod_ranges (Start_Range, End_Range, Origin_Id, Is_RMS) VALUES (500, 599, 10, 0), (700, 799, 10, 1)");
            // 550–650 overlaps the non-RMS range 500–599, so it is COD but not RMS. The single
            // number 700 lies inside the RMS range 700–799, while 600–699 falls in the gap between
            // the two ranges.
            Assert.Equal((true, false, true, false), (await logic.IsCodRange(550, 650, 10), await logic.IsRMSCodRange(550, 650, 10),
                await logic.IsRMSCodRange(700, 700, 10), await logic.IsCodRange(600, 699, 10)));
        }

        [Fact]
        public async Task ListsStaffAndDownloadedBooks()
        {
            // Booking-via rows 4 and 5 differ in their last column, and only 4 is returned for 1.
            // Order types 6 and 7 differ by Branch versus Express, and staff S9 maps to express
            // center 3.
            Db.Local("INSERT INTO products VALUES (1, 'Overnight'); INSERT INTO book_booking_via VALUES (4, 'Counter', 1), (5, 'Web', 2);"
                + "INSERT INTO book_order_types VALUES (6, 'Refill', 1, 'Branch'), (7, 'New', 1, 'Express'); INSERT INTO express_staff VALUES ('S9', 1, 3)");
            Assert.Equal("Retail", Assert.Single(await logic.GetBookTypeList()).Book_Type_Name);
            Assert.Equal("Overnight", Assert.Single(await logic.GetProductList()).Product_Name);
            Assert.Equal(4, Assert.Single(await logic.GetBookingViaList(1)).Booking_Via_Id);
            Assert.Equal(6, Assert.Single(await logic.GetOrderTypeList(1, "Branch")).Order_Type_Id);
            Assert.Equal(3, (await logic.GetExpressIdByStaff("S9", 1)).Express_Center_Id);
            // Each saved range is stamped Downloaded with the barcode, old type and denomination
            // passed in, as the count below checks.
            Assert.True(await logic.SaveManuallyDownloadedBooks(new List<BooksDetailsModel> { Range(1, 50), Range(51, 100) }, "KH", "77", 50));
            Assert.Equal(2, Db.Scalar<int>("SELECT COUNT(*) FROM books_details WHERE Status = 'Downloaded' AND Barcode = 'KH' AND Book_Type_Old = '77' AND Denom = 50"));
        }

        [Fact]
        public async Task BalanceCountsReceivedCnsPerBookletAndBranchFilters()
        {
            Booklet(1000, 1049);
            Booklet(2000, 2049);
            // Both booklets are issued to R1 today. KH000001005 falls in 1000–1049 and has RC and
            // DP rows, KH000001006 has only DP, and KH000009000 lies outside both booklets.
            Db.Local("UPDATE books_details SET Courier_Id = 5, Cour_Code = 'R1', Issue_Date = CURDATE(), Status = 'Issued', Status_Date = CURDATE();"
                + "INSERT INTO shipment_status (Item_No, Status, Branch_Id, Status_Date, Status_Time) VALUES ('KH000001005', 'RC', 10, CURDATE(), CURTIME()),"
                + "('KH000001005', 'DP', 10, CURDATE(), CURTIME()), ('KH000001006', 'DP', 10, CURDATE(), CURTIME()), ('KH000009000', 'RC', 10, CURDATE(), CURTIME())");
            var b = await rep.BooksBalanceByCourier("R1", 0, Today, Today, 10);
            // Issued is 50, the numbers in 1000–1049 inclusive. Received is 1, because only the RC
            // row of 1005 counts, and Balance is 50 − 1 = 49.
            Assert.Equal((2, 50L, 1L, 49L), (b.Count, b[0].Issued, b[0].Received, b[0].Balance));
            // The second booklet, 2000–2049, has no received CNs.
            Assert.Equal(0, b[1].Received);
            Assert.Equal(2, (await rep.IssuedToBranchReport("", "", "", "", "", "", "")).Count);
            // Filters that all match the seeded branch still return both booklets.
            Assert.Equal(2, (await rep.IssuedToBranchReport("Issued", "Sindh", "South", "1", "10", Today, Today)).Count);
            // Zone North matches no branch.
            Assert.Empty(await rep.IssuedToBranchReport("", "", "North", "", "", "", ""));
        }
    }
}
