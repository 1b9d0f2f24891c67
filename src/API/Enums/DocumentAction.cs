namespace VALNEVIK.Huxley.API.Enums
{
    /// <summary>
    /// What was done, or is to be done, with a document: the DeliveryAction and DeliveryIntention
    /// columns.
    /// </summary>
    public enum DocumentAction
    {
        Printed = 1,
        Emailed = 2
    }
}
