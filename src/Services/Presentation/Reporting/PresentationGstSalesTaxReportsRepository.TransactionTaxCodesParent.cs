using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Linq;
using System.Linq.Expressions;
using VALNEVIK.Huxley.Presentation.API;
using VALNEVIK.Huxley.Presentation.API.Reporting.Reports.Common;
using VALNEVIK.Huxley.Presentation.API.Reporting.Reports.GstSalesTax;
using VALNEVIK.Huxley.Presentation.Entities.EF;
using VALNEVIK.Huxley.Presentation.Flat.Entities.EF;
using VALNEVIK.Huxley.PresentationDomain.Reporting.Common;
using VALNEVIK.Huxley.PresentationDomain.Reporting.Entities.Accounts;
using VALNEVIK.Huxley.PresentationDomain.Reporting.Entities.GstSalesTax;
using VALNEVIK.Huxley.Services.Presentation.Reporting.Reports.Accounts;
using VALNEVIK.Huxley.Services.Presentation.Reporting.Reports.GstSalesTax;
using VALNEVIK.Huxley.Services.Presentation.Services;

// ReSharper disable LoopCanBeConvertedToQuery

namespace VALNEVIK.Huxley.Services.Presentation.Reporting
{
	public partial class PresentationGstSalesTaxReportsRepository : BasePresentationRepository
	{
		// preload data section
		/// <summary>
		/// Selects the account with the given record ID and returns its identifier, name and type
		/// as a parent row for the GST Sales Tax report.
		/// </summary>
		/// <param name="recId">Record ID of the account</param>
		/// <returns></returns>
		internal IEnumerable<IRptTransactionTaxCodesParent> GetTransactionTaxCodesParent(int recId)
		{
			// Each call opens its own context and disposes it on return, so no tracked entities
			// outlive the call.
			using (var efcontext = CreateEFDataContext())
			{
				// RecordID is matched exactly, so the result holds one row at most, or none when
				// no account has that ID; callers get an empty list, not null.
				var data = efcontext.GetTable<PAccount>()
					.Where(act => act.RecordID == recId).Select(act => new RptTransactionTaxCodesParent
					{
						Id = act.RecordID,
						AcctType = (int)act.AcctType,
						AcctIdentifier = act.Identifier,
						AcctName = act.AccountName
					});
				// ToList runs the query while the context is still open; returning the IQueryable
				// would defer execution until after the using block disposes the context.
				return data.ToList().AsReadOnly();
			}
		}

		// ################################################################################################
		// internal structure class for card/item/account/taxcode tax information
		internal class taxInfo { public string Code; public int TaxCodeType; }

		// ################################################################################################
		// internal structure class for TaxTransactionId/TaxCodeId/Amount information (Exceptions report)
		internal class taxTranInfo { public int TaxCodeId; public decimal Amount; }

		// ################################################################################################
		// preload data section

		// internal structure class for Item info
		private class ItemInfo { public string IncomeAcctTaxCode; public string AssetOrExpenseAcctTaxCode; public string SoldTaxCode; public string BuyTaxCode; }
		// internal structure class for Account info
		private class AcctInfo { public string TaxCode; public int CurrencyId; public RptAccountCustom AccountCust; }

		/// <summary>
		/// Holds the display name, formatted number and tax code of an account. The tax code is
		/// kept both as an ID and as a code string, so a report row can show the code without a
		/// second lookup.
		/// </summary>
		internal class AccountInfo
		{
			/// <summary>
			/// Account name as stored, for display on the exception report.
			/// </summary>
			public string AccountName;
			/// <summary>
			/// Account number already formatted for display, not the raw stored value.
			/// </summary>
			public string FormattedAccountNumber;
			/// <summary>
			/// Numeric key of the account's tax code; AcctTaxCode holds the matching code text.
			/// </summary>
			public int TaxCodeId;
            /// <summary>
            /// Code string for TaxCodeId, filled alongside it.
            /// </summary>
            public string AcctTaxCode;
        }

        /// <summary>
        /// Pairs a tax code ID with its code string, for mapping IDs from tax transactions to the
        /// codes shown on the exception report.
        /// </summary>
        internal class TaxCodeInfo
        {
            /// <summary>
            /// Matches taxTranInfo.TaxCodeId when resolving amounts to codes.
            /// </summary>
            public int TaxCodeId { get; set; }
            /// <summary>
            /// Code text as shown on reports.
            /// </summary>
            public string Code { get; set; }
        }

        // internal structure class for Card info
        internal class CardInfo { public string Name; public string ABNNumber; public string ABNBranch; public string GstId; }

		// internal structure class for cached data
		internal class TaxCodeExceptionCashCache { public Dictionary<int, PresentationGstSalesTaxReportsRepository.CardInfo> Card; }
    }
}
