/*
 * Serializable copy of a user's search preferences for reports, built either empty or from a
 * preferences record.
 */
using VALNEVIK.Huxley.Presentation.API.PresentationEntities;
using VALNEVIK.Huxley.Presentation.Entities.EF;
using VALNEVIK.Huxley.Presentation.API.Reporting.Reports.Common;
using System;

namespace VALNEVIK.Huxley.Services.Presentation.Reporting.Reports.Common
{
    [Serializable]
    public class RptUserPreferences : IRptUserPreferences
    {
        public RptUserPreferences() { }

        /// <summary>
        /// Chains to the parameterless constructor first, then copies the record id and the three
        /// search flags. Nothing checks for null, so a null record throws a NullReferenceException
        /// on the first read.
        /// </summary>
        public RptUserPreferences(PUserPreferences userPreferences)
            : this()
        {
            Id = userPreferences.RecordID;
            SearchAccountsByName = userPreferences.SearchAccountsByName;
            SearchCustomersById = userPreferences.SearchCustomersById;
            SearchItemsByName = userPreferences.SearchItemsByName;
        }

        #region Interface IRptUserPreferences

        public bool SearchAccountsByName { get; set; }

        public bool SearchCustomersById { get; set; }

        public bool SearchItemsByName { get; set; }

        #endregion

        #region Interface ILookupKey

        public int Id { get; set; }

        #endregion
    }
}
