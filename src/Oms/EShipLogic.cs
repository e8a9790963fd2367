/*
 * Forwards e-ship report requests to an EShipRepository created in the constructor, awaiting each
 * result and returning it unchanged, with no response wrapper and no exception handling.
 */
using ELROLIA_IBusinessLogics.Oms;
using ELROLIA_IRepositories.Oms;
using ELROLIA_Models.Oms;
using ELROLIA_Repositories.Oms;
using System.Collections.Generic;
using System.Threading.Tasks;

namespace QuataTor.Oms
{
    public class EShipLogic : IEShipLogic
    {
        private IEShipRepository repo;
        public EShipLogic()
        {
            repo = new EShipRepository();
        }

        /// <summary>
        /// All four filters, including Branch_Id, arrive as strings and are passed in the same
        /// order; the sync report below takes identical filters but returns summary models.
        /// </summary>
        public async Task<List<EShipReportModel>> GetEShipReport(string Zone, string Branch_Id,string CourierId,string Book_Date)
        {
            return await repo.GetEShipReport(Zone,Branch_Id,CourierId,Book_Date);
        }

        public async Task<List<EShipSummaryModel>> GetEShipDataSyncReport(string Zone, string Branch_Id, string CourierId, string Book_Date)
        {
            return await repo.GetEShipDataSyncReport(Zone, Branch_Id, CourierId, Book_Date);
        }
    }
}
