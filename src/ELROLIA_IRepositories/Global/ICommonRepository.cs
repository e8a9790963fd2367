/*
 * Declares the data operations behind the shared helpers, most matching ICommonLogic member for
 * member. Where ICommonLogic answers with a GenericResponse, this interface returns the raw value:
 * a tracking model for GetFinalStatus and a list of CNRefModel for GetRefCn.
 */
using System.Collections.Generic;
using System.Threading.Tasks;
using ELROLIA_Models.Global;
using ELROLIA_Models.Oms;

namespace ELROLIA_IRepositories.Global
{
    public interface ICommonRepository
    {
        Task<TrackinigViewModel> GetFinalStatus(string item_no, uint Branch_Id);
        Task<List<CNRefModel>> GetRefCn(string Cn_Number, uint Branch_Id);
        /// <summary>
        /// Lowercase getUserCounter, where ICommonLogic declares GetUserCounter with the same
        /// arguments.
        /// </summary>
        Task<List<UserCounterModel>> getUserCounter(uint Branchid, string eDate);
        Task<string> Encrypt(string textToEncrypt);
        Task<string> Decrypt(string textToDecrypt);
        /// <summary>
        /// The branch id is a string, as in ICommonLogic.AddBook.
        /// </summary>
        Task<bool> AddBook(string CnFrom, string CnTo, string BranchId, bool IsOnline);
        Task<List<BookTypeModel>> GetAllBooksType();
        Task<List<ProductSeriesModel>> GetProductSeries();
        Task<BookingModel> ValidateCashCODDest(string Cn, uint BranchId, bool IsOnline);
        Task<bool> IsCod(string Short_CN);
        Task<bool> IsCodLocal(string Short_CN, string FullCn, bool IsLoginBarcode);
        Task<List<ProvinceModel>> GetProvinces();
        /// <summary>
        /// The Online and Local variants share their parameters, so a call site can switch between
        /// them without changing arguments.
        /// </summary>
        Task<ShipperAdviceModel> ValidateShipperAdviceOnline(string Cn, uint BranchId);
        Task<ShipperAdviceModel> ValidateShipperAdviceLocal(string Cn, uint BranchId);
        Task<CodDownloadModel> ValidateReturnLocationOnline(string Cn, uint BranchId);
        Task<CodDownloadModel> ValidateReturnLocationLocal(string Cn, uint BranchId);
        Task<EmployeeModel> GetByEmployeeNo(string EmpNo, uint BranchId);
        Task<List<CODRange>> GetCodRanges();
        /// <summary>
        /// Takes a CN and answers only true or false.
        /// </summary>
        Task<bool> CheckTerminalStatus(string CN);
        Task<bool> UpdateNavPincode();
        Task<NavDeskUpdateModel> GetNavDeskUpdateURLs();
        Task<List<ExpressCenterModel>> GetExpressCenters(ExpressCenterModel model);
        Task<List<ProductModel>> GetDivisions();
        Task<List<InstructionModel>> GetSpecialInstructions();
    }
}
