/*
 * Lists every courier type from the local database, ordered by id.
 */
using System.Collections.Generic;
using System.Threading.Tasks;
using ELROLIA_Models.Global;
using ELROLIA_IRepositories.Global;

namespace ELROLIA_Repositories.Global
{
    public class CourierTypeRepository : ICourierTypeRepository
    {
        public async Task<List<CourierTypeModel>> GetAllCourierType()
        {
            return await DB.List<CourierTypeModel>("SELECT Courier_Type_Id, Courier_Type_Name FROM courier_types ORDER BY Courier_Type_Id");
        }
    }
}
