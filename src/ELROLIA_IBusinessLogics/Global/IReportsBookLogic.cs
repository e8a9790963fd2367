/*
 * Declares book stock and issue reports, each returning a list of ReportsBookModel rows. Dates and
 * most filters travel as strings, so their format is fixed by the implementation, not the
 * compiler.
 */
using System.Collections.Generic;
using System.Threading.Tasks;
using ELROLIA_Models.Global;

namespace ELROLIA_IBusinessLogics.Global
{
    public interface IReportsBookLogic
    {
        Task<List<ReportsBookModel>> PurchaseRequestReport(string DateFrom, string DateTo);
        Task<List<ReportsBookModel>> StockReceiveableReport(string DateFrom, string DateTo);
        Task<List<ReportsBookModel>> StockReceivedReport(string DateFrom, string DateTo);
        /// <summary>
        /// Book_Type_Id and Origin_Id are strings here but Book_Type_Id is an int in
        /// BooksBalanceByCourier.
        /// </summary>
        Task<List<ReportsBookModel>> IssuedToBranchReport(string Status, string Region, string Zone, string Book_Type_Id, string Origin_Id, string DateFrom, string DateTo);
        Task<List<ReportsBookModel>> IssuedToStaffReport(string Region, string Zone, string Book_Type_Id, string Origin_Id, string Cour_Code, string DateFrom, string DateTo);
        /// <summary>
        /// The only report here scoped to one branch; a uint Branch_Id cannot hold a negative id.
        /// </summary>
        Task<List<ReportsBookModel>> BooksBalanceByCourier(string Cour_Code, int Book_Type_Id, string DateFrom, string DateTo, uint Branch_Id);
    }
}
