/*
 * Reads lookup data for one company file: projections of accounts, cards, items, jobs, invoices,
 * bills, payroll categories, currencies and locations, plus some single-record lookups and balance
 * totals. Most public methods open their own data context through a Create...Context helper, run a
 * LINQ query or raw SQL built from the embedded templates, materialize the rows and dispose the
 * context before returning. Many list methods take an optional LookupRangeFilter. Its
 * MinRowVersion either goes into the SQL, through GetSqlQuery or a template parameter, or is
 * checked afterwards in memory against each row's ChangeCtr. GetMaxRowVersion merges change
 * counters when one lookup is built from several rows or sources.
 */
using Microsoft.EntityFrameworkCore;
using VALNEVIK.Huxley.API;
using VALNEVIK.Huxley.API.Core;
using VALNEVIK.Huxley.API.Entities;
using VALNEVIK.Huxley.API.Entities.PayrollAU;
using VALNEVIK.Huxley.API.Enums;
using VALNEVIK.Huxley.API.Enums.Payroll;
using VALNEVIK.Huxley.API.ValueObjects;
using VALNEVIK.Huxley.BusinessLayer.ValueObjects;
using VALNEVIK.Huxley.PresentationDomain.PresentationEntities;
using VALNEVIK.Huxley.PresentationDomain.PresentationEntities.Lookups;
using VALNEVIK.Huxley.Utilities.General;
using VALNEVIK.Huxley.Presentation.API;
using VALNEVIK.Huxley.Presentation.API.PresentationEntities;
using VALNEVIK.Huxley.Presentation.Entities.EF;
using VALNEVIK.Huxley.Presentation.Flat.Entities.EF;
using VALNEVIK.Huxley.Services.Presentation.DynamicQueries;
using VALNEVIK.Huxley.Services.Presentation.Helper;
using System;
using System.Collections.Generic;
using System.Linq.Expressions;
using System.Linq;

namespace VALNEVIK.Huxley.Services.Presentation.Services
{
    /// <summary>
    /// Holds no fields of its own; the company file, its connection and the context factory all
    /// come from BasePresentationRepository. Every query works on a context created for that call.
    /// </summary>
    public class PresentationLookupRepository : BasePresentationRepository
    {
        /// <summary>
        /// Passes both the company file and a context factory to the base class; the
        /// Create...Context helpers read the factory back through PresentationDataContextFactory.
        /// </summary>
        public PresentationLookupRepository(
            VALNEVIK.Huxley.API.Core.ICompanyFile companyFile,
            VALNEVIK.Huxley.Services.Presentation.Core.IPresentationDataContextFactory presentationDataContextFactory)
            : base(companyFile, presentationDataContextFactory)
        {
        }

        /// <summary>
        /// Passes only the company file to the base class, yet the context helpers still read
        /// PresentationDataContextFactory, so the base class has to provide one before any query
        /// here can run.
        /// </summary>
        public PresentationLookupRepository(
            VALNEVIK.Huxley.API.Core.ICompanyFile companyFile)
            : base(companyFile)
        {
        }

        /// <summary>
        /// Builds a new flat-schema context for the current company file on every call; the caller
        /// owns it and disposes it, which the methods here do with a using block.
        /// </summary>
        private IEFFlatPresentationContext CreateEFFlatDataContext()
        {
            return this.PresentationDataContextFactory.GetEFFlatPresentationContext(this.CompanyFile);
        }

        /// <summary>
        /// Builds a new context for the main presentation schema; most methods in this class read
        /// through it.
        /// </summary>
        private IEFPresentationContext CreateEFDataContext()
        {
            return this.PresentationDataContextFactory.GetEFPresentationContext(this.CompanyFile);
        }

        /// <summary>
        /// Hands a short-lived context to ChangeCounterLookupExtensions and returns the pair it
        /// computes for setType; the context is disposed as soon as that call returns.
        /// </summary>
        public KeyValuePair<ulong, int> GetLatestRowVersion(SetType setType)
        {
            using (var context = CreateEFDataContext())
            {
                return ChangeCounterLookupExtensions.GetLatestRowVersion(setType, context);
            }
        }

        /// <summary>
        /// Same pattern as GetLatestRowVersion, with maxRecordId passed through unchanged to the
        /// extension.
        /// </summary>
        public IRowVersionSummary GetLatestRowVersionSummary(SetType setType, int maxRecordId)
        {
            using (var context = CreateEFDataContext())
            {
                return ChangeCounterLookupExtensions.GetLatestRowVersionSummary(setType, context, maxRecordId);
            }
        }

        /// <summary>
        /// A null filter projects the whole table. The converter is an expression, so the provider
        /// can fold the projection into the query instead of loading full entities. ToList reads
        /// the rows while the context is still open; a query enumerated after the using block ends
        /// would hit a disposed context.
        /// </summary>
        public IEnumerable<TProjection> GetManyFlat<TPresentationEntity, TProjection>(
            Expression<Func<TPresentationEntity, TProjection>> converter,
            Expression<Func<TPresentationEntity, bool>> filter = null)
            where TPresentationEntity : class, IFPresentationTable
        {
            using( var context = CreateEFFlatDataContext())
            {
                IQueryable<TPresentationEntity> table = context.GetTable<TPresentationEntity>().AsQueryable();
                if (filter != null) table = table.Where(filter);
                return table.Select(converter).ToList();
            }
        }

        /// <summary>
        /// Same shape as GetManyFlat over the main context. GetJobLookups,
        /// GetShipAndSellLocationLookups, GetCustomListValueLookupsByTypeIndex,
        /// GetAllCurrencyLookups and GetItemActivityLookups all build on it.
        /// </summary>
        public IEnumerable<TProjection> GetMany<TPresentationEntity, TProjection>(
            Expression<Func<TPresentationEntity, TProjection>> converter,
            Expression<Func<TPresentationEntity, bool>> filter = null)
            where TPresentationEntity : class, IPresentationTable
        {
            using (var context = CreateEFDataContext())
            {
                IQueryable<TPresentationEntity> table = context.GetTable<TPresentationEntity>().AsQueryable();
                if (filter != null) table = table.Where(filter);
                return table.Select(converter).ToList();
            }
        }

        /// <summary>
        /// Resolves the SetType to a table name through SingleTableMappings and reads it with raw
        /// SQL. With a range filter, an extra condition carrying MinRowVersion is built and passed
        /// on as the where text. Without one, the table is read with only the mapping's own filter,
        /// if any.
        /// </summary>
        public IEnumerable<TProjection> GetManyByDirectSql<TProjection>(SetType type,
            LookupRangeFilter rangeFilter = null)
        {
            if (rangeFilter != null)
            {
                // The template receives MinRowVersion as its only argument, for example 1200. The
                // result is a condition fragment, not a full query; GetSingleTableQuery later
                // joins it to any mapping filter.
                var where = string.Format(SqlEmbeddedQueries.Init(this.CompanyFile.Connection).Cast_ChangeCtr_As_Bigint_Above_Arg, rangeFilter.MinRowVersion);
                var tableName = ChangeCounterLookupExtensions.SingleTableMappings[type].TableName;
                return GetManyByDirectSql<TProjection>(tableName, where);
            }

            return GetManyByDirectSql<TProjection>(ChangeCounterLookupExtensions.SingleTableMappings[type].TableName);
        }

        /// <summary>
        /// The overload with no change-counter condition; the SQL still takes its field list and
        /// filter from the mapping when one matches the table.
        /// </summary>
        private IEnumerable<TProjection> GetManyByDirectSql<TProjection>(string tableName)
        {
            using (var context = CreateEFDataContext())
            {
                var sqlQuery = GetSingleTableQuery(tableName);
                return context.ExecuteQuery<TProjection>(sqlQuery);
            }
        }

