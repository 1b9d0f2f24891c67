/*
 * Gives the presentation layer a LINQ to SQL DataContext over the flat entity model. It offers a
 * Table property per PF entity type, typed and untyped table lookup, entity refresh, and raw SQL
 * queries. Those queries run either through a Query extension on the connection or through
 * DataContext.ExecuteQuery. Every constructor ends by calling OnCreated, which opens the
 * underlying connection: through the ISAPIConnection when one was given, and otherwise through a
 * retry policy when the connection is closed. If opening fails, the context disposes itself, fires
 * the static AfterDisposed hook and rethrows, except for a SQL Azure ISAPIConnection, where it
 * returns without rethrowing. Dispose tears down the connection only when the four-argument
 * constructor marked it as owned.
 */
namespace VALNEVIK.Huxley.Presentation.Flat.Entities
{
    using global::System;
    using global::System.Collections;
    using global::System.Collections.Generic;
    using global::System.Data;
    using global::System.Data.Linq;
    using global::System.Linq;
    using System.Data.Linq.Mapping;
    using System.Diagnostics;

    using VALNEVIK.Huxley.BusinessLayer.Entities.ORMs.Dapper;
    using VALNEVIK.Huxley.DataAccessLayer.Data;
    using VALNEVIK.Huxley.Presentation.API;
    using VALNEVIK.Huxley.Services.API.Core;
    using VALNEVIK.Huxley.VersionIndependent.Utilities.SQL;

    using ExceptionCodes = VALNEVIK.Huxley.API.ExceptionCodes;
    using HuxleyApplicationException = VALNEVIK.Huxley.API.HuxleyApplicationException;

    /// <summary>
    /// Marks the class for LINQ to SQL attribute mapping. The class is internal and serves
    /// IPresentationContext, IQueryableContext and IDynamicQueryContext callers. Several interface
    /// members below are implemented explicitly, so they can be reached only through an interface
    /// reference and not by name on the class.
    /// </summary>
    [Database]
    // ReSharper disable once InconsistentNaming
    internal class HuxleyFlatPresentationDataContext : DataContext, IPresentationContext, IQueryableContext, IDynamicQueryContext
    {
        /// <summary>
        /// Attempt count given to RetryDbAction when no retry policy was supplied. It is used only
        /// when OnCreated opens a closed connection and there is no ISAPIConnection.
        /// </summary>
        private const int DefaultDatabaseOpenRetryCount = 3;
        /// <summary>
        /// Interval value paired with the count above when the default RetryDbAction is built. How
        /// the policy spaces its attempts is decided inside RetryDbAction.
        /// </summary>
        private const int DefaultDatabaseOpenRetryIntervalMilliseconds = 10000;

        /// <summary>
        /// Connection helper from the four-argument constructor; every other constructor leaves it
        /// null. When it is set, OnCreated hands opening to it, Dispose asks it to drop its cached
        /// connection, and its IsSqlAzureConnection flag decides whether an open failure is
        /// rethrown.
        /// </summary>
        private readonly ISAPIConnection _cxn;
        /// <summary>
        /// The same IDbConnection that the four-argument constructor passes to the base
        /// DataContext. It is not readonly because Dispose sets it to null, which makes any later
        /// Dispose call skip the teardown block.
        /// </summary>
        private IDbConnection _connection;
        /// <summary>
        /// True only when the four-argument constructor says the context owns the connection. The
        /// other constructors leave it false, so the Dispose override never disposes their
        /// connections itself.
        /// </summary>
        private readonly bool _mustDisposeConnection;
        /// <summary>
        /// Static hook shared by all instances on all threads. It is invoked only on OnCreated's
        /// failure path, after the context has disposed itself, and never from an ordinary Dispose.
        /// Whatever is assigned here applies to every context that fails afterwards.
        /// </summary>
        internal static System.Action AfterDisposed;
        /// <summary>
        /// One AttributeMappingSource shared by every context built through the constructors that
        /// take no MappingSource parameter. Mapping metadata is therefore read from the attributes
        /// on the PF entity types.
        /// </summary>
        private static MappingSource mappingSource = new AttributeMappingSource();
        /// <summary>
        /// Retry policy. The four-argument constructor sets it, possibly to null; otherwise the
        /// RetryDbAction property creates it on first use.
        /// </summary>
        private IRetryAction _retryDbAction;

        /// <summary>
        /// Returns the injected policy, or builds the default once and caches it in _retryDbAction.
        /// All retries on this instance then share one policy object.
        /// </summary>
        private IRetryAction RetryDbAction
        {
            get
            {
                // Example: a first read with a null field builds RetryDbAction(3, 10000) and
                // stores it through the assignment inside ??. A second read returns that same
                // instance.
                return this._retryDbAction ?? (this._retryDbAction = new RetryDbAction(HuxleyFlatPresentationDataContext.DefaultDatabaseOpenRetryCount, HuxleyFlatPresentationDataContext.DefaultDatabaseOpenRetryIntervalMilliseconds));
            }
        }

        /// <summary>
        /// The fields below are assigned before OnCreated runs, so the connection is opened once,
        /// through _cxn when it is present, or else through the supplied retry action.
        /// </summary>
        public HuxleyFlatPresentationDataContext(ISAPIConnection cxn, IDbConnection connection, bool mustDisposeConnection, IRetryAction retryDbAction)
            : base(connection, mappingSource)
        {
            this._cxn = cxn;
            // Kept so that Dispose can tear down this exact connection; the base DataContext holds
            // its own reference to it.
            this._connection = connection;
            // Readonly and set only here, so ownership of the connection is fixed for the life of
            // the context.
            this._mustDisposeConnection = mustDisposeConnection;
            this._retryDbAction = retryDbAction;
            // Must be the last step. If opening fails, OnCreated disposes the context and
            // rethrows, so the constructor throws and the caller never receives the instance. The
            // SQL Azure case is the exception, where construction completes normally.
            this.OnCreated();
        }

        /// <summary>
        /// Runs both from an explicit Dispose call and from OnCreated's failure path. That path
        /// calls base.Dispose(), which reaches this override with disposing true. The connection is
        /// torn down only when disposing is true, the context owns the connection, and the
        /// connection has not already been cleared.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // The base DataContext is disposed first, before the connection it was built on is
            // torn down below.
            base.Dispose(disposing);
            // Runs on every Dispose, whatever the disposing value, before the ownership check.
            GC.SuppressFinalize(this);
            // Example: a context from the string constructor has _mustDisposeConnection false, so
            // only base.Dispose runs. A second Dispose on an owning context finds _connection null
            // and returns here.
            if (!disposing || !this._mustDisposeConnection || this._connection == null)
            {
                return;
            }

            // _cxn drops its cached connection first; only then is the connection object itself
            // disposed.
            this._cxn.RemoveCachedConnection();
            this._connection.Dispose();
            // After disposal the connection string is cleared and the field is nulled. Nothing on
            // this instance then refers to the connection or its settings.
            this._connection.ConnectionString = string.Empty;
            this._connection = null;
        }

