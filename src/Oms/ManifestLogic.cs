/*
 * Declares a manifest logic class that implements IManifestLogic and adds no members or state.
 */
using ELROLIA_IBusinessLogics.Oms;

namespace QuataTor.Oms
{
    public class ManifestLogic : IManifestLogic
    {
    }
}
