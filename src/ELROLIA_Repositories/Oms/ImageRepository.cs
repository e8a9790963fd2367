using System.Threading.Tasks;
using ELROLIA_Models.Oms;
using ELROLIA_IRepositories.Oms;

namespace ELROLIA_Repositories.Oms
{
    public class ImageRepository : IImageRepository
    {
        /// <summary>
        /// Stores the image of the incidents of a CN at a branch and returns its new Image_Id.
        /// </summary>
        public Task<int> AddIncidentLogImage(ImageModel model)
        {
            return DB.First<int>(@"INSERT INTO incident_images (CN_Number, Branch_Id, Image) VALUES (@CN_Number, @Branch_Id, @Image);
                SELECT LAST_INSERT_ID()", model);
        }
    }
}
