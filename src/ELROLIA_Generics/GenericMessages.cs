/*
 * Holds fixed message text; Ok returns the lowercase "ok".
 */
namespace ELROLIA_Generics
{
    public static class GenericMessages
    {
        public static string Ok()
        {
            return "ok";
        }
    }
}
