using System.Collections.Generic;
using System.Threading.Tasks;
using ELROLIA_Models.Global;
using ELROLIA_IRepositories.Global;

namespace ELROLIA_Repositories.Global
{
    /// <summary>
    /// Reports on booklets (books_details); dates are 'yyyy-MM-dd' strings and both ends are
    /// included.
    /// </summary>
    public class ReportsBookRepository : IReportsBookRepository
    {
        private const string Booklets = @"SELECT d.Book_Type_Id, t.Book_Type_Name, d.Origin_Id, b.Branch_Name, d.Start_Range, d.End_Range, d.Status, d.Status_Date,
            d.Cour_Code, c.Cour_Name, d.Issue_Date
            FROM books_details d
            JOIN branches b ON b.Branch_Id = d.Origin_Id
            LEFT JOIN book_types t ON t.Book_Type_Id = d.Book_Type_Id
            LEFT JOIN couriers c ON c.Cour_ID = d.Courier_Id
            WHERE (@Region = '' OR b.Region = @Region) AND (@Zone = '' OR b.Zone = @Zone)
            AND (@Book_Type_Id = '' OR d.Book_Type_Id = @Book_Type_Id) AND (@Origin_Id = '' OR d.Origin_Id = @Origin_Id)";


        /// <summary>Booklets ordered between the dates, per order and book type (Pending: not yet received only).</summary>
        private static Task<List<ReportsBookModel>> Orders(string DateFrom, string DateTo, bool Pending)
        {
            return DB.List<ReportsBookModel>(@"SELECT o.Order_Id, o.Order_Date, ot.Order_Type_Name, d.Book_Type_Id, t.Book_Type_Name,
                COUNT(*) AS Books, MIN(d.Start_Range) AS Start_Range, MAX(d.End_Range) AS End_Range
                FROM books_orders o
                JOIN books_details d ON d.Order_Id = o.Order_Id
                LEFT JOIN book_types t ON t.Book_Type_Id = d.Book_Type_Id
                LEFT JOIN book_order_types ot ON ot.Order_Type_Id = o.Order_Type_Id
                WHERE o.Order_Date BETWEEN @DateFrom AND @DateTo AND (@Pending = 0 OR d.Received_Date IS NULL)
                GROUP BY o.Order_Id, d.Book_Type_Id ORDER BY o.Order_Id, d.Book_Type_Id", new { DateFrom, DateTo, Pending });
        }

        public Task<List<ReportsBookModel>> PurchaseRequestReport(string DateFrom, string DateTo)
        {
            return Orders(DateFrom, DateTo, false);
        }

        /// <summary>The booklets ordered between the dates and not received yet.</summary>
        public Task<List<ReportsBookModel>> StockReceiveableReport(string DateFrom, string DateTo)
        {
            return Orders(DateFrom, DateTo, true);
        }

        /// <summary>Booklets received between the dates, per day, order and book type.</summary>
        public Task<List<ReportsBookModel>> StockReceivedReport(string DateFrom, string DateTo)
        {
            return DB.List<ReportsBookModel>(@"SELECT d.Received_Date, IFNULL(d.Order_Id, 0) AS Order_Id, d.Book_Type_Id, t.Book_Type_Name,
                COUNT(*) AS Books, MIN(d.Start_Range) AS Start_Range, MAX(d.End_Range) AS End_Range
                FROM books_details d
                LEFT JOIN book_types t ON t.Book_Type_Id = d.Book_Type_Id
                WHERE d.Received_Date BETWEEN @DateFrom AND @DateTo
                GROUP BY d.Received_Date, d.Order_Id, d.Book_Type_Id ORDER BY d.Received_Date, d.Order_Id", new { DateFrom, DateTo });
        }

        /// <summary>The booklets of the branches by Status and its date; an empty filter means all.</summary>
        public Task<List<ReportsBookModel>> IssuedToBranchReport(string Status, string Region, string Zone, string Book_Type_Id, string Origin_Id, string DateFrom, string DateTo)
        {
            return DB.List<ReportsBookModel>(Booklets + @" AND (@Status = '' OR d.Status = @Status)
                AND (@DateFrom = '' OR d.Status_Date >= @DateFrom) AND (@DateTo = '' OR d.Status_Date <= @DateTo)
                ORDER BY d.Origin_Id, d.Start_Range", new { Status, Region, Zone, Book_Type_Id, Origin_Id, DateFrom, DateTo });
        }

        /// <summary>The booklets issued to riders, by issue date; an empty filter means all.</summary>
        public Task<List<ReportsBookModel>> IssuedToStaffReport(string Region, string Zone, string Book_Type_Id, string Origin_Id, string Cour_Code, string DateFrom, string DateTo)
        {
            return DB.List<ReportsBookModel>(Booklets + @" AND d.Courier_Id IS NOT NULL AND (@Cour_Code = '' OR d.Cour_Code = @Cour_Code)
                AND (@DateFrom = '' OR d.Issue_Date >= @DateFrom) AND (@DateTo = '' OR d.Issue_Date <= @DateTo)
                ORDER BY d.Origin_Id, d.Cour_Code, d.Start_Range", new { Region, Zone, Book_Type_Id, Origin_Id, Cour_Code, DateFrom, DateTo });
        }

        /// <summary>
        /// Per booklet issued to the rider at the branch between the dates (Book_Type_Id 0: every
        /// type): its CNs (Issued), those received (shipment_status rows 'RC' whose digits lie in
        /// the range) and the Balance still out.
        /// </summary>
        public Task<List<ReportsBookModel>> BooksBalanceByCourier(string Cour_Code, int Book_Type_Id, string DateFrom, string DateTo, uint Branch_Id)
        {
            return DB.List<ReportsBookModel>(@"SELECT d.Book_Type_Id, t.Book_Type_Name, d.Origin_Id, d.Cour_Code, d.Start_Range, d.End_Range, d.Issue_Date,
                d.End_Range - d.Start_Range + 1 AS Issued, COUNT(DISTINCT s.Item_No) AS Received,
                d.End_Range - d.Start_Range + 1 - COUNT(DISTINCT s.Item_No) AS Balance
                FROM books_details d
                LEFT JOIN book_types t ON t.Book_Type_Id = d.Book_Type_Id
                LEFT JOIN shipment_status s ON s.Status = 'RC' AND CAST(SUBSTRING(s.Item_No, 3) AS UNSIGNED) BETWEEN d.Start_Range AND d.End_Range
                WHERE d.Cour_Code = @Cour_Code AND d.Origin_Id = @Branch_Id AND (@Book_Type_Id = 0 OR d.Book_Type_Id = @Book_Type_Id)
                AND d.Issue_Date BETWEEN @DateFrom AND @DateTo
                GROUP BY d.Book_Id ORDER BY d.Start_Range", new { Cour_Code, Book_Type_Id, DateFrom, DateTo, Branch_Id });
        }
    }
}
