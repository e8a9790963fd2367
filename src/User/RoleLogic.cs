using ELROLIA_Generics;
using ELROLIA_IBusinessLogics.User;
using ELROLIA_IRepositories.User;
using ELROLIA_Models.User;
using ELROLIA_Repositories.User;
using System;

namespace QuataTor.User
{
    public partial class RoleLogic : IRoleLogic
    {
        /// <summary>
        /// Created here rather than injected, so this class always uses RoleRepository.
        /// </summary>
        private IRoleRepository repo;
        /// <summary>
        /// A single response object is shared by every call on this instance. Each method sets only
        /// some of its fields, so values from an earlier call, such as Message or TypeOfMessage,
        /// remain on later replies.
        /// </summary>
        private GenericResponse gr;
        public RoleLogic()
        {
            repo = new RoleRepository();
            gr = new GenericResponse();
        }

        public async System.Threading.Tasks.Task<GenericResponse> GetAll()
        {
            try
            {
                var res = await repo.GetAll();
                // On success only IsSuccessfullyExecuted and GenericObject are set. TypeOfMessage
                // is never set to OK here.
                gr.IsSuccessfullyExecuted = true;
                gr.GenericObject = res;
            }
            catch (Exception ex)
            {
                gr.IsSuccessfullyExecuted = false;
                gr.TypeOfMessage = GenericEnums.MessageType.ServerError;
                gr.Message = ex.Message;
            }

            return gr;
        }

        public async System.Threading.Tasks.Task<GenericResponse> GetById(int id)
        {
            try
            {
                var res = await repo.GetById(id);
                gr.IsSuccessfullyExecuted = true;
                gr.GenericObject = res;
            }
            catch (Exception ex)
            {
                gr.IsSuccessfullyExecuted = false;
                gr.TypeOfMessage = GenericEnums.MessageType.ServerError;
                gr.Message = ex.Message;
            }

            return gr;
        }

        /// <summary>
        /// IsSuccessfullyExecuted mirrors the repository's bool. GenericObject echoes the input
        /// model whether or not the update succeeded.
        /// </summary>
        public async System.Threading.Tasks.Task<GenericResponse> Update(RoleRightModel model)
        {
            try
            {
                var res = await repo.Update(model);
                gr.IsSuccessfullyExecuted = res;
                gr.GenericObject = model;
            }
            catch (Exception ex)
            {
                gr.IsSuccessfullyExecuted = false;
                gr.TypeOfMessage = GenericEnums.MessageType.ServerError;
                gr.Message = ex.Message;
            }

            return gr;
        }

        /// <summary>
        /// Unlike the other methods, this one is not wrapped, so repository exceptions reach the
        /// caller.
        /// </summary>
        public async System.Threading.Tasks.Task<System.Collections.Generic.List<MenuModel>> GetMenusRoleId(int roleid, string app)
        {
            return await repo.GetMenusRoleId(roleid,app);
        }
    }
}