        /// <summary>
        /// Builds the SELECT text from the Select_RecordID_As_Id_From template: argument 0 is the
        /// quoted table name, argument 1 the mapped field list or *, and argument 2 the filter
        /// text, which may be empty.
        /// </summary>
        private string GetSingleTableQuery(string tableName, string where = null)
        {
            // An unquoted name is wrapped in double quotes, so Card becomes "Card". A name that
            // already starts with a quote is left alone, so the quotes are never doubled.
            if (!tableName.StartsWith("\""))
            {
                tableName = string.Concat("\"", tableName, "\"");
            }

            // find mapping info
            var mapInfo = ChangeCounterLookupExtensions.SingleTableMappings.Select(x => x.Value).FirstOrDefault(x => x.TableName == tableName);

            // The lookup above compares the quoted name, so a mapping is found only when its
            // TableName is stored in the same quoted form. With no match, every column is selected
            // and no mapping filter is added.
            string fieldsStr = mapInfo != null ? mapInfo.Fields : "*";

            string filterStr = mapInfo != null ? mapInfo.Filter : string.Empty;

            var sql = SqlEmbeddedQueries.Init(CompanyFile.Connection);

            // check where for changectr filtering
            if (!string.IsNullOrEmpty(where))
            {
                // With no mapping filter, the condition becomes the whole clause through
                // Where_Arg. With a mapping filter F, it is appended to F through And_Arg, so both
                // conditions hold. A null or empty where leaves filterStr as the mapping gave it.
                if (string.IsNullOrEmpty(filterStr))
                {
                    filterStr = string.Format(sql.Where_Arg, where);
                }
                else
                {
                    filterStr += string.Format(sql.And_Arg, where);
                }
            }

            // Example: the unmapped table "Card" with no where text formats as ("Card", *, empty
            // string). The same table with where text w formats as ("Card", *, Where_Arg filled
            // with w).
            string sqlQuery = string.Format(sql.Select_RecordID_As_Id_From, tableName, fieldsStr, filterStr);

            return sqlQuery;
        }

        /// <summary>
        /// The overload that passes where text on to GetSingleTableQuery; reached only from the
        /// public overload when a range filter is given.
        /// </summary>
        private IEnumerable<TProjection> GetManyByDirectSql<TProjection>(string tableName, string where)
        {
            using (var context = CreateEFDataContext())
            {
                var sqlQuery = GetSingleTableQuery(tableName, where);
                return context.ExecuteQuery<TProjection>(sqlQuery);
            }
        }

        /// <summary>
        /// Filters on RecordID and then projects. SingleOrDefault gives default(TProjection) when
        /// no row has the id, which is null for reference projections, and throws if more than one
        /// row shares it.
        /// </summary>
        public TProjection GetByIdFlat<TPresentationEntity, TProjection>(int id, Expression<Func<TPresentationEntity, TProjection>> converter)
            where TPresentationEntity : class, IFPresentationTable
        {
            using( var context = CreateEFFlatDataContext())
            {
                var table = context.GetTable<TPresentationEntity>();
                return table.Where(_ => _.RecordID == id).Select(converter).SingleOrDefault();
            }
        }

        /// <summary>
        /// The main-context twin of GetByIdFlat; GetCurrencyLookupById uses it for any non-zero
        /// currency id.
        /// </summary>
        public TProjection GetById<TPresentationEntity, TProjection>(int id, Expression<Func<TPresentationEntity, TProjection>> converter)
            where TPresentationEntity : class, IPresentationTable
        {
            using (var context = CreateEFDataContext())
            {
                var table = context.GetTable<TPresentationEntity>();
                return table.Where(_ => _.RecordID == id).Select(converter).SingleOrDefault();
            }
        }

        /// <summary>
        /// Include loads the item's InventoryPool rows in the same read, so OnHand can be summed in
        /// memory across all locations: pools holding 4 and 6 give 10. Chargeable and the Items
        /// billing type are fixed values, not read from the item.
        /// </summary>
        public IItemActivityLookup GetItemActivityLookupById(int id)
        {
            using (var context = CreateEFDataContext())
            {
                var item = context.GetTable<PItem>()
                     .Include(_ => _.InventoryPool)
                     .Where(_ => _.RecordID == id)
                     .SingleOrDefault();

                return new ItemActivityLookup
                {
                    Id = item.RecordID,
                    Identifier = item.ItemNumber,
                    IsActive = !item.IsInactive,
                    Name = item.ItemName,
                    TimeBillingType = TimeBillingSaleType.Items,
                    OnHand = item.InventoryPool.Sum(l => l.Quantity),
                    Chargeable = true,
                    ChangeCtr = item.ChangeCtr
                };
            }
        }

        /// <summary>
        /// Projects a single account inside the query and returns null when no account has the id.
        /// IsPostable is true only for a non-header account whose posting is not disabled, the same
        /// rule every account method below applies.
        /// </summary>
        public IAccountLookup GetAccountLookupById(int id)
        {
            using (var context = CreateEFDataContext())
            {
                return
                    context.GetTable<PAccount>()
                    .Where(account => account.RecordID.Equals(id))
                    .Select(account => new AccountLookup
                    {
                        Id = account.RecordID,
                        ChangeCtr = account.ChangeCtr,
                        AccountName = account.AccountName,
                        Identifier = account.Identifier,
                        AccountTypeSQLValue = account.AcctType,
                        CurrentBalance = account.AccountBalance.CurrentBalance,
                        CurrentBalanceForeign = account.AccountBalance.CurrentBalanceForeign,
                        IsHeader = account.IsHeader,
                        IsImmutable = account.IsImmutable,
                        IsPostable = !account.IsHeader && !account.PostingDisabled,
                        IsSystem = account.IsSystem,
                        IsVisible = account.IsVisible,
                        OpeningBalance = account.ConversionOpeningBalance,
                        SubTypeSQLValue = account.SubAcctType,
                        ForeignCurrencyId = account.ForeignCurrencyId
                    }).SingleOrDefault();
            }
        }

        /// <summary>
        /// Wraps a complete query for range filtering. The template takes the inner query text as
        /// argument 0 and MinRowVersion as argument 1; for MinRowVersion 500, the result is the
        /// template with the original query and 500 placed in it. With no filter, the query comes
        /// back unchanged.
        /// </summary>
        private string GetSqlQuery(string sqlQuery, LookupRangeFilter rangeFilter)
        {
            var singleTableQuery = SqlEmbeddedQueries.Init(CompanyFile.Connection).Select_From_Temp_Where_Convert_Bigint_To_ChangeCtr_Above_Arg;

            if (rangeFilter == null)
            {
                return sqlQuery;
            }

            sqlQuery = string.Format(singleTableQuery, sqlQuery, rangeFilter.MinRowVersion);

            return sqlQuery;
        }

        /// <summary>
        /// Reads accounts through embedded SQL rather than LINQ; when a range filter is given,
        /// GetSqlQuery wraps the text, so the change-counter condition runs in the database.
        /// ToList&lt;IAccountLookup&gt; types the AccountLookup rows as the interface.
        /// </summary>
        public IList<IAccountLookup> GetAllAccountLookups(LookupRangeFilter rangeFilter = null)
        {
            var sqlQuery = GetSqlQuery(SqlQueries.Init(CompanyFile.Connection).LookupRepository_Account_All, rangeFilter);

            using (var context = CreateEFDataContext())
            {
                return context.ExecuteQuery<AccountLookup>(sqlQuery)
                    .ToList<IAccountLookup>();
            }
        }

