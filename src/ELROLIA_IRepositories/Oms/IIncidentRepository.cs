/*
 * Declares async incident operations: reading by CN, adding, deleting by CN and branch, listing
 * incident types, and a report filtered by gatepass, type, dates, zone, city and hub.
 */
using System.Collections.Generic;
using System.Threading.Tasks;
using ELROLIA_Models.Oms;

namespace ELROLIA_IRepositories.Oms
{
    public interface IIncidentRepository
    {
        Task<List<IncidentModel>> GetByCN(string CN);
        Task<bool> Add(IncidentModel model);
        Task<bool> Delete(string cn, int branch_id);
        Task<List<IncidentReportModel>> IncidentReport(long TransId, string IncidentType, string DateFrom, string DateTo, string Zone, string City, string Hub);
        Task<List<IncidentTypeModel>> GetIncidentType();
    }
}
