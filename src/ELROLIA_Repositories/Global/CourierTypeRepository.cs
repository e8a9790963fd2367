using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using ELROLIA_Models.Global;
using ELROLIA_IRepositories.Global;

namespace ELROLIA_Repositories.Global
{
    public class CourierTypeRepository : ICourierTypeRepository
    {
        public Task<List<CourierTypeModel>> GetAllCourierType()
        {
            throw new NotImplementedException();
        }
    }
}