        /// <summary>
        /// The Where applies the same condition that IsPostable computes, so every lookup returned
        /// has IsPostable true. This method offers no range filter.
        /// </summary>
        public IList<IAccountLookup> GetPostableAccountLookups()
        {
            using (var context = CreateEFDataContext())
            {
                return
                    context.GetTable<PAccount>()
                    .Where(account => !account.PostingDisabled && !account.IsHeader)
                    .Select(account => new AccountLookup
                    {
                        Id = account.RecordID,
                        ChangeCtr = account.ChangeCtr,
                        AccountName = account.AccountName,
                        Identifier = account.Identifier,
                        AccountTypeSQLValue = account.AcctType,
                        CurrentBalance = account.AccountBalance.CurrentBalance,
                        CurrentBalanceForeign = account.AccountBalance.CurrentBalanceForeign,
                        IsHeader = account.IsHeader,
                        IsImmutable = account.IsImmutable,
                        IsPostable = !account.IsHeader && !account.PostingDisabled,
                        IsSystem = account.IsSystem,
                        IsVisible = account.IsVisible,
                        OpeningBalance = account.ConversionOpeningBalance,
                        SubTypeSQLValue = account.SubAcctType,
                        ForeignCurrencyId = account.ForeignCurrencyId
                    })
                    .ToList<IAccountLookup>();
            }
        }

        /// <summary>
        /// Excludes header accounts only. A detail account with posting disabled is still returned,
        /// with IsPostable false, so callers that need postable accounts use
        /// GetPostableAccountLookups.
        /// </summary>
        public IList<IAccountLookup> GetDetailAccountLookups()
        {
            using (var context = CreateEFDataContext())
            {
                return
                    context.GetTable<PAccount>()
                    .Where(account => !account.IsHeader)
                    .Select(account => new AccountLookup
                    {
                        Id = account.RecordID,
                        ChangeCtr = account.ChangeCtr,
                        AccountName = account.AccountName,
                        Identifier = account.Identifier,
                        AccountTypeSQLValue = account.AcctType,
                        CurrentBalance = account.AccountBalance.CurrentBalance,
                        CurrentBalanceForeign = account.AccountBalance.CurrentBalanceForeign,
                        IsHeader = account.IsHeader,
                        IsImmutable = account.IsImmutable,
                        IsPostable = !account.IsHeader && !account.PostingDisabled,
                        IsSystem = account.IsSystem,
                        IsVisible = account.IsVisible,
                        OpeningBalance = account.ConversionOpeningBalance,
                        SubTypeSQLValue = account.SubAcctType,
                        ForeignCurrencyId = account.ForeignCurrencyId
                    })
                    .ToList<IAccountLookup>();
            }
        }

        /// <summary>
        /// Contains on the local list of subTypes becomes a membership test on SubAcctType in the
        /// query; an empty array matches no account. Header accounts are left out as in
        /// GetDetailAccountLookups.
        /// </summary>
        public IList<IAccountLookup> GetDetailAccountLookupsBySubAccountTypes(short[] subTypes)
        {
            using (var context = CreateEFDataContext())
            {
                return
                    context.GetTable<PAccount>()
                        .Where(account => !account.IsHeader && subTypes.ToList().Contains(account.SubAcctType))
                        .Select(account => new AccountLookup
                        {
                            Id = account.RecordID,
                            ChangeCtr = account.ChangeCtr,
                            AccountName = account.AccountName,
                            Identifier = account.Identifier,
                            AccountTypeSQLValue = account.AcctType,
                            CurrentBalance = account.AccountBalance.CurrentBalance,
                            CurrentBalanceForeign = account.AccountBalance.CurrentBalanceForeign,
                            IsHeader = account.IsHeader,
                            IsImmutable = account.IsImmutable,
                            IsPostable = !account.IsHeader && !account.PostingDisabled,
                            IsSystem = account.IsSystem,
                            IsVisible = account.IsVisible,
                            OpeningBalance = account.ConversionOpeningBalance,
                            SubTypeSQLValue = account.SubAcctType,
                            ForeignCurrencyId = account.ForeignCurrencyId
                        })
                        .ToList<IAccountLookup>();
            }
        }

        /// <summary>
        /// Takes the distinct non-null account ids named by bank-feed accounts and inner-joins them
        /// to the accounts. Several feeds that point at one account give a single lookup, and an id
        /// with no matching account gives none. Header accounts are not excluded here.
        /// </summary>
        public IList<IAccountLookup> GetDetailAccountLookupsForAssociatedBankFeeds()
        {
            using (var context = CreateEFDataContext())
            {
                var detailAccount =
                    context.GetTable<PBankFeedAccount>()
                    .Where(t => t.AccountId != null).Select(t => t.AccountId).Distinct();

                return detailAccount
                             .Join(
                                   context.GetTable<PAccount>(),
                                   bfaId => bfaId,
                                   account => account.RecordID,
                                   (bfaId, account) => new AccountLookup
                                   {
                                       Id = account.RecordID,
                                       ChangeCtr = account.ChangeCtr,
                                       AccountName = account.AccountName,
                                       Identifier = account.Identifier,
                                       AccountTypeSQLValue = account.AcctType,
                                       CurrentBalance = account.AccountBalance.CurrentBalance,
                                       CurrentBalanceForeign = account.AccountBalance.CurrentBalanceForeign,
                                       IsHeader = account.IsHeader,
                                       IsImmutable = account.IsImmutable,
                                       IsPostable = !account.IsHeader && !account.PostingDisabled,
                                       IsSystem = account.IsSystem,
                                       IsVisible = account.IsVisible,
                                       OpeningBalance = account.ConversionOpeningBalance,
                                       SubTypeSQLValue = account.SubAcctType,
                                       ForeignCurrencyId = account.ForeignCurrencyId
                                   }).ToList<IAccountLookup>();
            }
        }

        /// <summary>
        /// Card lookups through the embedded SQL; a range filter wraps the query through
        /// GetSqlQuery before it runs.
        /// </summary>
        public IList<ICardLookup> GetAllCardLookups(LookupRangeFilter rangeFilter = null)
        {
            var sqlQuery = GetSqlQuery(SqlQueries.Init(CompanyFile.Connection).LookupRepository_Card_All, rangeFilter);

            using (var context = CreateEFDataContext())
            {
                return context.ExecuteQuery<CardLookup>(sqlQuery).ToList<ICardLookup>();
            }
        }

        /// <summary>
        /// The range filter is applied in the SQL through GetSqlQuery, before grouping. Rows are
        /// then grouped in memory by CardRecordId, giving one lookup per card that has at least one
        /// returned row.
        /// </summary>
        public IList<ICardAddressLookup> GetAllCardAddressLookups(LookupRangeFilter rangeFilter = null)
        {
            var singleTableQuery = GetSqlQuery(SqlQueries.Init(CompanyFile.Connection).LookupRepository_CardAddressLookup, rangeFilter);

            using (var context = CreateEFDataContext())
            {
                // ToList reads every row first, so the grouping below runs in memory. Each group's
                // ChangeCtr is the largest of its rows' counters. Rows with no AddressIndex, or
                // whose text fields are all empty, are dropped from Addresses; the rest are
                // ordered by index, so rows with index 2, null and 1 give summaries for 1 and then
                // 2. A card whose rows are all dropped still gets a lookup, with an empty
                // Addresses array.
                var allAddresses = context.ExecuteQuery<CardAddressLookupMapping>(singleTableQuery).ToList();

                // group addresses into AddressSummaries
                return allAddresses.GroupBy(a => a.CardRecordId)
                    .Select(addressList => new CardAddressLookup
                    {
                        Id = addressList.Key,
                        ChangeCtr = GetMaxRowVersion(addressList.Select(c => c.ChangeCtr).ToArray()),
                        Addresses = addressList.Where(v => v.AddressIndex != null && !v.IsEmpty())
                                .Select(v => new CardAddressSummary
                                {
                                    AddressIndex = v.AddressIndex.GetValueOrDefault(),
                                    Street = v.Street,
                                    City = v.City,
                                    State = v.State,
                                    PostalCode = v.PostalCode,
                                    Country = v.Country,
                                    Phone01 = v.Phone01,
                                    Phone02 = v.Phone02,
                                    Phone03 = v.Phone03,
                                    EmailAddress = v.EmailAddress,
                                    WebAddress = v.WebAddress,
                                    ContactName = v.ContactName
                                })
                                .OrderBy(v => v.AddressIndex)
                                .ToArray<ICardAddressSummary>()
                    })
                    .ToList<ICardAddressLookup>();
            }
        }