        /// <summary>
        /// Opens the context's connection after construction. With an ISAPIConnection it always
        /// delegates to OpenDbConnection, whatever the connection state. Without one, it opens
        /// through the retry policy only when the state is Closed, so a connection that is already
        /// open is left as it is. A null Connection skips opening entirely. Any failure disposes
        /// the context, runs AfterDisposed and rethrows, unless _cxn reports a SQL Azure
        /// connection.
        /// </summary>
        private void OnCreated()
        {
            try
            {
                // This is the DataContext's Connection: either the one the base constructor
                // received or one it created from a connection string. It is not the _connection
                // field, which stays null outside the four-argument constructor.
                var cxn = this.Connection;
                if (cxn != null)
                {
                    // The connection state is not checked on this branch; how an already open
                    // connection is handled is left to OpenDbConnection.
                    if (this._cxn != null)
                    {
                        this._cxn.OpenDbConnection(cxn);
                    }
                    else if (cxn.State == ConnectionState.Closed)
                    {
                        // Retries use the lazily created policy. When no policy was passed to a
                        // constructor, _retryDbAction is still null, so the default count and
                        // interval apply.
                        this.RetryDbAction.Execute(cxn.Open);
                    }
                }
            }
            catch (Exception)
            {
                try
                {
                    // For an ISAPIConnection that reports SQL Azure, the method returns from
                    // inside the catch. The exception is discarded, the context is not disposed,
                    // and construction completes with the connection in whatever state it was
                    // left.
                    if (this._cxn != null && this._cxn.IsSqlAzureConnection)
                    {
                        return;
                    }

                    // base.Dispose() ends in the Dispose(bool) override above, so an owning
                    // context also disposes and clears its connection here.
                    base.Dispose();
                    // The static hook is checked for null and then invoked, so it fires for
                    // whichever context failed.
                    if (AfterDisposed != null)
                        AfterDisposed();
                }
                catch
                {
                }
                // The bare throw rethrows the original open failure with its stack trace. Cleanup
                // errors are swallowed just above so they cannot replace it.
                throw;
            }
        }

        /// <summary>
        /// Wraps the context's Table&lt;TEntity&gt; in a PersistentDataSource for IQueryableContext
        /// callers. The wrapped table is the same Table&lt;TEntity&gt; that GetTable&lt;TEntity&gt;
        /// returns to the named properties.
        /// </summary>
        IDataSource<TEntity> IQueryableContext.GetTable<TEntity>()
        {
            return new PersistentDataSource<TEntity>(this.GetTable<TEntity>());
        }

        /// <summary>
        /// Resolves a CLR type to its table by walking up the inheritance chain to the first type
        /// that itself carries a Table attribute. Example: given a class derived from PFAccount,
        /// where PFAccount carries the attribute, the first pass moves to PFAccount and returns its
        /// table.
        /// </summary>
        ITable IQueryableContext.GetTable(Type type)
        {
            var type1 = type;
            // inherit is false, so an attribute on a base class is not seen on a derived type;
            // this is why the walk moves up one BaseType at a time. A null type throws
            // NullReferenceException here.
            while (!type1.GetCustomAttributes(typeof(TableAttribute), false).Any())
            {
                type1 = type1.BaseType;

                // BaseType is null only above System.Object, so reaching null means no type in the
                // chain is mapped. This happens, for example, when the method is called with
                // string or object.
                if (type1 == null)
                    throw new HuxleyApplicationException(ExceptionCodes.COMMON_UNEXPECTED_ERROR, string.Format("Unable to find table for {0}", type));
            }
            // This is DataContext.GetTable(Type), not a recursive call: the explicit interface
            // member cannot be reached by its simple name.
            return GetTable(type1);
        }

        /// <summary>
        /// Maps an instance to its table through its runtime type, so a derived entity still lands
        /// in the table of its mapped ancestor. A null argument throws NullReferenceException from
        /// GetType.
        /// </summary>
        ITable IQueryableContext.GetTable(object o)
        {
            var type = o.GetType();
            // The cast is needed to reach the explicit GetTable(Type) implementation; calling
            // GetTable(type) directly would bind to the base method and skip the base-type walk.
            return ((IQueryableContext)this).GetTable(type);
        }

        /// <summary>
        /// Reloads every tracked entity in the sequence with OverwriteCurrentValues, so database
        /// values replace unsaved in-memory edits on those objects.
        /// </summary>
        public void Refresh(IEnumerable entities)
        {
            base.Refresh(RefreshMode.OverwriteCurrentValues, entities);
        }

        /// <summary>
        /// Single-entity form of the same reload, where database values overwrite the object's
        /// current values.
        /// </summary>
        public void Refresh(object entity)
        {
            base.Refresh(RefreshMode.OverwriteCurrentValues, entity);
        }

        /// <summary>
        /// Runs raw SQL through the Query extension on the DataContext's connection, outside LINQ
        /// to SQL mapping and change tracking. The parameters object is passed to that extension
        /// unchanged.
        /// </summary>
        public IEnumerable<TResult> ExecuteQuery<TResult>(string query, object parameters = null)
        {
            return this.Connection.Query<TResult>(query, parameters);
        }

        /// <summary>
        /// Untyped counterpart. The shape of each returned row is set by the Query extension's
        /// non-generic overload.
        /// </summary>
        public IEnumerable<object> ExecuteQuery(string query, object parameters = null)
        {
            return this.Connection.Query(query, parameters);
        }

        public TResult ExecuteScalar<TResult>(string query, object parameters = null)
        {
            // Returns the first row of the typed query, or default(TResult) when there are none,
            // for example 0 for int or null for string. Any further rows are ignored rather than
            // rejected.
            return this.ExecuteQuery<TResult>(query, parameters).FirstOrDefault();
        }

        /// <summary>
        /// Goes through DataContext.ExecuteQuery instead of the connection extension, so the
        /// parameters fill the {0}, {1} placeholders in argument order. Mapped entity results are
        /// tracked by this context. ToList runs the query now and turns the single-pass result into
        /// a list that callers can enumerate repeatedly.
        /// </summary>
        public IEnumerable<TResult> ExecuteDynamicQuery<TResult>(string query, params object[] parameters)
        {
            return base.ExecuteQuery<TResult>(query, parameters).ToList();
        }

        /// <summary>
        /// Because of the Conditional attribute, calls to this method are omitted at call sites,
        /// together with evaluation of their arguments, unless DEBUG_SQL_QUERIES is defined there.
        /// </summary>
        [Conditional("DEBUG_SQL_QUERIES")]
        private static void LogQueryParameters(string query, object parameters)
        {
        }

        // AutoGenerated for mapping

        public HuxleyFlatPresentationDataContext(string connection) :
                base(connection, mappingSource)
        {
            // With a connection string the base context creates its own connection. Since _cxn is
            // null, OnCreated opens it through the default retry policy when it is closed, and
            // _mustDisposeConnection stays false for the Dispose override.
            OnCreated();
        }

