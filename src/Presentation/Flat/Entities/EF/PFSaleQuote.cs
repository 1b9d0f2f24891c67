/*
 * Maps one row of the SaleQuote table to an Entity Framework Core entity that reports its own
 * edits. Each scalar setter ignores a value equal to the current one and checks dates and decimals
 * against SQL Server limits. It then raises PropertyChanging and PropertyChanged and asks the
 * injected change detector to run. Reference setters also keep the related entity's inverse
 * collection and this row's foreign-key id in step, and the child collections are
 * NotifyingHashSets whose callbacks set or clear each child's SaleQuote. Services come from the
 * constructor or SetServices, and ClearServices removes them.
 */
namespace VALNEVIK.Huxley.Presentation.Flat.Entities.EF
{
	using System;
	using System.Collections.Generic;
	using System.ComponentModel;
	using System.ComponentModel.DataAnnotations;
	using System.ComponentModel.DataAnnotations.Schema;
	using System.Data.SqlTypes;
	using Microsoft.EntityFrameworkCore;
	using Microsoft.EntityFrameworkCore.Infrastructure;
	using VALNEVIK.Huxley.API;
	using VALNEVIK.Huxley.Utilities.Context;

	[Serializable]
	[Table ( "SaleQuote" )]
	public class PFSaleQuote : IEFFlatPresentationEntity, IEntity, INotifyPropertyChanging, INotifyPropertyChanged, IEntityServices
	{
		/// <summary>
		/// Shared by every PropertyChanging raise. Its empty name tells listeners only that
		/// something is about to change, not which property, so a handler that needs the name must
		/// wait for PropertyChanged.
		/// </summary>
		private static readonly PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs( String.Empty );

		#region Member Variables

		/// <summary>
		/// NonSerialized applies to the events' backing fields, so a serialized copy carries no
		/// subscribers and a deserialized one starts with none.
		/// </summary>
		[field: NonSerialized]
		public event PropertyChangingEventHandler PropertyChanging;
		[field: NonSerialized]
		public event PropertyChangedEventHandler PropertyChanged;

		/// <summary>
		/// Backing fields for the mapped columns. Setters write them only after validation passes,
		/// so a rejected value leaves the old one in place and raises no event.
		/// </summary>
		private int _RecordID;
		private Byte[] _ChangeCtr;
		private DateTime _DateOccurred;
		private string _Description;
		private string _Memo;
		private decimal _CachedAmount;
		private decimal _CachedAmountForeign;
		private string _Address;
		private Nullable<int> _DeliveryIntention;
		private Nullable<int> _DeliveryAction;
		private string _ForeignCurrencyCode;
		private string _ReferenceForCard;
		private string _Comment;
		private Nullable<DateTime> _PromisedDate;
		private int _Status;
		private decimal _CachedTaxAmount;
		private decimal _CachedTaxAmountForeign;
		private Nullable<decimal> _CurrencyExchangeRate;
		private Nullable<Guid> _UID;
		private DateTime _LastModified;
		private string _DeclinedReason;
		private int _PreviousStatus;
		/// <summary>
		/// Foreign-key ids. Each is written either through its own property or, with no event of
		/// its own, by the matching reference setter below.
		/// </summary>
		private Nullable<int> _CategoryId;
		private Nullable<int> _CardId;
		private Nullable<int> _ForeignCurrencyId;
		private Nullable<int> _SalesPersonId;
		private Nullable<int> _ShippingMethodId;
		private Nullable<int> _ReferralSourceId;
		private Nullable<int> _TermsId;
		private Nullable<int> _SourceTemplateId;
		private Nullable<int> _ActivitySlipTransactionId;

		/// <summary>
		/// Related rows. They start null, and a navigation getter asks the lazy loader to fill them
		/// on read.
		/// </summary>
		private PFCategory _Category;
		private PFCard _Card;
		private PFCurrency _Currency;
		private PFCard _SalesPerson;
		private PFShippingMethod _ShippingMethod;
		private PFReferralSource _ReferralSource;
		private PFTerm _Term;
		private PFSaleQuoteTemplate _SaleQuoteTemplate;
		private PFActivitySlipTransaction _ActivitySlipTransaction;
		/// <summary>
		/// Child collections are created once in the constructor and can be replaced wholesale by
		/// their setters.
		/// </summary>
		private ICollection<PFBusinessEvent> _BusinessEvent;
		private ICollection<PFSaleOrder> _SaleOrder;
		private ICollection<PFSaleQuoteLine> _SaleQuoteLine;
		private ICollection<PFSaleQuoteProperty> _SaleQuoteProperty;

		/// <summary>
		/// The services are NonSerialized, so a deserialized entity neither lazy-loads nor triggers
		/// change detection until SetServices supplies them again.
		/// </summary>
		[NonSerialized]
		protected ILazyLoader _LazyLoader;

		[NonSerialized]
		protected ILoadInvoker _LoadInvoker;

		[NonSerialized]
		protected IForceDetectChanges _ForceDetectChanges;

