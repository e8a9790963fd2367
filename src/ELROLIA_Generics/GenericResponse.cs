namespace ELROLIA_Generics
{
    /// <summary>
    /// The reply of a logic call: validity, success, a message and the object it carries.
    /// </summary>
    public class GenericResponse
    {
        public bool IsValid { get; set; }
        public bool IsSuccessfullyExecuted { get; set; }
        public string Message { get; set; }
        public GenericEnums.MessageType TypeOfMessage { get; set; }
        public object GenericObject { get; set; }
    }
}