        /// <summary>
        /// Holds one row of the card address query before grouping. AddressIndex is nullable, and
        /// rows without one never become summaries.
        /// </summary>
        internal class CardAddressLookupMapping
        {
            public byte[] ChangeCtr { get; set; }
            public int CardRecordId { get; set; }
            public int? AddressIndex { get; set; }
            public string Street { get; set; }
            public string City { get; set; }
            public string State { get; set; }
            public string PostalCode { get; set; }
            public string Country { get; set; }
            public string Phone01 { get; set; }
            public string Phone02 { get; set; }
            public string Phone03 { get; set; }
            public string EmailAddress { get; set; }
            public string WebAddress { get; set; }
            public string ContactName { get; set; }

            /// <summary>
            /// True only when all eleven text fields are null or empty. CardRecordId, AddressIndex
            /// and ChangeCtr are not checked, so a row that has an index but no text still counts
            /// as empty.
            /// </summary>
            public bool IsEmpty()
            {
                return string.IsNullOrEmpty(Street) && string.IsNullOrEmpty(City) && string.IsNullOrEmpty(State) &&
                       string.IsNullOrEmpty(PostalCode) && string.IsNullOrEmpty(Country) &&
                       string.IsNullOrEmpty(Phone01) &&
                       string.IsNullOrEmpty(Phone02) && string.IsNullOrEmpty(Phone03) && string.IsNullOrEmpty(EmailAddress) &&
                       string.IsNullOrEmpty(WebAddress) && string.IsNullOrEmpty(ContactName);
            }
        }

        /// <summary>
        /// Rows map straight onto CustomerSellingDetailsLookup; any range condition is added by
        /// GetSqlQuery.
        /// </summary>
        public IList<ICustomerSellingDetailsLookup> GetAllCustomerSellingDetailsLookups(LookupRangeFilter rangeFilter = null)
        {
            var sqlQuery = GetSqlQuery(SqlQueries.Init(CompanyFile.Connection).LookupRepository_AllCustomerSellingDetailsLookups, rangeFilter);

            using (var context = CreateEFDataContext())
            {
                return context.ExecuteQuery<CustomerSellingDetailsLookup>(sqlQuery).ToList<ICustomerSellingDetailsLookup>();
            }
        }

        /// <summary>
        /// Rows are read flat into CustomerPaymentDetailsLookupMapping and reshaped so the payment
        /// fields sit in one PaymentDetailsVO. A null PaymentMethodId becomes 0 and an empty
        /// ChequeNumber becomes null; the other strings pass through as they are, empty or not.
        /// </summary>
        public IList<ICustomerPaymentDetailsLookup> GetAllCustomerPaymentDetailsLookups(LookupRangeFilter rangeFilter = null)
        {
            var sqlQuery = GetSqlQuery(SqlQueries.Init(CompanyFile.Connection).LookupRepository_AllCustomerPaymentDetailsLookups, rangeFilter);

            using (var context = CreateEFDataContext())
            {
                return
                    context.ExecuteQuery<CustomerPaymentDetailsLookupMapping>(sqlQuery)
                        .Select(l => new CustomerPaymentDetailsLookup
                        {
                            Id = l.Id,
                            ChangeCtr = l.ChangeCtr,
                            PaymentDetails = new PaymentDetailsVO
                            {
                               PaymentMethodId = l.PaymentMethodId.GetValueOrDefault(),
                               Notes = l.Notes,
                               CardName = l.CardName,
                               BankNumber = l.BankNumber,
                               AccountNumber = l.AccountNumber,
                               AccountName = l.AccountName,
                               ChequeNumber = string.IsNullOrEmpty(l.ChequeNumber) ? null : l.ChequeNumber,
                               AuthorisationCode = l.AuthorisationCode,
                               CardNumber = l.CardNumber
                            }
                        })
                        .ToList<ICustomerPaymentDetailsLookup>();
            }
        }

        /// <summary>
        /// Holds one flat row of the customer payment details query. PaymentMethodId is nullable
        /// here and falls back to 0 when it is copied into the value object.
        /// </summary>
        internal class CustomerPaymentDetailsLookupMapping
        {
            public int Id { get; set; }
            public byte[] ChangeCtr { get; set; }
            public int? PaymentMethodId { get; set; }
            public string Notes { get; set; }
            public string CardName { get; set; }
            public string BankNumber { get; set; }
            public string AccountNumber { get; set; }
            public string AccountName { get; set; }
            public string ChequeNumber { get; set; }
            public string AuthorisationCode { get; set; }
            public string CardNumber { get; set; }
        }

        /// <summary>
        /// PaymentType is read as a short and cast to TermsPaymentType. An enum cast is not checked
        /// in C#, so a stored value with no named member still converts without error.
        /// </summary>
        public IList<ICustomerTermsLookup> GetAllCustomerTermsLookups(LookupRangeFilter rangeFilter = null)
        {
            var sqlQuery = GetSqlQuery(SqlQueries.Init(CompanyFile.Connection).LookupRepository_AllCustomerTermsLookups, rangeFilter);

            using (var context = CreateEFDataContext())
            {
                return
                    context.ExecuteQuery<CustomerTermsLookupMapping>(sqlQuery)
                        .Select(l => new CustomerTermsLookup
                        {
                            Id = l.Id,
                            ChangeCtr = l.ChangeCtr,
                            Term = new TermVO
                            {
                                PaymentType = (TermsPaymentType) l.PaymentType,
                                NumberOfDaysForDiscount = l.NumberOfDaysForDiscount,
                                NumberOfDaysForBalanceDue = l.NumberOfDaysForBalanceDue,
                                DiscountForEarlyPayment = l.DiscountForEarlyPayment,
                                ChargeForLatePayment = l.ChargeForLatePayment
                            }
                        })
                        .ToList<ICustomerTermsLookup>();
            }
        }

        /// <summary>
        /// Holds one flat row of the customer terms query; the five term fields are copied into a
        /// TermVO.
        /// </summary>
        internal class CustomerTermsLookupMapping
        {
            public int Id { get; set; }
            public byte[] ChangeCtr { get; set; }
            public short PaymentType { get; set; }
            public int NumberOfDaysForDiscount { get; set; }
            public int NumberOfDaysForBalanceDue { get; set; }
            public double DiscountForEarlyPayment { get; set; }
            public double ChargeForLatePayment { get; set; }
        }

        /// <summary>
        /// Maps rows straight onto SupplierBuyingDetailsLookup, with any range condition added by
        /// GetSqlQuery.
        /// </summary>
        public IList<ISupplierBuyingDetailsLookup> GetAllSupplierBuyingDetailsLookups(LookupRangeFilter rangeFilter = null)
        {
            var singleTableQuery = GetSqlQuery(SqlQueries.Init(CompanyFile.Connection).LookupRepository_AllSupplierBuyingDetailsLookups, rangeFilter);

            using (var context = CreateEFDataContext())
            {
                return context.ExecuteQuery<SupplierBuyingDetailsLookup>(singleTableQuery).ToList<ISupplierBuyingDetailsLookup>();
            }
        }

