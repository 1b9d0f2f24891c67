#pragma warning disable 1591

using VALNEVIK.Huxley.Presentation.API.Reporting.Reports.Banking;
using System;

namespace VALNEVIK.Huxley.Services.Presentation.Reporting.Reports.Banking
{
    /// <summary>
    /// Minimal bank account row holding an id and a display name.
    /// </summary>
    [Serializable]
    public class RptMPowerBankAccount : IRptMPowerBankAccount
    {
        #region IRptMPowerBankAccount Members
        public int Id { get; set; }
        public string AccountName { get; set; }
        #endregion

    }
}

#pragma warning restore 1591
