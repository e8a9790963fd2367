using ELROLIA_IBusinessLogics.Global;
using ELROLIA_IRepositories.Global;
using ELROLIA_IRepositories.Oms;
using ELROLIA_Models.Global;
using ELROLIA_Models.Oms;
using ELROLIA_Repositories.Global;
using System;
using System.Collections.Generic;
using System.Threading.Tasks;

namespace QuataTor.Global
{
    /// <summary>
    /// The shared response object keeps fields between calls, so a failed call after a success
    /// still carries the old GenericObject and IsValid.
    /// </summary>
    public class CourierLogic : ICourierLogic
    {
        private ICourierRepository repo;
        private ELROLIA_Generics.GenericResponse gr;

        public CourierLogic()
        {
            repo = new CourierRepository();
            gr = new ELROLIA_Generics.GenericResponse();
        }

        public async Task<List<CourierModel>> GetAllCouriers(uint branch_id)
        {
            return await repo.GetAllCouriers(branch_id);
        }

        public async Task<List<CourierModel>> GetAllGlobalCouriers()
        {
            return await repo.GetAllGlobalCouriers();
        }

        /// <summary>
        /// The exception path leaves IsValid and GenericObject as they were before the call.
        /// </summary>
        public async Task<ELROLIA_Generics.GenericResponse> AddCourier(CourierModel model)
        {
            try
            {
                gr.GenericObject = await repo.AddCourier(model);
                gr.IsSuccessfullyExecuted = true;
                gr.Message = ELROLIA_Generics.GenericMessages.Ok();
                gr.TypeOfMessage = ELROLIA_Generics.GenericEnums.MessageType.Success;
                gr.IsValid = true;
            }
            catch (Exception ex)
            {
                gr.IsSuccessfullyExecuted = false;
                gr.TypeOfMessage = ELROLIA_Generics.GenericEnums.MessageType.Error;
                gr.Message = ex.Message;
            }
            return gr;
        }


        /// <summary>
        /// An existing code marks the response invalid but changes nothing else, so message and
        /// success flag keep earlier values.
        /// </summary>
        public async Task<ELROLIA_Generics.GenericResponse> CheckCourierCodeExists(int Station_ID, string Cour_Code)
        {
            try
            {
                bool IsExist = false;
                IsExist = await repo.CheckCourierCodeExists(Station_ID, Cour_Code);
                if (IsExist)
                {
                    gr.IsValid = false;
                }
                else
                {
                    gr.IsValid = true;
                    gr.IsSuccessfullyExecuted = true;
                    gr.Message = ELROLIA_Generics.GenericMessages.Ok();
                    gr.TypeOfMessage = ELROLIA_Generics.GenericEnums.MessageType.Success;
                }

            }
            catch (Exception ex)
            {
                gr.IsSuccessfullyExecuted = false;
                gr.TypeOfMessage = ELROLIA_Generics.GenericEnums.MessageType.Error;
                gr.Message = ex.Message;
            }
            return gr;
        }


        public async Task<ELROLIA_Generics.GenericResponse> DeleteCourierByID(int Cour_ID)
        {

            try
            {

                bool result = await repo.DeleteCourierByID(Cour_ID);
                // A false result from the store is reported as a generic error, not a not-found.
                if (result)
                {
                    gr.IsSuccessfullyExecuted = true;
                    gr.Message = "Successfully Deleted.";

                    return gr;
                }
                else
                {
                    gr.IsSuccessfullyExecuted = false;
                    gr.Message = "Error occured";

                    return gr;
                }

            }
            catch (Exception ex)
            {

                gr.IsSuccessfullyExecuted = false;
                gr.Message = ex.Message;
                return gr;
            }
        }

    }
}
