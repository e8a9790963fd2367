/*
 * Passes van-loading scans and gatepass queries to an AirPortMovementRepository that the
 * constructor creates. Add turns the repository's outcome, or its exception, into a
 * GenericResponse. The two read methods return the repository task unchanged, so their failures
 * reach the caller directly.
 */
using ELROLIA_Generics;
using ELROLIA_IBusinessLogics.Oms;
using ELROLIA_IRepositories.Oms;
using ELROLIA_Models.Oms;
using ELROLIA_Repositories.Oms;
using System;
using System.Collections.Generic;
using System.Threading.Tasks;

namespace QuataTor.Oms
{
    public class AirPortMovementLogic:IAirPortMovementLogic
    {
        IAirPortMovementRepository repo;
        public AirPortMovementLogic()
        {
            repo = new AirPortMovementRepository();
        }

        public async Task<GenericResponse> Add(VanLoadingModel model)
        {
            GenericResponse gr = new GenericResponse();
            try
            {
                // The boolean result sets both the success flag and the "ok"/"fail" text. The
                // model is echoed back either way, and a false result still carries
                // MessageType.info.
                var res = await repo.Add(model);
                gr.GenericObject = model;
                gr.IsSuccessfullyExecuted = res;
                gr.Message = res ? "ok" : "fail";
                gr.TypeOfMessage = GenericEnums.MessageType.info;
            }
            catch (Exception ex)
            {
                gr.GenericObject = null;
                gr.IsSuccessfullyExecuted = false;
                gr.TypeOfMessage = GenericEnums.MessageType.exception;
                // Contains is ordinal and case-sensitive, so only exception text holding exactly
                // "Duplicate" is replaced by the already-scanned message. Any other text is passed
                // through as it is.
                gr.Message = ex.Message.Contains("Duplicate") ? "Shipment already scanned" : ex.Message;
            }
            return gr;
        }
        public Task<List<VanLoadingModel>> GetByTransId(double Trans_Id, int Branch_Id, string Trans_Type, bool isLocal)
        {
            return repo.GetByTransId(Trans_Id, Branch_Id, Trans_Type, isLocal);
        }
        public Task<List<GatepassModel>> getGatepassDetail(double Trans_Id, int Branch_Id, string Trans_Type)
        {
            return repo.getGatepassDetail(Trans_Id, Branch_Id, Trans_Type);
        }
    }
}
