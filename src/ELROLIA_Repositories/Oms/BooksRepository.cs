using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using Dapper;
using ELROLIA_Models.Global;
using ELROLIA_Models.Oms;
using ELROLIA_Models.ViewModels;
using ELROLIA_IRepositories.Oms;

namespace ELROLIA_Repositories.Oms
{
    /// <summary>
    /// Booklets of CNs (books_details). A range (Start_Range..End_Range of an Origin_Id) stands for
    /// the booklets of that origin lying inside it.
    /// </summary>
    public class BooksRepository : IBooksRepository
    {
        private const string InRange = " WHERE Origin_Id = @Origin_Id AND Start_Range >= @Start_Range AND End_Range <= @End_Range";

        private const string Columns = "SELECT Book_Type_Id, Book_Type_Old, Start_Range, End_Range, Origin_Id, IFNULL(Courier_Id, 0) AS Courier_Id, Cour_Code, Province, Status, IFNULL(Order_Id, 0) AS Order_Id, IFNULL(Express_Center_Id, 0) AS Express_Center_Id FROM books_details";

        /// <summary>Overlapping Start_Range..End_Range of the row's origin.</summary>
        private const string Overlap = " WHERE Origin_Id = @Origin_Id AND Start_Range <= @End_Range AND End_Range >= @Start_Range";




        public Task<BookTypeModel> GetOldBookTypeByNewId(int Book_Type_Id)
        {
            return DB.First<BookTypeModel>("SELECT Book_Type_Id, Book_Type_Name, Book_Type_Old FROM book_types WHERE Book_Type_Id = @Book_Type_Id", new { Book_Type_Id });
        }

