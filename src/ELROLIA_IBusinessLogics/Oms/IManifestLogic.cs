/*
 * Declares no members; an implementing class has nothing to provide.
 */
namespace ELROLIA_IBusinessLogics.Oms
{
    public interface IManifestLogic
    {
    }
}