		#endregion

		#region Constructors

		/// <summary>
		/// Every instance runs this, including through the two-argument constructor, so the four
		/// child collections are never null right after construction. Each NotifyingHashSet is
		/// handed this entity and a pair of callbacks, and those callbacks set or clear the child's
		/// SaleQuote.
		/// </summary>
		public PFSaleQuote()
		{
			_Category = null;
			_Card = null;
			_Currency = null;
			_SalesPerson = null;
			_ShippingMethod = null;
			_ReferralSource = null;
			_Term = null;
			_SaleQuoteTemplate = null;
			_ActivitySlipTransaction = null;
			_BusinessEvent = new NotifyingHashSet<PFBusinessEvent>( this, attach_BusinessEvent, detach_BusinessEvent );
			_SaleOrder = new NotifyingHashSet<PFSaleOrder>( this, attach_SaleOrder, detach_SaleOrder );
			_SaleQuoteLine = new NotifyingHashSet<PFSaleQuoteLine>( this, attach_SaleQuoteLine, detach_SaleQuoteLine );
			_SaleQuoteProperty = new NotifyingHashSet<PFSaleQuoteProperty>( this, attach_SaleQuoteProperty, detach_SaleQuoteProperty );
		}

		/// <summary>
		/// Chains to the parameterless constructor first, so the collections exist before the
		/// services are stored. No change detector is taken here, so ForceDetectChanges does
		/// nothing until SetServices provides one.
		/// </summary>
		public PFSaleQuote( ILazyLoader lazyLoader, ILoadInvoker loadInvoker ) : this()
		{
			_LazyLoader = lazyLoader;
			_LoadInvoker = loadInvoker;
		}

		#endregion

		#region Scalar Properties

		/// <summary>
		/// Primary key. Writing it raises events like any other column, whereas ResetEntityId
		/// clears it silently.
		/// </summary>
		[Mapped]
		[Key]
		[Column( "RecordID" )]
		public int RecordID
		{
			get => _RecordID;
			set
			{
				if ( _RecordID != value )
				{
					SendPropertyChanging();
					_RecordID = value;
					SendPropertyChanged( "RecordID" );
					( ( IEntityServices )this ).ForceDetectChanges();
				}
			}
		}

		/// <summary>
		/// Row-version concurrency token. The != test compares array references, so assigning a
		/// fresh array with identical bytes still counts as a change and raises events.
		/// </summary>
		[Mapped]
		[Timestamp]
		[Column( "ChangeCtr" )]
		public byte[] ChangeCtr
		{
			get => _ChangeCtr;
			set
			{
				if ( _ChangeCtr != value )
				{
					SendPropertyChanging();
					_ChangeCtr = value;
					SendPropertyChanged( "ChangeCtr" );
					( ( IEntityServices )this ).ForceDetectChanges();
				}
			}
		}

		/// <summary>
		/// A datetime column cannot hold the full .NET DateTime range, so values outside
		/// SqlDateTime.MinValue to MaxValue are refused. For example, default(DateTime) equals
		/// DateTime.MinValue, which falls below SqlDateTime.MinValue, so the setter throws and
		/// leaves the field unchanged.
		/// </summary>
		[Mapped]
		[Column( "DateOccurred", TypeName = "datetime" )]
		public DateTime DateOccurred
		{
			get => _DateOccurred;
			set
			{
				// The range check runs only when the value differs. A new entity already holds
				// default(DateTime), so assigning that same value is accepted silently even though
				// any other assignment of it would throw.
				if ( _DateOccurred != value )
				{
					if ( value < SqlDateTime.MinValue.Value
					     || value > SqlDateTime.MaxValue.Value )
					{
						throw new HuxleyDataException( ExceptionCodes.DateValueExpected, "Invalid Date", new object[] { value } );
					}

					SendPropertyChanging();
					_DateOccurred = value;
					SendPropertyChanged( "DateOccurred" );
					( ( IEntityServices )this ).ForceDetectChanges();
				}
			}
		}

		/// <summary>
		/// StringLength is metadata for EF and validators. The setter itself accepts any length,
		/// and null.
		/// </summary>
		[Mapped]
		[Column( "Description" )]
		[StringLength( 255 )]
		public string Description
		{
			get => _Description;
			set
			{
				if ( _Description != value )
				{
					SendPropertyChanging();
					_Description = value;
					SendPropertyChanged( "Description" );
					( ( IEntityServices )this ).ForceDetectChanges();
				}
			}
		}

		[Mapped]
		[Column( "Memo" )]
		[StringLength( 255 )]
		public string Memo
		{
			get => _Memo;
			set
			{
				if ( _Memo != value )
				{
					SendPropertyChanging();
					_Memo = value;
					SendPropertyChanged( "Memo" );
					( ( IEntityServices )this ).ForceDetectChanges();
				}
			}
		}

