/*
 * Maps one row of the PurchaseOrder table to an object for LINQ to SQL, with one property per
 * column and one per relationship. Every column setter follows the same order: it skips unchanged
 * values, validates where needed, calls the partial Changing hook, raises PropertyChanging, stores
 * the value, raises PropertyChanged and calls the Changed hook. Date and decimal setters throw
 * HuxleyDataException for values the SQL column types cannot hold, before anything changes.
 * Foreign key ids and their entity references are kept in step: id setters refuse changes once the
 * reference is loaded or assigned, and reference setters write the id field directly. The four
 * child collections call back into this class on add and remove, so each child points back at this
 * order.
 */
using System;
using VALNEVIK.Huxley.API;

namespace VALNEVIK.Huxley.Presentation.Flat.Entities
{
	[global::System.Serializable()]
	[global::System.Data.Linq.Mapping.Table(Name="PurchaseOrder")]
	public partial class PFPurchaseOrder : global::System.ComponentModel.INotifyPropertyChanging, global::System.ComponentModel.INotifyPropertyChanged
	{
		/// <summary>
		/// One shared instance with an empty property name serves every PropertyChanging event, so
		/// no arguments object is allocated per change. Listeners cannot tell from it which
		/// property is about to change.
		/// </summary>
		private static global::System.ComponentModel.PropertyChangingEventArgs emptyChangingEventArgs = new global::System.ComponentModel.PropertyChangingEventArgs(string.Empty);
		
		private int _RecordID;
		
		/// <summary>
		/// Holds the database row version. It is filled from the database and never computed here.
		/// </summary>
		private global::System.Data.Linq.Binary _ChangeCtr;
		
		private global::System.DateTime _DateOccurred;
		
		private string _Description;

		private string _Memo;
			
		/// <summary>
		/// The four Cached*Amount fields are NOT NULL decimals that start at zero on a new
		/// instance. Their setters range-check them against Decimal(19,6).
		/// </summary>
		private decimal _CachedAmount;
		
		private decimal _CachedAmountForeign;
		
		private string _Address;
		
		private global::System.Nullable<int> _SessionId;
		
		private string _ForeignCurrencyCode;

		private string _ReferenceForCard;

		private string _Comment;
		
		private global::System.Nullable<global::System.DateTime> _PromisedDate;
		
		private global::System.Nullable<int> _DeliveryIntention;
		
		private global::System.Nullable<int> _DeliveryAction;
		
		private global::System.Nullable<decimal> _AllocatedAmount;
		
		private global::System.Nullable<decimal> _AllocatedAmountForeign;
		
		private int _Status;

		private decimal _CachedTaxAmount;
		
		private decimal _CachedTaxAmountForeign;
		
		private global::System.Nullable<decimal> _CurrencyExchangeRate;
		
		private global::System.Nullable<bool> _TaxablePaymentsReporting;
		
		private global::System.Nullable<global::System.Guid> _UID;
		
		private global::System.DateTime _LastModified;

		private global::System.Nullable<int> _CategoryId;
		
		private global::System.Nullable<int> _CardId;
		
		private global::System.Nullable<int> _ForeignCurrencyId;
		
		private global::System.Nullable<int> _ShippingMethodId;
		
		private global::System.Nullable<int> _TermsId;
		
		private global::System.Nullable<int> _OriginatingQuoteId;
		
		private global::System.Nullable<int> _SourceTemplateId;
		
		private global::System.Nullable<int> _BackOrderedPurchaseEventId;

		/// <summary>
		/// Each EntityRef holds the related entity for one nullable id field declared above, for
		/// example _Category for _CategoryId. The matching id setter throws once its EntityRef has
		/// a loaded or assigned value.
		/// </summary>
		private global::System.Data.Linq.EntityRef<PFCategory> _Category;
		
		private global::System.Data.Linq.EntityRef<PFCard> _Card;
		
		private global::System.Data.Linq.EntityRef<PFCurrency> _Currency;
		
		private global::System.Data.Linq.EntityRef<PFShippingMethod> _ShippingMethod;
		
		private global::System.Data.Linq.EntityRef<PFTerm> _Term;
		
		private global::System.Data.Linq.EntityRef<PFPurchaseQuote> _PurchaseQuote;
		
		private global::System.Data.Linq.EntityRef<PFPurchaseOrderTemplate> _PurchaseOrderTemplate;
		
		private global::System.Data.Linq.EntityRef<PFBusinessEvent> _BackOrderedPurchaseEvent;

		/// <summary>
		/// Child collections whose rows point at this order's RecordID through their own key
		/// column. They are created in the constructor with attach and detach callbacks.
		/// </summary>
		private global::System.Data.Linq.EntitySet<PFBusinessEvent> _BusinessEvent;
		
		private global::System.Data.Linq.EntitySet<PFPurchaseOrderLine> _PurchaseOrderLine;
		
		private global::System.Data.Linq.EntitySet<PFPurchaseOrderProperty> _PurchaseOrderProperty;
		
		private global::System.Data.Linq.EntitySet<PFBusinessEventLine> _BusinessEventLine;
			
    #region Extensibility Method Definitions
    /// <summary>
    /// Partial hooks that another part of this partial class may implement. A hook with no
    /// implementation does nothing when called. Each Changing hook gets the new value before the
    /// field is written, and each Changed hook runs after PropertyChanged has been raised.
    /// </summary>
    partial void OnCreated();
    partial void OnRecordIDChanging(int value);
    partial void OnRecordIDChanged();
    partial void OnChangeCtrChanging(global::System.Data.Linq.Binary value);
    partial void OnChangeCtrChanged();
    partial void OnDateOccurredChanging(global::System.DateTime value);
    partial void OnDateOccurredChanged();
    partial void OnDescriptionChanging(string value);
    partial void OnDescriptionChanged();
    partial void OnMemoChanging(string value);
    partial void OnMemoChanged();
    partial void OnCachedAmountChanging(decimal value);
    partial void OnCachedAmountChanged();
    partial void OnCachedAmountForeignChanging(decimal value);
    partial void OnCachedAmountForeignChanged();
    partial void OnAddressChanging(string value);
    partial void OnAddressChanged();
    partial void OnSessionIdChanging(global::System.Nullable<int> value);
    partial void OnSessionIdChanged();
    partial void OnForeignCurrencyCodeChanging(string value);
    partial void OnForeignCurrencyCodeChanged();
    partial void OnReferenceForCardChanging(string value);
    partial void OnReferenceForCardChanged();
    partial void OnCommentChanging(string value);
    partial void OnCommentChanged();
    partial void OnPromisedDateChanging(global::System.Nullable<global::System.DateTime> value);
    partial void OnPromisedDateChanged();
    partial void OnDeliveryIntentionChanging(global::System.Nullable<int> value);
    partial void OnDeliveryIntentionChanged();
    partial void OnDeliveryActionChanging(global::System.Nullable<int> value);
    partial void OnDeliveryActionChanged();
    partial void OnAllocatedAmountChanging(global::System.Nullable<decimal> value);
    partial void OnAllocatedAmountChanged();
    partial void OnAllocatedAmountForeignChanging(global::System.Nullable<decimal> value);
    partial void OnAllocatedAmountForeignChanged();
    partial void OnStatusChanging(int value);
    partial void OnStatusChanged();
    partial void OnCachedTaxAmountChanging(decimal value);
    partial void OnCachedTaxAmountChanged();
    partial void OnCachedTaxAmountForeignChanging(decimal value);
    partial void OnCachedTaxAmountForeignChanged();
    partial void OnCurrencyExchangeRateChanging(global::System.Nullable<decimal> value);
    partial void OnCurrencyExchangeRateChanged();
    partial void OnTaxablePaymentsReportingChanging(global::System.Nullable<bool> value);
    partial void OnTaxablePaymentsReportingChanged();
    partial void OnUIDChanging(global::System.Nullable<global::System.Guid> value);
    partial void OnUIDChanged();
    partial void OnLastModifiedChanging(global::System.DateTime value);
    partial void OnLastModifiedChanged();
    partial void OnCategoryIdChanging(global::System.Nullable<int> value);
    partial void OnCategoryIdChanged();
    partial void OnCardIdChanging(global::System.Nullable<int> value);
    partial void OnCardIdChanged();
    partial void OnForeignCurrencyIdChanging(global::System.Nullable<int> value);
    partial void OnForeignCurrencyIdChanged();
    partial void OnShippingMethodIdChanging(global::System.Nullable<int> value);
    partial void OnShippingMethodIdChanged();
    partial void OnTermsIdChanging(global::System.Nullable<int> value);
    partial void OnTermsIdChanged();
    partial void OnOriginatingQuoteIdChanging(global::System.Nullable<int> value);
    partial void OnOriginatingQuoteIdChanged();
    partial void OnSourceTemplateIdChanging(global::System.Nullable<int> value);
    partial void OnSourceTemplateIdChanged();
    partial void OnBackOrderedPurchaseEventIdChanging(global::System.Nullable<int> value);
    partial void OnBackOrderedPurchaseEventIdChanged();
    #endregion
	
