using System.Collections.Generic;
using System.Threading.Tasks;
using Dapper;
using ELROLIA_Models.Oms;
using ELROLIA_IRepositories.Oms;
using ELROLIA_Repositories.Global;

namespace ELROLIA_Repositories.Oms
{
    public class IncidentRepository : IIncidentRepository
    {
        public async Task<List<IncidentModel>> GetByCN(string CN)
        {
            return await DB.List<IncidentModel>(@"SELECT Incident_Id, CN_Number, Branch_Id, Incident_Type_Id, Remarks, User_Id,
                    CAST(Incident_Date AS CHAR) AS Incident_Date, CAST(Incident_Time AS CHAR) AS Incident_Time
                    FROM incidents WHERE CN_Number = @CN ORDER BY Incident_Id", new { CN });
        }

        public async Task<bool> Add(IncidentModel model)
        {
            return await DB.Execute(@"INSERT INTO incidents (CN_Number, Branch_Id, Incident_Type_Id, Remarks, User_Id, Incident_Date, Incident_Time)
                    VALUES (@CN_Number, @Branch_Id, @Incident_Type_Id, @Remarks, @User_Id, CURDATE(), CURTIME())", model);
        }

        /// <summary>
        /// Deletes the CN's incidents at the branch and their images; true when an incident was deleted.
        /// </summary>
        public async Task<bool> Delete(string cn, int branch_id)
        {
            using (var con = DB.Local())
            {
                await con.OpenAsync();
                using (var tx = con.BeginTransaction())
                {
                    var p = new { cn, branch_id };
                    await con.ExecuteAsync("DELETE FROM incident_images WHERE CN_Number = @cn AND Branch_Id = @branch_id", p, tx);
                    int n = await con.ExecuteAsync("DELETE FROM incidents WHERE CN_Number = @cn AND Branch_Id = @branch_id", p, tx);
                    tx.Commit();
                    return n > 0;
                }
            }
        }

        /// <summary>
        /// Incidents recorded from DateFrom to DateTo; TransId 0, IncidentType (an id), Zone, City (an id)
        /// and Hub (the incident's branch id) '' mean any. With a TransId: the CNs loaded on that
        /// gatepass, alone or in a bag.
        /// </summary>
        public Task<List<IncidentReportModel>> IncidentReport(long TransId, string IncidentType, string DateFrom, string DateTo, string Zone, string City, string Hub)
        {
            return ReportsLocalRepository.Incidents("LEFT JOIN " + ReportsLocalRepository.Load + " x ON x.Trans_Id = @TransId AND",
                @"(@TransId = 0 OR x.Trans_Id IS NOT NULL) AND (@IncidentType = '' OR i.Incident_Type_Id = @IncidentType)
                AND (@Zone = '' OR b.Zone = @Zone) AND (@City = '' OR b.City_Id = @City) AND (@Hub = '' OR i.Branch_Id = @Hub)",
                new { TransId, IncidentType, DateFrom, DateTo, Zone, City, Hub });
        }

        public async Task<List<IncidentTypeModel>> GetIncidentType()
        {
            return await DB.List<IncidentTypeModel>("SELECT Incident_Type_Id, Incident_Type_Name FROM incident_types ORDER BY Incident_Type_Name");
        }
    }
}