		[Mapped]
		[Column( "CachedAmount" )]
		public decimal CachedAmount
		{
			get => _CachedAmount;
			set
			{
				if ( _CachedAmount != value )
				{
					// Precision 19 with scale 6 leaves 13 digits before the decimal point, so
					// 1234567890123.5 passes and 12345678901234 is rejected. The converted result
					// is discarded: the field keeps the value exactly as given, and the call only
					// decides whether the value is accepted.
					try
					{
						SqlDecimal.ConvertToPrecScale( value, 19, 6 );
					}
					catch ( Exception ex )
					{
						// Any conversion failure is rewrapped as HuxleyDataException with the
						// original as the inner exception. At this point nothing has been written
						// and no event has been raised.
						throw new HuxleyDataException( ExceptionCodes.DateValueExpected, ex );
					}

					SendPropertyChanging();
					_CachedAmount = value;
					SendPropertyChanged( "CachedAmount" );
					( ( IEntityServices )this ).ForceDetectChanges();
				}
			}
		}

		/// <summary>
		/// Uses the same 19,6 limit as CachedAmount, checked on its own. Nothing here ties this
		/// figure to CachedAmount or to the exchange rate.
		/// </summary>
		[Mapped]
		[Column( "CachedAmountForeign" )]
		public decimal CachedAmountForeign
		{
			get => _CachedAmountForeign;
			set
			{
				if ( _CachedAmountForeign != value )
				{
					try
					{
						SqlDecimal.ConvertToPrecScale( value, 19, 6 );
					}
					catch ( Exception ex )
					{
						throw new HuxleyDataException( ExceptionCodes.DateValueExpected, ex );
					}

					SendPropertyChanging();
					_CachedAmountForeign = value;
					SendPropertyChanged( "CachedAmountForeign" );
					( ( IEntityServices )this ).ForceDetectChanges();
				}
			}
		}

		[Mapped]
		[Column( "Address" )]
		[StringLength( 4000 )]
		public string Address
		{
			get => _Address;
			set
			{
				if ( _Address != value )
				{
					SendPropertyChanging();
					_Address = value;
					SendPropertyChanged( "Address" );
					( ( IEntityServices )this ).ForceDetectChanges();
				}
			}
		}

		/// <summary>
		/// No range check applies, so any int or null is stored.
		/// </summary>
		[Mapped]
		[Column( "DeliveryIntention" )]
		public Nullable<int> DeliveryIntention
		{
			get => _DeliveryIntention;
			set
			{
				if ( _DeliveryIntention != value )
				{
					SendPropertyChanging();
					_DeliveryIntention = value;
					SendPropertyChanged( "DeliveryIntention" );
					( ( IEntityServices )this ).ForceDetectChanges();
				}
			}
		}

		[Mapped]
		[Column( "DeliveryAction" )]
		public Nullable<int> DeliveryAction
		{
			get => _DeliveryAction;
			set
			{
				if ( _DeliveryAction != value )
				{
					SendPropertyChanging();
					_DeliveryAction = value;
					SendPropertyChanged( "DeliveryAction" );
					( ( IEntityServices )this ).ForceDetectChanges();
				}
			}
		}

		/// <summary>
		/// Stored as given. Nothing here compares it with ForeignCurrencyId or with the Currency
		/// reference.
		/// </summary>
		[Mapped]
		[Column( "ForeignCurrencyCode" )]
		[StringLength( 3 )]
		public string ForeignCurrencyCode
		{
			get => _ForeignCurrencyCode;
			set
			{
				if ( _ForeignCurrencyCode != value )
				{
					SendPropertyChanging();
					_ForeignCurrencyCode = value;
					SendPropertyChanged( "ForeignCurrencyCode" );
					( ( IEntityServices )this ).ForceDetectChanges();
				}
			}
		}

		[Mapped]
		[Column( "ReferenceForCard" )]
		[StringLength( 255 )]
		public string ReferenceForCard
		{
			get => _ReferenceForCard;
			set
			{
				if ( _ReferenceForCard != value )
				{
					SendPropertyChanging();
					_ReferenceForCard = value;
					SendPropertyChanged( "ReferenceForCard" );
					( ( IEntityServices )this ).ForceDetectChanges();
				}
			}
		}

		[Mapped]
		[Column( "Comment" )]
		[StringLength( 2000 )]
		public string Comment
		{
			get => _Comment;
			set
			{
				if ( _Comment != value )
				{
					SendPropertyChanging();
					_Comment = value;
					SendPropertyChanged( "Comment" );
					( ( IEntityServices )this ).ForceDetectChanges();
				}
			}
		}

		[Mapped]
		[Column( "PromisedDate", TypeName = "datetime" )]
		public Nullable<DateTime> PromisedDate
		{
			get => _PromisedDate;
			set
			{
				if ( _PromisedDate != value )
				{
					// A null value skips the range check, so PromisedDate can always be cleared.
					// Only a non-null value outside the SqlDateTime range throws.
					if ( value != null
					     && ( value.Value < SqlDateTime.MinValue.Value
					          || value.Value > SqlDateTime.MaxValue.Value ) )
					{
						throw new HuxleyDataException( ExceptionCodes.DateValueExpected, "Invalid Date", new object[] { value } );
					}

					SendPropertyChanging();
					_PromisedDate = value;
					SendPropertyChanged( "PromisedDate" );
					( ( IEntityServices )this ).ForceDetectChanges();
				}
			}
		}