        /// <summary>
        /// Here the caller supplies the connection, and OnCreated opens it only if its state is
        /// Closed. Because _mustDisposeConnection stays false, the Dispose override leaves this
        /// connection alone.
        /// </summary>
        public HuxleyFlatPresentationDataContext(IDbConnection connection) :
                base(connection, mappingSource)
        {
            // This constructor opens the connection with _cxn still null.
            OnCreated();
        }

        /// <summary>
        /// The mappingSource parameter shadows the static field, so the base receives the caller's
        /// source and the shared attribute source is not used.
        /// </summary>
        public HuxleyFlatPresentationDataContext(string connection, MappingSource mappingSource) :
                base(connection, mappingSource)
        {
            OnCreated();
        }

        /// <summary>
        /// Same as the constructor above, but with a caller-supplied connection. Opening follows
        /// the retry path in OnCreated, since _cxn is null.
        /// </summary>
        public HuxleyFlatPresentationDataContext(IDbConnection connection, MappingSource mappingSource) :
                base(connection, mappingSource)
        {
            OnCreated();
        }

        /// <summary>
        /// Each table property calls DataContext.GetTable on every read. The context keeps one
        /// Table instance per entity type, so repeated reads return the same object and cost only a
        /// lookup. PFAccount must be mapped for the attribute mapping source, or the call throws
        /// InvalidOperationException.
        /// </summary>
        public Table<PFAccount> Account
        {
            get
            {
                return this.GetTable<PFAccount>();
            }
        }
        
        public Table<PFAccountBalance> AccountBalance
        {
            get
            {
                return this.GetTable<PFAccountBalance>();
            }
        }
        
        public Table<PFAccountBalanceForeign> AccountBalanceForeign
        {
            get
            {
                return this.GetTable<PFAccountBalanceForeign>();
            }
        }
        
        public Table<PFAccountBankDetail> AccountBankDetail
        {
            get
            {
                return this.GetTable<PFAccountBankDetail>();
            }
        }
        
        public Table<PFAccountBudget> AccountBudget
        {
            get
            {
                return this.GetTable<PFAccountBudget>();
            }
        }
        
        public Table<PFAccountRegister> AccountRegister
        {
            get
            {
                return this.GetTable<PFAccountRegister>();
            }
        }
        
        public Table<PFAccountingProperties> AccountingProperties
        {
            get
            {
                return this.GetTable<PFAccountingProperties>();
            }
        }
        
        /// <summary>
        /// Queries composed on these tables are deferred and reach the database only when
        /// enumerated. If the context has been disposed by then, enumeration throws
        /// ObjectDisposedException.
        /// </summary>
        public Table<PFAction> Action
        {
            get
            {
                return this.GetTable<PFAction>();
            }
        }
        
        public Table<PFActivity> Activity
        {
            get
            {
                return this.GetTable<PFActivity>();
            }
        }
        
        public Table<PFActivitySlip> ActivitySlip
        {
            get
            {
                return this.GetTable<PFActivitySlip>();
            }
        }
        
        public Table<PFActivitySlipTransaction> ActivitySlipTransaction
        {
            get
            {
                return this.GetTable<PFActivitySlipTransaction>();
            }
        }
        
        public Table<PFActivitySlipTransactionLine> ActivitySlipTransactionLine
        {
            get
            {
                return this.GetTable<PFActivitySlipTransactionLine>();
            }
        }
        
        public Table<PFActivityTransaction> ActivityTransaction
        {
            get
            {
                return this.GetTable<PFActivityTransaction>();
            }
        }
        
        public Table<PFActivityTransactionLine> ActivityTransactionLine
        {
            get
            {
                return this.GetTable<PFActivityTransactionLine>();
            }
        }
        
        /// <summary>
        /// Rows read through any of these tables enter the context's identity cache. While tracking
        /// is on, two queries that return the same primary key yield the same object instance.
        /// </summary>
        public Table<PFAddress> Address
        {
            get
            {
                return this.GetTable<PFAddress>();
            }
        }
        
        public Table<PFBank> Bank
        {
            get
            {
                return this.GetTable<PFBank>();
            }
        }

        public Table<PFBankFeedAccount> BankFeedAccount
        {
            get
            {
                return this.GetTable<PFBankFeedAccount>();
            }
        }
        
        public Table<PFBankFeedEvent> BankFeedEvent
        {
            get
            {
                return this.GetTable<PFBankFeedEvent>();
            }
        }
        
        public Table<PFBankFeedJournalLine> BankFeedJournalLine
        {
            get
            {
                return this.GetTable<PFBankFeedJournalLine>();
            }
        }
        
        public Table<PFBankFeedRule> BankFeedRule
        {
            get
            {
                return this.GetTable<PFBankFeedRule>();
            }
        }
        
        public Table<PFBankFeedRuleAccount> BankFeedRuleAccount
        {
            get
            {
                return this.GetTable<PFBankFeedRuleAccount>();
            }
        }
        
        public Table<PFBankFeedRuleAllocation> BankFeedRuleAllocation
        {
            get
            {
                return this.GetTable<PFBankFeedRuleAllocation>();
            }
        }
        
        public Table<PFBankFeedRuleCondition> BankFeedRuleCondition
        {
            get
            {
                return this.GetTable<PFBankFeedRuleCondition>();
            }
        }
        
        /// <summary>
        /// Inserts and deletes queued with InsertOnSubmit or DeleteOnSubmit, and edits to tracked
        /// rows, are written only when SubmitChanges runs on this context.
        /// </summary>
        public Table<PFBankFeedTransaction> BankFeedTransaction
        {
            get
            {
                return this.GetTable<PFBankFeedTransaction>();
            }
        }
        
        public Table<PFBankingDetails> BankingDetails
        {
            get
            {
                return this.GetTable<PFBankingDetails>();
            }
        }
        
        public Table<PFBaslinkOptions> BaslinkOptions
        {
            get
            {
                return this.GetTable<PFBaslinkOptions>();
            }
        }
        
        public Table<PFBusinessCalendar> BusinessCalendar
        {
            get
            {
                return this.GetTable<PFBusinessCalendar>();
            }
        }
        
        public Table<PFBusinessEvent> BusinessEvent
        {
            get
            {
                return this.GetTable<PFBusinessEvent>();
            }
        }
        
        public Table<PFBusinessEventLine> BusinessEventLine
        {
            get
            {
                return this.GetTable<PFBusinessEventLine>();
            }
        }
        
        public Table<PFBusinessEventLineTemplate> BusinessEventLineTemplate
        {
            get
            {
                return this.GetTable<PFBusinessEventLineTemplate>();
            }
        }
        
        public Table<PFBusinessEventTemplate> BusinessEventTemplate
        {
            get
            {
                return this.GetTable<PFBusinessEventTemplate>();
            }
        }
        
        public Table<PFCalendarDay> CalendarDay
        {
            get
            {
                return this.GetTable<PFCalendarDay>();
            }
        }
        
        public Table<PFCalendarEvent> CalendarEvent
        {
            get
            {
                return this.GetTable<PFCalendarEvent>();
            }
        }
        
