/*
 * Declares incident lookup by CN, adding, deletion by CN and branch, incident types and a filtered
 * report.
 */
using System.Collections.Generic;
using System.Threading.Tasks;
using ELROLIA_Generics;
using ELROLIA_Models.Oms;

namespace ELROLIA_IBusinessLogics.Oms
{
    public interface IIncidentLogic
    {
        Task<GenericResponse> GetByCN(string CN);
        Task<GenericResponse> Add(IncidentModel model);
        Task<GenericResponse> Delete(string cn, int branch_id);
        Task<List<IncidentTypeModel>> GetIncidentType();
        /// <summary>
        /// Filters travel as strings, except the long TransId.
        /// </summary>
        Task<GenericResponse> IncidentReport(long TransId, string IncidentType, string DateFrom, string DateTo, string Zone, string City, string Hub);
    }
}
