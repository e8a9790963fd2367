/*
 * Declares storing an incident log image; the result is an int.
 */
using System.Threading.Tasks;
using ELROLIA_Models.Oms;

namespace ELROLIA_IBusinessLogics.Oms
{
    public interface IImageLogic
    {
        Task<int> AddIncidentLogImage(ImageModel model);
    }
}
