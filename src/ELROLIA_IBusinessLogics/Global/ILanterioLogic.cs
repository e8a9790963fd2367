/*
 * Declares one lookup by short CN; IPacketReceiveLogic declares the same signature.
 */
using System.Threading.Tasks;
using ELROLIA_Models.Global;

namespace ELROLIA_IBusinessLogics.Global
{
    public interface ILanterioLogic
    {
        Task<DaraResponseModel> WithoutPrefixLanterio(string ShortCn);
    }
}
