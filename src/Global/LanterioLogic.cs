/*
 * Hands a short CN to a PacketReceiveRepository created in the constructor and returns its task
 * unchanged, so both the result and any failure come straight from the repository.
 */
using ELROLIA_Generics;
using ELROLIA_IBusinessLogics.Global;
using ELROLIA_IRepositories.Oms;
using ELROLIA_Models.Global;
using ELROLIA_Models.Oms;
using ELROLIA_Repositories.Oms;
using System.Threading.Tasks;

namespace QuataTor.Global
{
    public class LanterioLogic : ILanterioLogic
    {
        private IPacketReceiveRepository repo = null;
        private ELROLIA_Generics.GenericResponse gr = null;
        public LanterioLogic()
        {
            repo = new PacketReceiveRepository();
            gr = new GenericResponse();
        }

        public Task<DaraResponseModel> WithoutPrefixLanterio(string ShortCn)
        {
            return repo.WithoutPrefixLanterio(ShortCn);
        }

    }
}
