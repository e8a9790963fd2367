/*
 * One parameterless lookup, named GetAllCourierType where ICourierTypeLogic says
 * GetAllCouriersType.
 */
using System.Collections.Generic;
using System.Threading.Tasks;
using ELROLIA_Models.Global;

namespace ELROLIA_IRepositories.Global
{
    public interface ICourierTypeRepository
    {
        Task<List<CourierTypeModel>> GetAllCourierType();
    }
}
