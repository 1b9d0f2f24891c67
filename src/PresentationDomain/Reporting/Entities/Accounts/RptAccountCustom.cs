using System;
using VALNEVIK.Huxley.Presentation.API.Reporting.Reports.Accounts;

namespace VALNEVIK.Huxley.PresentationDomain.Reporting.Entities.Accounts
{
    /// <summary>
    /// An account as a journal line shows it.
    /// </summary>
    [Serializable]
    public class RptAccountCustom : IRptAccountCustom
    {
        public int Id { get; set; }

        public string Identifier { get; set; }

        public string AccountName { get; set; }
    }
}
