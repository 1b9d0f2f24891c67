/*
 * Serializable report referral source, built either empty or from a referral-source record by
 * copying its record id and description.
 */
using VALNEVIK.Huxley.Presentation.API.PresentationEntities;
using VALNEVIK.Huxley.Presentation.Entities.EF;
using VALNEVIK.Huxley.Presentation.API.Reporting.Reports.Common;
using System;

namespace VALNEVIK.Huxley.Services.Presentation.Reporting.Reports.Common
{
    [Serializable]
    public class RptReferralSource : IRptReferralSource
    {
        public RptReferralSource()
        { }

        public RptReferralSource(PReferralSource referral)
        {
            // A null record leaves the object at its defaults, Id 0 and Description null, instead
            // of throwing.
            if (referral == null) return;
            Id = referral.RecordID;
            Description = referral.Description;
        }

        #region Interface IRptReferralSource

        public string Description { get; set; }

        #endregion
        #region Interface ILookupKey

        public int Id { get; set; }

        #endregion
    }
}
