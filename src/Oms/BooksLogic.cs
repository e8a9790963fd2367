/*
 * Forwards book-order and book-range operations to a BooksRepository created in the constructor.
 * Logic is added only when an order is placed: AddBooksOrder looks up the old book type for the
 * order's first detail and stamps it on every detail before saving. The other methods return
 * repository results unchanged, so exceptions and empty results pass to the caller as they are.
 */
using ELROLIA_Generics;
using ELROLIA_IBusinessLogics.Oms;
using ELROLIA_IRepositories.Oms;
using ELROLIA_Models.Global;
using ELROLIA_Models.Oms;
using ELROLIA_Models.ViewModels;
using ELROLIA_Repositories.Oms;
using System;
using System.Collections.Generic;
using System.Threading.Tasks;

namespace QuataTor.Oms
{
    public class BooksLogic : IBooksLogic
    {
        IBooksRepository repo;
        GenericResponse gr;
        public BooksLogic()
        {
            repo = new BooksRepository();
            gr = new GenericResponse();
        }

        public Task<bool> AddBooksOrder(BooksViewModel lst)
        {
            try
            {

                // This indexes the first detail, so an empty BooksDetails list throws before
                // anything is saved. .Result waits on the lookup synchronously. A null lookup
                // result throws NullReferenceException here, which the catch rethrows.
                var old_book_type =  repo.GetOldBookTypeByNewId(lst.BooksDetails[0].Book_Type_Id).Result.Book_Type_Old;
                // Every detail gets the first detail's old type. For example, if details carry
                // types 3 and 5 and type 3 maps to old type 12, both are saved with "12". An order
                // is therefore handled as a single book type.
                lst.BooksDetails.ForEach(x => x.Book_Type_Old = old_book_type.ToString());
                        
                  // The save task is returned without awaiting, so faults carried inside that task
                  // are not seen by this catch. Only the lookup and stamping steps are covered by
                  // it.
                  return repo.AddBooksOrder(lst);
            }
            catch (Exception ex)
            {
                throw ex;
            }

        }

        public Task<bool> DeleteBooks(BooksDetailsModel books)
        {
            return repo.DeleteBooks(books);
        }

        public Task<bool> DeleteFromRider(BooksDetailsModel books)
        {
            return repo.DeleteFromRider(books);
        }

        public Task<List<BooksDetailsModel>> GetBookDetailsByStatus(BooksDetailsModel model)
        {
            return repo.GetBookDetailsByStatus(model);
        }

        public Task<List<BookSerialModel>> GetBookTypeList()
        {
            return repo.GetBookTypeList();
        }

        public Task<List<ProductModel>> GetProductList()
        {
            return repo.GetProductList();
        }

        public Task<List<BookSerialModel>> GetBookingViaList(int book_type_id)
        {
            return repo.GetBookingViaList(book_type_id);
        }

        public Task<bool> UpdateBookStatus(BooksDetailsModel books)
        {
            return repo.UpdateBookStatus(books);
        }

        public Task<bool> UpdateBooksToCourier(BooksDetailsModel books)
        {
            return repo.UpdateBooksToCourier(books);
        }

        public async Task<List<BooksDetailsModel>> ValidateBookRange(long Start_Range, long End_Range, int Book_Type_Id, string Province, int Origin_Id, int Courier_Id)
        {
            return await repo.ValidateBookRange(Start_Range, End_Range, Book_Type_Id, Province, Origin_Id, Courier_Id);

        }
       

        public async Task<List<BooksOrderTypeModel>> GetOrderTypeList(int Book_Type_Id, string Book_For)
        {
            return await repo.GetOrderTypeList(Book_Type_Id,Book_For);
        }

        /// <summary>
        /// barcode, book_type and denom travel as separate arguments beside the list rather than
        /// being read from each detail.
        /// </summary>
        public async Task<bool> SaveManuallyDownloadedBooks(List<BooksDetailsModel> books, string barcode, string book_type, int denom)
        {
            return await repo.SaveManuallyDownloadedBooks( books,barcode,book_type,denom);
        }

        public async Task<bool> UpdateBooksToExpress(BooksDetailsModel books)
        {
            return await repo.UpdateBooksToExpress(books);
        }

        public async Task<bool> DeleteExpressBooks(BooksDetailsModel books)
        {
            return await repo.DeleteExpressBooks(books);
        }

        /// <summary>
        /// The range checks from here on each take a start, an end and an origin, and return the
        /// repository's answer unchanged.
        /// </summary>
        public async Task<BooksDetailsModel> IsBookAreadyAssigned(long Start_Range, long End_Range, int Origin_Id)
        {
            return await repo.IsBookAreadyAssigned(Start_Range, End_Range, Origin_Id);
        }
        public async Task<bool> IsRMSCodRange(long Start_cn, long End_cn, int Origin_Id)
        {
            return await repo.IsRMSCodRange( Start_cn,End_cn,Origin_Id);
        }
        public async Task<bool> IsCodRange(long Start_cn, long End_cn, int Origin_Id)
        {
            return await repo.IsCodRange(Start_cn, End_cn, Origin_Id);
        }
        /// <summary>
        /// Unlike the numeric range checks above, this one takes the bounds as strings and adds a
        /// book type.
        /// </summary>
        public async Task<BooksDetailsModel> IsAreadyExistInBillingServer(string Start_Range, string End_Range, int Origin_Id, string book_type)
        {
            return await repo.IsAreadyExistInBillingServer(Start_Range, End_Range, Origin_Id, book_type);
        }
        public async Task<BooksDetailsModel> GetExpressIdByStaff(string Staff_Code, int City_Id)
        {
            return await repo.GetExpressIdByStaff(Staff_Code, City_Id);
        }
    }
}
