/*
 * Serializable report shipping method carrying a record id and a description. It is built either
 * from a shipping-method record or from the two values directly.
 */
using VALNEVIK.Huxley.Presentation.API.PresentationEntities;
using VALNEVIK.Huxley.Presentation.Entities.EF;
using VALNEVIK.Huxley.Presentation.API.Reporting.Reports.Common;
using System;

namespace VALNEVIK.Huxley.Services.Presentation.Reporting.Reports.Common
{
    [Serializable]
    public class RptShippingMethod : IRptShippingMethod
    {
        // To prevent .ctor() being used with Description _and_ something else somewhere else
        private RptShippingMethod() { }

        public RptShippingMethod(PShippingMethod method)
        {
            // A null method returns early, leaving Id 0 and Description null rather than throwing.
            if (method == null) return;
            Id = method.RecordID;
            Description = method.Description;
        }

        /// <summary>
        /// Takes the id and description exactly as given, with no checks on either.
        /// </summary>
        public RptShippingMethod(int recordId, string description)
        {
            Id = recordId;
            Description = description;
        }

        #region Interface IRptShippingMethod

        public string Description { get; set; }

        #endregion

        #region Interface ILookupKey

        public int Id { get; set; }

        #endregion
    }
}
