namespace ValvoTo.Classes
{
    /// <summary>
    /// One message waiting to be sent by SMS, and the cell phone it goes to.
    /// </summary>
    public class PhoneAndMessage
    {
        public string Message { get; }
        public string CellPhone { get; }

        public PhoneAndMessage(string message, string cellPhone)
        {
            Message = message;
            CellPhone = cellPhone;
        }
    }
}
