/*
 * Tests the lookup and helper logic in QuataTor.Global and QuataTor.Oms. This covers branches,
 * cities and clients, couriers, a CN's final status text, COD and shipper advice checks, general
 * lookups, adding a book range, a scan count per user and the navigation desk pincode. The
 * constructor empties the tables and seeds branches and cities with repeated names so grouping by
 * name can be seen. It also seeds courier code R1 at stations 1 and 2. Status writes a status row
 * at branch 1, destination LHR, courier Ali, dated 2024-05-01 at 10:00.
 */
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using ELROLIA_Models.Global;
using ELROLIA_Models.Oms;
using ELROLIA_Models.ViewModels;
using QuataTor.Global;
using QuataTor.Oms;
using Xunit;

namespace QuataTor.Tests
{
    public class GlobalTests
    {
        private readonly CommonLogic l = new CommonLogic();

        public GlobalTests()
        {
            Db.Clear("branches", "cities", "departments", "clients", "couriers", "courier_types", "shipment_status", "bookings", "cod_ranges", "shipper_advices",
                "return_locations", "nav_pincode", "nav_desk_update", "book_types", "products", "product_series", "provinces", "special_instructions", "employees", "express_centers", "branch_books");
            Db.Local("INSERT INTO branches (Branch_Id, Branch_Name, Barcode, City_Id, Zone) VALUES (1,'K','KH',1,'S'),(2,'K','KX',1,'S'),(3,'L','LH',2,'C');"
                + "INSERT INTO cities VALUES (1,'K','S'),(2,'L','C'),(3,'L','C');"
                + "INSERT INTO departments VALUES (1,'Ops'); INSERT INTO clients VALUES (1,'Acme',1),(2,'Zed',2);"
                + "INSERT INTO courier_types VALUES (1,'Bike'); INSERT INTO couriers (Cour_Code, Station_ID) VALUES ('R1',1),('R1',2)");
        }

        [Fact]
        public async Task BranchesCities()
        {
            var b = new BranchLogic();
            Assert.Equal(3, (await b.GetAllBranches()).Count);
            // Branches 1 and 2 share the name K, so grouping keeps 1 and 3. Cities 2 and 3 share
            // the name L, so grouping keeps 1 and 2.
            Assert.Equal(new[] { 1, 3 }, (await b.GetAllBranchesGroupByName()).Select(x => x.Branch_Id));
            Assert.Equal(new[] { 1, 2 }, (await b.GetAllCitiesGroupByName()).Select(x => x.City_Id));
            Assert.Equal(3, (await new CityLogic().GetAllCities()).Count);
            Assert.Equal("Ops", (await new CityLogic().GetAllDepartments()).Single().Department_Name);
        }

        [Fact]
        public async Task Clients()
        {
            Assert.Equal(2, (await new ClientLogic().GetAllClients()).Count);
            // Only Acme has city 1 in its third column.
            Assert.Equal("Acme", (await new ClientLogic().GetClientsByCity(1)).Single().Client_Name);
        }

        [Fact]
        public async Task Couriers()
        {
            var c = new CourierLogic();
            // AddCourier returns the saved model, including its generated Cour_ID, in
            // GenericObject.
            var saved = (CourierModel)(await c.AddCourier(new CourierModel { Cour_Code = "R2", Station_ID = 1 })).GenericObject;
            Assert.Equal(new[] { "R1", "R2" }, (await c.GetAllCouriers(1)).Select(x => x.Cour_Code));
            // The station filter gives R1 and R2 for station 1, while the global list has all
            // three courier rows.
            Assert.Equal(3, (await c.GetAllGlobalCouriers()).Count);
            Assert.Equal("Bike", (await new CourierTypeLogic().GetAllCouriersType()).Single().Courier_Type_Name);
            // IsValid is false when the code is already taken at that station; at station 3, R1 is
            // free.
            Assert.False((await c.CheckCourierCodeExists(1, "R1")).IsValid);
            Assert.True((await c.CheckCourierCodeExists(3, "R1")).IsValid);
            Assert.Equal("Successfully Deleted.", (await c.DeleteCourierByID(saved.Cour_ID)).Message);
            // Deleting the same courier again reports this error text.
            Assert.Equal("Error occured", (await c.DeleteCourierByID(saved.Cour_ID)).Message);
        }