        /// <summary>
        /// Maps rows straight onto CustomListValueLookup, with any range condition added by
        /// GetSqlQuery.
        /// </summary>
        public IList<ICustomListValueLookup> GetAllCustomListValueLookups(LookupRangeFilter rangeFilter = null)
        {
            var singleTableQuery = GetSqlQuery(SqlQueries.Init(CompanyFile.Connection).LookupRepository_AllCustomListValueLookups, rangeFilter);

            using (var context = CreateEFDataContext())
            {
                return context.ExecuteQuery<CustomListValueLookup>(singleTableQuery).ToList<ICustomListValueLookup>();
            }
        }

        /// <summary>
        /// Unlike the other range-filtered methods, the SQL runs without the filter. The filter is
        /// applied afterwards, in memory, to ChangeCtr, a value that exists only once
        /// GetMaxRowVersion has picked the largest of each row's six counters.
        /// </summary>
        public IList<ICashPaymentCardExtras> GetCashPaymentCardExtras(LookupRangeFilter rangeFilter = null)
        {
            var singleTableQuery = SqlQueries.Init(CompanyFile.Connection).LookupRepository_CashPaymentCardExtras;


            using (var context = CreateEFDataContext())
            {
                // Null counters among the six are skipped by GetMaxRowVersion. BankingDetails is
                // built only when at least one of Detail1, Detail2 or Detail3 has text; otherwise
                // it stays null.
                var results = context.ExecuteQuery<CashPaymentCardExtrasMapping>(singleTableQuery)
                       .Select((i) => new CashPaymentCardExtras()
                       {
                           Id = i.CardRecordId,

                           ChangeCtr = GetMaxRowVersion(i.CardChangeCtr,
                               i.SupplierBuyingDetailsChangeCtr,
                               i.CustomerSellingDetailsChangeCtr,
                               i.SupplierPaymentDetailsChangeCtr,
                               i.EmployeePayAllocationChangeCtr,
                               i.BankingDetailsChangeCtr),

                           Memo = i.Memo,
                           ExpenseAccountId = i.ExpenseAccountId,
                           TaxablePaymentsReporting = i.TaxablePaymentsReporting,
                           BankingDetails =
                               (!string.IsNullOrEmpty(i.Detail1) || !string.IsNullOrEmpty(i.Detail2) || !string.IsNullOrEmpty(i.Detail3))
                                   ? new BankingDetailsSummary()
                                   {
                                       Detail1 = i.Detail1,
                                       Detail2 = i.Detail2,
                                       Detail3 = i.Detail3
                                   }
                                   : null
                       })
                       .ToList<ICashPaymentCardExtras>();
                if (rangeFilter != null)
                {
                    // Keeps rows whose combined counter is strictly above MinRowVersion. With
                    // MinRowVersion 900, a card whose largest counter converts to 900 is dropped,
                    // and one at 901 is kept.
                    results = results.Where(c => c.ChangeCtr.ToUlong() > rangeFilter.MinRowVersion).ToList();
                }
                return results;
            }
        }

        /// <summary>
        /// Customers with quotes and orders, read through the embedded SQL and filtered in the
        /// database through GetSqlQuery when a range filter is given.
        /// </summary>
        public IList<ICustomersWithQuotesAndOrdersLookup> GetCustomersWithQuotesAndOrdersLookup(LookupRangeFilter rangeFilter = null)
        {
            var sqlQuery = GetSqlQuery(SqlQueries.Init(CompanyFile.Connection).LookupRepository_CustomersWithQuotesAndOrdersLookup, rangeFilter);

            using (var context = CreateEFDataContext())
            {
                return context.ExecuteQuery<CustomersWithQuotesAndOrdersLookup>(sqlQuery).ToList<ICustomersWithQuotesAndOrdersLookup>();
            }
        }

        /// <summary>
        /// Returns the argument whose ToUlong value is largest, skipping nulls; with no arguments,
        /// or only nulls, it returns null. For counters that convert to 5, null and 9, it returns
        /// the one for 9. On a tie, the first one seen is kept because the comparison is strict.
        /// The chosen array is returned itself, not a copy.
        /// </summary>
        private static byte[] GetMaxRowVersion(params byte[][] args)
        {
            byte[] greater = null;
            foreach (var rowVersion in args)
            {
                if (rowVersion != null)
                {
                    if (greater == null || greater.ToUlong() < rowVersion.ToUlong())
                    {
                        greater = rowVersion;
                    }
                }
            }
            return greater;
        }

        /// <summary>
        /// Holds one row of the cash payment card extras query: the card id, six change counters
        /// from the card and its related records (any of them may be null), and the values copied
        /// into CashPaymentCardExtras.
        /// </summary>
        internal class CashPaymentCardExtrasMapping
        { 
            public int CardRecordId { get; set; }

            public byte[] CardChangeCtr { get; set; }
            public byte[] SupplierBuyingDetailsChangeCtr { get; set; }
            public byte[] CustomerSellingDetailsChangeCtr { get; set; }
            public byte[] SupplierPaymentDetailsChangeCtr { get; set; }
            public byte[] EmployeePayAllocationChangeCtr { get; set; }
            public byte[] BankingDetailsChangeCtr { get; set; }
           
            public string Memo { get; set; }
            public int? ExpenseAccountId { get; set; }
            public bool? TaxablePaymentsReporting { get; set; }

            public string Detail1 { get; set; }
            public string Detail2 { get; set; }
            public string Detail3 { get; set; }
        }

        /// <summary>
        /// Joins balances to cards, keeps cards of the requested type and sums CurrentBalance in
        /// the query. The cast to decimal? lets an empty set come back as null, which ?? turns into
        /// 0. Balances of 120.50 and -20.50 give 100.
        /// </summary>
        public decimal GetCardTotalBalanceByType(CardType cardType)
        {
            using (var context = CreateEFDataContext())
            {
                var totalBalance = context.GetTable<PCardBalanceAndHistory>()
                   .Join(context.GetTable<PCard>(), 
                       balance => balance.CardId,
                       card => card.RecordID,
                       (balance, card) => new { balance, card})
                       .Where(t => t.card.CardType.Equals((short) cardType))
                       .Sum(t => (decimal?) t.balance.CurrentBalance);

                return totalBalance ?? 0;
            }
        }

        /// <summary>
        /// Both flags true returns every job with no filter. Only includeHeader returns header
        /// jobs, and only includeDetail returns non-header jobs. Both false returns an empty
        /// sequence without opening any context.
        /// </summary>
        public IEnumerable<IJobLookup> GetJobLookups(bool includeHeader, bool includeDetail)
        {
            if (includeHeader && includeDetail)
            {
                return GetMany(LookupProjectionHelperExtensions.PJobToLookup());
            }
            
            return includeHeader? GetMany(LookupProjectionHelperExtensions.PJobToLookup(), _ => _.IsHeader) 
                :includeDetail? GetMany(LookupProjectionHelperExtensions.PJobToLookup(), _ => !_.IsHeader) 
                :Enumerable.Empty<IJobLookup>();
            
        }

        /// <summary>
        /// All invoices through the embedded SQL, wrapped by GetSqlQuery when a range filter is
        /// given.
        /// </summary>
        public IList<IInvoiceLookup> GetAllInvoiceLookups(LookupRangeFilter rangeFilter = null)
        {
            using (var context = CreateEFDataContext())
            {
                var connection = CompanyFile.Connection;
                var sqlQuery = GetSqlQuery(SqlQueries.Init(connection).LookupRepository_Invoices_All, rangeFilter);
                return context.ExecuteQuery<InvoiceLookup>(sqlQuery)
                    .ToList<IInvoiceLookup>();
            }
        }

