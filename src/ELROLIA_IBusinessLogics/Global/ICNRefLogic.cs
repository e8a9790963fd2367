/*
 * Declares reference-CN operations, most keyed by a CN number and a branch, each answering with a
 * GenericResponse whose GenericObject can carry the result.
 */
using System.Collections.Generic;
using System.Threading.Tasks;
using ELROLIA_Generics;
using ELROLIA_Models.Global;

namespace ELROLIA_IBusinessLogics.Global
{
    public interface ICNRefLogic
    {
        Task<GenericResponse> GetReferenceCN(CNRefModel model);
        /// <summary>
        /// Takes a list, so several references are saved in one call.
        /// </summary>
        Task<GenericResponse> SaveReferenceCN(List<CNRefModel> lst);
        Task<GenericResponse> GetReceivedRefCn(string Cn_Number, uint Branch_Id);
        Task<GenericResponse> DeleteReferenceCN(string Cn_Number, uint Branch_Id);
        Task<GenericResponse> GetArrivedRefCn(string Cn_Number, uint Branch_Id);
    }
}
