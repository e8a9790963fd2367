/*
 * Declares the same two parameterless lookups as ICityLogic: all cities and all departments.
 */
using System.Collections.Generic;
using System.Threading.Tasks;
using ELROLIA_Models.Global;

namespace ELROLIA_IRepositories.Global
{
    public interface ICityRepository
    {
        Task<List<CityModel>> GetAllCities();
        Task<List<DepartmentModel>> GetAllDepartments();
    }
}
