namespace VALNEVIK.Huxley.Presentation.API.PresentationEntities
{
    /// <summary>
    /// A referral source as a pick list shows it.
    /// </summary>
    public interface IReferralSourceLookup : ILookupKey
    {
        string Description { get; }

        byte[] ChangeCtr { get; }
    }
}