		/// <summary>
		/// Status and PreviousStatus are independent: changing Status does not copy the old value
		/// into PreviousStatus.
		/// </summary>
		[Mapped]
		[Column( "Status" )]
		public int Status
		{
			get => _Status;
			set
			{
				if ( _Status != value )
				{
					SendPropertyChanging();
					_Status = value;
					SendPropertyChanged( "Status" );
					( ( IEntityServices )this ).ForceDetectChanges();
				}
			}
		}

		/// <summary>
		/// Uses the same 19,6 overflow check as the amount columns.
		/// </summary>
		[Mapped]
		[Column( "CachedTaxAmount" )]
		public decimal CachedTaxAmount
		{
			get => _CachedTaxAmount;
			set
			{
				if ( _CachedTaxAmount != value )
				{
					try
					{
						SqlDecimal.ConvertToPrecScale( value, 19, 6 );
					}
					catch ( Exception ex )
					{
						throw new HuxleyDataException( ExceptionCodes.DateValueExpected, ex );
					}

					SendPropertyChanging();
					_CachedTaxAmount = value;
					SendPropertyChanged( "CachedTaxAmount" );
					( ( IEntityServices )this ).ForceDetectChanges();
				}
			}
		}

		[Mapped]
		[Column( "CachedTaxAmountForeign" )]
		public decimal CachedTaxAmountForeign
		{
			get => _CachedTaxAmountForeign;
			set
			{
				if ( _CachedTaxAmountForeign != value )
				{
					try
					{
						SqlDecimal.ConvertToPrecScale( value, 19, 6 );
					}
					catch ( Exception ex )
					{
						throw new HuxleyDataException( ExceptionCodes.DateValueExpected, ex );
					}

					SendPropertyChanging();
					_CachedTaxAmountForeign = value;
					SendPropertyChanged( "CachedTaxAmountForeign" );
					( ( IEntityServices )this ).ForceDetectChanges();
				}
			}
		}

		[Mapped]
		[Column( "CurrencyExchangeRate" )]
		public Nullable<decimal> CurrencyExchangeRate
		{
			get => _CurrencyExchangeRate;
			set
			{
				if ( _CurrencyExchangeRate != value )
				{
					// A null rate is stored without a check. A non-null rate uses precision 19 and
					// scale 8, which leaves 11 integer digits, so 99999999999 fits and
					// 100000000000 is rejected.
					if ( value != null )
					{
						try
						{
							SqlDecimal.ConvertToPrecScale( value.Value, 19, 8 );
						}
						catch ( Exception ex )
						{
							throw new HuxleyDataException( ExceptionCodes.DateValueExpected, ex );
						}
					}

					SendPropertyChanging();
					_CurrencyExchangeRate = value;
					SendPropertyChanged( "CurrencyExchangeRate" );
					( ( IEntityServices )this ).ForceDetectChanges();
				}
			}
		}

		/// <summary>
		/// The lifted != treats null-to-null as equal and null-to-value as a change, so only a real
		/// difference raises events.
		/// </summary>
		[Mapped]
		[Column( "UID" )]
		public Nullable<Guid> UID
		{
			get => _UID;
			set
			{
				if ( _UID != value )
				{
					SendPropertyChanging();
					_UID = value;
					SendPropertyChanged( "UID" );
					( ( IEntityServices )this ).ForceDetectChanges();
				}
			}
		}

		/// <summary>
		/// Follows the same range rule as DateOccurred. Nothing in this class updates it on other
		/// edits, so callers assign it themselves.
		/// </summary>
		[Mapped]
		[Column( "LastModified", TypeName = "datetime" )]
		public DateTime LastModified
		{
			get => _LastModified;
			set
			{
				if ( _LastModified != value )
				{
					if ( value < SqlDateTime.MinValue.Value
					     || value > SqlDateTime.MaxValue.Value )
					{
						throw new HuxleyDataException( ExceptionCodes.DateValueExpected, "Invalid Date", new object[] { value } );
					}

					SendPropertyChanging();
					_LastModified = value;
					SendPropertyChanged( "LastModified" );
					( ( IEntityServices )this ).ForceDetectChanges();
				}
			}
		}

		[Mapped]
		[Column( "DeclinedReason" )]
		[StringLength( 2000 )]
		public string DeclinedReason
		{
			get => _DeclinedReason;
			set
			{
				if ( _DeclinedReason != value )
				{
					SendPropertyChanging();
					_DeclinedReason = value;
					SendPropertyChanged( "DeclinedReason" );
					( ( IEntityServices )this ).ForceDetectChanges();
				}
			}
		}

