/*
 * Declares one async call that stores an incident-log image and returns an int.
 */
using System.Threading.Tasks;
using ELROLIA_Models.Oms;

namespace ELROLIA_IRepositories.Oms
{
    public interface IImageRepository
    {
        Task<int> AddIncidentLogImage(ImageModel model);
    }
}
