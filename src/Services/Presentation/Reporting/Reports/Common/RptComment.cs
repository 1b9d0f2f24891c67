/*
 * Serializable report comment made of a record id and its text.
 */
using VALNEVIK.Huxley.Presentation.API.PresentationEntities;
using VALNEVIK.Huxley.API.Core;
using VALNEVIK.Huxley.Presentation.API.Reporting.Reports.Common;
using System;

namespace VALNEVIK.Huxley.Services.Presentation.Reporting.Reports.Common
{
    [Serializable]
    public class RptComment : IRptComment
    {
        /// <summary>
        /// The only constructor takes both values, so there is no parameterless way to build one.
        /// Both properties stay settable afterwards.
        /// </summary>
        public RptComment(int recordId, string description)
        {
            Id = recordId;
            Description = description;
        }

        #region Interface IRptComment

        public string Description { get; set; }

        #endregion

        #region Interface ILookupKey

        public int Id { get; set; }
        #endregion
    }
}