		/// <summary>
		/// Builds an empty, unsaved order. Scalar fields keep their type defaults, so RecordID is 0
		/// and both DateTime fields hold DateTime.MinValue until they are set.
		/// </summary>
		public PFPurchaseOrder()
		{
			// The default EntityRef holds no entity and no loader, so Entity reads as null and
			// HasLoadedOrAssignedValue is false until a value is assigned.
			this._Category = default(global::System.Data.Linq.EntityRef<PFCategory>);
			this._Card = default(global::System.Data.Linq.EntityRef<PFCard>);
			this._Currency = default(global::System.Data.Linq.EntityRef<PFCurrency>);
			this._ShippingMethod = default(global::System.Data.Linq.EntityRef<PFShippingMethod>);
			this._Term = default(global::System.Data.Linq.EntityRef<PFTerm>);
			this._PurchaseQuote = default(global::System.Data.Linq.EntityRef<PFPurchaseQuote>);
			this._PurchaseOrderTemplate = default(global::System.Data.Linq.EntityRef<PFPurchaseOrderTemplate>);
			this._BackOrderedPurchaseEvent = default(global::System.Data.Linq.EntityRef<PFBusinessEvent>);
			// Passing attach_ and detach_ callbacks makes EntitySet call them on each Add and
			// Remove, which keeps the child's back reference to this order in step with the
			// collection.
			this._BusinessEvent = new global::System.Data.Linq.EntitySet<PFBusinessEvent>(new global::System.Action<PFBusinessEvent>(this.attach_BusinessEvent), new global::System.Action<PFBusinessEvent>(this.detach_BusinessEvent));
			this._PurchaseOrderLine = new global::System.Data.Linq.EntitySet<PFPurchaseOrderLine>(new global::System.Action<PFPurchaseOrderLine>(this.attach_PurchaseOrderLine), new global::System.Action<PFPurchaseOrderLine>(this.detach_PurchaseOrderLine));
			this._PurchaseOrderProperty = new global::System.Data.Linq.EntitySet<PFPurchaseOrderProperty>(new global::System.Action<PFPurchaseOrderProperty>(this.attach_PurchaseOrderProperty), new global::System.Action<PFPurchaseOrderProperty>(this.detach_PurchaseOrderProperty));
			this._BusinessEventLine = new global::System.Data.Linq.EntitySet<PFBusinessEventLine>(new global::System.Action<PFBusinessEventLine>(this.attach_BusinessEventLine), new global::System.Action<PFBusinessEventLine>(this.detach_BusinessEventLine));
			// Runs last, so an implementation of the hook already sees all four collections
			// created.
			OnCreated();
		}
		
		/// <summary>
		/// The database generates the identity value. AutoSync.OnInsert reads it back into this
		/// property after an insert, so new orders hold 0 until they are submitted.
		/// </summary>
		[global::System.Data.Linq.Mapping.Column(Storage="_RecordID", AutoSync=global::System.Data.Linq.Mapping.AutoSync.OnInsert, DbType="Int NOT NULL IDENTITY", IsPrimaryKey=true, IsDbGenerated=true, UpdateCheck=global::System.Data.Linq.Mapping.UpdateCheck.Never)]
		public int RecordID
		{
			get
			{
				return this._RecordID;
			}
			set
			{
				// Each setter compares with the stored value first. Assigning the same value
				// raises no events and calls no hooks.
				if ((this._RecordID != value))
				{
					// Hooks and notifications are ordered so that Changing listeners see the old
					// field value and Changed listeners see the new one.
					this.OnRecordIDChanging(value);
					this.SendPropertyChanging();
					this._RecordID = value;
					this.SendPropertyChanged("RecordID");
					this.OnRecordIDChanged();
				}
			}
		}
		
		/// <summary>
		/// This is the rowversion column. IsVersion makes LINQ to SQL compare it on update to
		/// detect concurrent edits, and AutoSync.Always refreshes it after every insert and update.
		/// The other columns use UpdateCheck.Never and take no part in that check.
		/// </summary>
		[global::System.Data.Linq.Mapping.Column(Storage="_ChangeCtr", AutoSync=global::System.Data.Linq.Mapping.AutoSync.Always, DbType="rowversion NOT NULL", CanBeNull=false, IsDbGenerated=true, IsVersion=true, UpdateCheck=global::System.Data.Linq.Mapping.UpdateCheck.Never)]
		public global::System.Data.Linq.Binary ChangeCtr
		{
			get
			{
				return this._ChangeCtr;
			}
			set
			{
				if ((this._ChangeCtr != value))
				{
					this.OnChangeCtrChanging(value);
					this.SendPropertyChanging();
					this._ChangeCtr = value;
					this.SendPropertyChanged("ChangeCtr");
					this.OnChangeCtrChanged();
				}
			}
		}
		
