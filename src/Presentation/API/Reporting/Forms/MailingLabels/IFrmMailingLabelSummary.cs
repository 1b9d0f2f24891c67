namespace VALNEVIK.Huxley.Presentation.API.Reporting.Forms.MailingLabels
{
    /// <summary>
    /// A printed mailing label.
    /// </summary>
    public interface IFrmMailingLabelSummary
    {
    }
}
