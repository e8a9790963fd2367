/*
 * Lists the message kinds for GenericResponse.TypeOfMessage; OK comes first, so it is the value 0
 * and the default.
 */
namespace ELROLIA_Generics
{
    public class GenericEnums
    {
        public enum MessageType
        {
            OK,
            Success,
            info,
            Error,
            ServerError,
            exception,
            NotWorking
        }
    }
}
