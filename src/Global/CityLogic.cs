/*
 * Forwards city and department lookups to a CityRepository built in the constructor, awaiting each
 * repository task and returning its list unchanged.
 */
using ELROLIA_IBusinessLogics.Global;
using ELROLIA_IRepositories.Global;
using ELROLIA_Models.Global;
using ELROLIA_Repositories.Global;
using System.Collections.Generic;
using System.Threading.Tasks;

namespace QuataTor.Global
{
    public class CityLogic : ICityLogic
    {
        private ICityRepository repo;

        public CityLogic()
        {
            repo = new CityRepository();
        }
        public async Task<List<CityModel>> GetAllCities()
        {
            return await repo.GetAllCities();
        }

        /// <summary>
        /// Department lists come from the same city repository rather than a separate one.
        /// </summary>
        public async Task<List<DepartmentModel>> GetAllDepartments()
        {
            return await repo.GetAllDepartments();
        }
    }
}
