using System.Collections.Generic;
using System.Threading.Tasks;
using Dapper;
using ELROLIA_Generics;
using ELROLIA_Models.Oms;
using ELROLIA_IRepositories.Oms;
using MySqlConnector;

namespace ELROLIA_Repositories.Oms
{
    public class VandLoadingRepository : IVandLoadingRepository
    {
        /// <summary>
        /// The tail of an INSERT ... SELECT that fills destination, pieces (a bag: its row count) and
        /// weight from the dispatch rows of a bag or a CN; no row is written when it is not dispatched.
        /// </summary>
        internal const string FromDispatch = "MAX(Destination_Id), IF(@IsBag, COUNT(*), SUM(Pcs)), SUM(Weight), CURDATE(), CURTIME(), @User_Id "
            + "FROM dispatch WHERE Branch_Id = @Branch_Id AND IF(@IsBag, Mbag = @Item_No OR Pbag = @Item_No, Item_No = @Item_No) HAVING COUNT(*) > 0";

        internal const string Columns = "Trans_Id, Trans_Id_From, Item_No, Item_Type, Branch_Id, Destination_Id, Pcs, Weight";

        /// <summary>
        /// The model's values plus IsBag (third character M or P) and Item_Type ("1" bag, "0" CN).
        /// </summary>
        internal static object Params(VanLoadingModel m)
        {
            string item = m.Item_No ?? "";
            bool isBag = item.Length > 2 && "MP".Contains(char.ToUpper(item[2]));
            return new { m.Trans_Id, m.Trans_Id_From, Item_No = item, m.Branch_Id, m.Trans_Type, m.User_Id, IsBag = isBag, Item_Type = isBag ? "1" : "0" };
        }

        /// <summary>
        /// Runs a loading insert on the open gatepass Trans_Id; answers "ok", or why nothing was loaded.
        /// </summary>
        internal static async Task<string> Load(VanLoadingModel model, string sql, string notFound)
        {
            using (var con = DB.Local())
            {
                int? closed = await con.QueryFirstOrDefaultAsync<int?>("SELECT Is_Closed FROM gatepass WHERE Trans_Id = @Trans_Id AND Branch_Id = @Branch_Id", new { model.Trans_Id, model.Branch_Id });
                if (closed == null)
                    return "Gatepass not found";
                if (closed != 0)
                    return "Gatepass is closed";
                try
                {
                    return await con.ExecuteAsync(sql, Params(model)) > 0 ? GenericMessages.Ok() : notFound;
                }
                catch (MySqlException ex) when (ex.ErrorCode == MySqlErrorCode.DuplicateKeyEntry)
                {
                    return "Item already loaded";
                }
            }
        }

        /// <summary>
        /// The dispatch rows of a bag as the GenericObject; not successful when there are none.
        /// </summary>
        internal static async Task<GenericResponse> Bag(string BagNo, uint Branch_id)
        {
            var rows = await DB.List<DispatchModel>(DispatchRepository.Select("dispatch")
                + "WHERE d.Branch_Id = @Branch_id AND (d.Mbag = @BagNo OR d.Pbag = @BagNo) ORDER BY d.Dispatch_Id", new { BagNo, Branch_id });
            return Found(rows.Count > 0, rows, "Bag not found");
        }

        /// <summary>
        /// The local van_loading rows that match the condition, in loading order.
        /// </summary>
        internal static async Task<List<VanLoadingModel>> Loading(string where, object param)
        {
            return await DB.List<VanLoadingModel>("SELECT " + Columns + ", User_Id FROM van_loading WHERE " + where + " ORDER BY Van_Loading_Id", param);
        }

        internal static GenericResponse Found(bool found, object obj, string notFound)
        {
            return new GenericResponse
            {
                IsValid = found,
                IsSuccessfullyExecuted = found,
                Message = found ? GenericMessages.Ok() : notFound,
                TypeOfMessage = found ? GenericEnums.MessageType.Success : GenericEnums.MessageType.info,
                GenericObject = found ? obj : null
            };
        }

        public Task<GenericResponse> GetBag(string BagNo, uint Branch_id)
        {
            return Bag(BagNo, Branch_id);
        }

        public async Task<bool> DeleteCN(string Cn, double TransId, uint BranchId)
        {
            return await DB.Execute("DELETE FROM van_loading WHERE Trans_Id = @TransId AND Item_No = @Cn AND Branch_Id = @BranchId", new { Cn, TransId, BranchId });
        }

        /// <summary>
        /// Loads a dispatched bag or CN on an open gatepass; a repeat scan answers "Item already loaded".
        /// </summary>
        public Task<string> Add(VanLoadingModel model)
        {
            return Load(model, "INSERT INTO van_loading (" + Columns + ", Load_Date, Load_Time, User_Id) SELECT @Trans_Id, 0, @Item_No, @Item_Type, @Branch_Id, " + FromDispatch, "Item is not dispatched");
        }

        public Task<List<VanLoadingModel>> GetVandLoadingByTransId(long Trans_Id, uint branch_id)
        {
            return Loading("Trans_Id = @Trans_Id AND Branch_Id = @branch_id", new { Trans_Id, branch_id });
        }
    }
}
