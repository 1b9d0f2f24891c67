/*
 * Provides a LINQ to SQL data context over the presentation entity classes, plus raw SQL queries
 * run directly on the same database connection. Every constructor passes a connection or
 * connection string and the shared attribute mapping to the base DataContext, then calls OnCreated
 * to open the connection. When an ISAPIConnection is supplied, it opens the connection; otherwise
 * a closed connection is opened through the retry action. If opening fails, the context disposes
 * itself, runs the static AfterDisposed hook and rethrows, except in the case OnCreated returns
 * early. Dispose releases the connection only when the four-argument constructor was told the
 * context owns it. The many Table properties and the IQueryableContext members are the typed and
 * untyped ways into the mapped tables.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;
using System.Data.Linq;
using System.Data.Linq.Mapping;
using System.Diagnostics;
using System.Linq;
using VALNEVIK.Huxley.API;
using VALNEVIK.Huxley.BusinessLayer.Entities.ORMs.Dapper;
using VALNEVIK.Huxley.DataAccessLayer.Data;
using VALNEVIK.Huxley.Presentation.API;
using VALNEVIK.Huxley.Services.API.Core;
using VALNEVIK.Huxley.VersionIndependent.Utilities.SQL;

namespace VALNEVIK.Huxley.Presentation.Entities
{
	/// <summary>
	/// No Name is set here, so this attribute adds no database name to the mapping that the static
	/// AttributeMappingSource builds from the entity attributes.
	/// </summary>
	[global::System.Data.Linq.Mapping.DatabaseAttribute]
	internal class HuxleyPresentationDataContext : System.Data.Linq.DataContext, IPresentationContext, IQueryableContext, IDynamicQueryContext
	{
		/// <summary>
		/// Passed to RetryDbAction as its count argument when no retry action was supplied to the
		/// constructor.
		/// </summary>
		private const int DefaultDatabaseOpenRetryCount = 3;
		/// <summary>
		/// Passed to RetryDbAction as its interval argument, in milliseconds, alongside the count
		/// above.
		/// </summary>
		private const int DefaultDatabaseOpenRetryIntervalMilliseconds = 10000;
		/// <summary>
		/// Only the four-argument constructor sets this; the other constructors leave it null. Its
		/// presence decides how OnCreated opens the connection and whether Dispose asks it to
		/// remove its cached connection.
		/// </summary>
		private readonly ISAPIConnection _cxn;
		/// <summary>
		/// Holds the same object handed to the base constructor, so Dispose can release it. It is
		/// set to null after disposal and stays null for the constructors that do not assign it.
		/// </summary>
		private IDbConnection _connection;
		/// <summary>
		/// True only when the four-argument constructor is told the context owns the connection.
		/// The other constructors leave it false, so the caller keeps responsibility for the
		/// connection they passed in.
		/// </summary>
		private readonly bool _mustDisposeConnection;
		/// <summary>
		/// A static hook shared by every instance in the process. OnCreated invokes it only after a
		/// failed open has disposed the context, and any exception it throws is swallowed there.
		/// </summary>
		internal static Action AfterDisposed;
		/// <summary>
		/// Null unless supplied by the four-argument constructor, which may itself pass null; the
		/// RetryDbAction property fills it in on first use.
		/// </summary>
		private IRetryAction _retryDbAction;

		private IRetryAction RetryDbAction
		{
			// Created lazily with the default count and interval, so a context whose connection is
			// opened through _cxn, or that was given an open connection, never builds one.
			get { return _retryDbAction ?? (_retryDbAction = new RetryDbAction(DefaultDatabaseOpenRetryCount, DefaultDatabaseOpenRetryIntervalMilliseconds)); }
		}

		/// <summary>
		/// Chains directly to the base DataContext constructor, so OnCreated runs only once, here,
		/// after _cxn, _mustDisposeConnection and the retry action are assigned.
		/// </summary>
		public HuxleyPresentationDataContext(ISAPIConnection cxn, IDbConnection connection, bool mustDisposeConnection, IRetryAction retryDbAction)
			: base(connection, mappingSource)
		{
			this._cxn = cxn;
			this._connection = connection;
			this._mustDisposeConnection = mustDisposeConnection;
			// A null argument is allowed; OnCreated then reaches the lazily built default through
			// the RetryDbAction property.
			this._retryDbAction = retryDbAction;
			OnCreated();
		}

		/// <summary>
		/// Reached from the public Dispose, including the call that OnCreated makes after a failed
		/// open, so it may run twice for one context.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			// The base DataContext is disposed first, before this context touches the connection
			// it may own.
			base.Dispose(disposing);
			GC.SuppressFinalize(this);

			// The connection is released only on an explicit dispose, when this context owns it
			// and has not already released it. After the first release, _connection is null, so a
			// second call does nothing here.
			if (disposing && this._mustDisposeConnection && this._connection != null)
			{
				// _cxn is told to remove its cached connection before the connection object is
				// disposed.
				if (_cxn != null)
					_cxn.RemoveCachedConnection();

				if (this._connection == null)
					return;

				// Owned connections are disposed here rather than being left to the caller,
				// because _mustDisposeConnection marked them as belonging to this context.
				this._connection.Dispose();
				this._connection.ConnectionString = String.Empty;
				// Clearing the field makes the ownership check above fail on any later Dispose
				// call, so the connection is disposed once.
				this._connection = null;
			}
		}

		/// <summary>
		/// Called once at the end of every constructor, after the base DataContext holds the
		/// connection and after any fields the constructor sets. It leaves the connection open, or
		/// throws after cleaning up.
		/// </summary>
		private void OnCreated()
		{
			try
			{
				// For the string constructors, this is the connection the base DataContext created
				// from the string. It starts closed, so the retry branch below opens it.
				var conn = Connection;

				if (conn != null)
				{
					if (_cxn != null)
					{
						// When _cxn is present, opening is handed to it whatever the connection's
						// current state is; the local retry action is not used on this path.
						_cxn.OpenDbConnection(conn);
					}
					else if (conn.State == ConnectionState.Closed)
					{
						// Without _cxn, only a Closed connection is opened. A connection the
						// caller passed in already open is used as it is, and a connection in any
						// other state is not touched, so no error is raised here.
						RetryDbAction.Execute(conn.Open);
					}
				}
			}
			catch (Exception)
			{
				// The cleanup runs inside its own try, so a failure during disposal or in the hook
				// cannot replace the exception that is rethrown below.
				try
				{
					//have to dispose connections that were opened by this point.
					if (_cxn != null && _cxn.IsSqlAzureConnection)
					{
						// For connections that report IsSqlAzureConnection, the method returns
						// from inside the catch block. The context is not disposed, the hook is
						// not run, and the exception is not rethrown, so the constructor completes
						// normally.
						return;
					}

					// Goes through the public DataContext.Dispose into the override above. The
					// connection itself is disposed only if this context owns it.
					this.Dispose();

					if (AfterDisposed != null)
					{
						// Runs only after the context has been disposed because opening failed;
						// nothing in this method calls it on success.
						AfterDisposed();
					}
				}
				catch
				{
					
				}

				// Rethrows the original open failure with its stack intact, so the constructor
				// fails and the caller never receives a context.
				throw;
			}
		}

		/// <summary>
		/// Serves callers that work through IQueryableContext: the same typed table is wrapped in
		/// PersistentDataSource rather than being returned as a Table&lt;T&gt;.
		/// </summary>
		IDataSource<T> IQueryableContext.GetTable<T>()
		{
			return new PersistentDataSource<T>(GetTable<T>());
		}

		/// <summary>
		/// Resolves a runtime type to its mapped table. A type that has no TableAttribute of its
		/// own uses the first base class that does.
		/// </summary>
		ITable IQueryableContext.GetTable(Type type)
		{
			Type t = type;

			// The false argument turns off attribute inheritance, so each class is checked alone
			// and the loop walks up the hierarchy itself. For a class D derived from B, where only
			// B carries TableAttribute, the loop checks D, moves to B, stops there and returns B's
			// table.
			while (!t.GetCustomAttributes(typeof(TableAttribute), false).Any())
			{
				t = t.BaseType;
				// The walk ends past System.Object with no table found, and the exception names
				// the type that was originally asked for, not the last base class checked.
				if (t == null) throw new HuxleyApplicationException(ExceptionCodes.HUXLEY_9, string.Format("Unable to find table for {0}", type));
			}

			return GetTable(t);
		}


		/// <summary>
		/// Uses the entity's runtime type, so a subclass instance held in a base-typed variable
		/// still resolves to the table found through the walk above. A null argument fails at
		/// GetType.
		/// </summary>
		ITable IQueryableContext.GetTable(object o)
		{
			var entityType = o.GetType();

			// The cast is needed because GetTable(Type) is an explicit interface implementation
			// and cannot be called by its simple name on this.
			return ((IQueryableContext)this).GetTable(entityType);
		}

		/// <summary>
		/// OverwriteCurrentValues makes the database row win, so any unsaved changes on these
		/// tracked entities are lost.
		/// </summary>
		public void Refresh(IEnumerable entities)
		{
			Refresh(RefreshMode.OverwriteCurrentValues, entities);
		}

		/// <summary>
		/// Overload resolution uses the compile-time type of the argument. A list passed as a
		/// List&lt;T&gt; goes to the IEnumerable overload, which refreshes each element, but the
		/// same list held in an object variable comes here and is wrapped as a single entity.
		/// </summary>
		public void Refresh(object entity)
		{
			// Wrapping the entity in a one-element array reuses the batch Refresh of the base
			// class for a single entity.
			Refresh(RefreshMode.OverwriteCurrentValues, new[] { entity });
		}

		/// <summary>
		/// Runs the SQL through the Query extension on the underlying connection, not through LINQ
		/// to SQL, so the results are not change-tracked and SubmitChanges does not see them. The
		/// parameters object is passed through unchanged.
		/// </summary>
		public IEnumerable<TResult> ExecuteQuery<TResult>(string query, object parameters = null)
		{
			// Removed at compile time unless DEBUG_SQL_QUERIES is defined, together with the
			// evaluation of its arguments.
			LogQueryParameters(query, parameters);
			return Connection.Query<TResult>(query, parameters);
		}

		/// <summary>
		/// Untyped counterpart of the method above; each row comes back as an object shaped by the
		/// Query extension.
		/// </summary>
		public IEnumerable<object> ExecuteQuery(string query, object parameters = null)
		{
			LogQueryParameters(query, parameters);
			return Connection.Query(query, parameters);
		}

		/// <summary>
		/// Returns the first row mapped to TResult, or default(TResult) when the query returns no
		/// rows. For example, an int query with no rows yields 0, and a string query with no rows
		/// yields null.
		/// </summary>
		public TResult ExecuteScalar<TResult>(string query, object parameters = null)
		{
			// FirstOrDefault stops enumeration after one row, but the whole query still runs on
			// the server.
			return ExecuteQuery<TResult>(query, parameters).FirstOrDefault();
		}

		/// <summary>
		/// Uses the LINQ to SQL form of ExecuteQuery, in which the query text carries {0}, {1}
		/// placeholders that are filled from the parameters array in order.
		/// </summary>
		public IEnumerable<TResult> ExecuteDynamicQuery<TResult>(string query, params object[] parameters)
		{
			// The base qualifier is required. Without it, the call resolves to this class's
			// ExecuteQuery<TResult>(string, object), which is applicable and declared in the more
			// derived class, so the whole array would be passed as one parameters object.
			return base.ExecuteQuery<TResult>(query, parameters);
		}

		/// <summary>
		/// Because of the Conditional attribute, callers compile the call only when the
		/// DEBUG_SQL_QUERIES symbol is defined in their own build.
		/// </summary>
		[Conditional("DEBUG_SQL_QUERIES")]
		private static void LogQueryParameters(string query, object parameters)
		{
		}

		/// <summary>
		/// Leaves _cxn null and _mustDisposeConnection false. The connection is created by the base
		/// DataContext from the string and opened by OnCreated through the default retry action.
		/// </summary>
		public HuxleyPresentationDataContext(string connection) : 
				base(connection, mappingSource)
		{
			OnCreated();
		}
		
		/// <summary>
		/// The caller keeps ownership of this connection. OnCreated opens it with retry only if it
		/// is Closed.
		/// </summary>
		public HuxleyPresentationDataContext(IDbConnection connection) : 
				base(connection, mappingSource)
		{
			OnCreated();
		}
		
		/// <summary>
		/// The mappingSource parameter hides the static field inside this constructor, so the
		/// caller's mapping is used instead of the shared attribute mapping.
		/// </summary>
		public HuxleyPresentationDataContext(string connection, MappingSource mappingSource) : 
				base(connection, mappingSource)
		{
			OnCreated();
		}
		
		/// <summary>
		/// As above, the caller's mapping replaces the shared one; the connection stays owned by
		/// the caller.
		/// </summary>
		public HuxleyPresentationDataContext(IDbConnection connection, MappingSource mappingSource) : 
				base(connection, mappingSource)
		{
			OnCreated();
		}
		
		/// <summary>
		/// Each table property calls GetTable&lt;T&gt; on the base DataContext. The queries it
		/// returns are change-tracked by this context and can be saved with SubmitChanges.
		/// </summary>
		public Table<PAccount> Account
		{
			get
			{
				return this.GetTable<PAccount>();
			}
		}

		public Table<PAccountBalance> AccountBalance
		{
			get
			{
				return this.GetTable<PAccountBalance>();
			}
		}

		public Table<PAccountBalanceForeign> AccountBalanceForeign
		{
			get
			{
				return this.GetTable<PAccountBalanceForeign>();
			}
		}

		public Table<PAccountBankDetail> AccountBankDetail
		{
			get
			{
				return this.GetTable<PAccountBankDetail>();
			}
		}

		public Table<PAccountBudget> AccountBudget
		{
			get
			{
				return this.GetTable<PAccountBudget>();
			}
		}

		public Table<PAccountRegister> AccountRegister
		{
			get
			{
				return this.GetTable<PAccountRegister>();
			}
		}

		public Table<PAccountingProperties> AccountingProperties
		{
			get
			{
				return this.GetTable<PAccountingProperties>();
			}
		}

		public Table<PAction> Action
		{
			get
			{
				return this.GetTable<PAction>();
			}
		}

		public Table<PActivity> Activity
		{
			get
			{
				return this.GetTable<PActivity>();
			}
		}

		public Table<PActivitySlip> ActivitySlip
		{
			get
			{
				return this.GetTable<PActivitySlip>();
			}
		}

		public Table<PActivitySlipTransaction> ActivitySlipTransaction
		{
			get
			{
				return this.GetTable<PActivitySlipTransaction>();
			}
		}

		public Table<PActivitySlipTransactionLine> ActivitySlipTransactionLine
		{
			get
			{
				return this.GetTable<PActivitySlipTransactionLine>();
			}
		}

		public Table<PActivityTransaction> ActivityTransaction
		{
			get
			{
				return this.GetTable<PActivityTransaction>();
			}
		}

		public Table<PActivityTransactionLine> ActivityTransactionLine
		{
			get
			{
				return this.GetTable<PActivityTransactionLine>();
			}
		}

		public Table<PAddress> Address
		{
			get
			{
				return this.GetTable<PAddress>();
			}
		}

		public Table<PBank> Bank
		{
			get
			{
				return this.GetTable<PBank>();
			}
		}

		public Table<PBankFeedAccount> BankFeedAccount
		{
			get
			{
				return this.GetTable<PBankFeedAccount>();
			}
		}

		public Table<PBankFeedEvent> BankFeedEvent
		{
			get
			{
				return this.GetTable<PBankFeedEvent>();
			}
		}

		public Table<PBankFeedJournalLine> BankFeedJournalLine
		{
			get
			{
				return this.GetTable<PBankFeedJournalLine>();
			}
		}

		public Table<PBankFeedRule> BankFeedRule
		{
			get
			{
				return this.GetTable<PBankFeedRule>();
			}
		}

		public Table<PBankFeedRuleAccount> BankFeedRuleAccount
		{
			get
			{
				return this.GetTable<PBankFeedRuleAccount>();
			}
		}

		public Table<PBankFeedRuleAllocation> BankFeedRuleAllocation
		{
			get
			{
				return this.GetTable<PBankFeedRuleAllocation>();
			}
		}

		public Table<PBankFeedRuleCondition> BankFeedRuleCondition
		{
			get
			{
				return this.GetTable<PBankFeedRuleCondition>();
			}
		}

		public Table<PBankFeedTransaction> BankFeedTransaction
		{
			get
			{
				return this.GetTable<PBankFeedTransaction>();
			}
		}

		public Table<PBankingDetails> BankingDetails
		{
			get
			{
				return this.GetTable<PBankingDetails>();
			}
		}

		public Table<PBaslinkOptions> BaslinkOptions
		{
			get
			{
				return this.GetTable<PBaslinkOptions>();
			}
		}

		public Table<PBusinessCalendar> BusinessCalendar
		{
			get
			{
				return this.GetTable<PBusinessCalendar>();
			}
		}

		public Table<PBusinessEvent> BusinessEvent
		{
			get
			{
				return this.GetTable<PBusinessEvent>();
			}
		}

		public Table<PBusinessEventLine> BusinessEventLine
		{
			get
			{
				return this.GetTable<PBusinessEventLine>();
			}
		}

		public Table<PBusinessEventLineTemplate> BusinessEventLineTemplate
		{
			get
			{
				return this.GetTable<PBusinessEventLineTemplate>();
			}
		}

		public Table<PBusinessEventTemplate> BusinessEventTemplate
		{
			get
			{
				return this.GetTable<PBusinessEventTemplate>();
			}
		}

		public Table<PCalendarDay> CalendarDay
		{
			get
			{
				return this.GetTable<PCalendarDay>();
			}
		}

		public Table<PCalendarEvent> CalendarEvent
		{
			get
			{
				return this.GetTable<PCalendarEvent>();
			}
		}

		public Table<PCard> Card
		{
			get
			{
				return this.GetTable<PCard>();
			}
		}

		public Table<PCardAddress> CardAddress
		{
			get
			{
				return this.GetTable<PCardAddress>();
			}
		}

		public Table<PCardBalanceAndHistory> CardBalanceAndHistory
		{
			get
			{
				return this.GetTable<PCardBalanceAndHistory>();
			}
		}

		public Table<PCardBalanceForeign> CardBalanceForeign
		{
			get
			{
				return this.GetTable<PCardBalanceForeign>();
			}
		}

		public Table<PCardCustomFieldValue> CardCustomFieldValue
		{
			get
			{
				return this.GetTable<PCardCustomFieldValue>();
			}
		}

		public Table<PCardCustomListValue> CardCustomListValue
		{
			get
			{
				return this.GetTable<PCardCustomListValue>();
			}
		}

		public Table<PCardImage> CardImage
		{
			get
			{
				return this.GetTable<PCardImage>();
			}
		}

		public Table<PCardRegister> CardRegister
		{
			get
			{
				return this.GetTable<PCardRegister>();
			}
		}

		public Table<PCardTagMapping> CardTagMapping
		{
			get
			{
				return this.GetTable<PCardTagMapping>();
			}
		}

		public Table<PCategory> Category
		{
			get
			{
				return this.GetTable<PCategory>();
			}
		}

		public Table<PChangeNotification> ChangeNotification
		{
			get
			{
				return this.GetTable<PChangeNotification>();
			}
		}

		public Table<PComment> Comment
		{
			get
			{
				return this.GetTable<PComment>();
			}
		}

		public Table<PCompanyDefaultAccount> CompanyDefaultAccount
		{
			get
			{
				return this.GetTable<PCompanyDefaultAccount>();
			}
		}

		public Table<PCompanyDefaultForm> CompanyDefaultForm
		{
			get
			{
				return this.GetTable<PCompanyDefaultForm>();
			}
		}

		public Table<PCompanyInfo> CompanyInfo
		{
			get
			{
				return this.GetTable<PCompanyInfo>();
			}
		}

		public Table<PCompanyPreferences> CompanyPreferences
		{
			get
			{
				return this.GetTable<PCompanyPreferences>();
			}
		}

		public Table<PCompanyProperty> CompanyProperty
		{
			get
			{
				return this.GetTable<PCompanyProperty>();
			}
		}

		public Table<PCompanySendEmailProfile> CompanySendEmailProfile
		{
			get
			{
				return this.GetTable<PCompanySendEmailProfile>();
			}
		}

		public Table<PCompanySettings> CompanySettings
		{
			get
			{
				return this.GetTable<PCompanySettings>();
			}
		}

		public Table<PConsolidatedTaxCode> ConsolidatedTaxCode
		{
			get
			{
				return this.GetTable<PConsolidatedTaxCode>();
			}
		}

		public Table<PContactLog> ContactLog
		{
			get
			{
				return this.GetTable<PContactLog>();
			}
		}

		public Table<PCurrency> Currency
		{
			get
			{
				return this.GetTable<PCurrency>();
			}
		}

		public Table<PCustomField> CustomField
		{
			get
			{
				return this.GetTable<PCustomField>();
			}
		}

		public Table<PCustomForm> CustomForm
		{
			get
			{
				return this.GetTable<PCustomForm>();
			}
		}

		public Table<PCustomList> CustomList
		{
			get
			{
				return this.GetTable<PCustomList>();
			}
		}

		public Table<PCustomListValue> CustomListValue
		{
			get
			{
				return this.GetTable<PCustomListValue>();
			}
		}

		public Table<PCustomReport> CustomReport
		{
			get
			{
				return this.GetTable<PCustomReport>();
			}
		}

		public Table<PCustomerSellingDetails> CustomerSellingDetails
		{
			get
			{
				return this.GetTable<PCustomerSellingDetails>();
			}
		}

		public Table<PDataValidation> DataValidation
		{
			get
			{
				return this.GetTable<PDataValidation>();
			}
		}

		public Table<PDbVersionInfo> DbVersionInfo
		{
			get
			{
				return this.GetTable<PDbVersionInfo>();
			}
		}

		public Table<PElectronicReportingSpecification> ElectronicReportingSpecification
		{
			get
			{
				return this.GetTable<PElectronicReportingSpecification>();
			}
		}

		public Table<PElectronicReportingSpecificationDataTemplate> ElectronicReportingSpecificationDataTemplate
		{
			get
			{
				return this.GetTable<PElectronicReportingSpecificationDataTemplate>();
			}
		}

		public Table<PEmployeePayAllocation> EmployeePayAllocation
		{
			get
			{
				return this.GetTable<PEmployeePayAllocation>();
			}
		}

		public Table<PEmployeePayEvent> EmployeePayEvent
		{
			get
			{
				return this.GetTable<PEmployeePayEvent>();
			}
		}

		public Table<PEmployeePaymentEventAllocation> EmployeePaymentEventAllocation
		{
			get
			{
				return this.GetTable<PEmployeePaymentEventAllocation>();
			}
		}

		public Table<PEmployeePaymentEventFinancialLineJobAllocation> EmployeePaymentEventFinancialLineJobAllocation
		{
			get
			{
				return this.GetTable<PEmployeePaymentEventFinancialLineJobAllocation>();
			}
		}

		/// <summary>
		/// The property name drops the Base suffix, but the table is typed on
		/// PEmployeePaymentEventLineBase. A line type that lacks its own TableAttribute resolves to
		/// this same table through the base-class walk in IQueryableContext.GetTable(Type).
		/// </summary>
		public Table<PEmployeePaymentEventLineBase> EmployeePaymentEventLine
		{
			get
			{
				return this.GetTable<PEmployeePaymentEventLineBase>();
			}
		}

		public Table<PEmployeePaymentEventTimeAllocation> EmployeePaymentEventTimeAllocation
		{
			get
			{
				return this.GetTable<PEmployeePaymentEventTimeAllocation>();
			}
		}

		public Table<PEmployeePaymentSummary> EmployeePaymentSummary
		{
			get
			{
				return this.GetTable<PEmployeePaymentSummary>();
			}
		}

		public Table<PEmployeePaymentTemplate> EmployeePaymentTemplate
		{
			get
			{
				return this.GetTable<PEmployeePaymentTemplate>();
			}
		}

		public Table<PEmployeePaymentTemplateAllocation> EmployeePaymentTemplateAllocation
		{
			get
			{
				return this.GetTable<PEmployeePaymentTemplateAllocation>();
			}
		}

		/// <summary>
		/// Typed on the Base class, like the other line properties, so queries yield
		/// PEmployeePaymentTemplateLineBase elements.
		/// </summary>
		public Table<PEmployeePaymentTemplateLineBase> EmployeePaymentTemplateLine
		{
			get
			{
				return this.GetTable<PEmployeePaymentTemplateLineBase>();
			}
		}

		public Table<PEmployeePaymentTemplateLineJobAllocation> EmployeePaymentTemplateLineJobAllocation
		{
			get
			{
				return this.GetTable<PEmployeePaymentTemplateLineJobAllocation>();
			}
		}

		public Table<PEmployeePaymentTemplateTimeAllocation> EmployeePaymentTemplateTimeAllocation
		{
			get
			{
				return this.GetTable<PEmployeePaymentTemplateTimeAllocation>();
			}
		}

		public Table<PEmployeePayrollCategoryRegister> EmployeePayrollCategoryRegister
		{
			get
			{
				return this.GetTable<PEmployeePayrollCategoryRegister>();
			}
		}

		/// <summary>
		/// A separate entity type from PEmployeePayrollCategoryRegister above, even though the
		/// property names differ only by the final s.
		/// </summary>
		public Table<PEmployeePayrollCategoryRegisters> EmployeePayrollCategoryRegisters
		{
			get
			{
				return this.GetTable<PEmployeePayrollCategoryRegisters>();
			}
		}

		public Table<PEmployeePayrollDetails> EmployeePayrollDetails
		{
			get
			{
				return this.GetTable<PEmployeePayrollDetails>();
			}
		}

		public Table<PEmployeePayrollDetailsEntitlementAccrual> EmployeePayrollDetailsEntitlementAccrual
		{
			get
			{
				return this.GetTable<PEmployeePayrollDetailsEntitlementAccrual>();
			}
		}

		/// <summary>
		/// Typed on PEmployeePayrollDetailsLineBase; the property name omits the Base suffix.
		/// </summary>
		public Table<PEmployeePayrollDetailsLineBase> EmployeePayrollDetailsLine
		{
			get
			{
				return this.GetTable<PEmployeePayrollDetailsLineBase>();
			}
		}

		public Table<PEmployeePayrollHistory> EmployeePayrollHistory
		{
			get
			{
				return this.GetTable<PEmployeePayrollHistory>();
			}
		}

		public Table<PEmployeePayrollHistoryPayrollCategory> EmployeePayrollHistoryPayrollCategory
		{
			get
			{
				return this.GetTable<PEmployeePayrollHistoryPayrollCategory>();
			}
		}

		public Table<PEmployeeTerminationDetails> EmployeeTerminationDetails
		{
			get
			{
				return this.GetTable<PEmployeeTerminationDetails>();
			}
		}

		public Table<PEmployerExpenseCategory> EmployerExpenseCategory
		{
			get
			{
				return this.GetTable<PEmployerExpenseCategory>();
			}
		}

		public Table<PEmploymentClassification> EmploymentClassification
		{
			get
			{
				return this.GetTable<PEmploymentClassification>();
			}
		}

		public Table<PEtpDetails> EtpDetails
		{
			get
			{
				return this.GetTable<PEtpDetails>();
			}
		}

		public Table<PEventProperty> EventProperty
		{
			get
			{
				return this.GetTable<PEventProperty>();
			}
		}

		public Table<PEventTemplateProperty> EventTemplateProperty
		{
			get
			{
				return this.GetTable<PEventTemplateProperty>();
			}
		}

		public Table<PExemptPayrollCategoryMap> ExemptPayrollCategoryMap
		{
			get
			{
				return this.GetTable<PExemptPayrollCategoryMap>();
			}
		}

		public Table<PFileData> FileData
		{
			get
			{
				return this.GetTable<PFileData>();
			}
		}

		public Table<PGroupPayrollCategoryMap> GroupPayrollCategoryMap
		{
			get
			{
				return this.GetTable<PGroupPayrollCategoryMap>();
			}
		}

		public Table<PIBoxSuperannuationFund> IBoxSuperannuationFund
		{
			get
			{
				return this.GetTable<PIBoxSuperannuationFund>();
			}
		}

		public Table<PIdentifier> Identifier
		{
			get
			{
				return this.GetTable<PIdentifier>();
			}
		}

		public Table<PIdentifierSequence> IdentifierSequence
		{
			get
			{
				return this.GetTable<PIdentifierSequence>();
			}
		}

		public Table<PInventoriedItem> InventoriedItem
		{
			get
			{
				return this.GetTable<PInventoriedItem>();
			}
		}

		public Table<PInventoryCustomListValue> InventoryCustomListValue
		{
			get
			{
				return this.GetTable<PInventoryCustomListValue>();
			}
		}

		public Table<PInventoryPool> InventoryPool
		{
			get
			{
				return this.GetTable<PInventoryPool>();
			}
		}

		public Table<PInventoryTransaction> InventoryTransaction
		{
			get
			{
				return this.GetTable<PInventoryTransaction>();
			}
		}

		public Table<PItem> Item
		{
			get
			{
				return this.GetTable<PItem>();
			}
		}

		public Table<PItemActivity> ItemActivity
		{
			get
			{
				return this.GetTable<PItemActivity>();
			}
		}

		public Table<PItemAutoBuild> ItemAutoBuild
		{
			get
			{
				return this.GetTable<PItemAutoBuild>();
			}
		}

		public Table<PItemAutoBuildLine> ItemAutoBuildLine
		{
			get
			{
				return this.GetTable<PItemAutoBuildLine>();
			}
		}

		public Table<PItemCustomFieldValue> ItemCustomFieldValue
		{
			get
			{
				return this.GetTable<PItemCustomFieldValue>();
			}
		}

		public Table<PItemHistoryLine> ItemHistoryLine
		{
			get
			{
				return this.GetTable<PItemHistoryLine>();
			}
		}

		public Table<PItemImage> ItemImage
		{
			get
			{
				return this.GetTable<PItemImage>();
			}
		}

		public Table<PItemRegister> ItemRegister
		{
			get
			{
				return this.GetTable<PItemRegister>();
			}
		}

		public Table<PJob> Job
		{
			get
			{
				return this.GetTable<PJob>();
			}
		}

		public Table<PJobBalance> JobBalance
		{
			get
			{
				return this.GetTable<PJobBalance>();
			}
		}

		public Table<PJobBudget> JobBudget
		{
			get
			{
				return this.GetTable<PJobBudget>();
			}
		}

		public Table<PJobCache> JobCache
		{
			get
			{
				return this.GetTable<PJobCache>();
			}
		}

		public Table<PJobRegister> JobRegister
		{
			get
			{
				return this.GetTable<PJobRegister>();
			}
		}

		public Table<PJournalLine> JournalLine
		{
			get
			{
				return this.GetTable<PJournalLine>();
			}
		}

		public Table<PJournalTransaction> JournalTransaction
		{
			get
			{
				return this.GetTable<PJournalTransaction>();
			}
		}

		public Table<PLicence> Licence
		{
			get
			{
				return this.GetTable<PLicence>();
			}
		}

		public Table<PLinkedDocument> LinkedDocument
		{
			get
			{
				return this.GetTable<PLinkedDocument>();
			}
		}

		public Table<PLinkedPayrollCategoryMap> LinkedPayrollCategoryMap
		{
			get
			{
				return this.GetTable<PLinkedPayrollCategoryMap>();
			}
		}

		public Table<PLiveCardRegistration> LiveCardRegistration
		{
			get
			{
				return this.GetTable<PLiveCardRegistration>();
			}
		}

		public Table<PLocation> Location
		{
			get
			{
				return this.GetTable<PLocation>();
			}
		}

		public Table<PLoginSession> LoginSession
		{
			get
			{
				return this.GetTable<PLoginSession>();
			}
		}

		public Table<PNZGSTReturnOptions> NZGSTReturnOptions
		{
			get
			{
				return this.GetTable<PNZGSTReturnOptions>();
			}
		}

		public Table<PNonFinancialInventoryEvent> NonFinancialInventoryEvent
		{
			get
			{
				return this.GetTable<PNonFinancialInventoryEvent>();
			}
		}

		public Table<PNonFinancialInventoryEventLine> NonFinancialInventoryEventLine
		{
			get
			{
				return this.GetTable<PNonFinancialInventoryEventLine>();
			}
		}

		public Table<POscBankAccount> OscBankAccount
		{
			get
			{
				return this.GetTable<POscBankAccount>();
			}
		}

		public Table<POscBankStatement> OscBankStatement
		{
			get
			{
				return this.GetTable<POscBankStatement>();
			}
		}

		public Table<POscBankStatementLine> OscBankStatementLine
		{
			get
			{
				return this.GetTable<POscBankStatementLine>();
			}
		}

		public Table<POscConfigSetting> OscConfigSetting
		{
			get
			{
				return this.GetTable<POscConfigSetting>();
			}
		}

		public Table<POscConnectionLog> OscConnectionLog
		{
			get
			{
				return this.GetTable<POscConnectionLog>();
			}
		}

		public Table<POscKeyStore> OscKeyStore
		{
			get
			{
				return this.GetTable<POscKeyStore>();
			}
		}

		public Table<POscMessage> OscMessage
		{
			get
			{
				return this.GetTable<POscMessage>();
			}
		}

		public Table<POscProperty> OscProperty
		{
			get
			{
				return this.GetTable<POscProperty>();
			}
		}

		public Table<POscSignatory> OscSignatory
		{
			get
			{
				return this.GetTable<POscSignatory>();
			}
		}

		public Table<POscSingleUserControl> OscSingleUserControl
		{
			get
			{
				return this.GetTable<POscSingleUserControl>();
			}
		}

		public Table<PPayLiabilityDetails> PayLiabilityDetails
		{
			get
			{
				return this.GetTable<PPayLiabilityDetails>();
			}
		}

		public Table<PPayRun> PayRun
		{
			get
			{
				return this.GetTable<PPayRun>();
			}
		}

		public Table<PPayRunCustomListValue> PayRunCustomListValue
		{
			get
			{
				return this.GetTable<PPayRunCustomListValue>();
			}
		}

		public Table<PPayRunDocument> PayRunDocument
		{
			get
			{
				return this.GetTable<PPayRunDocument>();
			}
		}

		public Table<PPayRunEmployeeClassification> PayRunEmployeeClassification
		{
			get
			{
				return this.GetTable<PPayRunEmployeeClassification>();
			}
		}

		public Table<PPayRunTimesheetSelection> PayRunTimesheetSelection
		{
			get
			{
				return this.GetTable<PPayRunTimesheetSelection>();
			}
		}

		public Table<PPaymentDetails> PaymentDetails
		{
			get
			{
				return this.GetTable<PPaymentDetails>();
			}
		}

		public Table<PPaymentMethod> PaymentMethod
		{
			get
			{
				return this.GetTable<PPaymentMethod>();
			}
		}

		public Table<PPaymentSummaryCompanyContactDetails> PaymentSummaryCompanyContactDetails
		{
			get
			{
				return this.GetTable<PPaymentSummaryCompanyContactDetails>();
			}
		}

		public Table<PPaymentSummaryCompanyDetails> PaymentSummaryCompanyDetails
		{
			get
			{
				return this.GetTable<PPaymentSummaryCompanyDetails>();
			}
		}

		public Table<PPaymentSummaryProviderContactDetails> PaymentSummaryProviderContactDetails
		{
			get
			{
				return this.GetTable<PPaymentSummaryProviderContactDetails>();
			}
		}

		public Table<PPaymentSummaryProviderDetails> PaymentSummaryProviderDetails
		{
			get
			{
				return this.GetTable<PPaymentSummaryProviderDetails>();
			}
		}

		public Table<PPaymentSummarySession> PaymentSummarySession
		{
			get
			{
				return this.GetTable<PPaymentSummarySession>();
			}
		}

		/// <summary>
		/// The PayrollCategory property returns the table for PPayrollCategoryBase, so the element
		/// type of its queries is that base class.
		/// </summary>
		public Table<PPayrollCategoryBase> PayrollCategory
		{
			get
			{
				return this.GetTable<PPayrollCategoryBase>();
			}
		}

		public Table<PPayrollHistory> PayrollHistory
		{
			get
			{
				return this.GetTable<PPayrollHistory>();
			}
		}

		public Table<PPayrollLeave> PayrollLeave
		{
			get
			{
				return this.GetTable<PPayrollLeave>();
			}
		}

		public Table<PPayrollSettings> PayrollSettings
		{
			get
			{
				return this.GetTable<PPayrollSettings>();
			}
		}

		public Table<PPayrollTax> PayrollTax
		{
			get
			{
				return this.GetTable<PPayrollTax>();
			}
		}

		public Table<PPeriodicActivityHistory> PeriodicActivityHistory
		{
			get
			{
				return this.GetTable<PPeriodicActivityHistory>();
			}
		}

		public Table<PPriceLevel> PriceLevel
		{
			get
			{
				return this.GetTable<PPriceLevel>();
			}
		}

		public Table<PProcessPayrollEmployeeFilter> ProcessPayrollEmployeeFilter
		{
			get
			{
				return this.GetTable<PProcessPayrollEmployeeFilter>();
			}
		}

		public Table<PProfitSplit> ProfitSplit
		{
			get
			{
				return this.GetTable<PProfitSplit>();
			}
		}

		public Table<PProfitSplitAllocation> ProfitSplitAllocation
		{
			get
			{
				return this.GetTable<PProfitSplitAllocation>();
			}
		}

		public Table<PPurchaseOrder> PurchaseOrder
		{
			get
			{
				return this.GetTable<PPurchaseOrder>();
			}
		}

		/// <summary>
		/// The line and line-template properties for purchase orders and quotes all return tables
		/// typed on their Base classes.
		/// </summary>
		public Table<PPurchaseOrderLineBase> PurchaseOrderLine
		{
			get
			{
				return this.GetTable<PPurchaseOrderLineBase>();
			}
		}

		public Table<PPurchaseOrderLineTemplateBase> PurchaseOrderLineTemplate
		{
			get
			{
				return this.GetTable<PPurchaseOrderLineTemplateBase>();
			}
		}

		public Table<PPurchaseOrderProperty> PurchaseOrderProperty
		{
			get
			{
				return this.GetTable<PPurchaseOrderProperty>();
			}
		}

		public Table<PPurchaseOrderTemplate> PurchaseOrderTemplate
		{
			get
			{
				return this.GetTable<PPurchaseOrderTemplate>();
			}
		}

		public Table<PPurchaseQuote> PurchaseQuote
		{
			get
			{
				return this.GetTable<PPurchaseQuote>();
			}
		}

		public Table<PPurchaseQuoteLineBase> PurchaseQuoteLine
		{
			get
			{
				return this.GetTable<PPurchaseQuoteLineBase>();
			}
		}

		public Table<PPurchaseQuoteLineTemplateBase> PurchaseQuoteLineTemplate
		{
			get
			{
				return this.GetTable<PPurchaseQuoteLineTemplateBase>();
			}
		}

		public Table<PPurchaseQuoteProperty> PurchaseQuoteProperty
		{
			get
			{
				return this.GetTable<PPurchaseQuoteProperty>();
			}
		}

		public Table<PPurchaseQuoteTemplate> PurchaseQuoteTemplate
		{
			get
			{
				return this.GetTable<PPurchaseQuoteTemplate>();
			}
		}

		public Table<PPurchasedItem> PurchasedItem
		{
			get
			{
				return this.GetTable<PPurchasedItem>();
			}
		}

		public Table<PReferralSource> ReferralSource
		{
			get
			{
				return this.GetTable<PReferralSource>();
			}
		}

		public Table<PReportBatch> ReportBatch
		{
			get
			{
				return this.GetTable<PReportBatch>();
			}
		}

		public Table<PReportBatchLine> ReportBatchLine
		{
			get
			{
				return this.GetTable<PReportBatchLine>();
			}
		}

		public Table<PReportableEmployeePaymentSummaryField> ReportableEmployeePaymentSummaryField
		{
			get
			{
				return this.GetTable<PReportableEmployeePaymentSummaryField>();
			}
		}

		public Table<PReportablePaymentSummaryField> ReportablePaymentSummaryField
		{
			get
			{
				return this.GetTable<PReportablePaymentSummaryField>();
			}
		}

		public Table<PReportablePaymentSummaryFieldPayrollCategoryMap> ReportablePaymentSummaryFieldPayrollCategoryMap
		{
			get
			{
				return this.GetTable<PReportablePaymentSummaryFieldPayrollCategoryMap>();
			}
		}

		public Table<PRole> Role
		{
			get
			{
				return this.GetTable<PRole>();
			}
		}

		public Table<PRoleEntitlement> RoleEntitlement
		{
			get
			{
				return this.GetTable<PRoleEntitlement>();
			}
		}

		public Table<PSaleOrder> SaleOrder
		{
			get
			{
				return this.GetTable<PSaleOrder>();
			}
		}

		/// <summary>
		/// Sale order lines follow the same pattern: the table is typed on PSaleOrderLineBase, not
		/// on a concrete line class.
		/// </summary>
		public Table<PSaleOrderLineBase> SaleOrderLine
		{
			get
			{
				return this.GetTable<PSaleOrderLineBase>();
			}
		}

		public Table<PSaleOrderLineTemplateBase> SaleOrderLineTemplate
		{
			get
			{
				return this.GetTable<PSaleOrderLineTemplateBase>();
			}
		}

		public Table<PSaleOrderProperty> SaleOrderProperty
		{
			get
			{
				return this.GetTable<PSaleOrderProperty>();
			}
		}

		public Table<PSaleOrderTemplate> SaleOrderTemplate
		{
			get
			{
				return this.GetTable<PSaleOrderTemplate>();
			}
		}

		public Table<PSaleQuote> SaleQuote
		{
			get
			{
				return this.GetTable<PSaleQuote>();
			}
		}

		/// <summary>
		/// Sale quote lines are typed on PSaleQuoteLineBase, matching the sale order lines above.
		/// </summary>
		public Table<PSaleQuoteLineBase> SaleQuoteLine
		{
			get
			{
				return this.GetTable<PSaleQuoteLineBase>();
			}
		}

		public Table<PSaleQuoteLineTemplateBase> SaleQuoteLineTemplate
		{
			get
			{
				return this.GetTable<PSaleQuoteLineTemplateBase>();
			}
		}

		public Table<PSaleQuoteProperty> SaleQuoteProperty
		{
			get
			{
				return this.GetTable<PSaleQuoteProperty>();
			}
		}

		public Table<PSaleQuoteTemplate> SaleQuoteTemplate
		{
			get
			{
				return this.GetTable<PSaleQuoteTemplate>();
			}
		}

		public Table<PSavedSelectedItem> SavedSelectedItem
		{
			get
			{
				return this.GetTable<PSavedSelectedItem>();
			}
		}

		public Table<PSchedule> Schedule
		{
			get
			{
				return this.GetTable<PSchedule>();
			}
		}

		public Table<PScheduleAction> ScheduleAction
		{
			get
			{
				return this.GetTable<PScheduleAction>();
			}
		}

		public Table<PSequenceNumber> SequenceNumber
		{
			get
			{
				return this.GetTable<PSequenceNumber>();
			}
		}

		public Table<PSession> Session
		{
			get
			{
				return this.GetTable<PSession>();
			}
		}

		public Table<PShippingMethod> ShippingMethod
		{
			get
			{
				return this.GetTable<PShippingMethod>();
			}
		}

		public Table<PSoldItem> SoldItem
		{
			get
			{
				return this.GetTable<PSoldItem>();
			}
		}

		public Table<PSoldItemPriceMatrixLine> SoldItemPriceMatrixLine
		{
			get
			{
				return this.GetTable<PSoldItemPriceMatrixLine>();
			}
		}

		public Table<PStatePayrollTax> StatePayrollTax
		{
			get
			{
				return this.GetTable<PStatePayrollTax>();
			}
		}

		public Table<PStatePayrollTaxPayrollCategory> StatePayrollTaxPayrollCategory
		{
			get
			{
				return this.GetTable<PStatePayrollTaxPayrollCategory>();
			}
		}

		public Table<PSuperPortalEventInfo> SuperPortalEventInfo
		{
			get
			{
				return this.GetTable<PSuperPortalEventInfo>();
			}
		}

		public Table<PSuperPortalEventLineInfo> SuperPortalEventLineInfo
		{
			get
			{
				return this.GetTable<PSuperPortalEventLineInfo>();
			}
		}

		public Table<PSuperannuationFund> SuperannuationFund
		{
			get
			{
				return this.GetTable<PSuperannuationFund>();
			}
		}

		public Table<PSupplierBuyingDetails> SupplierBuyingDetails
		{
			get
			{
				return this.GetTable<PSupplierBuyingDetails>();
			}
		}

		public Table<PSupplierPaymentDetails> SupplierPaymentDetails
		{
			get
			{
				return this.GetTable<PSupplierPaymentDetails>();
			}
		}

		public Table<PSyncInformation> SyncInformation
		{
			get
			{
				return this.GetTable<PSyncInformation>();
			}
		}

		public Table<PTag> Tag
		{
			get
			{
				return this.GetTable<PTag>();
			}
		}

		public Table<PTaxCode> TaxCode
		{
			get
			{
				return this.GetTable<PTaxCode>();
			}
		}

		public Table<PTaxCodeCollectedAccount> TaxCodeCollectedAccount
		{
			get
			{
				return this.GetTable<PTaxCodeCollectedAccount>();
			}
		}

		public Table<PTaxCodePaidAccount> TaxCodePaidAccount
		{
			get
			{
				return this.GetTable<PTaxCodePaidAccount>();
			}
		}

		public Table<PTaxTable> TaxTable
		{
			get
			{
				return this.GetTable<PTaxTable>();
			}
		}

		public Table<PTaxTableData> TaxTableData
		{
			get
			{
				return this.GetTable<PTaxTableData>();
			}
		}

		public Table<PTaxTableLine> TaxTableLine
		{
			get
			{
				return this.GetTable<PTaxTableLine>();
			}
		}

		public Table<PTaxTransaction> TaxTransaction
		{
			get
			{
				return this.GetTable<PTaxTransaction>();
			}
		}

		public Table<PTaxTransactionComponent> TaxTransactionComponent
		{
			get
			{
				return this.GetTable<PTaxTransactionComponent>();
			}
		}

		public Table<PTerm> Term
		{
			get
			{
				return this.GetTable<PTerm>();
			}
		}

		public Table<PTimeBillingTaskRegister> TimeBillingTaskRegister
		{
			get
			{
				return this.GetTable<PTimeBillingTaskRegister>();
			}
		}

		/// <summary>
		/// Differs from TimeBillingTaskRegister above only by the plural entity type
		/// PTimeBillingTaskRegisters; each property returns its own table.
		/// </summary>
		public Table<PTimeBillingTaskRegisters> TimeBillingTaskRegisters
		{
			get
			{
				return this.GetTable<PTimeBillingTaskRegisters>();
			}
		}

		public Table<PTimeSheetEntryTransaction> TimeSheetEntryTransaction
		{
			get
			{
				return this.GetTable<PTimeSheetEntryTransaction>();
			}
		}

		public Table<PTimeSheetEntryTransactionLine> TimeSheetEntryTransactionLine
		{
			get
			{
				return this.GetTable<PTimeSheetEntryTransactionLine>();
			}
		}

		public Table<PTimesheet> Timesheet
		{
			get
			{
				return this.GetTable<PTimesheet>();
			}
		}

		public Table<PTimesheetEntry> TimesheetEntry
		{
			get
			{
				return this.GetTable<PTimesheetEntry>();
			}
		}

		public Table<PUser> User
		{
			get
			{
				return this.GetTable<PUser>();
			}
		}

		public Table<PUserAudit> UserAudit
		{
			get
			{
				return this.GetTable<PUserAudit>();
			}
		}

		public Table<PUserData> UserData
		{
			get
			{
				return this.GetTable<PUserData>();
			}
		}

		public Table<PUserPreferences> UserPreferences
		{
			get
			{
				return this.GetTable<PUserPreferences>();
			}
		}

		public Table<PUserPrintFormsUsed> UserPrintFormsUsed
		{
			get
			{
				return this.GetTable<PUserPrintFormsUsed>();
			}
		}

		public Table<PUserProperty> UserProperty
		{
			get
			{
				return this.GetTable<PUserProperty>();
			}
		}

		public Table<PUserRole> UserRole
		{
			get
			{
				return this.GetTable<PUserRole>();
			}
		}

		public Table<PYearlyActivityHistory> YearlyActivityHistory
		{
			get
			{
				return this.GetTable<PYearlyActivityHistory>();
			}
		}

		/// <summary>
		/// Forwards the interface call to the public non-generic ExecuteQuery, so callers that hold
		/// an IDynamicQueryContext also run through the connection-level Query path and the
		/// conditional logging.
		/// </summary>
		IEnumerable<object> IDynamicQueryContext.ExecuteQuery(string query, object parameters)
		{
			return ExecuteQuery(query, parameters);
		}

		/// <summary>
		/// Static initialisers run before any instance constructor uses this field, so the
		/// constructors that pass it to the base DataContext always hand over a built
		/// AttributeMappingSource. The one instance is shared by every context.
		/// </summary>
		private static MappingSource mappingSource = new AttributeMappingSource();
	}
}
#pragma warning restore 1591
