/*
 * Serializable report user holding an id, a user name, an active flag and a last access date that
 * may be null.
 */
using VALNEVIK.Huxley.Presentation.API.PresentationEntities;
using VALNEVIK.Huxley.Presentation.API.Reporting.Reports.Common;
using System;

namespace VALNEVIK.Huxley.Services.Presentation.Reporting.Reports.Common
{
    [Serializable]
    public class RptUser : IRptUser
    {
        public int Id { get; set; }

        public string UserName { get; set; }

        public DateTime? LastAccessDate { get; set; }

        public bool IsActive { get; set; }
    }
}
