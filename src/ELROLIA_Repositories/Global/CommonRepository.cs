using System;
using System.Collections.Generic;
using System.Linq;
using System.Security.Cryptography;
using System.Text;
using System.Threading.Tasks;
using ELROLIA_Models.Global;
using ELROLIA_Models.Oms;
using ELROLIA_IRepositories.Global;
using ELROLIA_Repositories.Oms;

namespace ELROLIA_Repositories.Global
{
    public class CommonRepository : ICommonRepository
    {
        /// <summary>
        /// The item's latest row of the status table (highest Status_Id) at any branch; else CB
        /// from a booklet of its origin issued to a rider; else null.
        /// </summary>
        public async Task<TrackinigViewModel> GetFinalStatus(string item_no, uint Branch_Id)
        {
            return await DB.First<TrackinigViewModel>(DispatchRepository.StatusRows + "WHERE Item_No = @item_no ORDER BY Status_Id DESC LIMIT 1", new { item_no })
                ?? await DB.First<TrackinigViewModel>(PacketReceiveRepository.IssuedTo, new { cn = item_no, branchId = 0 });
        }

        /// <summary>
        /// The reference CNs of the CN at the branch, unsaved ones (Is_Generated 0) first; null
        /// when there are none.
        /// </summary>
        public async Task<List<CNRefModel>> GetRefCn(string Cn_Number, uint Branch_Id)
        {
            var res = await DB.List<CNRefModel>("SELECT CN_Number, CN_Ref, Branch_Id, Is_Generated FROM cn_ref WHERE CN_Number = @Cn_Number AND Branch_Id = @Branch_Id ORDER BY Is_Generated, CN_Ref", new { Cn_Number, Branch_Id });
            return res.Count > 0 ? res : null;
        }

        /// <summary>
        /// Rows of the status table per user at that branch on that date (eDate: yyyy-MM-dd).
        /// </summary>
        public async Task<List<UserCounterModel>> getUserCounter(uint Branchid, string eDate)
        {
            return await DB.List<UserCounterModel>("SELECT s.User_Id, u.User_Name, COUNT(*) AS Total FROM shipment_status s LEFT JOIN users u ON u.User_Id = s.User_Id WHERE s.Branch_Id = @Branchid AND s.Status_Date = @eDate GROUP BY s.User_Id, u.User_Name ORDER BY s.User_Id", new { Branchid, eDate });
        }

        /// <summary>
        /// AES with a random IV (prefixed to the output), Base64; the key is the SHA-256 of
        /// ELROLIA_CRYPT_KEY (default "elrolia").
        /// </summary>
        public Task<string> Encrypt(string textToEncrypt)
        {
            using (var aes = Cipher())
            {
                byte[] iv = RandomNumberGenerator.GetBytes(16);
                byte[] data = aes.EncryptCbc(Encoding.UTF8.GetBytes(textToEncrypt), iv);
                return Task.FromResult(Convert.ToBase64String(iv.Concat(data).ToArray()));
            }
        }

        public Task<string> Decrypt(string textToDecrypt)
        {
            byte[] all = Convert.FromBase64String(textToDecrypt);
            using (var aes = Cipher())
            {
                return Task.FromResult(Encoding.UTF8.GetString(aes.DecryptCbc(all.AsSpan(16), all.AsSpan(0, 16))));
            }
        }

        /// <summary>
        /// Records the CN range (digits) for the branch in the online or local database.
        /// </summary>
        public async Task<bool> AddBook(string CnFrom, string CnTo, string BranchId, bool IsOnline)
        {
            return await DB.Execute("INSERT INTO branch_books (Start_Range, End_Range, Branch_Id) VALUES (@CnFrom, @CnTo, @BranchId)", new { CnFrom, CnTo, BranchId }, !IsOnline);
        }

        public Task<List<BookTypeModel>> GetAllBooksType()
        {
            return DB.List<BookTypeModel>("SELECT Book_Type_Id, Book_Type_Name, Book_Type_Old FROM book_types ORDER BY Book_Type_Id");
        }

        public Task<List<ProductSeriesModel>> GetProductSeries()
        {
            return DB.List<ProductSeriesModel>("SELECT Series_Id, Series_Name FROM product_series ORDER BY Series_Id");
        }

        /// <summary>
        /// The COD booking (Cod_Amount > 0) of the CN whose destination is this branch, or null.
        /// </summary>
        public Task<BookingModel> ValidateCashCODDest(string Cn, uint BranchId, bool IsOnline)
        {
            return DB.First<BookingModel>("SELECT CN_Number, Origin_Id, Destination_Id FROM bookings WHERE CN_Number = @Cn AND Destination_Id = @BranchId AND Cod_Amount > 0", new { Cn, BranchId }, !IsOnline);
        }

        /// <summary>
        /// True when the CN's digits lie in a COD range.
        /// </summary>
        public Task<bool> IsCod(string Short_CN)
        {
            return DB.Exists("SELECT COUNT(*) FROM cod_ranges WHERE @Short_CN BETWEEN Start_Range AND End_Range", new { Short_CN });
        }