        /// <summary>
        /// Refresh, defined above, reloads tracked instances of any of these types from the
        /// database and replaces their unsaved edits.
        /// </summary>
        public Table<PFCard> Card
        {
            get
            {
                return this.GetTable<PFCard>();
            }
        }
        
        public Table<PFCardAddress> CardAddress
        {
            get
            {
                return this.GetTable<PFCardAddress>();
            }
        }
        
        public Table<PFCardBalanceAndHistory> CardBalanceAndHistory
        {
            get
            {
                return this.GetTable<PFCardBalanceAndHistory>();
            }
        }
        
        public Table<PFCardBalanceForeign> CardBalanceForeign
        {
            get
            {
                return this.GetTable<PFCardBalanceForeign>();
            }
        }
        
        public Table<PFCardCustomFieldValue> CardCustomFieldValue
        {
            get
            {
                return this.GetTable<PFCardCustomFieldValue>();
            }
        }
        
        public Table<PFCardCustomListValue> CardCustomListValue
        {
            get
            {
                return this.GetTable<PFCardCustomListValue>();
            }
        }
        
        public Table<PFCardImage> CardImage
        {
            get
            {
                return this.GetTable<PFCardImage>();
            }
        }
        
        public Table<PFCardRegister> CardRegister
        {
            get
            {
                return this.GetTable<PFCardRegister>();
            }
        }
        
        public Table<PFCardTagMapping> CardTagMapping
        {
            get
            {
                return this.GetTable<PFCardTagMapping>();
            }
        }
        
        /// <summary>
        /// LINQ operators applied to a table are translated to SQL when the query runs. A method
        /// call that has no SQL translation surfaces as NotSupportedException at enumeration, not
        /// when the query is written.
        /// </summary>
        public Table<PFCategory> Category
        {
            get
            {
                return this.GetTable<PFCategory>();
            }
        }
        
        public Table<PFChangeNotification> ChangeNotification
        {
            get
            {
                return this.GetTable<PFChangeNotification>();
            }
        }
        
        public Table<PFComment> Comment
        {
            get
            {
                return this.GetTable<PFComment>();
            }
        }
        
        public Table<PFCompanyDefaultAccount> CompanyDefaultAccount
        {
            get
            {
                return this.GetTable<PFCompanyDefaultAccount>();
            }
        }
        
        public Table<PFCompanyDefaultForm> CompanyDefaultForm
        {
            get
            {
                return this.GetTable<PFCompanyDefaultForm>();
            }
        }
        
        public Table<PFCompanyInfo> CompanyInfo
        {
            get
            {
                return this.GetTable<PFCompanyInfo>();
            }
        }
        
        public Table<PFCompanyPreferences> CompanyPreferences
        {
            get
            {
                return this.GetTable<PFCompanyPreferences>();
            }
        }
        
        public Table<PFCompanyProperty> CompanyProperty
        {
            get
            {
                return this.GetTable<PFCompanyProperty>();
            }
        }
        
        public Table<PFCompanySendEmailProfile> CompanySendEmailProfile
        {
            get
            {
                return this.GetTable<PFCompanySendEmailProfile>();
            }
        }
        
        public Table<PFCompanySettings> CompanySettings
        {
            get
            {
                return this.GetTable<PFCompanySettings>();
            }
        }
        
        public Table<PFConsolidatedTaxCode> ConsolidatedTaxCode
        {
            get
            {
                return this.GetTable<PFConsolidatedTaxCode>();
            }
        }
        
        public Table<PFContactLog> ContactLog
        {
            get
            {
                return this.GetTable<PFContactLog>();
            }
        }
        
        /// <summary>
        /// Only the root type of a mapped inheritance hierarchy can be given to GetTable. The
        /// base-type walk in IQueryableContext.GetTable(Type) turns a derived type into the type
        /// carrying the Table attribute before asking for its table.
        /// </summary>
        public Table<PFCurrency> Currency
        {
            get
            {
                return this.GetTable<PFCurrency>();
            }
        }
        
        public Table<PFCustomField> CustomField
        {
            get
            {
                return this.GetTable<PFCustomField>();
            }
        }
        
        public Table<PFCustomForm> CustomForm
        {
            get
            {
                return this.GetTable<PFCustomForm>();
            }
        }
        
        public Table<PFCustomList> CustomList
        {
            get
            {
                return this.GetTable<PFCustomList>();
            }
        }
        
        public Table<PFCustomListValue> CustomListValue
        {
            get
            {
                return this.GetTable<PFCustomListValue>();
            }
        }
        
        public Table<PFCustomReport> CustomReport
        {
            get
            {
                return this.GetTable<PFCustomReport>();
            }
        }
        
        public Table<PFCustomerSellingDetails> CustomerSellingDetails
        {
            get
            {
                return this.GetTable<PFCustomerSellingDetails>();
            }
        }
        
        public Table<PFDataValidation> DataValidation
        {
            get
            {
                return this.GetTable<PFDataValidation>();
            }
        }
        
        /// <summary>
        /// Queries here use the connection that OnCreated opened. A DataContext leaves a connection
        /// it did not open itself open after each query, so the connection stays open until it is
        /// disposed.
        /// </summary>
        public Table<PFDbVersionInfo> DbVersionInfo
        {
            get
            {
                return this.GetTable<PFDbVersionInfo>();
            }
        }
        
        public Table<PFElectronicReportingSpecification> ElectronicReportingSpecification
        {
            get
            {
                return this.GetTable<PFElectronicReportingSpecification>();
            }
        }
        
        public Table<PFElectronicReportingSpecificationDataTemplate> ElectronicReportingSpecificationDataTemplate
        {
            get
            {
                return this.GetTable<PFElectronicReportingSpecificationDataTemplate>();
            }
        }
        
        public Table<PFEmployeePayAllocation> EmployeePayAllocation
        {
            get
            {
                return this.GetTable<PFEmployeePayAllocation>();
            }
        }
        
        public Table<PFEmployeePayEvent> EmployeePayEvent
        {
            get
            {
                return this.GetTable<PFEmployeePayEvent>();
            }
        }
        
        public Table<PFEmployeePaymentEventAllocation> EmployeePaymentEventAllocation
        {
            get
            {
                return this.GetTable<PFEmployeePaymentEventAllocation>();
            }
        }
        
        public Table<PFEmployeePaymentEventFinancialLineJobAllocation> EmployeePaymentEventFinancialLineJobAllocation
        {
            get
            {
                return this.GetTable<PFEmployeePaymentEventFinancialLineJobAllocation>();
            }
        }
        
        public Table<PFEmployeePaymentEventLine> EmployeePaymentEventLine
        {
            get
            {
                return this.GetTable<PFEmployeePaymentEventLine>();
            }
        }
        
        public Table<PFEmployeePaymentEventTimeAllocation> EmployeePaymentEventTimeAllocation
        {
            get
            {
                return this.GetTable<PFEmployeePaymentEventTimeAllocation>();
            }
        }
        
