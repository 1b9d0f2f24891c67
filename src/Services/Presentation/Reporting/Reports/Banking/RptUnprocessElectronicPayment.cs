/*
 * Holds one row of an unprocessed electronic payments report as a serializable object implementing
 * IRptUnprocessedElectronicPayments. Every member is an auto-property except BusinessEventType.
 * That property is computed on each read from the nullable BusinessEventTypeID, so setting the id
 * is the only way to change it.
 */
using System;
using VALNEVIK.Huxley.Presentation.API.Reporting.Reports.Banking;
using VALNEVIK.Huxley.Presentation.API.Reporting.Reports.Common;
using VALNEVIK.Huxley.API.Core;
using VALNEVIK.Huxley.API.Enums;


namespace VALNEVIK.Huxley.Services.Presentation.Reporting.Reports.Banking
{
    [Serializable]
    public class RptUnprocessElectronicPayment : IRptUnprocessedElectronicPayments
    {
        #region IRptUnprocessedElectronicPayment Members

        public int Id { get; set; }

        public string ChequeNo { get; set; }

        public DateTime DateOccurred { get; set; }

        public string CardName { get; set; }

        public Int16 CardType { get; set; }

        public string Memo { get; set; }

        /// <summary>
        /// An IAmount object, null until set.
        /// </summary>
        public IAmount Amount { get; set; }

        public string Remittance { get; set; }
        public BusinessEventOfType BusinessEventType
        {
            get 
            {
                // A null id gives None.
                if (!BusinessEventTypeID.HasValue)
                    return BusinessEventOfType.None;
                else
                {
                    // Enum.IsDefined receives the boxed int. An id with no matching member, such
                    // as 9999, also gives None, so readers never get an undefined enum value.
                    if (!Enum.IsDefined(typeof(BusinessEventOfType), BusinessEventTypeID))
                        return BusinessEventOfType.None;
                    else
                        return (BusinessEventOfType)BusinessEventTypeID;
                }

            }
        }

        public string Checked { get; set; }

        public string Text { get; set; }

        public bool DateOccurredIs13Period { get; set; }

        public int? ForeignCurrencyId { get; set; }

        public IRptCurrency Currency { get; set; }

        public DateTime? SessionDate { get; set; }

        public int? JournalType { get; set; }

        public int? CardId { get; set; }

        /// <summary>
        /// Raw source for BusinessEventType; any int is accepted here.
        /// </summary>
        public int? BusinessEventTypeID { get; set; }

        public int? JobsID { get; set; }

        public int? CategoryID { get; set; }
        #endregion
    }
}
