namespace VALNEVIK.Huxley.Presentation.API.Reporting.Forms.Card
{
    /// <summary>
    /// An address of a card as a printed form shows it.
    /// </summary>
    public interface IFrmCardAddress
    {
    }
}