        /// <summary>
        /// Runs the purchase-order invoice query exactly as stored; it takes no range filter.
        /// </summary>
        public IList<IInvoiceLookup> GetCustomerPOInvoiceLookups()
        {
            using (var context = CreateEFDataContext())
            {
                var connection = CompanyFile.Connection;
                return context.ExecuteQuery<InvoiceLookup>(SqlQueries.Init(connection).LookupRepository_Invoices_PurchaseOrder)
                    .ToList<IInvoiceLookup>();
            }
        }

        public IInvoiceLookup GetInvoiceLookupBySaleEventId(int saleEventId)
        {
            using (var context = CreateEFDataContext())
            {
                var param = new { RecordID = saleEventId };
                var query = string.Format(SqlQueries.Init(CompanyFile.Connection).LookupRepository_Invoices_BySaleEventId, "@RecordID");
                return context.ExecuteQuery<InvoiceLookup>(query, param).FirstOrDefault();
            }
        }

        public IInvoiceLookup GetInvoiceLookupBySaleOrderId(int saleOrderId)
        {
            using (var context = CreateEFDataContext())
            {
                var param = new { RecordID = saleOrderId };
                var query = string.Format(SqlQueries.Init(CompanyFile.Connection).LookupRepository_Invoices_BySaleOrderId, "@RecordID");
                return context.ExecuteQuery<InvoiceLookup>(query, param).FirstOrDefault();
            }
        }


        /// <summary>
        /// All bills through the embedded SQL, wrapped by GetSqlQuery when a range filter is given.
        /// </summary>
        public IList<IBillLookup> GetAllBillLookups(LookupRangeFilter rangeFilter = null)
        {
            var sqlQuery = GetSqlQuery(SqlQueries.Init(CompanyFile.Connection).LookupRepository_Bills_All, rangeFilter);

            using (var context = CreateEFDataContext())
            {
                return context.ExecuteQuery<BillLookup>(sqlQuery)
                    .ToList<IBillLookup>();
            }
        }

        /// <summary>
        /// Runs the supplier-invoice bill query exactly as stored; it takes no range filter.
        /// </summary>
        public IList<IBillLookup> GetSupplierInvoiceBillLookups()
        {
            using (var context = CreateEFDataContext())
            {
                var connection = CompanyFile.Connection;
                return context.ExecuteQuery<BillLookup>(SqlQueries.Init(connection).LookupRepository_Bills_SupplierInvoice)
                    .ToList<IBillLookup>();
            }
        }

        /// <summary>
        /// OfType narrows the business events to purchase events, so an id that belongs to another
        /// kind of event counts as missing and raises HuxleyDataNotFoundException.
        /// </summary>
        public decimal GetPurchaseEventBalanceDue(int purchaseEventId)
        {
            using (var context = CreateEFDataContext())
            {
                var purchaseDetail = context.GetTable<PBusinessEvent>().OfType<PPurchaseEvent>().FirstOrDefault(t => t.RecordID.Equals(purchaseEventId));
                if (purchaseDetail == null)
                {
                    throw new HuxleyDataNotFoundException();
                }

                return purchaseDetail.BalanceDue.Value;
            }
        }

        /// <summary>
        /// A missing purchase order raises HuxleyDataException with
        /// ExceptionCodes.NoTransactionToEdit, not the not-found exception used for purchase
        /// events.
        /// </summary>
        public decimal GetPurchaseOrderBalanceDue(int purchaseOrderId)
        {
            using (var context = CreateEFDataContext())
            {
                var purchase = context.GetTable<PPurchaseOrder>().FirstOrDefault(t => t.RecordID.Equals(purchaseOrderId));
                if (purchase == null)
                {
                    throw new HuxleyDataException(ExceptionCodes.NoTransactionToEdit);
                }
                return purchase.BalanceDue.Value;
            }
        }

        /// <summary>
        /// Each payroll category method from here passes a fixed list of type codes to GetManyFlat
        /// with the same projection. Contains on the captured list becomes a membership test on
        /// Type in the flat query, and a code that no category has simply matches nothing.
        /// </summary>
        public IEnumerable<IPayrollCategoriesLookup> GetAllPayrollCategoriesLookups()
        {
            var categories = new List<int> { 2, 3, 4, 5, 6, 7, 8, 9, 10, 11 };

            return GetManyFlat(LookupProjectionHelperExtensions.PFPayrollCategoryToLookup(), _ => categories.Contains(_.Type));
        }

        /// <summary>
        /// Uses the same codes as GetAllPayrollCategoriesLookups except 6 and 11.
        /// </summary>
        public IEnumerable<IPayrollCategoriesLookup> GetAllPayrollCategoriesExceptGroupsLookups()
        {
            var categories = new List<int> { 2, 3, 4, 5, 7, 8, 9, 10 };

            return GetManyFlat(LookupProjectionHelperExtensions.PFPayrollCategoryToLookup(), _ => categories.Contains(_.Type));
        }

        /// <summary>
        /// Keeps a single type code, 3; the same pattern follows for codes 5 and 7 in the next
        /// methods.
        /// </summary>
        public IEnumerable<IPayrollCategoriesLookup> GetDeductionPayrollCategoryLookups()
        {
            var categories = new List<int> { 3 };

          return  GetManyFlat(LookupProjectionHelperExtensions.PFPayrollCategoryToLookup(), _ => categories.Contains(_.Type));
        }

        public IEnumerable<IPayrollCategoriesLookup> GetExpensePayrollCategoryLookups()
        {
            var categories = new List<int> { 5 };

           return GetManyFlat(LookupProjectionHelperExtensions.PFPayrollCategoryToLookup(), _ => categories.Contains(_.Type));
        }

        /// <summary>
        /// Three codes, 8, 9 and 10, go into one membership test, so categories of any of them come
        /// back together in one list.
        /// </summary>
        public IEnumerable<IPayrollCategoriesLookup> GetSuperannuationPayrollCategoryLookups()
        {
            var categories = new List<int> { 8, 9, 10 };

           return GetManyFlat(LookupProjectionHelperExtensions.PFPayrollCategoryToLookup(), _ => categories.Contains(_.Type));
        }

        public IEnumerable<IPayrollCategoriesLookup> GetTaxPayrollCategoryLookups()
        {
            var categories = new List<int> { 7 };

           return GetManyFlat(LookupProjectionHelperExtensions.PFPayrollCategoryToLookup(), _ => categories.Contains(_.Type));
        }

        /// <summary>
        /// Codes 2, 3, 6, 8 and 9 select the categories; the order of the list has no effect on the
        /// result.
        /// </summary>
        public IEnumerable<IPayrollCategoriesLookup> GetWagesSuperDeductionAndGroupsPayrollCategoriesLookups()
        {
            var payrollCategoryTypes = new List<int> { 2, 3, 6, 8, 9 };

           return GetManyFlat(LookupProjectionHelperExtensions.PFPayrollCategoryToLookup(), _ => payrollCategoryTypes.Contains(_.Type));
        }

        /// <summary>
        /// Codes 2 and 6 only; no wage-type check is made here, unlike the next method.
        /// </summary>
        public IEnumerable<IPayrollCategoriesLookup> GetHourlySalaryWagesAndGroupsPayrollCategoriesLookups()
        {
            var payrollCategoryTypes = new List<int> { 2, 6 };

            return GetManyFlat(LookupProjectionHelperExtensions.PFPayrollCategoryToLookup(), _ => payrollCategoryTypes.Contains(_.Type));
        }

