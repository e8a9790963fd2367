/*
 * Returns all courier types by awaiting a CourierTypeRepository created in the constructor;
 * nothing is wrapped or caught, so exceptions reach the caller.
 */
using ELROLIA_IBusinessLogics.Global;
using ELROLIA_IRepositories.Global;
using ELROLIA_Models.Global;
using ELROLIA_Repositories.Global;
using System;
using System.Collections.Generic;
using System.Threading.Tasks;

namespace QuataTor.Global
{
    public class CourierTypeLogic : ICourierTypeLogic
    {
        ICourierTypeRepository repo;
        private ELROLIA_Generics.GenericResponse gr;

        public CourierTypeLogic()
        {
            repo = new CourierTypeRepository();
            gr = new ELROLIA_Generics.GenericResponse();
        }

        public async Task<List<CourierTypeModel>> GetAllCouriersType()
        {
            return await repo.GetAllCourierType();
        }
    }
}
