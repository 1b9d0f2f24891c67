/*
 * Serializable holder for card reports through IRptCardIdentifier. It pairs an identifier code and
 * description with its own Id and a CardId.
 */
using System;
using VALNEVIK.Huxley.Presentation.API.Reporting.Reports.Cards;

namespace VALNEVIK.Huxley.Services.Presentation.Reporting.Reports.Cards
{
    [Serializable]
    public class RptCardIdentifier : IRptCardIdentifier
    {
        #region Constructor

        public RptCardIdentifier()
        {
        }
        #endregion

        #region IRptCardIdentifier Members

        public int Id { get; set; }

        public string Identifier { get; set; }

        public string Description { get; set; }

        public int CardId { get; set; }
        #endregion
    }
}
