using System.Collections.Generic;
using System.Threading.Tasks;
using Dapper;
using ELROLIA_Models.Global;
using ELROLIA_IRepositories.Oms;

namespace ELROLIA_Repositories.Oms
{
    public class CNRefRepository : ICNRefRepository
    {
        public async Task<List<CNRefModel>> GetReferenceCN(CNRefModel model)
        {
            return await DB.List<CNRefModel>(
                    "SELECT CN_Number, CN_Ref, Branch_Id, Is_Generated FROM cn_ref WHERE CN_Number = @CN_Number AND Branch_Id = @Branch_Id ORDER BY CN_Ref",
                    new { model.CN_Number, model.Branch_Id });
        }

        /// <summary>
        /// Saves the reference CNs (Is_Generated 1) in one transaction; a reference already there
        /// raises the duplicate error.
        /// </summary>
        public async Task<bool> SaveReferenceCN(List<CNRefModel> lst)
        {
            using (var con = DB.Local())
            {
                await con.OpenAsync();
                using (var tx = con.BeginTransaction())
                {
                    int n = await con.ExecuteAsync("INSERT INTO cn_ref (CN_Ref, CN_Number, Branch_Id, Is_Generated) VALUES (@CN_Ref, @CN_Number, @Branch_Id, 1)", lst, tx);
                    tx.Commit();
                    return n > 0;
                }
            }
        }

        /// <summary>
        /// The reference CNs of the CN received at the branch.
        /// </summary>
        public async Task<List<CNRefModel>> GetReceivedRefCn(string Cn_Number, uint Branch_Id)
        {
            return await DB.List<CNRefModel>(
                    @"SELECT r.CN_Number, r.CN_Ref, r.Branch_Id, r.Is_Generated FROM cn_ref r
                    JOIN packet_receive p ON p.CN_Number = r.CN_Number AND p.CN_Ref = r.CN_Ref AND p.Branch_Id = r.Branch_Id
                    WHERE r.CN_Number = @Cn_Number AND r.Branch_Id = @Branch_Id ORDER BY r.CN_Ref",
                    new { Cn_Number, Branch_Id });
        }

        /// <summary>
        /// The reference CNs of the CN with an arrival (AR) at the branch, scanned by the
        /// reference itself or by the CN with that reference.
        /// </summary>
        public async Task<List<CNRefModel>> GetArrivedRefCn(string Cn_Number, uint Branch_Id)
        {
            return await DB.List<CNRefModel>(
                    @"SELECT r.CN_Number, r.CN_Ref, r.Branch_Id, r.Is_Generated FROM cn_ref r
                    WHERE r.CN_Number = @Cn_Number AND EXISTS (SELECT 1 FROM shipment_status s WHERE s.Status = 'AR' AND s.Branch_Id = @Branch_Id
                        AND (s.Item_No = r.CN_Ref OR (s.Item_No = r.CN_Number AND s.CN_Ref = r.CN_Ref)))
                    ORDER BY r.CN_Ref",
                    new { Cn_Number, Branch_Id });
        }

        public async Task<bool> DeleteReferenceCN(string Cn_Number, uint Branch_Id)
        {
            return await DB.Execute("DELETE FROM cn_ref WHERE CN_Number = @Cn_Number AND Branch_Id = @Branch_Id", new { Cn_Number, Branch_Id });
        }
    }
}
