/*
 * Declares the handling of CN books: ordering, listing by status, assigning to a courier or
 * express center, status updates, deletion and range checks. Most operations take a
 * BooksDetailsModel and answer only true or false, so a caller learns whether it succeeded but not
 * why.
 */
using System.Collections.Generic;
using System.Threading.Tasks;
using ELROLIA_Models.Global;
using ELROLIA_Models.Oms;
using ELROLIA_Models.ViewModels;

namespace ELROLIA_IBusinessLogics.Oms
{
    public interface IBooksLogic
    {
        Task<bool> AddBooksOrder(BooksViewModel lst);
        Task<bool> DeleteBooks(BooksDetailsModel books);
        Task<bool> DeleteFromRider(BooksDetailsModel books);
        Task<List<BooksDetailsModel>> GetBookDetailsByStatus(BooksDetailsModel model);
        Task<List<BookSerialModel>> GetBookTypeList();
        Task<List<ProductModel>> GetProductList();
        Task<List<BookSerialModel>> GetBookingViaList(int book_type_id);
        Task<bool> UpdateBookStatus(BooksDetailsModel books);
        Task<bool> UpdateBooksToCourier(BooksDetailsModel books);
        /// <summary>
        /// Range bounds are long; Province is a string while type, origin and courier are ints.
        /// </summary>
        Task<List<BooksDetailsModel>> ValidateBookRange(long Start_Range, long End_Range, int Book_Type_Id, string Province, int Origin_Id, int Courier_Id);
        Task<List<BooksOrderTypeModel>> GetOrderTypeList(int Book_Type_Id, string Book_For);
        /// <summary>
        /// Saves a batch of books under one barcode, book type name and denomination.
        /// </summary>
        Task<bool> SaveManuallyDownloadedBooks(List<BooksDetailsModel> books, string barcode, string book_type, int denom);
        Task<bool> UpdateBooksToExpress(BooksDetailsModel books);
        Task<bool> DeleteExpressBooks(BooksDetailsModel books);
        /// <summary>
        /// Returns a model rather than a flag for the given range and origin.
        /// </summary>
        Task<BooksDetailsModel> IsBookAreadyAssigned(long Start_Range, long End_Range, int Origin_Id);
        Task<bool> IsRMSCodRange(long Start_cn, long End_cn, int Origin_Id);
        Task<bool> IsCodRange(long Start_cn, long End_cn, int Origin_Id);
        /// <summary>
        /// Unlike the other range checks, takes the bounds as strings plus a book type name.
        /// </summary>
        Task<BooksDetailsModel> IsAreadyExistInBillingServer(string Start_Range, string End_Range, int Origin_Id, string book_type);
        Task<BooksDetailsModel> GetExpressIdByStaff(string Staff_Code, int City_Id);
    }
}
