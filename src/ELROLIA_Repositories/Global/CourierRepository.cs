using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using ELROLIA_Models.Global;
using ELROLIA_IRepositories.Global;

namespace ELROLIA_Repositories.Global
{
    public class CourierRepository : ICourierRepository
    {
        public Task<CourierModel> AddCourier(CourierModel model)
        {
            throw new NotImplementedException();
        }

        public Task<bool> CheckCourierCodeExists(int Station_ID, string Cour_Code)
        {
            throw new NotImplementedException();
        }

        public Task<bool> DeleteCourierByID(int Cour_ID)
        {
            throw new NotImplementedException();
        }

        public Task<List<CourierModel>> GetAllCouriers(uint branch_id)
        {
            throw new NotImplementedException();
        }

        public Task<List<CourierModel>> GetAllGlobalCouriers()
        {
            throw new NotImplementedException();
        }
    }
}
