/*
 * Fetches book stock and issue reports by passing date-range and filter strings unchanged to a
 * ReportsBookRepository created in the constructor. Nothing is parsed or validated here, so
 * accepted date formats and filter values are whatever the repository accepts. Every method awaits
 * the repository, returns its list, and lets failures reach the caller.
 */
using ELROLIA_IBusinessLogics.Global;
using ELROLIA_IRepositories.Global;
using ELROLIA_Models.Global;
using ELROLIA_Repositories.Global;
using System.Collections.Generic;
using System.Threading.Tasks;

namespace QuataTor.Global
{
    public class ReportsBookLogic : IReportsBookLogic
    {
        private IReportsBookRepository repo;

        public ReportsBookLogic()
        {
            repo = new ReportsBookRepository();
        }

        public async Task<List<ReportsBookModel>> PurchaseRequestReport(string DateFrom, string DateTo)
        {
            return await repo.PurchaseRequestReport(DateFrom, DateTo);
        }

        public async Task<List<ReportsBookModel>> StockReceiveableReport(string DateFrom, string DateTo)
        {
            return await repo.StockReceiveableReport(DateFrom, DateTo);
        }

        public async Task<List<ReportsBookModel>> StockReceivedReport(string DateFrom, string DateTo)
        {
            return await repo.StockReceivedReport(DateFrom, DateTo);
        }

        public async Task<List<ReportsBookModel>> IssuedToBranchReport(string Status, string Region, string Zone, string Book_Type_Id, string Origin_Id, string DateFrom, string DateTo)
        {
            return await repo.IssuedToBranchReport(Status, Region, Zone, Book_Type_Id, Origin_Id, DateFrom, DateTo);
        }

        public async Task<List<ReportsBookModel>> IssuedToStaffReport(string Region, string Zone, string Book_Type_Id, string Origin_Id, string Cour_Code, string DateFrom, string DateTo)
        {
            return await repo.IssuedToStaffReport(Region, Zone, Book_Type_Id, Origin_Id, Cour_Code, DateFrom, DateTo);
        }

        /// <summary>
        /// Takes Book_Type_Id as an int and adds Branch_Id, unlike the string filters of the other
        /// reports. The catch only rethrows, so failures still reach the caller.
        /// </summary>
        public async Task<List<ReportsBookModel>> BooksBalanceByCourier(string Cour_Code, int Book_Type_Id, string DateFrom, string DateTo, uint Branch_Id)
        {
            try
            {
                return await repo.BooksBalanceByCourier(Cour_Code, Book_Type_Id, DateFrom, DateTo, Branch_Id);
            }
            catch (System.Exception ex)
            {
                throw ex;
            }
        }
    }
}
