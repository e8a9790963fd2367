/*
 * Reads the cities and departments tables, each sorted by name, from the local database, since
 * DB.List defaults to local.
 */
using System.Collections.Generic;
using System.Threading.Tasks;
using ELROLIA_Models.Global;
using ELROLIA_IRepositories.Global;

namespace ELROLIA_Repositories.Global
{
    public class CityRepository : ICityRepository
    {
        public async Task<List<CityModel>> GetAllCities()
        {
            // Zone comes along with each city, and an empty table gives an empty list rather than
            // null.
            return await DB.List<CityModel>("SELECT City_Id, City_Name, Zone FROM cities ORDER BY City_Name");
        }

        public async Task<List<DepartmentModel>> GetAllDepartments()
        {
            return await DB.List<DepartmentModel>("SELECT Department_Id, Department_Name FROM departments ORDER BY Department_Name");
        }
    }
}