        /// <summary>
        /// Builds its own query on the flat context. A category is kept when its Type is 11, or
        /// when it is a wages category (Type equal to PWagesPayrollCategory_TypeId) whose WageType
        /// is the hourly rate. Both sides of the OR are tested in the one query.
        /// </summary>
        public IEnumerable<IPayrollCategoriesLookup> GetHourlyWagesAndGroupsPayrollCategoriesLookups()
        {
            using (var context = CreateEFFlatDataContext())
            {
                var payrollCategoryTypes = new List<int> { 11 };


                return context.GetTable<PFPayrollCategory>().Where(_ => payrollCategoryTypes.Contains(_.Type)
                                                                        ||(_.WageType == (int)WagePayrollCategoryType.HourlyRate &&
                                                                       _.Type == PWagesPayrollCategory.PWagesPayrollCategory_TypeId))
                    .Select(LookupProjectionHelperExtensions.PFPayrollCategoryToLookup())
                    .ToList();
            }
        }

        /// <summary>
        /// Reads from the main context, not the flat one: OfType keeps wage categories, the Where
        /// keeps hourly-rate ones, and each is projected with ToLookup.
        /// </summary>
        public IEnumerable<IPayrollCategoriesLookup> GetHourlyWagesPayrollCategoryLookup()
        {
            using (var context = CreateEFDataContext())
            {
                return context.GetTable<PPayrollCategoryBase>().OfType<PWagesPayrollCategory>()
                    .Where((_=>_.WageType == (int)WagePayrollCategoryType.HourlyRate))
                    .Select(_ => _.ToLookup()).ToList();
            }
        }

        /// <summary>
        /// Walks from each hourly-wages line to its wages category and to its employee payroll
        /// details' card, keeping the given card's lines whose category is hourly rate. Distinct
        /// works on the projected fields, so a category named on several of the card's lines
        /// appears once. Type is always Wages and ContributionBasis always null here.
        /// </summary>
        public IEnumerable<IPayrollCategoriesLookup> GetHourlyWagesPayrollCategoryLookupByEmployeeCard(int cardId)
        {
            using (var context = CreateEFDataContext())
            {
               return context.GetTable<PEmployeePayrollDetailsHourlyWagesLine>()
                   .Where(line => line.WagesPayrollCategory.WageType == (int)WagePayrollCategoryType.HourlyRate &&
                                  line.EmployeePayrollDetails.Card.RecordID == cardId)
                             .Select(line => new PayrollCategoriesLookup
                                             {
                                               Id = line.WagesPayrollCategory.RecordID,
                                               Description = line.WagesPayrollCategory.Description,
                                               Type = PayrollCategoryType.Wages,
                                               WageType = ((WagePayrollCategoryType?) line.WagesPayrollCategory.WageType),
                                               ContributionBasis = null,
                                               ChangeCtr = line.WagesPayrollCategory.ChangeCtr
                                             })
                            .Distinct()
                     .ToList<IPayrollCategoriesLookup>();
            }
        }

        /// <summary>
        /// Only the CanSell flag decides membership; visibility and other location flags do not
        /// affect the result.
        /// </summary>
        public IEnumerable<ILocationLookup> GetShipAndSellLocationLookups()
        {
            return this.GetMany(LookupProjectionHelperExtensions.PLocationToLookup(), _=>_.CanSell);
        }

        /// <summary>
        /// Matches custom list values whose parent list has the given type (compared as int) and
        /// the given index; both must match.
        /// </summary>
        public IEnumerable<ICustomListValueLookup> GetCustomListValueLookupsByTypeIndex(CustomListType listType, int index)
        {
            return this.GetMany(LookupProjectionHelperExtensions.PCustomListValueToLookup(),
                _=>_.CustomList.ListType.Equals((int)listType)
                                                  && _.CustomList.ListIndex == index);
        }

        /// <summary>
        /// Returns -1 when no list has that type and index. Without an OrderBy, FirstOrDefault has
        /// no defined choice if several lists match.
        /// </summary>
        public int GetCustomListId(CustomListType listType, int index)
        {
            using (var context = CreateEFDataContext())
            {
                var result = context.GetTable<PCustomList>()
                    .FirstOrDefault(_ => _.ListType.Equals((int) listType) && _.ListIndex.Equals(index));
                return result == null ? -1 : result.RecordID;
            }
        }

        /// <summary>
        /// Returns a new, blank PriceLevelLookup without reading any data.
        /// </summary>
        public IPriceLevelLookup GetNewPriceLevelLookup()
        {
            return new PriceLevelLookup();
        }

        /// <summary>
        /// An id of 0 selects the company settings row, projected as a currency. Any other id is
        /// looked up in the currency table through GetById, which opens a context of its own.
        /// Either path returns null when nothing matches.
        /// </summary>
        public ICurrencyLookup GetCurrencyLookupById(int id)
        {
            using (var context = CreateEFDataContext())
            {
                return id != 0? this.GetById<PCurrency, ICurrencyLookup>(id, _ => _.ToLookup()) 
                    : context.GetTable<PCompanySettings>().Select(_ => _.ToLookup())
                    .FirstOrDefault();
            }
        }

        /// <summary>
        /// Combines the currencies read by raw SQL with the company settings currency; the native
        /// ones come first in the list. The range filter is applied only in memory after both
        /// reads, keeping entries whose ChangeCtr converts to a value above MinRowVersion.
        /// </summary>
        public IList<ICurrencyLookup> GetAllCurrencyLookups(LookupRangeFilter rangeFilter = null)
        {
            var rcCurrencies = GetMany<PCompanySettings, ICurrencyLookup>(_ => _.ToLookup(), _ => true).ToList();

            // ForEach sets IsVisible on the objects held in the list, so the flag carries into
            // identifierMap, which holds the same objects.
            rcCurrencies.ForEach(f=> f.IsVisible=true);

            var nativeCurrencies = GetManyByDirectSql<CurrencyLookup>(SetType.Currency);

            var identifierMap = new List<ICurrencyLookup>();
            identifierMap.AddRange(nativeCurrencies);
            identifierMap.AddRange(rcCurrencies);

            if (rangeFilter != null)
            {
                identifierMap =
                    identifierMap.Where(c => c.ChangeCtr.ToUlong() > rangeFilter.MinRowVersion).ToList();
            }

            return identifierMap;
        }

        public IList<IItemLookup> GetAllItemLookups(LookupRangeFilter rangeFilter = null)
        {
            using (var context = CreateEFDataContext())
            {
                var minRowVersion = (long)(rangeFilter?.MinRowVersion ?? 0);

                var sqlQuery = string.Format(SqlQueries.Init(CompanyFile.Connection).LookupRepository_Item_All, "@MinRowVersion");
            
                return context.ExecuteQuery<ItemLookup>(sqlQuery, new { MinRowVersion = minRowVersion }).ToList<IItemLookup>();
            }
        }

        /// <summary>
        /// Same parameter scheme as GetAllItemLookups, using the sold-items template;
        /// GetItemActivityLookups builds on this method.
        /// </summary>
        public IList<IItemLookup> GetItemLookupsForSoldItems(LookupRangeFilter rangeFilter = null)
        {
            using (var context = CreateEFDataContext())
            {
                var connection = CompanyFile.Connection;
                var minRowVersion = (long)(rangeFilter?.MinRowVersion ?? 0);

                var sqlQuery = string.Format(SqlQueries.Init(connection).LookupRepository_Item_Sold, "@MinRowVersion");
            
                return context.ExecuteQuery<ItemLookup>(sqlQuery, new { MinRowVersion = minRowVersion }).ToList<IItemLookup>();
            }
        }

