/*
 * Forwards incident-log image saves to an ImageRepository created in the constructor, awaiting and
 * returning the repository's integer result unchanged.
 */
using ELROLIA_IBusinessLogics.Oms;
using ELROLIA_IRepositories.Oms;
using ELROLIA_Models.Oms;
using ELROLIA_Repositories.Oms;
using System.Threading.Tasks;

namespace QuataTor.Oms
{
    public class ImageLogic : IImageLogic
    {
        private IImageRepository repo;
    
        public ImageLogic()
        {
            repo = new ImageRepository();

        }

        public async Task<int> AddIncidentLogImage(ImageModel model)
        {
            // No try block, so a repository exception propagates to the caller.
            return await repo.AddIncidentLogImage(model);
        }
    }
}
