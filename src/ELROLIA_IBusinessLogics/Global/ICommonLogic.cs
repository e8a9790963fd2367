/*
 * Gathers shared helpers behind one interface: text encryption and decryption, book ranges, CN
 * validation and status, reference lists and navigation-desk settings. Several checks come as
 * Online and Local pairs with identical parameters, and others take an IsOnline flag instead.
 */
using System.Collections.Generic;
using System.Threading.Tasks;
using ELROLIA_Generics;
using ELROLIA_Models.Global;

namespace ELROLIA_IBusinessLogics.Global
{
    public interface ICommonLogic
    {
        Task<string> Encrypt(string textToEncrypt);
        Task<string> Decrypt(string textToDecrypt);
        /// <summary>
        /// The branch id is a string here, where the other methods take a uint BranchId.
        /// </summary>
        Task<bool> AddBook(string CnFrom, string CnTo, string BranchId, bool IsOnline);
        Task<List<BookTypeModel>> GetAllBooksType();
        Task<List<ProductSeriesModel>> GetProductSeries();
        /// <summary>
        /// Answers with a GenericResponse, while ICommonRepository.GetFinalStatus returns a
        /// tracking model directly.
        /// </summary>
        Task<GenericResponse> GetFinalStatus(string item_no, uint Branch_Id);
        Task<GenericResponse> GetRefCn(string Cn_Number, uint Branch_Id);
        Task<BookingModel> ValidateCashCODDest(string Cn, uint BranchId, bool IsOnline);
        Task<bool> IsCod(string Short_CN);
        /// <summary>
        /// Takes both the short and the full CN plus a login-barcode flag; IsCod above takes only
        /// the short one.
        /// </summary>
        Task<bool> IsCodLocal(string Short_CN, string FullCn, bool IsLoginBarcode);
        Task<List<ProvinceModel>> GetProvinces();
        Task<ShipperAdviceModel> ValidateShipperAdviceOnline(string Cn, uint BranchId);
        Task<ShipperAdviceModel> ValidateShipperAdviceLocal(string Cn, uint BranchId);
        Task<CodDownloadModel> ValidateReturnLocationOnline(string Cn, uint BranchId);
        Task<CodDownloadModel> ValidateReturnLocationLocal(string Cn, uint BranchId);
        Task<EmployeeModel> GetByEmployeeNo(string EmpNo, uint BranchId);
        Task<List<CODRange>> GetCodRanges();
        /// <summary>
        /// The date is a string; its format is set by the implementation, not by the type.
        /// </summary>
        Task<List<UserCounterModel>> GetUserCounter(uint Branchid, string eDate);
        Task<bool> CheckTerminalStatus(string CN);
        Task<bool> UpdateNavPincode();
        Task<NavDeskUpdateModel> GetNavDeskUpdateURLs();
        Task<List<ExpressCenterModel>> GetExpressCenters(ExpressCenterModel model);
        Task<List<ProductModel>> GetDivisions();
        Task<List<InstructionModel>> GetSpecialInstructions();
    }
}
