using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using Dapper;
using ELROLIA_Models.Global;
using ELROLIA_IRepositories.Global;

namespace ELROLIA_Repositories.Global
{
    public class CityRepository : ICityRepository
    {
        public async Task<List<CityModel>> GetAllCities()
        {
            using (var con = DB.Local())
            {
                return (await con.QueryAsync<CityModel>("SELECT City_Id, City_Name, Zone FROM cities ORDER BY City_Name")).ToList();
            }
        }

        public async Task<List<DepartmentModel>> GetAllDepartments()
        {
            using (var con = DB.Local())
            {
                return (await con.QueryAsync<DepartmentModel>("SELECT Department_Id, Department_Name FROM departments ORDER BY Department_Name")).ToList();
            }
        }
    }
}