		[Mapped]
		[Column( "PreviousStatus" )]
		public int PreviousStatus
		{
			get => _PreviousStatus;
			set
			{
				if ( _PreviousStatus != value )
				{
					SendPropertyChanging();
					_PreviousStatus = value;
					SendPropertyChanged( "PreviousStatus" );
					( ( IEntityServices )this ).ForceDetectChanges();
				}
			}
		}

		/// <summary>
		/// Setting the id alone leaves the Category reference untouched, so the id and the
		/// reference can disagree until one of them is reassigned. The same holds for every id
		/// below and its reference.
		/// </summary>
		[Mapped]
		[Column( "CategoryId" )]
		public Nullable<int> CategoryId
		{
			get => _CategoryId;
			set
			{
				if ( _CategoryId != value )
				{
					SendPropertyChanging();
					_CategoryId = value;
					SendPropertyChanged( "CategoryId" );
					( ( IEntityServices )this ).ForceDetectChanges();
				}
			}
		}
		[Mapped]
		[Column( "CardId" )]
		public Nullable<int> CardId
		{
			get => _CardId;
			set
			{
				if ( _CardId != value )
				{
					SendPropertyChanging();
					_CardId = value;
					SendPropertyChanged( "CardId" );
					( ( IEntityServices )this ).ForceDetectChanges();
				}
			}
		}
		[Mapped]
		[Column( "ForeignCurrencyId" )]
		public Nullable<int> ForeignCurrencyId
		{
			get => _ForeignCurrencyId;
			set
			{
				if ( _ForeignCurrencyId != value )
				{
					SendPropertyChanging();
					_ForeignCurrencyId = value;
					SendPropertyChanged( "ForeignCurrencyId" );
					( ( IEntityServices )this ).ForceDetectChanges();
				}
			}
		}
		/// <summary>
		/// Holds the id of the PFCard exposed as SalesPerson, a second link to the same entity type
		/// as CardId.
		/// </summary>
		[Mapped]
		[Column( "SalesPersonId" )]
		public Nullable<int> SalesPersonId
		{
			get => _SalesPersonId;
			set
			{
				if ( _SalesPersonId != value )
				{
					SendPropertyChanging();
					_SalesPersonId = value;
					SendPropertyChanged( "SalesPersonId" );
					( ( IEntityServices )this ).ForceDetectChanges();
				}
			}
		}
		[Mapped]
		[Column( "ShippingMethodId" )]
		public Nullable<int> ShippingMethodId
		{
			get => _ShippingMethodId;
			set
			{
				if ( _ShippingMethodId != value )
				{
					SendPropertyChanging();
					_ShippingMethodId = value;
					SendPropertyChanged( "ShippingMethodId" );
					( ( IEntityServices )this ).ForceDetectChanges();
				}
			}
		}
		[Mapped]
		[Column( "ReferralSourceId" )]
		public Nullable<int> ReferralSourceId
		{
			get => _ReferralSourceId;
			set
			{
				if ( _ReferralSourceId != value )
				{
					SendPropertyChanging();
					_ReferralSourceId = value;
					SendPropertyChanged( "ReferralSourceId" );
					( ( IEntityServices )this ).ForceDetectChanges();
				}
			}
		}
		[Mapped]
		[Column( "TermsId" )]
		public Nullable<int> TermsId
		{
			get => _TermsId;
			set
			{
				if ( _TermsId != value )
				{
					SendPropertyChanging();
					_TermsId = value;
					SendPropertyChanged( "TermsId" );
					( ( IEntityServices )this ).ForceDetectChanges();
				}
			}
		}
		/// <summary>
		/// Paired with the SaleQuoteTemplate reference rather than a property of the same name.
		/// </summary>
		[Mapped]
		[Column( "SourceTemplateId" )]
		public Nullable<int> SourceTemplateId
		{
			get => _SourceTemplateId;
			set
			{
				if ( _SourceTemplateId != value )
				{
					SendPropertyChanging();
					_SourceTemplateId = value;
					SendPropertyChanged( "SourceTemplateId" );
					( ( IEntityServices )this ).ForceDetectChanges();
				}
			}
		}
		[Mapped]
		[Column( "ActivitySlipTransactionId" )]
		public Nullable<int> ActivitySlipTransactionId
		{
			get => _ActivitySlipTransactionId;
			set
			{
				if ( _ActivitySlipTransactionId != value )
				{
					SendPropertyChanging();
					_ActivitySlipTransactionId = value;
					SendPropertyChanged( "ActivitySlipTransactionId" );
					( ( IEntityServices )this ).ForceDetectChanges();
				}
			}
		}

		#endregion

		#region Navigation Properties

