using System;
using System.Threading.Tasks;
using ELROLIA_Models.Oms;
using ELROLIA_IRepositories.Oms;

namespace ELROLIA_Repositories.Oms
{
    public class ImageRepository : IImageRepository
    {
        public Task<int> AddIncidentLogImage(ImageModel model)
        {
            throw new NotImplementedException();
        }
    }
}