        /// <summary>
        /// Writes the order (books_orders) and its booklets (books_details, Status 'Ordered') in one
        /// transaction.
        /// </summary>
        public async Task<bool> AddBooksOrder(BooksViewModel lst)
        {
            using (var con = DB.Local())
            {
                await con.OpenAsync();
                using (var tx = con.BeginTransaction())
                {
                    int orderId = await con.ExecuteScalarAsync<int>("INSERT INTO books_orders (Order_Type_Id, Order_Date) VALUES (@Order_Type_Id, CURDATE()); SELECT LAST_INSERT_ID();", new { lst.Order_Type_Id }, tx);
                    lst.BooksDetails.ForEach(x => x.Order_Id = orderId);
                    await con.ExecuteAsync(@"INSERT INTO books_details (Book_Type_Id, Book_Type_Old, Start_Range, End_Range, Origin_Id, Province, Order_Id, Status, Status_Date)
                        VALUES (@Book_Type_Id, @Book_Type_Old, @Start_Range, @End_Range, @Origin_Id, @Province, @Order_Id, 'Ordered', CURDATE())", lst.BooksDetails, tx);
                    tx.Commit();
                    return true;
                }
            }
        }

        public Task<bool> DeleteBooks(BooksDetailsModel books)
        {
            return DB.Execute("DELETE FROM books_details" + InRange, books);
        }

        /// <summary>Takes the range back from its rider.</summary>
        public Task<bool> DeleteFromRider(BooksDetailsModel books)
        {
            return DB.Execute("UPDATE books_details SET Courier_Id = NULL, Cour_Code = NULL, Issue_Date = NULL" + InRange, books);
        }

        /// <summary>The booklets with model.Status, of model.Origin_Id (0: every origin).</summary>
        public Task<List<BooksDetailsModel>> GetBookDetailsByStatus(BooksDetailsModel model)
        {
            return DB.List<BooksDetailsModel>(Columns + " WHERE Status = @Status AND (@Origin_Id = 0 OR Origin_Id = @Origin_Id) ORDER BY Start_Range", model);
        }

        public Task<List<BookSerialModel>> GetBookTypeList()
        {
            return DB.List<BookSerialModel>("SELECT Book_Type_Id, Book_Type_Name FROM book_types ORDER BY Book_Type_Name");
        }

        public Task<List<ProductModel>> GetProductList()
        {
            return DB.List<ProductModel>("SELECT Product_Id, Product_Name FROM products ORDER BY Product_Name");
        }

        public Task<List<BookSerialModel>> GetBookingViaList(int book_type_id)
        {
            return DB.List<BookSerialModel>("SELECT Book_Type_Id, Booking_Via_Id, Booking_Via_Name FROM book_booking_via WHERE Book_Type_Id = @book_type_id ORDER BY Booking_Via_Name", new { book_type_id });
        }

        /// <summary>Sets the Status of the range; 'Received' also stamps Received_Date.</summary>
        public Task<bool> UpdateBookStatus(BooksDetailsModel books)
        {
            return DB.Execute("UPDATE books_details SET Status = @Status, Status_Date = CURDATE(), Received_Date = IF(@Status = 'Received', CURDATE(), Received_Date)" + InRange, books);
        }

        /// <summary>Issues the range to the rider Courier_Id, with that rider's Cour_Code.</summary>
        public Task<bool> UpdateBooksToCourier(BooksDetailsModel books)
        {
            return DB.Execute("UPDATE books_details SET Courier_Id = @Courier_Id, Cour_Code = (SELECT Cour_Code FROM couriers WHERE Cour_ID = @Courier_Id), Issue_Date = CURDATE()" + InRange, books);
        }

        /// <summary>
        /// The booklets inside the range of that type, province and origin issued to Courier_Id
        /// (0: issued to no rider).
        /// </summary>
        public Task<List<BooksDetailsModel>> ValidateBookRange(long Start_Range, long End_Range, int Book_Type_Id, string Province, int Origin_Id, int Courier_Id)
        {
            return DB.List<BooksDetailsModel>(Columns + InRange + " AND Book_Type_Id = @Book_Type_Id AND Province = @Province AND IFNULL(Courier_Id, 0) = @Courier_Id ORDER BY Start_Range", new { Start_Range, End_Range, Book_Type_Id, Province, Origin_Id, Courier_Id });
        }

        public Task<List<BooksOrderTypeModel>> GetOrderTypeList(int Book_Type_Id, string Book_For)
        {
            return DB.List<BooksOrderTypeModel>("SELECT Order_Type_Id, Order_Type_Name FROM book_order_types WHERE Book_Type_Id = @Book_Type_Id AND Book_For = @Book_For ORDER BY Order_Type_Name", new { Book_Type_Id, Book_For });
        }

        /// <summary>
        /// Saves booklets taken by hand from the billing server (Status 'Downloaded') with the CN
        /// prefix (barcode), old book type and denomination given, in one transaction.
        /// </summary>
        public async Task<bool> SaveManuallyDownloadedBooks(List<BooksDetailsModel> books, string barcode, string book_type, int denom)
        {
            using (var con = DB.Local())
            {
                await con.OpenAsync();
                using (var tx = con.BeginTransaction())
                {
                    int n = await con.ExecuteAsync(@"INSERT INTO books_details (Book_Type_Id, Book_Type_Old, Start_Range, End_Range, Origin_Id, Province, Barcode, Denom, Status, Status_Date)
                        VALUES (@Book_Type_Id, @Book_Type_Old, @Start_Range, @End_Range, @Origin_Id, @Province, @Barcode, @Denom, 'Downloaded', CURDATE())",
                        books.Select(b => new { b.Book_Type_Id, Book_Type_Old = book_type, b.Start_Range, b.End_Range, b.Origin_Id, b.Province, Barcode = barcode, Denom = denom }), tx);
                    tx.Commit();
                    return n > 0;
                }
            }
        }

        public Task<bool> UpdateBooksToExpress(BooksDetailsModel books)
        {
            return DB.Execute("UPDATE books_details SET Express_Center_Id = @Express_Center_Id, Issue_Date = CURDATE()" + InRange, books);
        }

        public Task<bool> DeleteExpressBooks(BooksDetailsModel books)
        {
            return DB.Execute("UPDATE books_details SET Express_Center_Id = NULL, Issue_Date = NULL" + InRange, books);
        }

        /// <summary>The first booklet of that origin overlapping the range, or null.</summary>
        public Task<BooksDetailsModel> IsBookAreadyAssigned(long Start_Range, long End_Range, int Origin_Id)
        {
            return DB.First<BooksDetailsModel>(Columns + Overlap + " ORDER BY Start_Range LIMIT 1", new { Start_Range, End_Range, Origin_Id });
        }

        /// <summary>True when a COD range of the RMS system of that origin overlaps Start_cn..End_cn.</summary>
        public Task<bool> IsRMSCodRange(long Start_cn, long End_cn, int Origin_Id)
        {
            return CodRange(Start_cn, End_cn, Origin_Id, true);
        }

        /// <summary>True when a COD range of that origin overlaps Start_cn..End_cn.</summary>
        public Task<bool> IsCodRange(long Start_cn, long End_cn, int Origin_Id)
        {
            return CodRange(Start_cn, End_cn, Origin_Id, false);
        }

        private Task<bool> CodRange(long Start_Range, long End_Range, int Origin_Id, bool RmsOnly)
        {
            return DB.Exists("SELECT COUNT(*) FROM cod_ranges" + Overlap + " AND (@RmsOnly = 0 OR Is_RMS = 1)", new { Start_Range, End_Range, Origin_Id, RmsOnly });
        }

        /// <summary>
        /// The billing server's booklet of that origin and old book type overlapping the range, or
        /// null.
        /// </summary>
        public async Task<BooksDetailsModel> IsAreadyExistInBillingServer(string Start_Range, string End_Range, int Origin_Id, string book_type)
        {
            using (var con = DB.Billing())
            {
                return await con.QueryFirstOrDefaultAsync<BooksDetailsModel>("SELECT Book_Type_Old, Start_Range, End_Range, Origin_Id FROM billing_books" + Overlap + " AND Book_Type_Old = @book_type ORDER BY Start_Range LIMIT 1",
                    new { Start_Range = long.Parse(Start_Range), End_Range = long.Parse(End_Range), Origin_Id, book_type });
            }
        }

        /// <summary>The express center (Express_Center_Id) of a staff member of that city, or null.</summary>
        public Task<BooksDetailsModel> GetExpressIdByStaff(string Staff_Code, int City_Id)
        {
            return DB.First<BooksDetailsModel>("SELECT Express_Center_Id FROM express_staff WHERE Staff_Code = @Staff_Code AND City_Id = @City_Id", new { Staff_Code, City_Id });
        }
    }
}
