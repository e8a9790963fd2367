using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using ELROLIA_Models.Global;
using ELROLIA_IRepositories.Global;

namespace ELROLIA_Repositories.Global
{
    public class ReportsBookRepository : IReportsBookRepository
    {
        public Task<List<ReportsBookModel>> PurchaseRequestReport(string DateFrom, string DateTo)
        {
            throw new NotImplementedException();
        }

        public Task<List<ReportsBookModel>> StockReceiveableReport(string DateFrom, string DateTo)
        {
            throw new NotImplementedException();
        }

        public Task<List<ReportsBookModel>> StockReceivedReport(string DateFrom, string DateTo)
        {
            throw new NotImplementedException();
        }

        public Task<List<ReportsBookModel>> IssuedToBranchReport(string Status, string Region, string Zone, string Book_Type_Id, string Origin_Id, string DateFrom, string DateTo)
        {
            throw new NotImplementedException();
        }

        public Task<List<ReportsBookModel>> IssuedToStaffReport(string Region, string Zone, string Book_Type_Id, string Origin_Id, string Cour_Code, string DateFrom, string DateTo)
        {
            throw new NotImplementedException();
        }

        public Task<List<ReportsBookModel>> BooksBalanceByCourier(string Cour_Code, int Book_Type_Id, string DateFrom, string DateTo, uint Branch_Id)
        {
            throw new NotImplementedException();
        }
    }
}