		[Mapped]
		public PFCategory Category
		{
			// Each read calls the loader; EF Core's ILazyLoader loads a navigation only if it is
			// not already loaded. The invoker then receives the current field value, which may
			// still be null.
			get
			{
				_LazyLoader?.Load( this, "Category" );
				_LoadInvoker?.Invoke( _Category );
				return _Category;
			}
			set
			{
				// Compares by reference, so a different instance that represents the same row
				// still counts as a change.
				var existing = _Category;
				if ( !ReferenceEquals( existing, value ) )
				{
					SendPropertyChanging();
					if ( existing != null )
					{
						// The field is cleared before this quote is removed from the old
						// category's SaleQuote collection. If that removal sets Category again, it
						// finds null already stored and stops at the reference check instead of
						// recursing.
						_Category = default;
						existing.SaleQuote.Remove( this );
					}

					// Assigned before this quote is added to the new category's collection for the
					// same reason: a callback that sets Category to the new value finds it already
					// stored.
					_Category = value;
					if ( value != null )
					{
						value.SaleQuote.Add( this );
						// Copies RealId at this moment, which is the category's RecordID. A
						// category not yet given a key yields 0 here, and nothing in this class
						// refreshes the id if that key changes later.
						_CategoryId = ( ( IEntityServices )value ).RealId;
					}
					else
					{
						// Clearing the reference also sets CategoryId to null. Neither branch
						// raises CategoryId events.
						_CategoryId = default;
					}

					SendPropertyChanged( "Category" );
					( ( IEntityServices )this ).ForceDetectChanges();
				}
			}
		}
		[Mapped]
		public PFCard Card
		{
			get
			{
				_LazyLoader?.Load( this, "Card" );
				_LoadInvoker?.Invoke( _Card );
				return _Card;
			}
			set
			{
				var existing = _Card;
				if ( !ReferenceEquals( existing, value ) )
				{
					SendPropertyChanging();
					if ( existing != null )
					{
						_Card = default;
						existing.SaleQuote.Remove( this );
					}

					_Card = value;
					if ( value != null )
					{
						value.SaleQuote.Add( this );
						_CardId = ( ( IEntityServices )value ).RealId;
					}
					else
					{
						_CardId = default;
					}

					SendPropertyChanged( "Card" );
					( ( IEntityServices )this ).ForceDetectChanges();
				}
			}
		}
		[Mapped]
		public PFCurrency Currency
		{
			get
			{
				_LazyLoader?.Load( this, "Currency" );
				_LoadInvoker?.Invoke( _Currency );
				return _Currency;
			}
			set
			{
				// Unlike the other references, this setter touches no collection on the PFCurrency
				// side. It also raises PropertyChanged before updating ForeignCurrencyId, so a
				// handler that reads ForeignCurrencyId during the event sees the old id.
				if ( !ReferenceEquals( _Currency, value ) )
				{
					SendPropertyChanging();
					_Currency = value;
					SendPropertyChanged( "Currency" );
					if ( value != null )
					{
						_ForeignCurrencyId = ( ( IEntityServices )value ).RealId;
					}
					else
					{
						_ForeignCurrencyId = default;
					}

					( ( IEntityServices )this ).ForceDetectChanges();
				}
			}
		}
		[Mapped]
		public PFCard SalesPerson
		{
			get
			{
				_LazyLoader?.Load( this, "SalesPerson" );
				_LoadInvoker?.Invoke( _SalesPerson );
				return _SalesPerson;
			}
			set
			{
				var existing = _SalesPerson;
				if ( !ReferenceEquals( existing, value ) )
				{
					SendPropertyChanging();
					if ( existing != null )
					{
						_SalesPerson = default;
						// SalesPerson points at a PFCard just as Card does, so it uses the card's
						// separate SaleQuote_Card1 collection and keeps the two relationships out
						// of one list.
						existing.SaleQuote_Card1.Remove( this );
					}

					_SalesPerson = value;
					if ( value != null )
					{
						value.SaleQuote_Card1.Add( this );
						_SalesPersonId = ( ( IEntityServices )value ).RealId;
					}
					else
					{
						_SalesPersonId = default;
					}

					SendPropertyChanged( "SalesPerson" );
					( ( IEntityServices )this ).ForceDetectChanges();
				}
			}
		}
		[Mapped]
		public PFShippingMethod ShippingMethod
		{
			get
			{
				_LazyLoader?.Load( this, "ShippingMethod" );
				_LoadInvoker?.Invoke( _ShippingMethod );
				return _ShippingMethod;
			}
			set
			{
				var existing = _ShippingMethod;
				if ( !ReferenceEquals( existing, value ) )
				{
					SendPropertyChanging();
					if ( existing != null )
					{
						_ShippingMethod = default;
						existing.SaleQuote.Remove( this );
					}

					_ShippingMethod = value;
					if ( value != null )
					{
						value.SaleQuote.Add( this );
						_ShippingMethodId = ( ( IEntityServices )value ).RealId;
					}
					else
					{
						_ShippingMethodId = default;
					}

					SendPropertyChanged( "ShippingMethod" );
					( ( IEntityServices )this ).ForceDetectChanges();
				}
			}
		}
		[Mapped]
		public PFReferralSource ReferralSource
		{
			get
			{
				_LazyLoader?.Load( this, "ReferralSource" );
				_LoadInvoker?.Invoke( _ReferralSource );
				return _ReferralSource;
			}
			set
			{
				var existing = _ReferralSource;
				if ( !ReferenceEquals( existing, value ) )
				{
					SendPropertyChanging();
					if ( existing != null )
					{
						_ReferralSource = default;
						existing.SaleQuote.Remove( this );
					}

					_ReferralSource = value;
					if ( value != null )
					{
						value.SaleQuote.Add( this );
						_ReferralSourceId = ( ( IEntityServices )value ).RealId;
					}
					else
					{
						_ReferralSourceId = default;
					}

					SendPropertyChanged( "ReferralSource" );
					( ( IEntityServices )this ).ForceDetectChanges();
				}
			}
		}
		[Mapped]
		public PFTerm Term
		{
			get
			{
				_LazyLoader?.Load( this, "Term" );
				_LoadInvoker?.Invoke( _Term );
				return _Term;
			}
			set
			{
				var existing = _Term;
				if ( !ReferenceEquals( existing, value ) )
				{
					SendPropertyChanging();
					if ( existing != null )
					{
						_Term = default;
						existing.SaleQuote.Remove( this );
					}

					_Term = value;
					if ( value != null )
					{
						value.SaleQuote.Add( this );
						_TermsId = ( ( IEntityServices )value ).RealId;
					}
					else
					{
						_TermsId = default;
					}

					SendPropertyChanged( "Term" );
					( ( IEntityServices )this ).ForceDetectChanges();
				}
			}
		}
		[Mapped]
		public PFSaleQuoteTemplate SaleQuoteTemplate
		{
			get
			{
				_LazyLoader?.Load( this, "SaleQuoteTemplate" );
				_LoadInvoker?.Invoke( _SaleQuoteTemplate );
				return _SaleQuoteTemplate;
			}
			set
			{
				var existing = _SaleQuoteTemplate;
				if ( !ReferenceEquals( existing, value ) )
				{
					SendPropertyChanging();
					if ( existing != null )
					{
						_SaleQuoteTemplate = default;
						existing.SaleQuote.Remove( this );
					}

					_SaleQuoteTemplate = value;
					if ( value != null )
					{
						value.SaleQuote.Add( this );
						_SourceTemplateId = ( ( IEntityServices )value ).RealId;
					}
					else
					{
						_SourceTemplateId = default;
					}

					SendPropertyChanged( "SaleQuoteTemplate" );
					( ( IEntityServices )this ).ForceDetectChanges();
				}
			}
		}
		[Mapped]
		public PFActivitySlipTransaction ActivitySlipTransaction
		{
			get
			{
				_LazyLoader?.Load( this, "ActivitySlipTransaction" );
				_LoadInvoker?.Invoke( _ActivitySlipTransaction );
				return _ActivitySlipTransaction;
			}
			set
			{
				var existing = _ActivitySlipTransaction;
				if ( !ReferenceEquals( existing, value ) )
				{
					SendPropertyChanging();
					if ( existing != null )
					{
						_ActivitySlipTransaction = default;
						existing.SaleQuote.Remove( this );
					}

					_ActivitySlipTransaction = value;
					if ( value != null )
					{
						value.SaleQuote.Add( this );
						_ActivitySlipTransactionId = ( ( IEntityServices )value ).RealId;
					}
					else
					{
						_ActivitySlipTransactionId = default;
					}

					SendPropertyChanged( "ActivitySlipTransaction" );
					( ( IEntityServices )this ).ForceDetectChanges();
				}
			}
		}
		[Mapped]
		public ICollection<PFBusinessEvent> BusinessEvent
		{
			get
			{
				_LazyLoader?.Load( this, "BusinessEvent" );
				_LoadInvoker?.Invoke( _BusinessEvent );
				return _BusinessEvent;
			}
			// Replaces the collection with no equality test and no change events. Only a
			// NotifyingHashSet is handed this entity through InjectEntityServices; any other
			// ICollection, or null, is stored as is and gets no attach or detach callbacks from
			// this class.
			set
			{
				_BusinessEvent = value;
				( value as NotifyingHashSet<PFBusinessEvent> )?.InjectEntityServices( this );
				( ( IEntityServices )this ).ForceDetectChanges();
			}
		}
		[Mapped]
		public ICollection<PFSaleOrder> SaleOrder
		{
			get
			{
				_LazyLoader?.Load( this, "SaleOrder" );
				_LoadInvoker?.Invoke( _SaleOrder );
				return _SaleOrder;
			}
			// Follows the same replacement rule as BusinessEvent.
			set
			{
				_SaleOrder = value;
				( value as NotifyingHashSet<PFSaleOrder> )?.InjectEntityServices( this );
				( ( IEntityServices )this ).ForceDetectChanges();
			}
		}
		[Mapped]
		public ICollection<PFSaleQuoteLine> SaleQuoteLine
		{
			get
			{
				_LazyLoader?.Load( this, "SaleQuoteLine" );
				_LoadInvoker?.Invoke( _SaleQuoteLine );
				return _SaleQuoteLine;
			}
			// Follows the same replacement rule as BusinessEvent, and so does SaleQuoteProperty
			// below.
			set
			{
				_SaleQuoteLine = value;
				( value as NotifyingHashSet<PFSaleQuoteLine> )?.InjectEntityServices( this );
				( ( IEntityServices )this ).ForceDetectChanges();
			}
		}
		[Mapped]
		public ICollection<PFSaleQuoteProperty> SaleQuoteProperty
		{
			get
			{
				_LazyLoader?.Load( this, "SaleQuoteProperty" );
				_LoadInvoker?.Invoke( _SaleQuoteProperty );
				return _SaleQuoteProperty;
			}
			set
			{
				_SaleQuoteProperty = value;
				( value as NotifyingHashSet<PFSaleQuoteProperty> )?.InjectEntityServices( this );
				( ( IEntityServices )this ).ForceDetectChanges();
			}
		}