        /// <summary>
        /// Merges activity lookups with sold items reshaped into ItemActivityLookup, each item
        /// marked Chargeable with its OnHand carried over. GetMany reads the activities with no
        /// filter, so the in-memory check below is what limits them. The sold items have already
        /// had MinRowVersion sent to their query and go through the same check.
        /// </summary>
        public IList<IItemActivityLookup> GetItemActivityLookups(LookupRangeFilter rangeFilter = null)
        {
            var activityLookups = this.GetMany(LookupProjectionHelperExtensions.PActivityToItemActivityLookup()) ?? Enumerable.Empty<IItemActivityLookup>();

            var items = GetItemLookupsForSoldItems(rangeFilter).Select(x =>
                new ItemActivityLookup
                {
                    Id = x.Id,
                    Identifier = x.ItemNumber,
                    IsActive = !x.IsInactive,
                    Name = x.ItemName,
                    TimeBillingType = TimeBillingSaleType.Items,
                    OnHand = x.OnHand,
                    Chargeable = true,
                    ChangeCtr = x.ChangeCtr
                });

            var rcItemLookup = activityLookups.Concat(items);

            if (rangeFilter != null)
            {
                // Strictly above MinRowVersion, as elsewhere. The concatenated sequence is
                // enumerated only once, by the ToList below.
                rcItemLookup = rcItemLookup.Where(c => c.ChangeCtr.ToUlong() > rangeFilter.MinRowVersion);
            }

            return rcItemLookup.ToList();
        }

        /// <summary>
        /// Reads only the id of every item, each wrapped in a LookupKey; no other column is
        /// projected.
        /// </summary>
        public IList<ILookupKey> GetAllItemLookupKeys()
        {
            using (var context = CreateEFDataContext())
            {
                return context.GetTable<PItem>()
                    .Select(itm => new LookupKey
                    {
                        Id = itm.RecordID
                    }).ToList<ILookupKey>();
            }
        }

        /// <summary>
        /// Projects every location, visible or not, with its flags and change counter; it takes no
        /// range filter.
        /// </summary>
        public IList<ILocationDetailLookup> GetAllLocationDetailLookups()
        {
            using (var context = CreateEFDataContext())
            {
                return context.GetTable<PLocation>()
                .Select(loc => new LocationDetailLookup
                {
                    Id = loc.RecordID,
                    Identifier = loc.Identifier,
                    Name = loc.Name,
                    IsVisible = loc.IsVisible,
                    CanSell = loc.CanSell,
                    IsPrimary = loc.IsPrimary,
                    ChangeCtr = loc.ChangeCtr
                })
                .ToList<ILocationDetailLookup>();
            }
        }

        /// <summary>
        /// Null when no card has the id; the balance comes from the join in GetCardLookups.
        /// </summary>
        public ICardLookup GetCardLookupById(int id)
        {
            return GetCardLookups(card => card.RecordID == id).SingleOrDefault();
        }

        /// <summary>
        /// The enum is cast to short before the expression is built, so the query compares CardType
        /// with a captured short value.
        /// </summary>
        public IList<ICardLookup> GetCardLookupsByType(CardType cardType)
        {
            var type = (short)cardType;
            return GetCardLookups(card => card.CardType == type);
        }

        /// <summary>
        /// Employees and suppliers in one list, for payments that may go to either.
        /// </summary>
        public IList<ICardLookup> GetEmployeeSupplierCardLookups()
        {
            // Both card types are matched in one query through an OR on CardType.
            return GetCardLookups(card => card.CardType == (short)CardType.Employee || card.CardType == (short)CardType.Supplier);
        }

        /// <summary>
        /// The cards that pass the filter with their current balance (0 for a card that has no
        /// balance row yet).
        /// </summary>
        private IList<ICardLookup> GetCardLookups(Expression<Func<PCard, bool>> filter)
        {
            // Both tables come from the same context, so the join below runs as one query.
            using (var context = CreateEFDataContext())
            {
                IQueryable<PCard> cards = context.GetTable<PCard>();
                IQueryable<PCardBalanceAndHistory> balances = context.GetTable<PCardBalanceAndHistory>();
                // Join into, followed by DefaultIfEmpty, forms a left outer join. Each filtered
                // card appears once per matching balance row, and once with a null balance when it
                // has none.
                return (from card in cards.Where(filter)
                        join balance in balances on card.RecordID equals balance.CardId into cardBalances
                        from balance in cardBalances.DefaultIfEmpty()
                        select new CardLookup
                        {
                            // Name is taken from Name for an individual and from CompanyName
                            // otherwise, while FirstName is Name2 for individuals and null for the
                            // rest. IsActive mirrors IsVisible.
                            Id = card.RecordID,
                            Identifier = card.CardIdentifier,
                            Name = card.IsIndividual ? card.Name : card.CompanyName,
                            FirstName = card.IsIndividual ? card.Name2 : null,
                            CardType = (CardType)card.CardType,
                            IsIndividual = card.IsIndividual,
                            IsActive = card.IsVisible,
                            CurrentBalance = balance == null ? 0 : balance.CurrentBalance,
                            ForeignCurrencyId = card.ForeignCurrencyId,
                            ChangeCtr = card.ChangeCtr
                        }).ToList<ICardLookup>();
            }
        }

        /// <summary>
        /// The item with its selling, buying and inventory records; null when no item has the id.
        /// </summary>
        public IItemLookup GetItemLookupById(int id)
        {
            // Makes up to four queries: the item first, then, only if it exists, the first sold,
            // purchased and inventoried rows for it. Any of those three may be null when passed to
            // ToItemLookup.
            using (var context = CreateEFDataContext())
            {
                var item = context.GetTable<PItem>().SingleOrDefault(_ => _.RecordID == id);
                if (item == null)
                {
                    return null;
                }

                return LookupProjectionHelperExtensions.ToItemLookup(
                    item,
                    context.GetTable<PSoldItem>().FirstOrDefault(_ => _.ItemId == id),
                    context.GetTable<PPurchasedItem>().FirstOrDefault(_ => _.ItemId == id),
                    context.GetTable<PInventoriedItem>().FirstOrDefault(_ => _.ItemId == id));
            }
        }

        /// <summary>
        /// The quantity of each item on hand at each location that holds some of it.
        /// </summary>
        public IList<IItemLocationInventoryLookup> GetItemInventoryPerLocation()
        {
            // Groups pool rows by item and location inside the query. Each pair with pool rows
            // gives one lookup whose OnHand is their sum, so quantities 5 and -5 give a row with
            // OnHand 0. Pairs with no pool rows do not appear.
            using (var context = CreateEFDataContext())
            {
                return context.GetTable<PInventoryPool>()
                    .GroupBy(pool => new { pool.ItemId, pool.LocationId })
                    .Select(pools => new ItemLocationInventoryLookup
                    {
                        Id = pools.Key.ItemId,
                        LocationId = pools.Key.LocationId,
                        OnHand = pools.Sum(pool => pool.Quantity)
                    })
                    .ToList<IItemLocationInventoryLookup>();
            }
        }

        /// <summary>
        /// The locations where the inventory pools hold a quantity above zero.
        /// </summary>
        public IEnumerable<ILocationLookup> GetLocationLookupWithOnHand()
        {
            // locationIds is a query, not a list; Contains composes it into the location query as
            // a subquery. A location whose pool quantities sum to zero or less is left out: 3 and
            // -3 sum to 0, so that location is excluded.
            using (var context = CreateEFDataContext())
            {
                var locationIds = context.GetTable<PInventoryPool>()
                    .GroupBy(pool => pool.LocationId)
                    .Where(pools => pools.Sum(pool => pool.Quantity) > 0)
                    .Select(pools => pools.Key);

                return context.GetTable<PLocation>()
                    .Where(location => locationIds.Contains(location.RecordID))
                    .Select(LookupProjectionHelperExtensions.PLocationToLookup())
                    .ToList();
            }
        }
    }
}
