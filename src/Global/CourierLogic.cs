/*
 * Courier lookups go straight to a CourierRepository created in the constructor. The add,
 * code-check and delete calls catch exceptions and report the outcome in a fresh GenericResponse.
 * AddCourier returns the repository's result as GenericObject. CheckCourierCodeExists treats an
 * unused code as the success case, and DeleteCourierByID reports its bool result only through
 * IsSuccessfullyExecuted and Message.
 */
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
    /// Courier rules; each call builds its own response.
    /// </summary>
    public class CourierLogic : ICourierLogic
    {
        private ICourierRepository repo;

        public CourierLogic()
        {
            repo = new CourierRepository();
        }

        public async Task<List<CourierModel>> GetAllCouriers(uint branch_id)
        {
            return await repo.GetAllCouriers(branch_id);
        }

        public async Task<List<CourierModel>> GetAllGlobalCouriers()
        {
            return await repo.GetAllGlobalCouriers();
        }

        public async Task<ELROLIA_Generics.GenericResponse> AddCourier(CourierModel model)
        {
            ELROLIA_Generics.GenericResponse gr = new ELROLIA_Generics.GenericResponse();
            try
            {
                // Whatever AddCourier returns is stored as GenericObject; the success fields are
                // set only after the await completes without throwing.
                gr.GenericObject = await repo.AddCourier(model);
                gr.IsSuccessfullyExecuted = true;
                gr.Message = ELROLIA_Generics.GenericMessages.Ok();
                gr.TypeOfMessage = ELROLIA_Generics.GenericEnums.MessageType.Success;
                gr.IsValid = true;
            }
            catch (Exception ex)
            {
                // GenericObject and IsValid are not assigned on this path, so they keep whatever a
                // new GenericResponse starts with.
                gr.IsSuccessfullyExecuted = false;
                gr.TypeOfMessage = ELROLIA_Generics.GenericEnums.MessageType.Error;
                gr.Message = ex.Message;
            }
            return gr;
        }


        /// <summary>
        /// An existing code marks the response invalid and sets nothing else.
        /// </summary>
        public async Task<ELROLIA_Generics.GenericResponse> CheckCourierCodeExists(int Station_ID, string Cour_Code)
        {
            ELROLIA_Generics.GenericResponse gr = new ELROLIA_Generics.GenericResponse();
            try
            {
                // A true result means the code is already present for that station, so IsValid
                // answers whether the code is still free.
                bool IsExist = await repo.CheckCourierCodeExists(Station_ID, Cour_Code);
                if (IsExist)
                {
                    gr.IsValid = false;
                }
                else
                {
                    // Only a free code produces a successful response with the Ok message and
                    // Success type.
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
            ELROLIA_Generics.GenericResponse gr = new ELROLIA_Generics.GenericResponse();

            try
            {

                // This method never sets IsValid or TypeOfMessage; callers must read
                // IsSuccessfullyExecuted and Message to learn the outcome.
                bool result = await repo.DeleteCourierByID(Cour_ID);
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

                // The exception text replaces the fixed messages, which tells a thrown error apart
                // from a false repository result.
                gr.IsSuccessfullyExecuted = false;
                gr.Message = ex.Message;
                return gr;
            }
        }

    }
}