        public Table<PFEmployeePaymentSummary> EmployeePaymentSummary
        {
            get
            {
                return this.GetTable<PFEmployeePaymentSummary>();
            }
        }
        
        public Table<PFEmployeePaymentTemplate> EmployeePaymentTemplate
        {
            get
            {
                return this.GetTable<PFEmployeePaymentTemplate>();
            }
        }
        
        public Table<PFEmployeePaymentTemplateAllocation> EmployeePaymentTemplateAllocation
        {
            get
            {
                return this.GetTable<PFEmployeePaymentTemplateAllocation>();
            }
        }
        
        public Table<PFEmployeePaymentTemplateLine> EmployeePaymentTemplateLine
        {
            get
            {
                return this.GetTable<PFEmployeePaymentTemplateLine>();
            }
        }
        
        public Table<PFEmployeePaymentTemplateLineJobAllocation> EmployeePaymentTemplateLineJobAllocation
        {
            get
            {
                return this.GetTable<PFEmployeePaymentTemplateLineJobAllocation>();
            }
        }
        
        public Table<PFEmployeePaymentTemplateTimeAllocation> EmployeePaymentTemplateTimeAllocation
        {
            get
            {
                return this.GetTable<PFEmployeePaymentTemplateTimeAllocation>();
            }
        }
        
        public Table<PFEmployeePayrollCategoryRegister> EmployeePayrollCategoryRegister
        {
            get
            {
                return this.GetTable<PFEmployeePayrollCategoryRegister>();
            }
        }
        
        public Table<PFEmployeePayrollCategoryRegisters> EmployeePayrollCategoryRegisters
        {
            get
            {
                return this.GetTable<PFEmployeePayrollCategoryRegisters>();
            }
        }
        
        /// <summary>
        /// IQueryableContext.GetTable&lt;T&gt; reaches this same table through GetTable&lt;T&gt;
        /// and hands it out wrapped in a PersistentDataSource instead of as a bare Table.
        /// </summary>
        public Table<PFEmployeePayrollDetails> EmployeePayrollDetails
        {
            get
            {
                return this.GetTable<PFEmployeePayrollDetails>();
            }
        }
        
        public Table<PFEmployeePayrollDetailsEntitlementAccrual> EmployeePayrollDetailsEntitlementAccrual
        {
            get
            {
                return this.GetTable<PFEmployeePayrollDetailsEntitlementAccrual>();
            }
        }
        
        public Table<PFEmployeePayrollDetailsLine> EmployeePayrollDetailsLine
        {
            get
            {
                return this.GetTable<PFEmployeePayrollDetailsLine>();
            }
        }
        
        public Table<PFEmployeePayrollHistory> EmployeePayrollHistory
        {
            get
            {
                return this.GetTable<PFEmployeePayrollHistory>();
            }
        }
        
        public Table<PFEmployeePayrollHistoryPayrollCategory> EmployeePayrollHistoryPayrollCategory
        {
            get
            {
                return this.GetTable<PFEmployeePayrollHistoryPayrollCategory>();
            }
        }
        
        public Table<PFEmployeeTerminationDetails> EmployeeTerminationDetails
        {
            get
            {
                return this.GetTable<PFEmployeeTerminationDetails>();
            }
        }
        
        public Table<PFEmployerExpenseCategory> EmployerExpenseCategory
        {
            get
            {
                return this.GetTable<PFEmployerExpenseCategory>();
            }
        }
        
        public Table<PFEmploymentClassification> EmploymentClassification
        {
            get
            {
                return this.GetTable<PFEmploymentClassification>();
            }
        }
        
        public Table<PFEtpDetails> EtpDetails
        {
            get
            {
                return this.GetTable<PFEtpDetails>();
            }
        }
        
        public Table<PFEventProperty> EventProperty
        {
            get
            {
                return this.GetTable<PFEventProperty>();
            }
        }
        
        public Table<PFEventTemplateProperty> EventTemplateProperty
        {
            get
            {
                return this.GetTable<PFEventTemplateProperty>();
            }
        }
        
        public Table<PFExemptPayrollCategoryMap> ExemptPayrollCategoryMap
        {
            get
            {
                return this.GetTable<PFExemptPayrollCategoryMap>();
            }
        }
        
        /// <summary>
        /// ExecuteDynamicQuery can also materialise mapped types such as this one. Those results
        /// are tracked by the same identity cache, so they resolve to the instances that table
        /// queries return.
        /// </summary>
        public Table<PFFileData> FileData
        {
            get
            {
                return this.GetTable<PFFileData>();
            }
        }
        
        public Table<PFGroupPayrollCategoryMap> GroupPayrollCategoryMap
        {
            get
            {
                return this.GetTable<PFGroupPayrollCategoryMap>();
            }
        }
        
        public Table<PFIBoxSuperannuationFund> IBoxSuperannuationFund
        {
            get
            {
                return this.GetTable<PFIBoxSuperannuationFund>();
            }
        }
        
        public Table<PFIdentifier> Identifier
        {
            get
            {
                return this.GetTable<PFIdentifier>();
            }
        }
        
        public Table<PFIdentifierSequence> IdentifierSequence
        {
            get
            {
                return this.GetTable<PFIdentifierSequence>();
            }
        }
        
        public Table<PFInventoriedItem> InventoriedItem
        {
            get
            {
                return this.GetTable<PFInventoriedItem>();
            }
        }
        
        public Table<PFInventoryCustomListValue> InventoryCustomListValue
        {
            get
            {
                return this.GetTable<PFInventoryCustomListValue>();
            }
        }
        
        public Table<PFInventoryPool> InventoryPool
        {
            get
            {
                return this.GetTable<PFInventoryPool>();
            }
        }
        
        public Table<PFInventoryTransaction> InventoryTransaction
        {
            get
            {
                return this.GetTable<PFInventoryTransaction>();
            }
        }
        
        public Table<PFItem> Item
        {
            get
            {
                return this.GetTable<PFItem>();
            }
        }
        
        public Table<PFItemActivity> ItemActivity
        {
            get
            {
                return this.GetTable<PFItemActivity>();
            }
        }
        
        public Table<PFItemAutoBuild> ItemAutoBuild
        {
            get
            {
                return this.GetTable<PFItemAutoBuild>();
            }
        }
        
        public Table<PFItemAutoBuildLine> ItemAutoBuildLine
        {
            get
            {
                return this.GetTable<PFItemAutoBuildLine>();
            }
        }
        
        public Table<PFItemCustomFieldValue> ItemCustomFieldValue
        {
            get
            {
                return this.GetTable<PFItemCustomFieldValue>();
            }
        }
        
        public Table<PFItemHistoryLine> ItemHistoryLine
        {
            get
            {
                return this.GetTable<PFItemHistoryLine>();
            }
        }
        
        public Table<PFItemImage> ItemImage
        {
            get
            {
                return this.GetTable<PFItemImage>();
            }
        }
        
        public Table<PFItemRegister> ItemRegister
        {
            get
            {
                return this.GetTable<PFItemRegister>();
            }
        }
        
