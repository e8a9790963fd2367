using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using ELROLIA_Models.Oms;
using ELROLIA_IRepositories.Oms;

namespace ELROLIA_Repositories.Oms
{
    public class IncidentRepository : IIncidentRepository
    {
        public Task<List<IncidentModel>> GetByCN(string CN)
        {
            throw new NotImplementedException();
        }

        public Task<bool> Add(IncidentModel model)
        {
            throw new NotImplementedException();
        }

        public Task<bool> Delete(string cn, int branch_id)
        {
            throw new NotImplementedException();
        }

        public Task<List<IncidentReportModel>> IncidentReport(long TransId, string IncidentType, string DateFrom, string DateTo, string Zone, string City, string Hub)
        {
            throw new NotImplementedException();
        }

        public Task<List<IncidentTypeModel>> GetIncidentType()
        {
            throw new NotImplementedException();
        }
    }
}
