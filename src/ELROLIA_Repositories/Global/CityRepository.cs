using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using ELROLIA_Models.Global;
using ELROLIA_IRepositories.Global;

namespace ELROLIA_Repositories.Global
{
    public class CityRepository : ICityRepository
    {
        public Task<List<CityModel>> GetAllCities()
        {
            throw new NotImplementedException();
        }

        public Task<List<DepartmentModel>> GetAllDepartments()
        {
            throw new NotImplementedException();
        }
    }
}
