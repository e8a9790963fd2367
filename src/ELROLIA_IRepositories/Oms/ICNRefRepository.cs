/*
 * Declares async access to reference CNs: reading by a filter model or by CN and branch (received
 * or arrived), saving a batch, and deleting by CN and branch.
 */
using System.Collections.Generic;
using System.Threading.Tasks;
using ELROLIA_Models.Global;

namespace ELROLIA_IRepositories.Oms
{
    public interface ICNRefRepository
    {
        Task<List<CNRefModel>> GetReferenceCN(CNRefModel model);
        Task<bool> SaveReferenceCN(List<CNRefModel> lst);
        Task<List<CNRefModel>> GetReceivedRefCn(string Cn_Number, uint Branch_Id);
        Task<List<CNRefModel>> GetArrivedRefCn(string Cn_Number, uint Branch_Id);
        Task<bool> DeleteReferenceCN(string Cn_Number, uint Branch_Id);
    }
}
