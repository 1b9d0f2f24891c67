/*
 * Serializable report holder that pairs a card's history with its summary under one lookup Id.
 */
using VALNEVIK.Huxley.API.Core;
using VALNEVIK.Huxley.Presentation.API.PresentationEntities;
using VALNEVIK.Huxley.Presentation.API.Reporting.Reports;
using System;

namespace VALNEVIK.Huxley.Services.Presentation.Reporting.Reports.Common
{
    [Serializable]
    public class RptCardHistory : IRptCardHistory
    {
        /// <summary>
        /// Both parts start as empty instances, so a new object never exposes a null History or
        /// Summary. The setters can still replace them later.
        /// </summary>
        public RptCardHistory()
        {
            History = new CardHistory();
            Summary = new CardSummary();
        }

        #region Interface ILookupKey
        public int Id { get; set; }

        #endregion

        #region Interface IRptCardHistory

        public CardHistory History { get; set; }

        public CardSummary Summary { get; set; }

        #endregion
    }
}