		#endregion

		#region IEntityServices

		/// <summary>
		/// Other entities' reference setters copy this value into their foreign-key ids. It reads
		/// the field directly, so it is 0 before a key is assigned and after ResetEntityId.
		/// </summary>
		int IEntityServices.RealId => _RecordID;

		void IEntityServices.SetServices( Func<ILazyLoader> lazyLoader, Func<ILoadInvoker> loadInvoker, Func<IForceDetectChanges> forceDetectChanges )
		{
			// ??= keeps any service already present, such as the loaders passed to the
			// constructor, and calls a factory only for an empty slot, so calling SetServices
			// again never replaces services.
			_LazyLoader ??= lazyLoader();
			_LoadInvoker ??= loadInvoker();
			_ForceDetectChanges ??= forceDetectChanges();
		}

		/// <summary>
		/// After this, navigation getters return whatever the fields hold without loading. Setters
		/// still raise events but no longer trigger change detection, until SetServices restores
		/// the services.
		/// </summary>
		void IEntityServices.ClearServices()
		{
			_LazyLoader = default;
			_LoadInvoker = default;
			_ForceDetectChanges = default;
		}

		/// <summary>
		/// Every setter calls this after its change events. With no detector set it does nothing,
		/// so edits are then visible only through the events.
		/// </summary>
		void IEntityServices.ForceDetectChanges()
		{
			_ForceDetectChanges?.ForceDetectChanges();
		}

