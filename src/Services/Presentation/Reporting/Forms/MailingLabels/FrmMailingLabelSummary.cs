/*
 * Serializable data holder for one card's mailing-label details: up to five card addresses, three
 * custom fields and three custom list values, plus the card ID, name, sort name and numeric Id,
 * all read and written through IFrmMailingLabelSummary.
 */
namespace VALNEVIK.Huxley.Services.Presentation.Reporting.Forms.MailingLabels
{
    using System;
    using VALNEVIK.Huxley.Presentation.API.Reporting.Forms.Card;
    using VALNEVIK.Huxley.Presentation.API.Reporting.Forms.MailingLabels;

    /// <summary>
    /// Runtime serialization of an instance also serializes the objects behind the five address
    /// properties, so whatever implements IFrmCardAddress must be serializable too.
    /// </summary>
    [System.Serializable()]
    public class FrmMailingLabelSummary : IFrmMailingLabelSummary
    {
        public IFrmCardAddress CardAddress1 { get; set; }
        public IFrmCardAddress CardAddress2 { get; set; }
        public IFrmCardAddress CardAddress3 { get; set; }
        public IFrmCardAddress CardAddress4 { get; set; }
        public IFrmCardAddress CardAddress5 { get; set; }
        public string CardCustomField1 { get; set; }
        public string CardCustomField2 { get; set; }
        public string CardCustomField3 { get; set; }
        public string CardCustomList1 { get; set; }
        public string CardCustomList2 { get; set; }
        public string CardCustomList3 { get; set; }
        public string CardID { get; set; }
        public string Name { get; set; }
        public string SortName { get; set; }
        public int Id { get; set; }
    }
}
