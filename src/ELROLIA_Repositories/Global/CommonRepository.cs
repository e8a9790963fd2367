using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using Dapper;
using ELROLIA_Models.Global;
using ELROLIA_Models.Oms;
using ELROLIA_IRepositories.Global;

namespace ELROLIA_Repositories.Global
{
    public class CommonRepository : ICommonRepository
    {
        public Task<TrackinigViewModel> GetFinalStatus(string item_no, uint Branch_Id)
        {
            throw new NotImplementedException();
        }

        /// <summary>
        /// The reference CNs of the CN at the branch, unsaved ones (Is_Generated 0) first; null
        /// when there are none.
        /// </summary>
        public async Task<List<CNRefModel>> GetRefCn(string Cn_Number, uint Branch_Id)
        {
            using (var con = DB.Local())
            {
                var res = (await con.QueryAsync<CNRefModel>(
                    "SELECT CN_Number, CN_Ref, Branch_Id, Is_Generated FROM cn_ref WHERE CN_Number = @Cn_Number AND Branch_Id = @Branch_Id ORDER BY Is_Generated, CN_Ref",
                    new { Cn_Number, Branch_Id })).ToList();
                return res.Count > 0 ? res : null;
            }
        }

        public Task<List<UserCounterModel>> getUserCounter(uint Branchid, string eDate)
        {
            throw new NotImplementedException();
        }

        public Task<string> Encrypt(string textToEncrypt)
        {
            throw new NotImplementedException();
        }

        public Task<string> Decrypt(string textToDecrypt)
        {
            throw new NotImplementedException();
        }

        public Task<bool> AddBook(string CnFrom, string CnTo, string BranchId, bool IsOnline)
        {
            throw new NotImplementedException();
        }

        public Task<List<BookTypeModel>> GetAllBooksType()
        {
            throw new NotImplementedException();
        }

        public Task<List<ProductSeriesModel>> GetProductSeries()
        {
            throw new NotImplementedException();
        }

        public Task<BookingModel> ValidateCashCODDest(string Cn, uint BranchId, bool IsOnline)
        {
            throw new NotImplementedException();
        }

        public Task<bool> IsCod(string Short_CN)
        {
            throw new NotImplementedException();
        }

        public Task<bool> IsCodLocal(string Short_CN, string FullCn, bool IsLoginBarcode)
        {
            throw new NotImplementedException();
        }

        public Task<List<ProvinceModel>> GetProvinces()
        {
            throw new NotImplementedException();
        }

        public Task<ShipperAdviceModel> ValidateShipperAdviceOnline(string Cn, uint BranchId)
        {
            throw new NotImplementedException();
        }

        public Task<ShipperAdviceModel> ValidateShipperAdviceLocal(string Cn, uint BranchId)
        {
            throw new NotImplementedException();
        }

        public Task<CodDownloadModel> ValidateReturnLocationOnline(string Cn, uint BranchId)
        {
            throw new NotImplementedException();
        }

        public Task<CodDownloadModel> ValidateReturnLocationLocal(string Cn, uint BranchId)
        {
            throw new NotImplementedException();
        }

        public Task<EmployeeModel> GetByEmployeeNo(string EmpNo, uint BranchId)
        {
            throw new NotImplementedException();
        }

        public Task<List<CODRange>> GetCodRanges()
        {
            throw new NotImplementedException();
        }

        public Task<bool> CheckTerminalStatus(string CN)
        {
            throw new NotImplementedException();
        }

        public Task<bool> UpdateNavPincode()
        {
            throw new NotImplementedException();
        }

        public Task<NavDeskUpdateModel> GetNavDeskUpdateURLs()
        {
            throw new NotImplementedException();
        }

        public Task<List<ExpressCenterModel>> GetExpressCenters(ExpressCenterModel model)
        {
            throw new NotImplementedException();
        }

        public Task<List<ProductModel>> GetDivisions()
        {
            throw new NotImplementedException();
        }

        public Task<List<InstructionModel>> GetSpecialInstructions()
        {
            throw new NotImplementedException();
        }
    }
}