        /// <summary>
        /// Rows fetched through ExecuteQuery or ExecuteScalar via the connection extension are
        /// separate objects that this context does not track, so Refresh and SubmitChanges do not
        /// touch them.
        /// </summary>
        public Table<PFJob> Job
        {
            get
            {
                return this.GetTable<PFJob>();
            }
        }
        
        public Table<PFJobBalance> JobBalance
        {
            get
            {
                return this.GetTable<PFJobBalance>();
            }
        }
        
        public Table<PFJobBudget> JobBudget
        {
            get
            {
                return this.GetTable<PFJobBudget>();
            }
        }
        
        public Table<PFJobCache> JobCache
        {
            get
            {
                return this.GetTable<PFJobCache>();
            }
        }
        
        public Table<PFJobRegister> JobRegister
        {
            get
            {
                return this.GetTable<PFJobRegister>();
            }
        }
        
        public Table<PFJournalLine> JournalLine
        {
            get
            {
                return this.GetTable<PFJournalLine>();
            }
        }
        
        public Table<PFJournalTransaction> JournalTransaction
        {
            get
            {
                return this.GetTable<PFJournalTransaction>();
            }
        }
        
        public Table<PFLicence> Licence
        {
            get
            {
                return this.GetTable<PFLicence>();
            }
        }
        
        public Table<PFLinkedDocument> LinkedDocument
        {
            get
            {
                return this.GetTable<PFLinkedDocument>();
            }
        }
        
        public Table<PFLinkedPayrollCategoryMap> LinkedPayrollCategoryMap
        {
            get
            {
                return this.GetTable<PFLinkedPayrollCategoryMap>();
            }
        }
        
        public Table<PFLiveCardRegistration> LiveCardRegistration
        {
            get
            {
                return this.GetTable<PFLiveCardRegistration>();
            }
        }
        
        public Table<PFLocation> Location
        {
            get
            {
                return this.GetTable<PFLocation>();
            }
        }
        
        /// <summary>
        /// An entity loaded here is tracked by this context. LINQ to SQL does not support attaching
        /// such an entity to a different DataContext.
        /// </summary>
        public Table<PFLoginSession> LoginSession
        {
            get
            {
                return this.GetTable<PFLoginSession>();
            }
        }
        
        public Table<PFNZGSTReturnOptions> NZGSTReturnOptions
        {
            get
            {
                return this.GetTable<PFNZGSTReturnOptions>();
            }
        }
        
        public Table<PFNonFinancialInventoryEvent> NonFinancialInventoryEvent
        {
            get
            {
                return this.GetTable<PFNonFinancialInventoryEvent>();
            }
        }
        
        public Table<PFNonFinancialInventoryEventLine> NonFinancialInventoryEventLine
        {
            get
            {
                return this.GetTable<PFNonFinancialInventoryEventLine>();
            }
        }
        
        public Table<PFOscBankAccount> OscBankAccount
        {
            get
            {
                return this.GetTable<PFOscBankAccount>();
            }
        }
        
        public Table<PFOscBankStatement> OscBankStatement
        {
            get
            {
                return this.GetTable<PFOscBankStatement>();
            }
        }
        
        public Table<PFOscBankStatementLine> OscBankStatementLine
        {
            get
            {
                return this.GetTable<PFOscBankStatementLine>();
            }
        }
        
        public Table<PFOscConfigSetting> OscConfigSetting
        {
            get
            {
                return this.GetTable<PFOscConfigSetting>();
            }
        }
        
        public Table<PFOscConnectionLog> OscConnectionLog
        {
            get
            {
                return this.GetTable<PFOscConnectionLog>();
            }
        }
        
        public Table<PFOscKeyStore> OscKeyStore
        {
            get
            {
                return this.GetTable<PFOscKeyStore>();
            }
        }
        
        public Table<PFOscMessage> OscMessage
        {
            get
            {
                return this.GetTable<PFOscMessage>();
            }
        }
        
        public Table<PFOscProperty> OscProperty
        {
            get
            {
                return this.GetTable<PFOscProperty>();
            }
        }
        
        public Table<PFOscSignatory> OscSignatory
        {
            get
            {
                return this.GetTable<PFOscSignatory>();
            }
        }
        
        public Table<PFOscSingleUserControl> OscSingleUserControl
        {
            get
            {
                return this.GetTable<PFOscSingleUserControl>();
            }
        }
        
        public Table<PFPayLiabilityDetails> PayLiabilityDetails
        {
            get
            {
                return this.GetTable<PFPayLiabilityDetails>();
            }
        }
        
        /// <summary>
        /// Instance members of a DataContext are not guaranteed thread safe, so neither the context
        /// nor any of these tables should be used from several threads at once.
        /// </summary>
        public Table<PFPayRun> PayRun
        {
            get
            {
                return this.GetTable<PFPayRun>();
            }
        }
        
        public Table<PFPayRunCustomListValue> PayRunCustomListValue
        {
            get
            {
                return this.GetTable<PFPayRunCustomListValue>();
            }
        }
        
        public Table<PFPayRunDocument> PayRunDocument
        {
            get
            {
                return this.GetTable<PFPayRunDocument>();
            }
        }
        
        public Table<PFPayRunEmployeeClassification> PayRunEmployeeClassification
        {
            get
            {
                return this.GetTable<PFPayRunEmployeeClassification>();
            }
        }
        
        public Table<PFPayRunTimesheetSelection> PayRunTimesheetSelection
        {
            get
            {
                return this.GetTable<PFPayRunTimesheetSelection>();
            }
        }
        
        public Table<PFPaymentDetails> PaymentDetails
        {
            get
            {
                return this.GetTable<PFPaymentDetails>();
            }
        }
        
        public Table<PFPaymentMethod> PaymentMethod
        {
            get
            {
                return this.GetTable<PFPaymentMethod>();
            }
        }
        
        public Table<PFPaymentSummaryCompanyContactDetails> PaymentSummaryCompanyContactDetails
        {
            get
            {
                return this.GetTable<PFPaymentSummaryCompanyContactDetails>();
            }
        }
        
        public Table<PFPaymentSummaryCompanyDetails> PaymentSummaryCompanyDetails
        {
            get
            {
                return this.GetTable<PFPaymentSummaryCompanyDetails>();
            }
        }
        
        public Table<PFPaymentSummaryProviderContactDetails> PaymentSummaryProviderContactDetails
        {
            get
            {
                return this.GetTable<PFPaymentSummaryProviderContactDetails>();
            }
        }
        
        public Table<PFPaymentSummaryProviderDetails> PaymentSummaryProviderDetails
        {
            get
            {
                return this.GetTable<PFPaymentSummaryProviderDetails>();
            }
        }
        
        public Table<PFPaymentSummarySession> PaymentSummarySession
        {
            get
            {
                return this.GetTable<PFPaymentSummarySession>();
            }
        }
        
        public Table<PFPayrollCategory> PayrollCategory
        {
            get
            {
                return this.GetTable<PFPayrollCategory>();
            }
        }
        
        public Table<PFPayrollHistory> PayrollHistory
        {
            get
            {
                return this.GetTable<PFPayrollHistory>();
            }
        }
        