        /// <summary>
        /// True when the local database holds a COD booking (Cod_Amount > 0) of the CN: the full
        /// CN when IsLoginBarcode, else any CN with the digits Short_CN.
        /// </summary>
        public Task<bool> IsCodLocal(string Short_CN, string FullCn, bool IsLoginBarcode)
        {
            return DB.Exists("SELECT COUNT(*) FROM bookings WHERE Cod_Amount > 0 AND IF(@IsLoginBarcode, CN_Number = @FullCn, SUBSTRING(CN_Number, 3) = @Short_CN)", new { Short_CN, FullCn, IsLoginBarcode });
        }

        public Task<List<ProvinceModel>> GetProvinces()
        {
            return DB.List<ProvinceModel>("SELECT Province_Id, Province_Name FROM provinces ORDER BY Province_Name");
        }

        public Task<ShipperAdviceModel> ValidateShipperAdviceOnline(string Cn, uint BranchId)
        {
            return ShipperAdvice(false, Cn, BranchId);
        }

        public Task<ShipperAdviceModel> ValidateShipperAdviceLocal(string Cn, uint BranchId)
        {
            return ShipperAdvice(true, Cn, BranchId);
        }

        public Task<CodDownloadModel> ValidateReturnLocationOnline(string Cn, uint BranchId)
        {
            return ReturnLocation(false, Cn, BranchId);
        }

        public Task<CodDownloadModel> ValidateReturnLocationLocal(string Cn, uint BranchId)
        {
            return ReturnLocation(true, Cn, BranchId);
        }

        public Task<EmployeeModel> GetByEmployeeNo(string EmpNo, uint BranchId)
        {
            return DB.First<EmployeeModel>("SELECT Emp_No, Emp_Name, Branch_Id FROM employees WHERE Emp_No = @EmpNo AND Branch_Id = @BranchId", new { EmpNo, BranchId });
        }

        public Task<List<CODRange>> GetCodRanges()
        {
            return DB.List<CODRange>("SELECT Start_Range, End_Range, Origin_Id FROM cod_ranges ORDER BY Start_Range");
        }

        /// <summary>
        /// True when the CN's latest status is AR or AC: it has reached its destination terminal.
        /// </summary>
        public async Task<bool> CheckTerminalStatus(string CN)
        {
            string status = await DB.First<string>("SELECT Status FROM shipment_status WHERE Item_No = @CN ORDER BY Status_Id DESC LIMIT 1", new { CN });
            return status == "AR" || status == "AC";
        }

        /// <summary>
        /// Replaces the stored Navigator pincode with a new random one of 6 digits.
        /// </summary>
        public async Task<bool> UpdateNavPincode()
        {
            string Pincode = RandomNumberGenerator.GetInt32(1000000).ToString("D6");
            return await DB.Execute("UPDATE nav_pincode SET Pincode = @Pincode", new { Pincode });
        }

        public Task<NavDeskUpdateModel> GetNavDeskUpdateURLs()
        {
            return DB.First<NavDeskUpdateModel>("SELECT Update_Url FROM nav_desk_update LIMIT 1", null);
        }

        /// <summary>
        /// Express centers matching the model's set fields (0 or empty: any); the name matches in
        /// part.
        /// </summary>
        public async Task<List<ExpressCenterModel>> GetExpressCenters(ExpressCenterModel model)
        {
            return await DB.List<ExpressCenterModel>("SELECT Express_Center_Id, Express_Center_Name, City_Id FROM express_centers WHERE (@Express_Center_Id = 0 OR Express_Center_Id = @Express_Center_Id) AND (@City_Id = 0 OR City_Id = @City_Id) AND (IFNULL(@Express_Center_Name, '') = '' OR Express_Center_Name LIKE CONCAT('%', @Express_Center_Name, '%')) ORDER BY Express_Center_Name", model);
        }

        public Task<List<ProductModel>> GetDivisions()
        {
            return DB.List<ProductModel>("SELECT Product_Id, Product_Name FROM products ORDER BY Product_Id");
        }

        public Task<List<InstructionModel>> GetSpecialInstructions()
        {
            return DB.List<InstructionModel>("SELECT Instruction_Id, Instruction_Name FROM special_instructions ORDER BY Instruction_Id");
        }

        private static Task<ShipperAdviceModel> ShipperAdvice(bool isLocal, string Cn, uint BranchId)
        {
            return DB.First<ShipperAdviceModel>("SELECT CN_Number, Advice FROM shipper_advices WHERE CN_Number = @Cn AND Branch_Id = @BranchId ORDER BY Shipper_Advice_Id DESC LIMIT 1", new { Cn, BranchId }, isLocal);
        }

        /// <summary>
        /// The CN's return location when it is this branch, else null.
        /// </summary>
        private static Task<CodDownloadModel> ReturnLocation(bool isLocal, string Cn, uint BranchId)
        {
            return DB.First<CodDownloadModel>("SELECT CN_Number, Return_Location_Id FROM return_locations WHERE CN_Number = @Cn AND Return_Location_Id = @BranchId", new { Cn, BranchId }, isLocal);
        }

        private static Aes Cipher()
        {
            string key = Environment.GetEnvironmentVariable("ELROLIA_CRYPT_KEY");
            var aes = Aes.Create();
            aes.Key = SHA256.HashData(Encoding.UTF8.GetBytes(string.IsNullOrEmpty(key) ? "elrolia" : key));
            return aes;
        }
    }
}
