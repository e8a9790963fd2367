using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using ELROLIA_Models.Oms;
using ELROLIA_IRepositories.Oms;

namespace ELROLIA_Repositories.Oms
{
    public class EShipRepository : IEShipRepository
    {
        public Task<List<EShipReportModel>> GetEShipReport(string Zone, string Branch_Id, string CourierId, string Book_Date)
        {
            throw new NotImplementedException();
        }

        public Task<List<EShipSummaryModel>> GetEShipDataSyncReport(string Zone, string Branch_Id, string CourierId, string Book_Date)
        {
            throw new NotImplementedException();
        }
    }
}
