/*
 * Wraps role reads and the role-rights update in GenericResponse objects. Any exception becomes a
 * ServerError response that carries the exception message. GetMenusRoleId instead returns the
 * repository result directly and lets exceptions through.
 */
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
        /// Created in the constructor and shared by every method below.
        /// </summary>
        private IRoleRepository repo;
        public RoleLogic()
        {
            repo = new RoleRepository();
        }

        public async System.Threading.Tasks.Task<GenericResponse> GetAll()
        {
            GenericResponse gr = new GenericResponse();
            try
            {
                var res = await repo.GetAll();
                // On success only IsSuccessfullyExecuted and GenericObject are set.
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
        /// A missing role is not an error here: whatever the repository returns, null included,
        /// becomes the payload, and success is set to true.
        /// </summary>
        public async System.Threading.Tasks.Task<GenericResponse> GetById(int id)
        {
            GenericResponse gr = new GenericResponse();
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
        /// IsSuccessfullyExecuted mirrors the repository's boolean, and the input model is echoed
        /// back as the payload even when the update reports false.
        /// </summary>
        public async System.Threading.Tasks.Task<GenericResponse> Update(RoleRightModel model)
        {
            GenericResponse gr = new GenericResponse();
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
        /// There is no try/catch here, so failures reach the caller instead of becoming a
        /// ServerError response.
        /// </summary>
        public async System.Threading.Tasks.Task<System.Collections.Generic.List<MenuModel>> GetMenusRoleId(int roleid, string app)
        {
            return await repo.GetMenusRoleId(roleid,app);
        }
    }
}
