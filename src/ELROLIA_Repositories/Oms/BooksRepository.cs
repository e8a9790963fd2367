using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using ELROLIA_Models.Global;
using ELROLIA_Models.Oms;
using ELROLIA_Models.ViewModels;
using ELROLIA_IRepositories.Oms;

namespace ELROLIA_Repositories.Oms
{
    public class BooksRepository : IBooksRepository
    {
        public Task<BookTypeModel> GetOldBookTypeByNewId(int Book_Type_Id)
        {
            throw new NotImplementedException();
        }

        public Task<bool> AddBooksOrder(BooksViewModel lst)
        {
            throw new NotImplementedException();
        }

        public Task<bool> DeleteBooks(BooksDetailsModel books)
        {
            throw new NotImplementedException();
        }

        public Task<bool> DeleteFromRider(BooksDetailsModel books)
        {
            throw new NotImplementedException();
        }

        public Task<List<BooksDetailsModel>> GetBookDetailsByStatus(BooksDetailsModel model)
        {
            throw new NotImplementedException();
        }

        public Task<List<BookSerialModel>> GetBookTypeList()
        {
            throw new NotImplementedException();
        }

        public Task<List<ProductModel>> GetProductList()
        {
            throw new NotImplementedException();
        }

        public Task<List<BookSerialModel>> GetBookingViaList(int book_type_id)
        {
            throw new NotImplementedException();
        }

        public Task<bool> UpdateBookStatus(BooksDetailsModel books)
        {
            throw new NotImplementedException();
        }

        public Task<bool> UpdateBooksToCourier(BooksDetailsModel books)
        {
            throw new NotImplementedException();
        }

        public Task<List<BooksDetailsModel>> ValidateBookRange(long Start_Range, long End_Range, int Book_Type_Id, string Province, int Origin_Id, int Courier_Id)
        {
            throw new NotImplementedException();
        }

        public Task<List<BooksOrderTypeModel>> GetOrderTypeList(int Book_Type_Id, string Book_For)
        {
            throw new NotImplementedException();
        }

        public Task<bool> SaveManuallyDownloadedBooks(List<BooksDetailsModel> books, string barcode, string book_type, int denom)
        {
            throw new NotImplementedException();
        }

        public Task<bool> UpdateBooksToExpress(BooksDetailsModel books)
        {
            throw new NotImplementedException();
        }

        public Task<bool> DeleteExpressBooks(BooksDetailsModel books)
        {
            throw new NotImplementedException();
        }

        public Task<BooksDetailsModel> IsBookAreadyAssigned(long Start_Range, long End_Range, int Origin_Id)
        {
            throw new NotImplementedException();
        }

        public Task<bool> IsRMSCodRange(long Start_cn, long End_cn, int Origin_Id)
        {
            throw new NotImplementedException();
        }

        public Task<bool> IsCodRange(long Start_cn, long End_cn, int Origin_Id)
        {
            throw new NotImplementedException();
        }

        public Task<BooksDetailsModel> IsAreadyExistInBillingServer(string Start_Range, string End_Range, int Origin_Id, string book_type)
        {
            throw new NotImplementedException();
        }

        public Task<BooksDetailsModel> GetExpressIdByStaff(string Staff_Code, int City_Id)
        {
            throw new NotImplementedException();
        }
    }
}
