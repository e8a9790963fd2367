/*
 * Declares two parameterless lookups: every city and every department, as lists of models.
 */
using System.Collections.Generic;
using System.Threading.Tasks;
using ELROLIA_Models.Global;

namespace ELROLIA_IBusinessLogics.Global
{
    public interface ICityLogic
    {
        Task<List<CityModel>> GetAllCities();
        Task<List<DepartmentModel>> GetAllDepartments();
    }
}