        private static void Status(string item, string status, int user = 1)
        {
            Db.Local("INSERT INTO shipment_status (Item_No, Status, Branch_Id, Destination, Cour_Name, User_Id, Status_Date, Status_Time) VALUES (@item, @status, 1, 'LHR', 'Ali', @user, '2024-05-01', '10:00')", new { item, status, user });
        }

        [Fact]
        public async Task EncryptDecrypt()
        {
            Assert.Equal("secret", await l.Decrypt(await l.Encrypt("secret")));
        }

        [Fact]
        public async Task FinalStatus()
        {
            // The book tables are cleared here because the constructor does not empty them.
            Db.Clear("books_details", "books_orders");
            Db.Local("INSERT INTO book_types VALUES (1,'B',7)");
            var books = new BooksLogic();
            var range = new BooksDetailsModel { Origin_Id = 1, Start_Range = 1, End_Range = 49, Book_Type_Id = 1, Courier_Id = 5 };
            await books.AddBooksOrder(new BooksViewModel { BooksDetails = new List<BooksDetailsModel> { range } });
            // Before the range is issued, KH1 has no record.
            Assert.Equal("No Record found", (await l.GetFinalStatus("KH1", 1)).Message);
            await books.UpdateBooksToCourier(range);
            // After issuing 1–49, KH50 is still outside the range. KH1 is inside it but has no
            // status rows, which gives the "not received" text.
            Assert.Equal("No Record found", (await l.GetFinalStatus("KH50", 1)).Message);
            Assert.Equal("Not Record Received from Bluecrest", (await l.GetFinalStatus("KH1", 1)).Message);
            // Each pass adds one more status row for KH1, and the message follows that status. DP
            // and RF use the destination LHR, and AC uses the courier name Ali written by Status.
            foreach (var (s, m) in new[] { ("RC", "Shipment Received from Bluecrest"),
                ("DP", "Shipment Dispatched to LHR"), ("RF", "Shipment Reforward to LHR"), ("AR", "Shipment Arrived"), ("AC", "Shipment Assigned to Ali") })
            {
                Status("KH1", s);
                Assert.Equal(m, (await l.GetFinalStatus("KH1", 1)).Message);
            }
        }

        [Fact]
        public async Task CodChecks()
        {
            // A local COD range of 100–199, bookings KH150 (amount 500) and KH300 (amount 0), and
            // a Return advice for KH1 at branch 1.
            Db.Local("INSERT INTO cod_ranges (Start_Range, End_Range) VALUES (100, 199);"
                + "INSERT INTO bookings (CN_Number, Destination_Id, Cod_Amount) VALUES ('KH150', 2, 500), ('KH300', 2, 0);"
                + "INSERT INTO shipper_advices (CN_Number, Branch_Id, Advice) VALUES ('KH1', 1, 'Return')");
            // Online-only data: booking LH400 and a return location for KH1 at branch 2.
            Db.Online("INSERT INTO bookings (CN_Number, Destination_Id, Cod_Amount) VALUES ('LH400', 2, 90); INSERT INTO return_locations VALUES ('KH1', 2)");
            Assert.NotNull(await l.ValidateCashCODDest("LH400", 2, true));
            // The bare number 150 lies in 100–199.
            Assert.True(await l.IsCod("150"));
            Assert.True(await l.IsCodLocal("150", "", false));
            Assert.True(await l.IsCodLocal("", "KH150", true));
            // 300 lies outside the range and its booking amount is 0, and the result is false.
            Assert.False(await l.IsCodLocal("300", "KH300", true));
            Assert.Single(await l.GetCodRanges());
            Assert.Equal("Return", (await l.ValidateShipperAdviceLocal("KH1", 1)).Advice);
            // The advice exists only locally, so the online check returns null.
            Assert.Null(await l.ValidateShipperAdviceOnline("KH1", 1));
            Assert.NotNull(await l.ValidateReturnLocationOnline("KH1", 2));
            // All rows share a date and time. KH2 is written DP then AR, and KH3 is written AR
            // then DP, so the two differ only in insertion order.
            Status("KH2", "DP"); Status("KH2", "AR"); Status("KH3", "AR"); Status("KH3", "DP");
            Assert.True(await l.CheckTerminalStatus("KH2"));
            Assert.False(await l.CheckTerminalStatus("KH3"));
        }

