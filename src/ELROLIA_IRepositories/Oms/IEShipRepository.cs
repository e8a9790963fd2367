/*
 * Declares two async EShip reports, a detail list and a summary, both filtered by zone, branch,
 * courier and booking date passed as strings.
 */
using System.Collections.Generic;
using System.Threading.Tasks;
using ELROLIA_Models.Oms;

namespace ELROLIA_IRepositories.Oms
{
    public interface IEShipRepository
    {
        Task<List<EShipReportModel>> GetEShipReport(string Zone, string Branch_Id, string CourierId, string Book_Date);
        Task<List<EShipSummaryModel>> GetEShipDataSyncReport(string Zone, string Branch_Id, string CourierId, string Book_Date);
    }
}