		/// <summary>
		/// Required column. The setter limits it to the range of SQL DateTime.
		/// </summary>
		[global::System.Data.Linq.Mapping.Column(Storage="_DateOccurred", DbType="DateTime NOT NULL", UpdateCheck=global::System.Data.Linq.Mapping.UpdateCheck.Never)]
		public global::System.DateTime DateOccurred
		{
			get
			{
				return this._DateOccurred;
			}
			set
			{
				if ((this._DateOccurred != value))
				{
					// SqlDateTime covers 1 January 1753 to 31 December 9999. Assigning new
					// DateTime(1700, 1, 1) fails this test and throws, leaving the field and
					// listeners untouched. The test runs only when the value differs, so assigning
					// DateTime.MinValue to a new instance is a no-op and does not throw.
					if (value < System.Data.SqlTypes.SqlDateTime.MinValue.Value || value > System.Data.SqlTypes.SqlDateTime.MaxValue.Value)
					{
						throw new HuxleyDataException(ExceptionCodes.HUX0012, "Invalid Date", value);
					}

					// The hook runs only after validation, so a rejected value never reaches
					// OnDateOccurredChanging.
					this.OnDateOccurredChanging(value);
					this.SendPropertyChanging();
					this._DateOccurred = value;
					this.SendPropertyChanged("DateOccurred");
					this.OnDateOccurredChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.Column(Storage="_Description", DbType="NVarChar(255)", UpdateCheck=global::System.Data.Linq.Mapping.UpdateCheck.Never)]
		public string Description
		{
			get
			{
				return this._Description;
			}
			set
			{
				if ((this._Description != value))
				{
					this.OnDescriptionChanging(value);
					this.SendPropertyChanging();
					this._Description = value;
					this.SendPropertyChanged("Description");
					this.OnDescriptionChanged();
				}
			}
		}

		[global::System.Data.Linq.Mapping.Column(Storage="_Memo", DbType="NVarChar(255)", UpdateCheck=global::System.Data.Linq.Mapping.UpdateCheck.Never)]
		public string Memo
		{
			get
			{
				return this._Memo;
			}
			set
			{
				if ((this._Memo != value))
				{
					this.OnMemoChanging(value);
					this.SendPropertyChanging();
					this._Memo = value;
					this.SendPropertyChanged("Memo");
					this.OnMemoChanged();
				}
			}
		}
		
		/// <summary>
		/// Required Decimal(19,6) column: 19 digits in total with 6 after the point, leaving 13
		/// before it.
		/// </summary>
		[global::System.Data.Linq.Mapping.Column(Storage="_CachedAmount", DbType="Decimal(19,6) NOT NULL", UpdateCheck=global::System.Data.Linq.Mapping.UpdateCheck.Never)]
		public decimal CachedAmount
		{
			get
			{
				return this._CachedAmount;
			}
			set
			{
			    // Same shape as the other amount setters: skip if equal, test the value against
			    // the column type, then store.
			    if (_CachedAmount != value)
				{
					try
					{
						// The converted SqlDecimal is discarded, and only whether the conversion
						// throws matters. The field later stores the original decimal unchanged.
						// For example, 12,345,678,901,234.5 has 14 integer digits, more than the
						// 13 that Decimal(19,6) allows, so the conversion fails.
						System.Data.SqlTypes.SqlDecimal.ConvertToPrecScale(new System.Data.SqlTypes.SqlDecimal(value), 19, 6);
					}
					catch(Exception ex)
					{
						// Every failure of the conversion, whatever its exception type, is
						// rethrown as HuxleyDataException with the original as its inner
						// exception.
						throw new HuxleyDataException(ExceptionCodes.HUX0012, ex);
					}
					
					// Reached only when the value fits, so the Changing hook and listeners never
					// see a value the column would reject.
					this.OnCachedAmountChanging(value);
					this.SendPropertyChanging();
					this._CachedAmount = value;
					this.SendPropertyChanged("CachedAmount");
					this.OnCachedAmountChanged();
				}
			}
		}
		
		/// <summary>
		/// Foreign-currency counterpart of CachedAmount, with the same Decimal(19,6) test and the
		/// same failure behaviour.
		/// </summary>
		[global::System.Data.Linq.Mapping.Column(Storage="_CachedAmountForeign", DbType="Decimal(19,6) NOT NULL", UpdateCheck=global::System.Data.Linq.Mapping.UpdateCheck.Never)]
		public decimal CachedAmountForeign
		{
			get
			{
				return this._CachedAmountForeign;
			}
			set
			{
			    if (_CachedAmountForeign != value)
				{
					try
					{
						System.Data.SqlTypes.SqlDecimal.ConvertToPrecScale(new System.Data.SqlTypes.SqlDecimal(value), 19, 6);
					}
					catch(Exception ex)
					{
						throw new HuxleyDataException(ExceptionCodes.HUX0012, ex);
					}

					this.OnCachedAmountForeignChanging(value);
					this.SendPropertyChanging();
					this._CachedAmountForeign = value;
					this.SendPropertyChanged("CachedAmountForeign");
					this.OnCachedAmountForeignChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.Column(Storage="_Address", DbType="NVarChar(4000)", UpdateCheck=global::System.Data.Linq.Mapping.UpdateCheck.Never)]
		public string Address
		{
			get
			{
				return this._Address;
			}
			set
			{
				if ((this._Address != value))
				{
					this.OnAddressChanging(value);
					this.SendPropertyChanging();
					this._Address = value;
					this.SendPropertyChanged("Address");
					this.OnAddressChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.Column(Storage="_SessionId", DbType="Int", UpdateCheck=global::System.Data.Linq.Mapping.UpdateCheck.Never)]
		public global::System.Nullable<int> SessionId
		{
			get
			{
				return this._SessionId;
			}
			set
			{
				if ((this._SessionId != value))
				{
					this.OnSessionIdChanging(value);
					this.SendPropertyChanging();
					this._SessionId = value;
					this.SendPropertyChanged("SessionId");
					this.OnSessionIdChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.Column(Storage="_ForeignCurrencyCode", DbType="NVarChar(3)", UpdateCheck=global::System.Data.Linq.Mapping.UpdateCheck.Never)]
		public string ForeignCurrencyCode
		{
			get
			{
				return this._ForeignCurrencyCode;
			}
			set
			{
				if ((this._ForeignCurrencyCode != value))
				{
					this.OnForeignCurrencyCodeChanging(value);
					this.SendPropertyChanging();
					this._ForeignCurrencyCode = value;
					this.SendPropertyChanged("ForeignCurrencyCode");
					this.OnForeignCurrencyCodeChanged();
				}
			}
		}

		[global::System.Data.Linq.Mapping.Column(Storage="_ReferenceForCard", DbType="NVarChar(255)", UpdateCheck=global::System.Data.Linq.Mapping.UpdateCheck.Never)]
		public string ReferenceForCard
		{
			get
			{
				return this._ReferenceForCard;
			}
			set
			{
				if ((this._ReferenceForCard != value))
				{
					this.OnReferenceForCardChanging(value);
					this.SendPropertyChanging();
					this._ReferenceForCard = value;
					this.SendPropertyChanged("ReferenceForCard");
					this.OnReferenceForCardChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.Column(Storage="_Comment", DbType="NVarChar(255)", UpdateCheck=global::System.Data.Linq.Mapping.UpdateCheck.Never)]
		public string Comment
		{
			get
			{
				return this._Comment;
			}
			set
			{
				if ((this._Comment != value))
				{
					this.OnCommentChanging(value);
					this.SendPropertyChanging();
					this._Comment = value;
					this.SendPropertyChanged("Comment");
					this.OnCommentChanged();
				}
			}
		}
		
		/// <summary>
		/// Optional date. Null is allowed and bypasses the range test.
		/// </summary>
		[global::System.Data.Linq.Mapping.Column(Storage="_PromisedDate", DbType="DateTime", UpdateCheck=global::System.Data.Linq.Mapping.UpdateCheck.Never)]
		public global::System.Nullable<global::System.DateTime> PromisedDate
		{
			get
			{
				return this._PromisedDate;
			}
			set
			{
				if ((this._PromisedDate != value))
				{		    
					// Only a non-null value is tested against the SqlDateTime range. Clearing the
					// date to null always passes.
					if (value != null)
					{
						if (value.Value < System.Data.SqlTypes.SqlDateTime.MinValue.Value ||
							value.Value > System.Data.SqlTypes.SqlDateTime.MaxValue.Value)
						{
							throw new HuxleyDataException(ExceptionCodes.HUX0012, "Invalid Date", value);
						}
					}
					
					this.OnPromisedDateChanging(value);
					this.SendPropertyChanging();
					this._PromisedDate = value;
					this.SendPropertyChanged("PromisedDate");
					this.OnPromisedDateChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.Column(Storage="_DeliveryIntention", DbType="Int", UpdateCheck=global::System.Data.Linq.Mapping.UpdateCheck.Never)]
		public global::System.Nullable<int> DeliveryIntention
		{
			get
			{
				return this._DeliveryIntention;
			}
			set
			{
				if ((this._DeliveryIntention != value))
				{
					this.OnDeliveryIntentionChanging(value);
					this.SendPropertyChanging();
					this._DeliveryIntention = value;
					this.SendPropertyChanged("DeliveryIntention");
					this.OnDeliveryIntentionChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.Column(Storage="_DeliveryAction", DbType="Int", UpdateCheck=global::System.Data.Linq.Mapping.UpdateCheck.Never)]
		public global::System.Nullable<int> DeliveryAction
		{
			get
			{
				return this._DeliveryAction;
			}
			set
			{
				if ((this._DeliveryAction != value))
				{
					this.OnDeliveryActionChanging(value);
					this.SendPropertyChanging();
					this._DeliveryAction = value;
					this.SendPropertyChanged("DeliveryAction");
					this.OnDeliveryActionChanged();
				}
			}
		}
		
		/// <summary>
		/// Nullable Decimal(19,6). Null skips the precision test, while any number goes through the
		/// same conversion test as CachedAmount.
		/// </summary>
		[global::System.Data.Linq.Mapping.Column(Storage="_AllocatedAmount", DbType="Decimal(19,6)", UpdateCheck=global::System.Data.Linq.Mapping.UpdateCheck.Never)]
		public global::System.Nullable<decimal> AllocatedAmount
		{
			get
			{
				return this._AllocatedAmount;
			}
			set
			{
				if ((this._AllocatedAmount != value))
				{
					// The guard matters because value.Value would throw on null. With it, null is
					// stored directly.
					if (value != null)
					{
						try
						{
							System.Data.SqlTypes.SqlDecimal.ConvertToPrecScale(new System.Data.SqlTypes.SqlDecimal(value.Value), 19, 6);
						}
						catch(Exception ex)
						{
							throw new HuxleyDataException(ExceptionCodes.HUX0012, ex);
						}

					}

					this.OnAllocatedAmountChanging(value);
					this.SendPropertyChanging();
					this._AllocatedAmount = value;
					this.SendPropertyChanged("AllocatedAmount");
					this.OnAllocatedAmountChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.Column(Storage="_AllocatedAmountForeign", DbType="Decimal(19,6)", UpdateCheck=global::System.Data.Linq.Mapping.UpdateCheck.Never)]
		public global::System.Nullable<decimal> AllocatedAmountForeign
		{
			get
			{
				return this._AllocatedAmountForeign;
			}
			set
			{
				if ((this._AllocatedAmountForeign != value))
				{
					if (value != null)
					{
						try
						{
							System.Data.SqlTypes.SqlDecimal.ConvertToPrecScale(new System.Data.SqlTypes.SqlDecimal(value.Value), 19, 6);
						}
						catch(Exception ex)
						{
							throw new HuxleyDataException(ExceptionCodes.HUX0012, ex);
						}

					}

					this.OnAllocatedAmountForeignChanging(value);
					this.SendPropertyChanging();
					this._AllocatedAmountForeign = value;
					this.SendPropertyChanged("AllocatedAmountForeign");
					this.OnAllocatedAmountForeignChanged();
				}
			}
		}
		
		/// <summary>
		/// Required integer. The setter applies no range test, so any int is stored.
		/// </summary>
		[global::System.Data.Linq.Mapping.Column(Storage="_Status", DbType="Int NOT NULL", UpdateCheck=global::System.Data.Linq.Mapping.UpdateCheck.Never)]
		public int Status
		{
			get
			{
				return this._Status;
			}
			set
			{
				if ((this._Status != value))
				{
					this.OnStatusChanging(value);
					this.SendPropertyChanging();
					this._Status = value;
					this.SendPropertyChanged("Status");
					this.OnStatusChanged();
				}
			}
		}

		/// <summary>
		/// Validated exactly like CachedAmount, against Decimal(19,6).
		/// </summary>
		[global::System.Data.Linq.Mapping.Column(Storage="_CachedTaxAmount", DbType="Decimal(19,6) NOT NULL", UpdateCheck=global::System.Data.Linq.Mapping.UpdateCheck.Never)]
		public decimal CachedTaxAmount
		{
			get
			{
				return this._CachedTaxAmount;
			}
			set
			{
			    if (_CachedTaxAmount != value)
				{
					try
					{
						System.Data.SqlTypes.SqlDecimal.ConvertToPrecScale(new System.Data.SqlTypes.SqlDecimal(value), 19, 6);
					}
					catch(Exception ex)
					{
						throw new HuxleyDataException(ExceptionCodes.HUX0012, ex);
					}

					this.OnCachedTaxAmountChanging(value);
					this.SendPropertyChanging();
					this._CachedTaxAmount = value;
					this.SendPropertyChanged("CachedTaxAmount");
					this.OnCachedTaxAmountChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.Column(Storage="_CachedTaxAmountForeign", DbType="Decimal(19,6) NOT NULL", UpdateCheck=global::System.Data.Linq.Mapping.UpdateCheck.Never)]
		public decimal CachedTaxAmountForeign
		{
			get
			{
				return this._CachedTaxAmountForeign;
			}
			set
			{
			    if (_CachedTaxAmountForeign != value)
				{
					try
					{
						System.Data.SqlTypes.SqlDecimal.ConvertToPrecScale(new System.Data.SqlTypes.SqlDecimal(value), 19, 6);
					}
					catch(Exception ex)
					{
						throw new HuxleyDataException(ExceptionCodes.HUX0012, ex);
					}

					this.OnCachedTaxAmountForeignChanging(value);
					this.SendPropertyChanging();
					this._CachedTaxAmountForeign = value;
					this.SendPropertyChanged("CachedTaxAmountForeign");
					this.OnCachedTaxAmountForeignChanged();
				}
			}
		}
		
		/// <summary>
		/// Decimal(19,8) allows 11 digits before the point and 8 after it, unlike the (19,6)
		/// amounts.
		/// </summary>
		[global::System.Data.Linq.Mapping.Column(Storage="_CurrencyExchangeRate", DbType="Decimal(19,8)", UpdateCheck=global::System.Data.Linq.Mapping.UpdateCheck.Never)]
		public global::System.Nullable<decimal> CurrencyExchangeRate
		{
			get
			{
				return this._CurrencyExchangeRate;
			}
			set
			{
				if ((this._CurrencyExchangeRate != value))
				{
					if (value != null)
					{
						try
						{
							// Tests against scale 8, not 6. A rate of 123,456,789,012.5 has 12
							// integer digits and fails, while 1.23456789 fits the 8 fractional
							// places.
							System.Data.SqlTypes.SqlDecimal.ConvertToPrecScale(new System.Data.SqlTypes.SqlDecimal(value.Value), 19, 8);
						}
						catch(Exception ex)
						{
							throw new HuxleyDataException(ExceptionCodes.HUX0012, ex);
						}

					}

					this.OnCurrencyExchangeRateChanging(value);
					this.SendPropertyChanging();
					this._CurrencyExchangeRate = value;
					this.SendPropertyChanged("CurrencyExchangeRate");
					this.OnCurrencyExchangeRateChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.Column(Storage="_TaxablePaymentsReporting", DbType="Bit", UpdateCheck=global::System.Data.Linq.Mapping.UpdateCheck.Never)]
		public global::System.Nullable<bool> TaxablePaymentsReporting
		{
			get
			{
				return this._TaxablePaymentsReporting;
			}
			set
			{
				if ((this._TaxablePaymentsReporting != value))
				{
					this.OnTaxablePaymentsReportingChanging(value);
					this.SendPropertyChanging();
					this._TaxablePaymentsReporting = value;
					this.SendPropertyChanged("TaxablePaymentsReporting");
					this.OnTaxablePaymentsReportingChanged();
				}
			}
		}
		
		/// <summary>
		/// Optional GUID column. It is stored without checks and not filled in by this class.
		/// </summary>
		[global::System.Data.Linq.Mapping.Column(Storage="_UID", DbType="UniqueIdentifier", UpdateCheck=global::System.Data.Linq.Mapping.UpdateCheck.Never)]
		public global::System.Nullable<global::System.Guid> UID
		{
			get
			{
				return this._UID;
			}
			set
			{
				if ((this._UID != value))
				{
					this.OnUIDChanging(value);
					this.SendPropertyChanging();
					this._UID = value;
					this.SendPropertyChanged("UID");
					this.OnUIDChanged();
				}
			}
		}
		
		/// <summary>
		/// Required date with the same SqlDateTime range test as DateOccurred. This class does not
		/// update it when other properties change.
		/// </summary>
		[global::System.Data.Linq.Mapping.Column(Storage="_LastModified", DbType="DateTime NOT NULL", UpdateCheck=global::System.Data.Linq.Mapping.UpdateCheck.Never)]
		public global::System.DateTime LastModified
		{
			get
			{
				return this._LastModified;
			}
			set
			{
				if ((this._LastModified != value))
				{

					// Same bounds as DateOccurred. An out-of-range value throws before any hook or
					// event runs.
					if (value < System.Data.SqlTypes.SqlDateTime.MinValue.Value || value > System.Data.SqlTypes.SqlDateTime.MaxValue.Value)
					{
						throw new HuxleyDataException(ExceptionCodes.HUX0012, "Invalid Date", value);
					}
					
					this.OnLastModifiedChanging(value);
					this.SendPropertyChanging();
					this._LastModified = value;
					this.SendPropertyChanged("LastModified");
					this.OnLastModifiedChanged();
				}
			}
		}
		
		/// <summary>
		/// Raw key of the related category. It and the Category property describe the same link and
		/// must agree.
		/// </summary>
		[global::System.Data.Linq.Mapping.Column(Storage="_CategoryId", DbType="Int", UpdateCheck=global::System.Data.Linq.Mapping.UpdateCheck.Never)]
		public global::System.Nullable<int> CategoryId
		{
			get
			{
				return this._CategoryId;
			}
			set
			{
				if ((this._CategoryId != value))
				{
					// Once Category has been loaded or assigned, the id can no longer be set on
					// its own. A change then has to go through the Category property, which
					// updates both values together. Changing only the id would leave the loaded
					// entity and the key disagreeing.
					if (this._Category.HasLoadedOrAssignedValue)
					{
						throw new global::System.Data.Linq.ForeignKeyReferenceAlreadyHasValueException();
					}
					this.OnCategoryIdChanging(value);
					this.SendPropertyChanging();
					this._CategoryId = value;
					this.SendPropertyChanged("CategoryId");
					this.OnCategoryIdChanged();
				}
			}
		}
		
		/// <summary>
		/// Raw key for Card. Like CategoryId, it can only be changed directly while Card has not
		/// been loaded or assigned.
		/// </summary>
		[global::System.Data.Linq.Mapping.Column(Storage="_CardId", DbType="Int", UpdateCheck=global::System.Data.Linq.Mapping.UpdateCheck.Never)]
		public global::System.Nullable<int> CardId
		{
			get
			{
				return this._CardId;
			}
			set
			{
				if ((this._CardId != value))
				{
					if (this._Card.HasLoadedOrAssignedValue)
					{
						throw new global::System.Data.Linq.ForeignKeyReferenceAlreadyHasValueException();
					}
					this.OnCardIdChanging(value);
					this.SendPropertyChanging();
					this._CardId = value;
					this.SendPropertyChanged("CardId");
					this.OnCardIdChanged();
				}
			}
		}
		
		/// <summary>
		/// Raw key for the Currency reference, guarded the same way by the _Currency EntityRef.
		/// </summary>
		[global::System.Data.Linq.Mapping.Column(Storage="_ForeignCurrencyId", DbType="Int", UpdateCheck=global::System.Data.Linq.Mapping.UpdateCheck.Never)]
		public global::System.Nullable<int> ForeignCurrencyId
		{
			get
			{
				return this._ForeignCurrencyId;
			}
			set
			{
				if ((this._ForeignCurrencyId != value))
				{
					if (this._Currency.HasLoadedOrAssignedValue)
					{
						throw new global::System.Data.Linq.ForeignKeyReferenceAlreadyHasValueException();
					}
					this.OnForeignCurrencyIdChanging(value);
					this.SendPropertyChanging();
					this._ForeignCurrencyId = value;
					this.SendPropertyChanged("ForeignCurrencyId");
					this.OnForeignCurrencyIdChanged();
				}
			}
		}
		
		/// <summary>
		/// Raw key for ShippingMethod, locked once that reference is loaded or assigned.
		/// </summary>
		[global::System.Data.Linq.Mapping.Column(Storage="_ShippingMethodId", DbType="Int", UpdateCheck=global::System.Data.Linq.Mapping.UpdateCheck.Never)]
		public global::System.Nullable<int> ShippingMethodId
		{
			get
			{
				return this._ShippingMethodId;
			}
			set
			{
				if ((this._ShippingMethodId != value))
				{
					if (this._ShippingMethod.HasLoadedOrAssignedValue)
					{
						throw new global::System.Data.Linq.ForeignKeyReferenceAlreadyHasValueException();
					}
					this.OnShippingMethodIdChanging(value);
					this.SendPropertyChanging();
					this._ShippingMethodId = value;
					this.SendPropertyChanged("ShippingMethodId");
					this.OnShippingMethodIdChanged();
				}
			}
		}
		
		/// <summary>
		/// Raw key for Term. The column is TermsId while the reference property is Term.
		/// </summary>
		[global::System.Data.Linq.Mapping.Column(Storage="_TermsId", DbType="Int", UpdateCheck=global::System.Data.Linq.Mapping.UpdateCheck.Never)]
		public global::System.Nullable<int> TermsId
		{
			get
			{
				return this._TermsId;
			}
			set
			{
				if ((this._TermsId != value))
				{
					if (this._Term.HasLoadedOrAssignedValue)
					{
						throw new global::System.Data.Linq.ForeignKeyReferenceAlreadyHasValueException();
					}
					this.OnTermsIdChanging(value);
					this.SendPropertyChanging();
					this._TermsId = value;
					this.SendPropertyChanged("TermsId");
					this.OnTermsIdChanged();
				}
			}
		}

		/// <summary>
		/// Raw key for the PurchaseQuote reference. The column name OriginatingQuoteId differs from
		/// the reference property name.
		/// </summary>
		[global::System.Data.Linq.Mapping.Column(Storage="_OriginatingQuoteId", DbType="Int", UpdateCheck=global::System.Data.Linq.Mapping.UpdateCheck.Never)]
		public global::System.Nullable<int> OriginatingQuoteId
		{
			get
			{
				return this._OriginatingQuoteId;
			}
			set
			{
				if ((this._OriginatingQuoteId != value))
				{
					if (this._PurchaseQuote.HasLoadedOrAssignedValue)
					{
						throw new global::System.Data.Linq.ForeignKeyReferenceAlreadyHasValueException();
					}
					this.OnOriginatingQuoteIdChanging(value);
					this.SendPropertyChanging();
					this._OriginatingQuoteId = value;
					this.SendPropertyChanged("OriginatingQuoteId");
					this.OnOriginatingQuoteIdChanged();
				}
			}
		}
		
		/// <summary>
		/// Raw key for the PurchaseOrderTemplate reference.
		/// </summary>
		[global::System.Data.Linq.Mapping.Column(Storage="_SourceTemplateId", DbType="Int", UpdateCheck=global::System.Data.Linq.Mapping.UpdateCheck.Never)]
		public global::System.Nullable<int> SourceTemplateId
		{
			get
			{
				return this._SourceTemplateId;
			}
			set
			{
				if ((this._SourceTemplateId != value))
				{
					if (this._PurchaseOrderTemplate.HasLoadedOrAssignedValue)
					{
						throw new global::System.Data.Linq.ForeignKeyReferenceAlreadyHasValueException();
					}
					this.OnSourceTemplateIdChanging(value);
					this.SendPropertyChanging();
					this._SourceTemplateId = value;
					this.SendPropertyChanged("SourceTemplateId");
					this.OnSourceTemplateIdChanged();
				}
			}
		}
		
		/// <summary>
		/// Raw key for BackOrderedPurchaseEvent, guarded by its own EntityRef.
		/// </summary>
		[global::System.Data.Linq.Mapping.Column(Storage="_BackOrderedPurchaseEventId", DbType="Int", UpdateCheck=global::System.Data.Linq.Mapping.UpdateCheck.Never)]
		public global::System.Nullable<int> BackOrderedPurchaseEventId
		{
			get
			{
				return this._BackOrderedPurchaseEventId;
			}
			set
			{
				if ((this._BackOrderedPurchaseEventId != value))
				{
					if (this._BackOrderedPurchaseEvent.HasLoadedOrAssignedValue)
					{
						throw new global::System.Data.Linq.ForeignKeyReferenceAlreadyHasValueException();
					}
					this.OnBackOrderedPurchaseEventIdChanging(value);
					this.SendPropertyChanging();
					this._BackOrderedPurchaseEventId = value;
					this.SendPropertyChanged("BackOrderedPurchaseEventId");
					this.OnBackOrderedPurchaseEventIdChanged();
				}
			}
		}
		
		/// <summary>
		/// Many-to-one link from this order to a category through CategoryId. Reading Entity may
		/// trigger a deferred load when the order was fetched through a DataContext.
		/// </summary>
		[global::System.Data.Linq.Mapping.Association(Name="FK_PurchaseOrder_Category", Storage="_Category", ThisKey="CategoryId", OtherKey="RecordID", IsForeignKey=true)]
		public PFCategory Category
		{
			get
			{
				return this._Category.Entity;
			}
			set
			{
				PFCategory previousValue = this._Category.Entity;
				// The second condition lets the first assignment go through even when the value
				// equals the current one, for example null on a reference never loaded, so the
				// reference becomes marked as assigned.
				if (((previousValue != value) 
							|| (this._Category.HasLoadedOrAssignedValue == false)))
				{
					this.SendPropertyChanging();
					if ((previousValue != null))
					{
						// The reference is cleared before calling Remove. If that removal calls
						// back into this setter with null, it finds the reference already null and
						// assigned, and does nothing.
						this._Category.Entity = null;
						// Takes this order out of the old category's PurchaseOrder collection so
						// the old category no longer lists it.
						previousValue.PurchaseOrder.Remove(this);
					}
					this._Category.Entity = value;
					if ((value != null))
					{
						value.PurchaseOrder.Add(this);
						// Writes the field, not the CategoryId property, because that setter would
						// throw now that the reference is assigned. As a result no PropertyChanged
						// event is raised for CategoryId. Assigning a category whose RecordID is 7
						// leaves CategoryId at 7.
						this._CategoryId = value.RecordID;
					}
					else
					{
						// Clearing the reference also clears the key, so Category = null leaves
						// CategoryId null.
						this._CategoryId = default(Nullable<int>);
					}
					this.SendPropertyChanged("Category");
				}
			}
		}
		
		/// <summary>
		/// Same pattern as Category. Assigning a card with RecordID 42 removes this order from the
		/// previous card's PurchaseOrder collection, adds it to the new card's, and sets CardId to
		/// 42.
		/// </summary>
		[global::System.Data.Linq.Mapping.Association(Name="FK_PurchaseOrder_Card", Storage="_Card", ThisKey="CardId", OtherKey="RecordID", IsForeignKey=true)]
		public PFCard Card
		{
			get
			{
				return this._Card.Entity;
			}
			set
			{
				PFCard previousValue = this._Card.Entity;
				if (((previousValue != value) 
							|| (this._Card.HasLoadedOrAssignedValue == false)))
				{
					this.SendPropertyChanging();
					if ((previousValue != null))
					{
						this._Card.Entity = null;
						previousValue.PurchaseOrder.Remove(this);
					}
					this._Card.Entity = value;
					if ((value != null))
					{
						value.PurchaseOrder.Add(this);
						this._CardId = value.RecordID;
					}
					else
					{
						this._CardId = default(Nullable<int>);
					}
					this.SendPropertyChanged("Card");
				}
			}
		}
		
		/// <summary>
		/// Link to a currency through ForeignCurrencyId. Unlike the other references, its setter
		/// changes only this side.
		/// </summary>
		[global::System.Data.Linq.Mapping.Association(Name="FK_PurchaseOrder_ForeignCurrency", Storage="_Currency", ThisKey="ForeignCurrencyId", OtherKey="RecordID", IsForeignKey=true)]
		public PFCurrency Currency
		{
			get
			{
				return this._Currency.Entity;
			}
			set
			{
				PFCurrency previousValue = this._Currency.Entity;
				// This setter swaps the referenced entity, copies its key into ForeignCurrencyId
				// and raises notifications. It does not update any collection on the currency.
				if ((previousValue != value))
				{
					this.SendPropertyChanging();
					this._Currency.Entity = value;
					// A null value clears the key, and otherwise the currency's RecordID is copied
					// in. Because the guard tests only for a different entity, assigning null
					// while the reference is already null changes nothing, and ForeignCurrencyId
					// keeps whatever was set directly.
					this._ForeignCurrencyId = (value != null) ? value.RecordID : default(Nullable<int>);
					this.SendPropertyChanged("Currency");
				}
			}
		}
		
		/// <summary>
		/// Same two-sided update as Category, keeping ShippingMethodId equal to the assigned
		/// method's RecordID, or null when cleared.
		/// </summary>
		[global::System.Data.Linq.Mapping.Association(Name="FK_PurchaseOrder_ShippingMethod", Storage="_ShippingMethod", ThisKey="ShippingMethodId", OtherKey="RecordID", IsForeignKey=true)]
		public PFShippingMethod ShippingMethod
		{
			get
			{
				return this._ShippingMethod.Entity;
			}
			set
			{
				PFShippingMethod previousValue = this._ShippingMethod.Entity;
				if (((previousValue != value) 
							|| (this._ShippingMethod.HasLoadedOrAssignedValue == false)))
				{
					this.SendPropertyChanging();
					if ((previousValue != null))
					{
						this._ShippingMethod.Entity = null;
						previousValue.PurchaseOrder.Remove(this);
					}
					this._ShippingMethod.Entity = value;
					if ((value != null))
					{
						value.PurchaseOrder.Add(this);
						this._ShippingMethodId = value.RecordID;
					}
					else
					{
						this._ShippingMethodId = default(Nullable<int>);
					}
					this.SendPropertyChanged("ShippingMethod");
				}
			}
		}
		
		/// <summary>
		/// Same pattern, writing the key into the TermsId field. The getter returns null when no
		/// term is linked.
		/// </summary>
		[global::System.Data.Linq.Mapping.Association(Name="FK_PurchaseOrder_Term", Storage="_Term", ThisKey="TermsId", OtherKey="RecordID", IsForeignKey=true)]
		public PFTerm Term
		{
			get
			{
				return this._Term.Entity;
			}
			set
			{
				PFTerm previousValue = this._Term.Entity;
				if (((previousValue != value) 
							|| (this._Term.HasLoadedOrAssignedValue == false)))
				{
					this.SendPropertyChanging();
					if ((previousValue != null))
					{
						this._Term.Entity = null;
						previousValue.PurchaseOrder.Remove(this);
					}
					this._Term.Entity = value;
					if ((value != null))
					{
						value.PurchaseOrder.Add(this);
						this._TermsId = value.RecordID;
					}
					else
					{
						this._TermsId = default(Nullable<int>);
					}
					this.SendPropertyChanged("Term");
				}
			}
		}
		
		/// <summary>
		/// Links the quote this order came from. Assigning a quote adds this order to its
		/// PurchaseOrder collection and copies its RecordID into OriginatingQuoteId.
		/// </summary>
		[global::System.Data.Linq.Mapping.Association(Name="FK_PurchaseOrder_PurchaseQuote", Storage="_PurchaseQuote", ThisKey="OriginatingQuoteId", OtherKey="RecordID", IsForeignKey=true)]
		public PFPurchaseQuote PurchaseQuote
		{
			get
			{
				return this._PurchaseQuote.Entity;
			}
			set
			{
				PFPurchaseQuote previousValue = this._PurchaseQuote.Entity;
				if (((previousValue != value) 
							|| (this._PurchaseQuote.HasLoadedOrAssignedValue == false)))
				{
					this.SendPropertyChanging();
					if ((previousValue != null))
					{
						this._PurchaseQuote.Entity = null;
						previousValue.PurchaseOrder.Remove(this);
					}
					this._PurchaseQuote.Entity = value;
					if ((value != null))
					{
						value.PurchaseOrder.Add(this);
						this._OriginatingQuoteId = value.RecordID;
					}
					else
					{
						this._OriginatingQuoteId = default(Nullable<int>);
					}
					this.SendPropertyChanged("PurchaseQuote");
				}
			}
		}
		
		/// <summary>
		/// Links the template this order was created from, kept in step with SourceTemplateId in
		/// the same way.
		/// </summary>
		[global::System.Data.Linq.Mapping.Association(Name="FK_PurchaseOrder_PurchaseOrderTemplate", Storage="_PurchaseOrderTemplate", ThisKey="SourceTemplateId", OtherKey="RecordID", IsForeignKey=true)]
		public PFPurchaseOrderTemplate PurchaseOrderTemplate
		{
			get
			{
				return this._PurchaseOrderTemplate.Entity;
			}
			set
			{
				PFPurchaseOrderTemplate previousValue = this._PurchaseOrderTemplate.Entity;
				if (((previousValue != value) 
							|| (this._PurchaseOrderTemplate.HasLoadedOrAssignedValue == false)))
				{
					this.SendPropertyChanging();
					if ((previousValue != null))
					{
						this._PurchaseOrderTemplate.Entity = null;
						previousValue.PurchaseOrder.Remove(this);
					}
					this._PurchaseOrderTemplate.Entity = value;
					if ((value != null))
					{
						value.PurchaseOrder.Add(this);
						this._SourceTemplateId = value.RecordID;
					}
					else
					{
						this._SourceTemplateId = default(Nullable<int>);
					}
					this.SendPropertyChanged("PurchaseOrderTemplate");
				}
			}
		}
		
		/// <summary>
		/// Many-to-one link to a business event through BackOrderedPurchaseEventId. It is a
		/// different relationship from the BusinessEvent collection below, which uses the event's
		/// SourcePurchaseOrderId.
		/// </summary>
		[global::System.Data.Linq.Mapping.Association(Name="FK_PurchaseBackOrder_BusinessEvent", Storage="_BackOrderedPurchaseEvent", ThisKey="BackOrderedPurchaseEventId", OtherKey="RecordID", IsForeignKey=true)]
		public PFBusinessEvent BackOrderedPurchaseEvent
		{
			get
			{
				return this._BackOrderedPurchaseEvent.Entity;
			}
			set
			{
				PFBusinessEvent previousValue = this._BackOrderedPurchaseEvent.Entity;
				if (((previousValue != value) 
							|| (this._BackOrderedPurchaseEvent.HasLoadedOrAssignedValue == false)))
				{
					this.SendPropertyChanging();
					if ((previousValue != null))
					{
						this._BackOrderedPurchaseEvent.Entity = null;
						// On the event side this relationship is the
						// PurchaseBackOrder_BusinessEvent collection, not a collection named
						// PurchaseOrder.
						previousValue.PurchaseBackOrder_BusinessEvent.Remove(this);
					}
					this._BackOrderedPurchaseEvent.Entity = value;
					if ((value != null))
					{
						value.PurchaseBackOrder_BusinessEvent.Add(this);
						this._BackOrderedPurchaseEventId = value.RecordID;
					}
					else
					{
						this._BackOrderedPurchaseEventId = default(Nullable<int>);
					}
					this.SendPropertyChanged("BackOrderedPurchaseEvent");
				}
			}
		}

		/// <summary>
		/// Events whose SourcePurchaseOrderId equals this order's RecordID. The NO ACTION rule
		/// means deleting the order does not cascade to these rows.
		/// </summary>
		[global::System.Data.Linq.Mapping.Association(Name="FK_BusinessEvent_PurchaseOrder", Storage="_BusinessEvent", ThisKey="RecordID", OtherKey="SourcePurchaseOrderId", DeleteRule="NO ACTION")]
		public global::System.Data.Linq.EntitySet<PFBusinessEvent> BusinessEvent
		{
			get
			{
				return this._BusinessEvent;
			}
			set
			{
				// Assign replaces the contents of the existing EntitySet instead of swapping the
				// instance, so the attach and detach callbacks from the constructor stay in force
				// for the new items.
				this._BusinessEvent.Assign(value);
			}
		}

		/// <summary>
		/// Order lines joined on ParentPurchaseOrderId. Adding a line here runs
		/// attach_PurchaseOrderLine, which points the line back at this order.
		/// </summary>
		[global::System.Data.Linq.Mapping.Association(Name="FK_PurchaseOrderLine_PurchaseOrder", Storage="_PurchaseOrderLine", ThisKey="RecordID", OtherKey="ParentPurchaseOrderId", DeleteRule="NO ACTION")]
		public global::System.Data.Linq.EntitySet<PFPurchaseOrderLine> PurchaseOrderLine
		{
			get
			{
				return this._PurchaseOrderLine;
			}
			set
			{
				this._PurchaseOrderLine.Assign(value);
			}
		}
		
		/// <summary>
		/// Property rows joined on their PurchaseOrderId column. As with the other sets, the setter
		/// replaces the contents through Assign.
		/// </summary>
		[global::System.Data.Linq.Mapping.Association(Name="FK_PurchaseOrderProperty_PurchaseOrder", Storage="_PurchaseOrderProperty", ThisKey="RecordID", OtherKey="PurchaseOrderId", DeleteRule="NO ACTION")]
		public global::System.Data.Linq.EntitySet<PFPurchaseOrderProperty> PurchaseOrderProperty
		{
			get
			{
				return this._PurchaseOrderProperty;
			}
			set
			{
				this._PurchaseOrderProperty.Assign(value);
			}
		}
		
		/// <summary>
		/// Event lines joined on PurchaseOrderId. This relationship is separate from the
		/// BusinessEvent collection and uses its own key column.
		/// </summary>
		[global::System.Data.Linq.Mapping.Association(Name="FK_BusinessEventLine_PurchaseOrder", Storage="_BusinessEventLine", ThisKey="RecordID", OtherKey="PurchaseOrderId", DeleteRule="NO ACTION")]
		public global::System.Data.Linq.EntitySet<PFBusinessEventLine> BusinessEventLine
		{
			get
			{
				return this._BusinessEventLine;
			}
			set
			{
				this._BusinessEventLine.Assign(value);
			}
		}
		
		/// <summary>
		/// Marked NonSerialized so that serializing an order does not try to serialize the objects
		/// listening to it.
		/// </summary>
		[field: global::System.NonSerialized()]
		public event global::System.ComponentModel.PropertyChangingEventHandler PropertyChanging;
		
		[field: global::System.NonSerialized()]
		public event global::System.ComponentModel.PropertyChangedEventHandler PropertyChanged;
		
		/// <summary>
		/// Called before every stored change, including collection attach and detach, so a change
		/// tracker listening here can record the old state. It does nothing when there are no
		/// listeners.
		/// </summary>
		protected virtual void SendPropertyChanging()
		{
			if ((this.PropertyChanging != null))
			{
				// Always passes the shared empty-name arguments, whichever property is changing.
				this.PropertyChanging(this, emptyChangingEventArgs);
			}
		}
		
		/// <summary>
		/// Unlike the changing event, this creates new arguments each time so that listeners
		/// receive the property's name.
		/// </summary>
		protected virtual void SendPropertyChanged(String propertyName)
		{
			if ((this.PropertyChanged != null))
			{
				this.PropertyChanged(this, new global::System.ComponentModel.PropertyChangedEventArgs(propertyName));
			}
		}
		
		/// <summary>
		/// EntitySet calls this when an event is added to BusinessEvent. Setting the child's
		/// PurchaseOrder makes it point at this order, keeping both sides in agreement.
		/// </summary>
		private void attach_BusinessEvent(PFBusinessEvent entity)
		{
			this.SendPropertyChanging();
			entity.PurchaseOrder = this;
		}
		
		/// <summary>
		/// Runs when an event is removed from the set. Clearing its PurchaseOrder unlinks it from
		/// this order.
		/// </summary>
		private void detach_BusinessEvent(PFBusinessEvent entity)
		{
			this.SendPropertyChanging();
			entity.PurchaseOrder = null;
		}
		
		/// <summary>
		/// Runs on Add to PurchaseOrderLine, pointing the new line at this order. PropertyChanging
		/// is raised first so the order is recorded as changing.
		/// </summary>
		private void attach_PurchaseOrderLine(PFPurchaseOrderLine entity)
		{
			this.SendPropertyChanging();
			entity.PurchaseOrder = this;
		}
		
		/// <summary>
		/// Runs on Remove from PurchaseOrderLine and sets the line's PurchaseOrder to null.
		/// </summary>
		private void detach_PurchaseOrderLine(PFPurchaseOrderLine entity)
		{
			this.SendPropertyChanging();
			entity.PurchaseOrder = null;
		}
		
		/// <summary>
		/// Runs on Add to PurchaseOrderProperty and points the property row at this order.
		/// </summary>
		private void attach_PurchaseOrderProperty(PFPurchaseOrderProperty entity)
		{
			this.SendPropertyChanging();
			entity.PurchaseOrder = this;
		}
		
		/// <summary>
		/// Runs on Remove from PurchaseOrderProperty and unlinks the row by clearing its
		/// PurchaseOrder.
		/// </summary>
		private void detach_PurchaseOrderProperty(PFPurchaseOrderProperty entity)
		{
			this.SendPropertyChanging();
			entity.PurchaseOrder = null;
		}
		
		/// <summary>
		/// Runs on Add to BusinessEventLine and points the line's PurchaseOrder at this order.
		/// </summary>
		private void attach_BusinessEventLine(PFBusinessEventLine entity)
		{
			this.SendPropertyChanging();
			entity.PurchaseOrder = this;
		}
		
		/// <summary>
		/// Runs on Remove from BusinessEventLine and clears the line's PurchaseOrder.
		/// </summary>
		private void detach_BusinessEventLine(PFBusinessEventLine entity)
		{
			this.SendPropertyChanging();
			entity.PurchaseOrder = null;
		}
	}
}