		void IEntityServices.ResetEntityId()
		{
			// Writes the field directly and bypasses the RecordID setter, so no events fire and no
			// change detection runs.
			_RecordID = default;
		}

		#endregion

		protected virtual void SendPropertyChanging()
		{
			// Raised before the field is written, always with the shared empty-name arguments.
			PropertyChanging?.Invoke( this, emptyChangingEventArgs );
		}

		// This method is used to generate virtual property 'setter' changed notifications
		protected virtual void SendPropertyChanged( string propertyName )
		{
			// Each call builds a new arguments object that carries the property's name, unlike the
			// changing event.
			PropertyChanged?.Invoke( this, new PropertyChangedEventArgs( propertyName ) );
		}

		#region Navigation Properties Collection Event Handling methods

		/// <summary>
		/// Sets the child's SaleQuote to this entity. Here only PropertyChanging is raised, with no
		/// name and no matching PropertyChanged.
		/// </summary>
		private void attach_BusinessEvent( PFBusinessEvent entity )
		{
			SendPropertyChanging();
			entity.SaleQuote = this;
		}

		/// <summary>
		/// Clears the child's back-reference by setting it to null. The child's own setter decides
		/// what else follows from that.
		/// </summary>
		private void detach_BusinessEvent( PFBusinessEvent entity )
		{
			SendPropertyChanging();
			entity.SaleQuote = null;
		}

		/// <summary>
		/// Follows the same attach pattern for sale orders.
		/// </summary>
		private void attach_SaleOrder( PFSaleOrder entity )
		{
			SendPropertyChanging();
			entity.SaleQuote = this;
		}

		private void detach_SaleOrder( PFSaleOrder entity )
		{
			SendPropertyChanging();
			entity.SaleQuote = null;
		}

		/// <summary>
		/// Follows the same attach pattern for quote lines.
		/// </summary>
		private void attach_SaleQuoteLine( PFSaleQuoteLine entity )
		{
			SendPropertyChanging();
			entity.SaleQuote = this;
		}

		private void detach_SaleQuoteLine( PFSaleQuoteLine entity )
		{
			SendPropertyChanging();
			entity.SaleQuote = null;
		}

		/// <summary>
		/// Follows the same attach pattern for quote properties. The detach handler below clears
		/// that back-reference.
		/// </summary>
		private void attach_SaleQuoteProperty( PFSaleQuoteProperty entity )
		{
			SendPropertyChanging();
			entity.SaleQuote = this;
		}

		private void detach_SaleQuoteProperty( PFSaleQuoteProperty entity )
		{
			SendPropertyChanging();
			entity.SaleQuote = null;
		}

		#endregion
	}
}