        public Table<PFPayrollLeave> PayrollLeave
        {
            get
            {
                return this.GetTable<PFPayrollLeave>();
            }
        }
        
        public Table<PFPayrollSettings> PayrollSettings
        {
            get
            {
                return this.GetTable<PFPayrollSettings>();
            }
        }
        
        public Table<PFPayrollTax> PayrollTax
        {
            get
            {
                return this.GetTable<PFPayrollTax>();
            }
        }
        
        public Table<PFPeriodicActivityHistory> PeriodicActivityHistory
        {
            get
            {
                return this.GetTable<PFPeriodicActivityHistory>();
            }
        }
        
        public Table<PFPriceLevel> PriceLevel
        {
            get
            {
                return this.GetTable<PFPriceLevel>();
            }
        }
        
        public Table<PFProcessPayrollEmployeeFilter> ProcessPayrollEmployeeFilter
        {
            get
            {
                return this.GetTable<PFProcessPayrollEmployeeFilter>();
            }
        }
        
        public Table<PFProfitSplit> ProfitSplit
        {
            get
            {
                return this.GetTable<PFProfitSplit>();
            }
        }
        
        public Table<PFProfitSplitAllocation> ProfitSplitAllocation
        {
            get
            {
                return this.GetTable<PFProfitSplitAllocation>();
            }
        }
        
        /// <summary>
        /// IQueryableContext.GetTable(object), given an instance of this type or of a type derived
        /// from it, returns this table as an ITable.
        /// </summary>
        public Table<PFPurchaseOrder> PurchaseOrder
        {
            get
            {
                return this.GetTable<PFPurchaseOrder>();
            }
        }
        
        public Table<PFPurchaseOrderLine> PurchaseOrderLine
        {
            get
            {
                return this.GetTable<PFPurchaseOrderLine>();
            }
        }
        
        public Table<PFPurchaseOrderLineTemplate> PurchaseOrderLineTemplate
        {
            get
            {
                return this.GetTable<PFPurchaseOrderLineTemplate>();
            }
        }
        
        public Table<PFPurchaseOrderProperty> PurchaseOrderProperty
        {
            get
            {
                return this.GetTable<PFPurchaseOrderProperty>();
            }
        }
        
        public Table<PFPurchaseOrderTemplate> PurchaseOrderTemplate
        {
            get
            {
                return this.GetTable<PFPurchaseOrderTemplate>();
            }
        }
        
        public Table<PFPurchaseQuote> PurchaseQuote
        {
            get
            {
                return this.GetTable<PFPurchaseQuote>();
            }
        }
        
        public Table<PFPurchaseQuoteLine> PurchaseQuoteLine
        {
            get
            {
                return this.GetTable<PFPurchaseQuoteLine>();
            }
        }
        
        public Table<PFPurchaseQuoteLineTemplate> PurchaseQuoteLineTemplate
        {
            get
            {
                return this.GetTable<PFPurchaseQuoteLineTemplate>();
            }
        }
        
        public Table<PFPurchaseQuoteProperty> PurchaseQuoteProperty
        {
            get
            {
                return this.GetTable<PFPurchaseQuoteProperty>();
            }
        }
        
        public Table<PFPurchaseQuoteTemplate> PurchaseQuoteTemplate
        {
            get
            {
                return this.GetTable<PFPurchaseQuoteTemplate>();
            }
        }
        
        public Table<PFPurchasedItem> PurchasedItem
        {
            get
            {
                return this.GetTable<PFPurchasedItem>();
            }
        }
        
        public Table<PFReferralSource> ReferralSource
        {
            get
            {
                return this.GetTable<PFReferralSource>();
            }
        }
        
        public Table<PFReportBatch> ReportBatch
        {
            get
            {
                return this.GetTable<PFReportBatch>();
            }
        }
        
        public Table<PFReportBatchLine> ReportBatchLine
        {
            get
            {
                return this.GetTable<PFReportBatchLine>();
            }
        }
        
        public Table<PFReportableEmployeePaymentSummaryField> ReportableEmployeePaymentSummaryField
        {
            get
            {
                return this.GetTable<PFReportableEmployeePaymentSummaryField>();
            }
        }
        
        public Table<PFReportablePaymentSummaryField> ReportablePaymentSummaryField
        {
            get
            {
                return this.GetTable<PFReportablePaymentSummaryField>();
            }
        }
        
        public Table<PFReportablePaymentSummaryFieldPayrollCategoryMap> ReportablePaymentSummaryFieldPayrollCategoryMap
        {
            get
            {
                return this.GetTable<PFReportablePaymentSummaryFieldPayrollCategoryMap>();
            }
        }
        
        public Table<PFRole> Role
        {
            get
            {
                return this.GetTable<PFRole>();
            }
        }
        
        public Table<PFRoleEntitlement> RoleEntitlement
        {
            get
            {
                return this.GetTable<PFRoleEntitlement>();
            }
        }
        
        /// <summary>
        /// Enumerating the same query twice runs its SQL twice. Results are not kept unless they
        /// are materialised, for example with ToList as ExecuteDynamicQuery does.
        /// </summary>
        public Table<PFSaleOrder> SaleOrder
        {
            get
            {
                return this.GetTable<PFSaleOrder>();
            }
        }
        
        public Table<PFSaleOrderLine> SaleOrderLine
        {
            get
            {
                return this.GetTable<PFSaleOrderLine>();
            }
        }
        
        public Table<PFSaleOrderLineTemplate> SaleOrderLineTemplate
        {
            get
            {
                return this.GetTable<PFSaleOrderLineTemplate>();
            }
        }
        
        public Table<PFSaleOrderProperty> SaleOrderProperty
        {
            get
            {
                return this.GetTable<PFSaleOrderProperty>();
            }
        }
        
        public Table<PFSaleOrderTemplate> SaleOrderTemplate
        {
            get
            {
                return this.GetTable<PFSaleOrderTemplate>();
            }
        }
        
        public Table<PFSaleQuote> SaleQuote
        {
            get
            {
                return this.GetTable<PFSaleQuote>();
            }
        }
        
        public Table<PFSaleQuoteLine> SaleQuoteLine
        {
            get
            {
                return this.GetTable<PFSaleQuoteLine>();
            }
        }
        
        public Table<PFSaleQuoteLineTemplate> SaleQuoteLineTemplate
        {
            get
            {
                return this.GetTable<PFSaleQuoteLineTemplate>();
            }
        }
        
        public Table<PFSaleQuoteProperty> SaleQuoteProperty
        {
            get
            {
                return this.GetTable<PFSaleQuoteProperty>();
            }
        }
        
        public Table<PFSaleQuoteTemplate> SaleQuoteTemplate
        {
            get
            {
                return this.GetTable<PFSaleQuoteTemplate>();
            }
        }
        
        public Table<PFSavedSelectedItem> SavedSelectedItem
        {
            get
            {
                return this.GetTable<PFSavedSelectedItem>();
            }
        }
        
