using System.Collections.Generic;
using System.Threading.Tasks;
using ELROLIA_Models.Oms;
using ELROLIA_IRepositories.Oms;

namespace ELROLIA_Repositories.Oms
{
    public class AirPortMovementRepository : IAirPortMovementRepository
    {
        /// <summary>
        /// The gatepass Trans_Id of the branch (of that Trans_Type unless it is empty).
        /// </summary>
        internal static async Task<List<GatepassModel>> Gatepass(double Trans_Id, int Branch_Id, string Trans_Type)
        {
            return await DB.List<GatepassModel>(DispatchGatepassRepository.SelectGatepass + "WHERE Trans_Id = @Trans_Id AND Branch_Id = @Branch_Id "
                    + "AND (@Trans_Type = '' OR Trans_Type = @Trans_Type)", new { Trans_Id, Branch_Id, Trans_Type = Trans_Type ?? "" });
        }

        /// <summary>
        /// Records a dispatched bag or CN loaded for the airport on gatepass Trans_Id; false when it is
        /// not dispatched, a repeat raises Duplicate.
        /// </summary>
        public async Task<bool> Add(VanLoadingModel model)
        {
            return await DB.Execute("INSERT INTO airport_movement (Trans_Id, Trans_Type, Item_No, Branch_Id, Destination_Id, Pcs, Weight, Load_Date, Load_Time, User_Id) "
                    + "SELECT @Trans_Id, @Trans_Type, @Item_No, @Branch_Id, " + VandLoadingRepository.FromDispatch, VandLoadingRepository.Params(model));
        }

        public async Task<List<VanLoadingModel>> GetByTransId(double Trans_Id, int Branch_Id, string Trans_Type, bool isLocal)
        {
            return await DB.List<VanLoadingModel>("SELECT Trans_Id, Trans_Type, Item_No, Branch_Id, Destination_Id, Pcs, Weight, User_Id FROM airport_movement "
                    + "WHERE Trans_Id = @Trans_Id AND Branch_Id = @Branch_Id AND (@Trans_Type = '' OR Trans_Type = @Trans_Type) ORDER BY Airport_Movement_Id",
                    new { Trans_Id, Branch_Id, Trans_Type = Trans_Type ?? "" }, isLocal);
        }

        public Task<List<GatepassModel>> getGatepassDetail(double Trans_Id, int Branch_Id, string Trans_Type)
        {
            return Gatepass(Trans_Id, Branch_Id, Trans_Type);
        }
    }
}
