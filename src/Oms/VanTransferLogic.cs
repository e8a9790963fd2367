/*
 * Reads loading and gatepass details by transaction id and saves van transfers through a
 * VanTransferRepository built in the constructor. Only SaveVanTransfer wraps its result in a
 * GenericResponse; the two readers return repository tasks directly.
 */
using ELROLIA_Generics;
using ELROLIA_IBusinessLogics.Oms;
using ELROLIA_IRepositories.Oms;
using ELROLIA_Models.Oms;
using ELROLIA_Models.ViewModels;
using ELROLIA_Repositories.Oms;
using System;
using System.Collections.Generic;
using System.Threading.Tasks;

namespace QuataTor.Oms
{
    public class VanTransferLogic : IVanTransferLogic
    {
        IVanTransferRepository repo;
        public VanTransferLogic()
        {
            repo = new VanTransferRepository();
        }

        public Task<List<VanLoadingModel>> GetByTransId(double Trans_Id, int Branch_Id)
        {
            return repo.GetByTransId(Trans_Id, Branch_Id);
        }

        public Task<List<GatepassModel>> getGatepassDetail(double Trans_Id, int Branch_Id)
        {
            return repo.getGatepassDetail(Trans_Id, Branch_Id);
        }

        public async Task<GenericResponse> SaveVanTransfer(VanTransferViewModel model)
        {
            GenericResponse gr = new GenericResponse();
            try
            {
                var res = await repo.SaveVanTransfer(model);
                // Both a false result and an exception set IsValid true with TypeOfMessage
                // NotWorking, so IsSuccessfullyExecuted is the field that tells success from
                // failure.
                if(res)
                {
                    gr.GenericObject = model;
                    gr.IsValid = true;
                    gr.IsSuccessfullyExecuted = true;
                    gr.Message = "ok";
                    gr.TypeOfMessage = GenericEnums.MessageType.Success;
                }
                else
                {
                    gr.GenericObject = null;
                    gr.IsValid = true;
                    gr.IsSuccessfullyExecuted = false;
                    gr.Message = "Failed to transfer gatepass";
                    gr.TypeOfMessage = GenericEnums.MessageType.NotWorking;
                }
                return gr;
            }
            catch (Exception ex)
            {
                gr.GenericObject = null;
                gr.IsValid = true;
                gr.IsSuccessfullyExecuted = false;
                // The exception's message takes the place of the fixed failure text.
                gr.Message = ex.Message;
                gr.TypeOfMessage = GenericEnums.MessageType.NotWorking;
                return gr;
            }
        }
    }
}
