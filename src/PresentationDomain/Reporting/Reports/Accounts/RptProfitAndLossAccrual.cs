/*
 * Holds one profit and loss account with its balance for the period. The constructor fixes the
 * identity and chart fields through private setters, which leaves only Uid and Balance to change.
 * IsCredit is worked out from the stored account type number.
 */
using System;
using VALNEVIK.Huxley.Presentation.API.Reporting.Reports.Accounts;

namespace VALNEVIK.Huxley.PresentationDomain.Reporting.Reports.Accounts
{
    /// <summary>
    /// One account of the profit and loss with its balance for the period.
    /// </summary>
    [Serializable]
    public class RptProfitAndLossAccrual : IRptProfitAndLossAccrual
    {
        /// <summary>
        /// Account type and sub type arrive as ints and are kept as ints, unlike RptAccountSummary,
        /// which casts them to enums.
        /// </summary>
        public RptProfitAndLossAccrual(int id, string identifier, string accountName, int accountType, int subAccountType, int level, bool isHeader, bool isVisible, int? parentId, bool reportSubtotal)
        {
            Id = id;
            Identifier = identifier;
            AccountName = accountName;
            AccountType = accountType;
            SubAccountType = subAccountType;
            Level = level;
            IsHeader = isHeader;
            IsVisible = isVisible;
            ParentId = parentId;
            ReportSubtotal = reportSubtotal;
        }

        /// <summary>
        /// The private setter means that only the constructor can assign it, and so can the other
        /// private setters below.
        /// </summary>
        public int Id { get; private set; }

        public Guid? Uid { get; set; }

        public string Identifier { get; private set; }

        public string AccountName { get; private set; }

        public int AccountType { get; private set; }

        public int SubAccountType { get; private set; }

        public int Level { get; private set; }

        public bool IsHeader { get; private set; }

        public bool IsVisible { get; private set; }

        public int? ParentId { get; private set; }

        public bool ReportSubtotal { get; private set; }

        /// <summary>Income and other income are credit accounts; the other profit and loss accounts are debit accounts.</summary>
        public bool IsCredit
        {
            // Compares the stored int with the enum values. For example, an Income or OtherIncome
            // account gives true, and an expense account gives false.
            get { return AccountType == (int)Huxley.API.Entities.AccountType.Income || AccountType == (int)Huxley.API.Entities.AccountType.OtherIncome; }
        }

        /// <summary>
        /// Settable after construction, unlike the identity fields above.
        /// </summary>
        public decimal Balance { get; set; }
    }
}