        public Table<PFSchedule> Schedule
        {
            get
            {
                return this.GetTable<PFSchedule>();
            }
        }
        
        public Table<PFScheduleAction> ScheduleAction
        {
            get
            {
                return this.GetTable<PFScheduleAction>();
            }
        }
        
        public Table<PFSequenceNumber> SequenceNumber
        {
            get
            {
                return this.GetTable<PFSequenceNumber>();
            }
        }
        
        public Table<PFSession> Session
        {
            get
            {
                return this.GetTable<PFSession>();
            }
        }
        
        public Table<PFShippingMethod> ShippingMethod
        {
            get
            {
                return this.GetTable<PFShippingMethod>();
            }
        }
        
        public Table<PFSoldItem> SoldItem
        {
            get
            {
                return this.GetTable<PFSoldItem>();
            }
        }
        
        public Table<PFSoldItemPriceMatrixLine> SoldItemPriceMatrixLine
        {
            get
            {
                return this.GetTable<PFSoldItemPriceMatrixLine>();
            }
        }
        
        public Table<PFStatePayrollTax> StatePayrollTax
        {
            get
            {
                return this.GetTable<PFStatePayrollTax>();
            }
        }
        
        public Table<PFStatePayrollTaxPayrollCategory> StatePayrollTaxPayrollCategory
        {
            get
            {
                return this.GetTable<PFStatePayrollTaxPayrollCategory>();
            }
        }
        
        public Table<PFSuperPortalEventInfo> SuperPortalEventInfo
        {
            get
            {
                return this.GetTable<PFSuperPortalEventInfo>();
            }
        }
        
        public Table<PFSuperPortalEventLineInfo> SuperPortalEventLineInfo
        {
            get
            {
                return this.GetTable<PFSuperPortalEventLineInfo>();
            }
        }
        
        public Table<PFSuperannuationFund> SuperannuationFund
        {
            get
            {
                return this.GetTable<PFSuperannuationFund>();
            }
        }
        
        public Table<PFSupplierBuyingDetails> SupplierBuyingDetails
        {
            get
            {
                return this.GetTable<PFSupplierBuyingDetails>();
            }
        }
        
        public Table<PFSupplierPaymentDetails> SupplierPaymentDetails
        {
            get
            {
                return this.GetTable<PFSupplierPaymentDetails>();
            }
        }
        
        public Table<PFSyncInformation> SyncInformation
        {
            get
            {
                return this.GetTable<PFSyncInformation>();
            }
        }
        
        public Table<PFTag> Tag
        {
            get
            {
                return this.GetTable<PFTag>();
            }
        }
        
        /// <summary>
        /// Aggregates such as Count or Any applied to a table are translated into SQL and run on
        /// the server, so no rows are loaded to compute them.
        /// </summary>
        public Table<PFTaxCode> TaxCode
        {
            get
            {
                return this.GetTable<PFTaxCode>();
            }
        }
        
        public Table<PFTaxCodeCollectedAccount> TaxCodeCollectedAccount
        {
            get
            {
                return this.GetTable<PFTaxCodeCollectedAccount>();
            }
        }
        
        public Table<PFTaxCodePaidAccount> TaxCodePaidAccount
        {
            get
            {
                return this.GetTable<PFTaxCodePaidAccount>();
            }
        }
        
        public Table<PFTaxTable> TaxTable
        {
            get
            {
                return this.GetTable<PFTaxTable>();
            }
        }
        
        public Table<PFTaxTableData> TaxTableData
        {
            get
            {
                return this.GetTable<PFTaxTableData>();
            }
        }
        
        public Table<PFTaxTableLine> TaxTableLine
        {
            get
            {
                return this.GetTable<PFTaxTableLine>();
            }
        }
        
        public Table<PFTaxTransaction> TaxTransaction
        {
            get
            {
                return this.GetTable<PFTaxTransaction>();
            }
        }
        
        public Table<PFTaxTransactionComponent> TaxTransactionComponent
        {
            get
            {
                return this.GetTable<PFTaxTransactionComponent>();
            }
        }
        
        public Table<PFTerm> Term
        {
            get
            {
                return this.GetTable<PFTerm>();
            }
        }
        
        public Table<PFTimeBillingTaskRegister> TimeBillingTaskRegister
        {
            get
            {
                return this.GetTable<PFTimeBillingTaskRegister>();
            }
        }
        
        public Table<PFTimeBillingTaskRegisters> TimeBillingTaskRegisters
        {
            get
            {
                return this.GetTable<PFTimeBillingTaskRegisters>();
            }
        }
        
        public Table<PFTimeSheetEntryTransaction> TimeSheetEntryTransaction
        {
            get
            {
                return this.GetTable<PFTimeSheetEntryTransaction>();
            }
        }
        
        public Table<PFTimeSheetEntryTransactionLine> TimeSheetEntryTransactionLine
        {
            get
            {
                return this.GetTable<PFTimeSheetEntryTransactionLine>();
            }
        }
        
        public Table<PFTimesheet> Timesheet
        {
            get
            {
                return this.GetTable<PFTimesheet>();
            }
        }
        
        public Table<PFTimesheetEntry> TimesheetEntry
        {
            get
            {
                return this.GetTable<PFTimesheetEntry>();
            }
        }
        
        public Table<PFUser> User
        {
            get
            {
                return this.GetTable<PFUser>();
            }
        }
        
        public Table<PFUserAudit> UserAudit
        {
            get
            {
                return this.GetTable<PFUserAudit>();
            }
        }
        
        public Table<PFUserData> UserData
        {
            get
            {
                return this.GetTable<PFUserData>();
            }
        }
        
        public Table<PFUserPreferences> UserPreferences
        {
            get
            {
                return this.GetTable<PFUserPreferences>();
            }
        }
        
        public Table<PFUserPrintFormsUsed> UserPrintFormsUsed
        {
            get
            {
                return this.GetTable<PFUserPrintFormsUsed>();
            }
        }
        
        public Table<PFUserProperty> UserProperty
        {
            get
            {
                return this.GetTable<PFUserProperty>();
            }
        }
        
        public Table<PFUserRole> UserRole
        {
            get
            {
                return this.GetTable<PFUserRole>();
            }
        }
        
        /// <summary>
        /// This is the last table property. A new entity table can be exposed with a property of
        /// the same shape, provided its PF type carries a Table attribute so that GetTable and the
        /// base-type walk can resolve it.
        /// </summary>
        public Table<PFYearlyActivityHistory> YearlyActivityHistory
        {
            get
            {
                return this.GetTable<PFYearlyActivityHistory>();
            }
        }

        /// <summary>
        /// Explicit IDynamicQueryContext member that forwards to the public untyped ExecuteQuery.
        /// The simple-name call binds to that public overload: the generic overload has no argument
        /// from which to infer TResult, and this explicit member is not visible by name, so there
        /// is no recursion.
        /// </summary>
        IEnumerable<object> IDynamicQueryContext.ExecuteQuery(string query, object parameters)
        {
            return this.ExecuteQuery(query, parameters);
        }
    }
}