        [Fact]
        public async Task LookupsAddBook()
        {
            Db.Local("INSERT INTO book_types VALUES (1,'B',7); INSERT INTO product_series VALUES (1,'S1'); INSERT INTO provinces VALUES (1,'P1');"
                + "INSERT INTO products VALUES (1,'D1'); INSERT INTO special_instructions VALUES (1,'I1'); INSERT INTO employees VALUES ('E1','Ali',1);"
                + "INSERT INTO express_centers VALUES (1,'B',1),(2,'A',1),(3,'C',2)");
            // Takes the first element of five lookup lists and joins them, so one assert checks
            // every table.
            Assert.Equal("7 S1 P1 D1 I1", string.Join(" ", (await l.GetAllBooksType())[0].Book_Type_Old, (await l.GetProductSeries())[0].Series_Name, (await l.GetProvinces())[0].Province_Name,
                (await l.GetDivisions())[0].Product_Name, (await l.GetSpecialInstructions())[0].Instruction_Name));
            Assert.Equal("Ali", (await l.GetByEmployeeNo("E1", 1)).Emp_Name);
            // Employee E1 belongs to branch 1, so branch 2 finds nothing.
            Assert.Null(await l.GetByEmployeeNo("E1", 2));
            // The centers of city 1 come back ordered by name; C belongs to city 2.
            Assert.Equal(new[] { "A", "B" }, (await l.GetExpressCenters(new ExpressCenterModel { City_Id = 1 })).Select(x => x.Express_Center_Name));
            Assert.True(await l.AddBook("100", "199", "1", true));
            // With the last flag true, the range is written to the online branch_books, and the
            // local table stays empty.
            Assert.Equal(199, Db.Scalar<long>("SELECT End_Range FROM branch_books WHERE Branch_Id = 1", null, true));
            Assert.Equal(0, Db.Scalar<int>("SELECT COUNT(*) FROM branch_books"));
        }

        [Fact]
        public async Task UserCounter()
        {
            Status("KH1", "RC", 5); Status("KH2", "RC", 5); Status("KH1", "DP", 6);
            // Moving user 6's row to the next day leaves only user 5's two RC rows on 2024-05-01.
            Db.Local("UPDATE shipment_status SET Status_Date = '2024-05-02' WHERE User_Id = 6");
            Db.Clear("users");
            Db.Local("INSERT INTO users (User_Id, User_Name, User_Password) VALUES (5, 'ali', '')");
            // The count is grouped by user and named from the users table, giving "ali:2".
            Assert.Equal(new[] { "ali:2" }, (await l.GetUserCounter(1, "2024-05-01")).Select(x => x.User_Name + ":" + x.Total));
        }

        [Fact]
        public async Task NavDesk()
        {
            // Seeds the old pincode 111111 and one update URL.
            Db.Local("INSERT INTO nav_pincode VALUES ('111111'); INSERT INTO nav_desk_update VALUES ('https://x.org/nav')");
            Assert.True(await l.UpdateNavPincode());
            var login = new QuataTor.User.LoginLogic();
            Assert.True(await login.VerifyPincode(Db.Scalar<string>("SELECT Pincode FROM nav_pincode")));
            // After the update, the stored pincode is accepted and the old 111111 is rejected.
            Assert.False(await login.VerifyPincode("111111"));
            Assert.Equal("https://x.org/nav", (await l.GetNavDeskUpdateURLs()).Update_Url);
        }
    }
}
