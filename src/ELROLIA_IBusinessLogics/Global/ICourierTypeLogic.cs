/*
 * Declares one parameterless lookup returning every courier type as a list.
 */
using System.Collections.Generic;
using System.Threading.Tasks;
using ELROLIA_Models.Global;

namespace ELROLIA_IBusinessLogics.Global
{
    public interface ICourierTypeLogic
    {
        Task<List<CourierTypeModel>> GetAllCouriersType();
    }
}
