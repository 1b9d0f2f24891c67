/*
 * Holds one row of the SaleQuoteLine table for Entity Framework Core: scalar columns plus six
 * parent references, each with a matching foreign key column. Every setter does nothing when the
 * value is unchanged. Otherwise it validates the value where there is a rule, raises
 * PropertyChanging, assigns the field, raises PropertyChanged, and then calls the injected
 * IForceDetectChanges service. Navigation getters ask the ILazyLoader to load the reference and
 * pass the field to ILoadInvoker before returning it. Navigation setters keep both sides in step
 * by moving this line between the parents' SaleQuoteLine collections and copying the parent's
 * RealId into the foreign key field. Services arrive through the two-argument constructor or
 * SetServices, and ClearServices drops them.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using System.Data.SqlTypes;
using Microsoft.EntityFrameworkCore.Infrastructure;
using VALNEVIK.Huxley.Utilities.Context;
using VALNEVIK.Huxley.API;
namespace VALNEVIK.Huxley.Presentation.Flat.Entities.EF
{

	/// <summary>
	/// The events and the three service fields are NonSerialized, so a serialized copy carries data
	/// and references but no subscribers or services; lazy loading and forced change detection stay
	/// off until services are supplied again.
	/// </summary>
	[Serializable, Table("SaleQuoteLine")]
	public class PFSaleQuoteLine : IEFFlatPresentationEntity
	{

		#region Private Fields
        /// <summary>
        /// Key value; RealId and ResetEntityId read and write this field directly, bypassing the
        /// RecordID setter.
        /// </summary>
        private int _RecordID;
        /// <summary>
        /// Row version bytes; the setter compares arrays by reference, not by content.
        /// </summary>
        private byte[] _ChangeCtr;
        private int _Type;
        private string _Description;
        private int _LineNumber;
        /// <summary>
        /// The nullable decimal fields are only written after their setters confirm the value fits
        /// SQL precision 19, scale 6.
        /// </summary>
        private decimal? _Amount;
        private decimal? _AmountForeign;
        private DateTime? _Date;
        private decimal? _UnitCount;
        private string _UnitOfMeasure;
        private decimal? _UnitAmount;
        private decimal? _UnitAmountForeign;
        private decimal? _PercentDiscount;
        private decimal? _UnitAmountInclusive;
        private decimal? _UnitAmountInclusiveForeign;
        /// <summary>
        /// Non-nullable, so clearing SaleQuote sets it to 0 rather than null.
        /// </summary>
        private int _ParentSaleQuoteId;
        /// <summary>
        /// The nullable id fields become null when their matching reference is cleared.
        /// </summary>
        private int? _AccountId;
        private int? _JobId;
        private int? _TaxTransactionId;
        private int? _ItemId;
        private int? _ActivityId;
	    /// <summary>
	    /// Reference backing fields; the getters may fill them through the lazy loader, and the
	    /// setters write them together with the matching id field.
	    /// </summary>
	    private PFSaleQuote _SaleQuote;
        private PFAccount _Account;
        private PFJob _Job;
        private PFTaxTransaction _TaxTransaction;
        private PFItem _Item;
        private PFActivity _Activity;
		#endregion

		/// <summary>
		/// The field: target marks the compiler-generated delegate field, so subscribers are not
		/// serialized.
		/// </summary>
		[field: NonSerialized]
		public event PropertyChangingEventHandler PropertyChanging;
		[field: NonSerialized]
		public event PropertyChangedEventHandler PropertyChanged;

        #region Lazy Loading attachment
        /// <summary>
        /// When null, navigation getters return whatever the backing field already holds.
        /// </summary>
        [NonSerialized]
        protected ILazyLoader _LazyLoader;
        /// <summary>
        /// Receives the current backing field value on every navigation get, even when that value
        /// is null.
        /// </summary>
        [NonSerialized]
        protected ILoadInvoker _LoadInvoker;
        /// <summary>
        /// Only SetServices assigns this; neither constructor does.
        /// </summary>
        [NonSerialized] 
        protected IForceDetectChanges _ForceDetectChanges;

        /// <summary>
        /// Leaves all three services null, so a line created this way loads nothing lazily and
        /// forces no change detection.
        /// </summary>
        public PFSaleQuoteLine() {
            _SaleQuote = null;
            _Account = null;
            _Job = null;
            _TaxTransaction = null;
            _Item = null;
            _Activity = null;
        }

        /// <summary>
        /// Supplies two of the three services; _ForceDetectChanges stays null until SetServices
        /// runs, so setters raise events but skip forced detection until then.
        /// </summary>
        public PFSaleQuoteLine(ILazyLoader lazyLoader, ILoadInvoker loadInvoker)
            : this()
        {
            _LazyLoader = lazyLoader;
            _LoadInvoker = loadInvoker;
        }
        #endregion Lazy Loading attachment

		#region Database Columns
		/// <summary>
		/// Every column setter follows one order: compare, raise PropertyChanging, assign, raise
		/// PropertyChanged with the column name, then force change detection. An equal value raises
		/// no events at all.
		/// </summary>
		[Mapped, Key, Column("RecordID")]
        public int RecordID
		{
			get
			{
				return _RecordID; 
			}
			set 
			{ 
				// Returning early on an equal value keeps repeated assignments from marking the
				// entity changed.
				if (_RecordID != value)
				{
					SendPropertyChanging();
					_RecordID = value;
					SendPropertyChanged("RecordID");
                    ((IEntityServices)this).ForceDetectChanges();
				}
			}
		}

		/// <summary>
		/// Timestamp makes this the concurrency token EF Core compares when it saves the row.
		/// </summary>
		[Mapped, Timestamp, Column("ChangeCtr")]
        public byte[] ChangeCtr
		{
			get
			{
				return _ChangeCtr; 
			}
			set 
			{ 
				// On byte[] this is a reference comparison, so a new array with identical bytes
				// still counts as a change.
				if (_ChangeCtr != value)
				{
					SendPropertyChanging();
					_ChangeCtr = value;
					SendPropertyChanged("ChangeCtr");
                    ((IEntityServices)this).ForceDetectChanges();
				}
			}
		}

		/// <summary>
		/// Any int is accepted; no range is checked.
		/// </summary>
		[Mapped, Column("Type")]
        public int Type
		{
			get
			{
				return _Type; 
			}
			set 
			{ 
				if (_Type != value)
				{
					SendPropertyChanging();
					_Type = value;
					SendPropertyChanged("Type");
                    ((IEntityServices)this).ForceDetectChanges();
				}
			}
		}

		/// <summary>
		/// The length limit is an annotation only; the setter accepts any string, null included.
		/// </summary>
		[Mapped, StringLength(1000), Column("Description")]
        public string Description
		{
			get
			{
				return _Description; 
			}
			set 
			{ 
				// String != compares contents, so assigning an equal string from another instance
				// does nothing.
				if (_Description != value)
				{
					SendPropertyChanging();
					_Description = value;
					SendPropertyChanged("Description");
                    ((IEntityServices)this).ForceDetectChanges();
				}
			}
		}

		/// <summary>
		/// Stored as given; the setter does not check uniqueness or order among lines.
		/// </summary>
		[Mapped, Column("LineNumber")]
        public int LineNumber
		{
			get
			{
				return _LineNumber; 
			}
			set 
			{ 
				if (_LineNumber != value)
				{
					SendPropertyChanging();
					_LineNumber = value;
					SendPropertyChanged("LineNumber");
                    ((IEntityServices)this).ForceDetectChanges();
				}
			}
		}

		/// <summary>
		/// Each decimal setter rejects values that cannot be held at SQL precision 19, scale 6,
		/// which leaves at most 13 digits before the point. For example, 1234567890123.5 passes,
		/// but 12345678901234.5 (14 integer digits) fails.
		/// </summary>
		[Mapped, Column("Amount")]
        public decimal? Amount
		{
			get
			{
				return _Amount; 
			}
			set 
			{ 
				if (_Amount != value)
				{
					// Null skips validation and is stored as null.
					if (value != null)
					{
						try
						{
							// The converted SqlDecimal is discarded; the call serves only to throw
							// on overflow, and the field receives the original value.
							SqlDecimal sqlDecimal = new SqlDecimal((Decimal)value);
							SqlDecimal.ConvertToPrecScale(sqlDecimal, 19, 6); 
						}
						catch (Exception e)
						{
							// Any conversion failure is wrapped with the original exception
							// inside, and the field and events are left untouched.
							throw new HuxleyDataException(ExceptionCodes.PerformedDataValidationFailed, e);	
						}	
					}
					SendPropertyChanging();
					_Amount = value;
					SendPropertyChanged("Amount");
                    ((IEntityServices)this).ForceDetectChanges();
				}
			}
		}

		/// <summary>
		/// Same precision 19, scale 6 check as Amount.
		/// </summary>
		[Mapped, Column("AmountForeign")]
        public decimal? AmountForeign
		{
			get
			{
				return _AmountForeign; 
			}
			set 
			{ 
				if (_AmountForeign != value)
				{
					if (value != null)
					{
						try
						{
							SqlDecimal sqlDecimal = new SqlDecimal((Decimal)value);
							SqlDecimal.ConvertToPrecScale(sqlDecimal, 19, 6); 
						}
						catch (Exception e)
						{
							throw new HuxleyDataException(ExceptionCodes.PerformedDataValidationFailed, e);	
						}	
					}
					SendPropertyChanging();
					_AmountForeign = value;
					SendPropertyChanged("AmountForeign");
                    ((IEntityServices)this).ForceDetectChanges();
				}
			}
		}

		/// <summary>
		/// Stored as SQL datetime, so the setter restricts values to the range SqlDateTime can
		/// hold.
		/// </summary>
		[Mapped, Column("Date", TypeName = "datetime")]
        public DateTime? Date
		{
			get
			{
				return _Date; 
			}
			set 
			{ 
				if (_Date != value)
				{
					if (value != null)
					{
						// DateTime.MinValue, the default for an unset DateTime, lies below
						// SqlDateTime.MinValue, so assigning it throws here instead of failing at
						// save time.
						if (value < (DateTime)SqlDateTime.MinValue || value > (DateTime)SqlDateTime.MaxValue)
                            throw new HuxleyDataException(ExceptionCodes.PerformedDataValidationFailed, "Invalid Date", value);
					}
					SendPropertyChanging();
					_Date = value;
					SendPropertyChanged("Date");
                    ((IEntityServices)this).ForceDetectChanges();
				}
			}
		}

		/// <summary>
		/// Same precision 19, scale 6 check as Amount.
		/// </summary>
		[Mapped, Column("UnitCount")]
        public decimal? UnitCount
		{
			get
			{
				return _UnitCount; 
			}
			set 
			{ 
				if (_UnitCount != value)
				{
					if (value != null)
					{
						try
						{
							SqlDecimal sqlDecimal = new SqlDecimal((Decimal)value);
							SqlDecimal.ConvertToPrecScale(sqlDecimal, 19, 6); 
						}
						catch (Exception e)
						{
							throw new HuxleyDataException(ExceptionCodes.PerformedDataValidationFailed, e);	
						}	
					}
					SendPropertyChanging();
					_UnitCount = value;
					SendPropertyChanged("UnitCount");
                    ((IEntityServices)this).ForceDetectChanges();
				}
			}
		}

		/// <summary>
		/// The five-character limit is not enforced by the setter; a six-character string is stored
		/// as given.
		/// </summary>
		[Mapped, StringLength(5), Column("UnitOfMeasure")]
        public string UnitOfMeasure
		{
			get
			{
				return _UnitOfMeasure; 
			}
			set 
			{ 
				if (_UnitOfMeasure != value)
				{
					SendPropertyChanging();
					_UnitOfMeasure = value;
					SendPropertyChanged("UnitOfMeasure");
                    ((IEntityServices)this).ForceDetectChanges();
				}
			}
		}

		/// <summary>
		/// Same precision 19, scale 6 check as Amount.
		/// </summary>
		[Mapped, Column("UnitAmount")]
        public decimal? UnitAmount
		{
			get
			{
				return _UnitAmount; 
			}
			set 
			{ 
				if (_UnitAmount != value)
				{
					if (value != null)
					{
						try
						{
							SqlDecimal sqlDecimal = new SqlDecimal((Decimal)value);
							SqlDecimal.ConvertToPrecScale(sqlDecimal, 19, 6); 
						}
						catch (Exception e)
						{
							throw new HuxleyDataException(ExceptionCodes.PerformedDataValidationFailed, e);	
						}	
					}
					SendPropertyChanging();
					_UnitAmount = value;
					SendPropertyChanged("UnitAmount");
                    ((IEntityServices)this).ForceDetectChanges();
				}
			}
		}

		/// <summary>
		/// Same precision 19, scale 6 check as Amount.
		/// </summary>
		[Mapped, Column("UnitAmountForeign")]
        public decimal? UnitAmountForeign
		{
			get
			{
				return _UnitAmountForeign; 
			}
			set 
			{ 
				if (_UnitAmountForeign != value)
				{
					if (value != null)
					{
						try
						{
							SqlDecimal sqlDecimal = new SqlDecimal((Decimal)value);
							SqlDecimal.ConvertToPrecScale(sqlDecimal, 19, 6); 
						}
						catch (Exception e)
						{
							throw new HuxleyDataException(ExceptionCodes.PerformedDataValidationFailed, e);	
						}	
					}
					SendPropertyChanging();
					_UnitAmountForeign = value;
					SendPropertyChanged("UnitAmountForeign");
                    ((IEntityServices)this).ForceDetectChanges();
				}
			}
		}

		/// <summary>
		/// Only precision and scale are checked, so any value with up to 13 integer digits is
		/// accepted, 150 and -5 included.
		/// </summary>
		[Mapped, Column("PercentDiscount")]
        public decimal? PercentDiscount
		{
			get
			{
				return _PercentDiscount; 
			}
			set 
			{ 
				if (_PercentDiscount != value)
				{
					if (value != null)
					{
						try
						{
							SqlDecimal sqlDecimal = new SqlDecimal((Decimal)value);
							SqlDecimal.ConvertToPrecScale(sqlDecimal, 19, 6); 
						}
						catch (Exception e)
						{
							throw new HuxleyDataException(ExceptionCodes.PerformedDataValidationFailed, e);	
						}	
					}
					SendPropertyChanging();
					_PercentDiscount = value;
					SendPropertyChanged("PercentDiscount");
                    ((IEntityServices)this).ForceDetectChanges();
				}
			}
		}

		/// <summary>
		/// Same precision 19, scale 6 check as Amount.
		/// </summary>
		[Mapped, Column("UnitAmountInclusive")]
        public decimal? UnitAmountInclusive
		{
			get
			{
				return _UnitAmountInclusive; 
			}
			set 
			{ 
				if (_UnitAmountInclusive != value)
				{
					if (value != null)
					{
						try
						{
							SqlDecimal sqlDecimal = new SqlDecimal((Decimal)value);
							SqlDecimal.ConvertToPrecScale(sqlDecimal, 19, 6); 
						}
						catch (Exception e)
						{
							throw new HuxleyDataException(ExceptionCodes.PerformedDataValidationFailed, e);	
						}	
					}
					SendPropertyChanging();
					_UnitAmountInclusive = value;
					SendPropertyChanged("UnitAmountInclusive");
                    ((IEntityServices)this).ForceDetectChanges();
				}
			}
		}

		/// <summary>
		/// Same precision 19, scale 6 check as Amount.
		/// </summary>
		[Mapped, Column("UnitAmountInclusiveForeign")]
        public decimal? UnitAmountInclusiveForeign
		{
			get
			{
				return _UnitAmountInclusiveForeign; 
			}
			set 
			{ 
				if (_UnitAmountInclusiveForeign != value)
				{
					if (value != null)
					{
						try
						{
							SqlDecimal sqlDecimal = new SqlDecimal((Decimal)value);
							SqlDecimal.ConvertToPrecScale(sqlDecimal, 19, 6); 
						}
						catch (Exception e)
						{
							throw new HuxleyDataException(ExceptionCodes.PerformedDataValidationFailed, e);	
						}	
					}
					SendPropertyChanging();
					_UnitAmountInclusiveForeign = value;
					SendPropertyChanged("UnitAmountInclusiveForeign");
                    ((IEntityServices)this).ForceDetectChanges();
				}
			}
		}

		/// <summary>
		/// Setting this directly leaves _SaleQuote unchanged; only the SaleQuote setter updates
		/// both together.
		/// </summary>
		[Mapped, Column("ParentSaleQuoteId")]
        public int ParentSaleQuoteId
		{
			get
			{
				return _ParentSaleQuoteId; 
			}
			set 
			{ 
				if (_ParentSaleQuoteId != value)
				{
					SendPropertyChanging();
					_ParentSaleQuoteId = value;
					SendPropertyChanged("ParentSaleQuoteId");
                    ((IEntityServices)this).ForceDetectChanges();
				}
			}
		}

		/// <summary>
		/// Setting the id directly does not replace or clear the loaded Account reference.
		/// </summary>
		[Mapped, Column("AccountId")]
        public int? AccountId
		{
			get
			{
				return _AccountId; 
			}
			set 
			{ 
				if (_AccountId != value)
				{
					SendPropertyChanging();
					_AccountId = value;
					SendPropertyChanged("AccountId");
                    ((IEntityServices)this).ForceDetectChanges();
				}
			}
		}

		/// <summary>
		/// Like AccountId, this setter changes only the id, not the Job reference.
		/// </summary>
		[Mapped, Column("JobId")]
        public int? JobId
		{
			get
			{
				return _JobId; 
			}
			set 
			{ 
				if (_JobId != value)
				{
					SendPropertyChanging();
					_JobId = value;
					SendPropertyChanged("JobId");
                    ((IEntityServices)this).ForceDetectChanges();
				}
			}
		}

		/// <summary>
		/// Like AccountId, this setter changes only the id, not the TaxTransaction reference.
		/// </summary>
		[Mapped, Column("TaxTransactionId")]
        public int? TaxTransactionId
		{
			get
			{
				return _TaxTransactionId; 
			}
			set 
			{ 
				if (_TaxTransactionId != value)
				{
					SendPropertyChanging();
					_TaxTransactionId = value;
					SendPropertyChanged("TaxTransactionId");
                    ((IEntityServices)this).ForceDetectChanges();
				}
			}
		}

		/// <summary>
		/// Like AccountId, this setter changes only the id, not the Item reference.
		/// </summary>
		[Mapped, Column("ItemId")]
        public int? ItemId
		{
			get
			{
				return _ItemId; 
			}
			set 
			{ 
				if (_ItemId != value)
				{
					SendPropertyChanging();
					_ItemId = value;
					SendPropertyChanged("ItemId");
                    ((IEntityServices)this).ForceDetectChanges();
				}
			}
		}

		/// <summary>
		/// Like AccountId, this setter changes only the id, not the Activity reference.
		/// </summary>
		[Mapped, Column("ActivityId")]
        public int? ActivityId
		{
			get
			{
				return _ActivityId; 
			}
			set 
			{ 
				if (_ActivityId != value)
				{
					SendPropertyChanging();
					_ActivityId = value;
					SendPropertyChanged("ActivityId");
                    ((IEntityServices)this).ForceDetectChanges();
				}
			}
		}
		#endregion

		#region Parents
        /// <summary>
        /// Parent quote reference, kept consistent with ParentSaleQuoteId and with the parent's
        /// SaleQuoteLine collection.
        /// </summary>
        [Mapped]
        public PFSaleQuote SaleQuote
        {
            get
            {
                // Load runs on every get; whether it queries is up to the loader.
                if (_LazyLoader != null)
                    _LazyLoader.Load(this, "SaleQuote");
                // Invoke runs after Load, so it receives the value the loader may have just
                // filled.
                if (_LoadInvoker != null)
                    _LoadInvoker.Invoke(_SaleQuote);
                return _SaleQuote;
            }
            set
            {
                // The old parent is captured first so this line can be removed from its
                // collection.
                PFSaleQuote oldValue = _SaleQuote;
                if (oldValue != value)
                {
                    SendPropertyChanging();
                    if (oldValue != null)
                    {
                        // Clearing the field before Remove means any code reached from Remove
                        // already sees this line as detached.
                        _SaleQuote = null;
                        oldValue.SaleQuoteLine.Remove(this);
                    }
                    _SaleQuote = value;
                    if (value != null)
                    {
                        // Adding to the new parent's collection keeps the in-memory graph matching
                        // the foreign key.
                        value.SaleQuoteLine.Add(this);
                        // Writes the backing field, so no ParentSaleQuoteId events are raised,
                        // only SaleQuote ones. A new parent whose RecordID is still 0 gives an id
                        // of 0 here.
                        _ParentSaleQuoteId = ((IEntityServices)value).RealId;
                    }
                    else
                    {
                        // default(int) is 0, the value that stands for no parent in this
                        // non-nullable column.
                        _ParentSaleQuoteId = default(int);
                    }
                    // One changed notification is raised for the reference, after both collections
                    // and the id are updated.
                    SendPropertyChanged("SaleQuote");
                    ((IEntityServices)this).ForceDetectChanges();
                }
            }
        }
        #endregion Parents

        /// <summary>
        /// Same pattern as SaleQuote, except that a cleared reference nulls the nullable AccountId.
        /// </summary>
        [Mapped]
        public PFAccount Account
        {
            get
            {
                if (_LazyLoader != null)
                    _LazyLoader.Load(this, "Account");
                if (_LoadInvoker != null)
                    _LoadInvoker.Invoke(_Account);
                return _Account;
            }
            set
            {
                PFAccount oldValue = _Account;
                if (oldValue != value)
                {
                    SendPropertyChanging();
                    if (oldValue != null)
                    {
                        _Account = null;
                        oldValue.SaleQuoteLine.Remove(this);
                    }
                    _Account = value;
                    if (value != null)
                    {
                        value.SaleQuoteLine.Add(this);
                        _AccountId = ((IEntityServices)value).RealId;
                    }
                    else
                    {
                        // default(int?) is null, so clearing the account also clears the column.
                        _AccountId = default(int?);
                    }
                    SendPropertyChanged("Account");
                    ((IEntityServices)this).ForceDetectChanges();
                }
            }
        }

        /// <summary>
        /// Same pattern as Account, linked through JobId.
        /// </summary>
        [Mapped]
        public PFJob Job
        {
            get
            {
                if (_LazyLoader != null)
                    _LazyLoader.Load(this, "Job");
                if (_LoadInvoker != null)
                    _LoadInvoker.Invoke(_Job);
                return _Job;
            }
            set
            {
                PFJob oldValue = _Job;
                if (oldValue != value)
                {
                    SendPropertyChanging();
                    if (oldValue != null)
                    {
                        _Job = null;
                        oldValue.SaleQuoteLine.Remove(this);
                    }
                    _Job = value;
                    if (value != null)
                    {
                        value.SaleQuoteLine.Add(this);
                        _JobId = ((IEntityServices)value).RealId;
                    }
                    else
                    {
                        _JobId = default(int?);
                    }
                    SendPropertyChanged("Job");
                    ((IEntityServices)this).ForceDetectChanges();
                }
            }
        }

        /// <summary>
        /// Same pattern as Account, linked through TaxTransactionId.
        /// </summary>
        [Mapped]
        public PFTaxTransaction TaxTransaction
        {
            get
            {
                if (_LazyLoader != null)
                    _LazyLoader.Load(this, "TaxTransaction");
                if (_LoadInvoker != null)
                    _LoadInvoker.Invoke(_TaxTransaction);
                return _TaxTransaction;
            }
            set
            {
                PFTaxTransaction oldValue = _TaxTransaction;
                if (oldValue != value)
                {
                    SendPropertyChanging();
                    if (oldValue != null)
                    {
                        _TaxTransaction = null;
                        oldValue.SaleQuoteLine.Remove(this);
                    }
                    _TaxTransaction = value;
                    if (value != null)
                    {
                        value.SaleQuoteLine.Add(this);
                        _TaxTransactionId = ((IEntityServices)value).RealId;
                    }
                    else
                    {
                        _TaxTransactionId = default(int?);
                    }
                    SendPropertyChanged("TaxTransaction");
                    ((IEntityServices)this).ForceDetectChanges();
                }
            }
        }

        /// <summary>
        /// Same pattern as Account, linked through ItemId.
        /// </summary>
        [Mapped]
        public PFItem Item
        {
            get
            {
                if (_LazyLoader != null)
                    _LazyLoader.Load(this, "Item");
                if (_LoadInvoker != null)
                    _LoadInvoker.Invoke(_Item);
                return _Item;
            }
            set
            {
                PFItem oldValue = _Item;
                if (oldValue != value)
                {
                    SendPropertyChanging();
                    if (oldValue != null)
                    {
                        _Item = null;
                        oldValue.SaleQuoteLine.Remove(this);
                    }
                    _Item = value;
                    if (value != null)
                    {
                        value.SaleQuoteLine.Add(this);
                        _ItemId = ((IEntityServices)value).RealId;
                    }
                    else
                    {
                        _ItemId = default(int?);
                    }
                    SendPropertyChanged("Item");
                    ((IEntityServices)this).ForceDetectChanges();
                }
            }
        }
        
        /// <summary>
        /// Same pattern as Account, linked through ActivityId.
        /// </summary>
        [Mapped]
        public PFActivity Activity
        {
            get
            {
                if (_LazyLoader != null)
                    _LazyLoader.Load(this, "Activity");
                if (_LoadInvoker != null)
                    _LoadInvoker.Invoke(_Activity);
                return _Activity;
            }
            set
            {
                PFActivity oldValue = _Activity;
                if (oldValue != value)
                {
                    SendPropertyChanging();
                    if (oldValue != null)
                    {
                        _Activity = null;
                        oldValue.SaleQuoteLine.Remove(this);
                    }
                    _Activity = value;
                    if (value != null)
                    {
                        value.SaleQuoteLine.Add(this);
                        _ActivityId = ((IEntityServices)value).RealId;
                    }
                    else
                    {
                        _ActivityId = default(int?);
                    }
                    SendPropertyChanged("Activity");
                    ((IEntityServices)this).ForceDetectChanges();
                }
            }
        }

		#region Business-code dependency.
		/// <summary>
		/// One shared instance with an empty name, so every PropertyChanging notification omits
		/// which property is changing.
		/// </summary>
		private static readonly PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs(String.Empty);

        /// <summary>
        /// Virtual so subclasses can change how notifications are sent; every setter calls this
        /// before assigning.
        /// </summary>
        protected virtual void SendPropertyChanging()
        {
            if (PropertyChanging != null)
            {
                PropertyChanging.Invoke(this, emptyChangingEventArgs);
            }
        }

        /// <summary>
        /// A new args object is created per call because each one carries a different property
        /// name.
        /// </summary>
        protected virtual void SendPropertyChanged(String propertyName)
        {
            if (PropertyChanged != null)
            {
                PropertyChanged.Invoke(this, new PropertyChangedEventArgs(propertyName));
            }
        }

        /// <summary>
        /// Exposes the key through the interface; the navigation setters here read the same member
        /// on each parent to fill their foreign keys.
        /// </summary>
        int IEntityServices.RealId
        {
            get { return _RecordID; }
        }
		#endregion

        #region IEntityServices Members

        /// <summary>
        /// Fills only empty slots and calls each factory only when its slot is empty. After the
        /// two-argument constructor, only forceDetectChanges() is called.
        /// </summary>
        void IEntityServices.SetServices(Func<ILazyLoader> lazyLoader, Func<ILoadInvoker> loadInvoker, Func<IForceDetectChanges> forceDetectChanges)
        {
            if (_LazyLoader == null) _LazyLoader = lazyLoader();
            if (_LoadInvoker == null) _LoadInvoker = loadInvoker();
            if (_ForceDetectChanges == null) _ForceDetectChanges = forceDetectChanges();
        }

        /// <summary>
        /// Afterwards, getters return the backing fields unloaded and setters skip forced
        /// detection; a later SetServices fills all three slots again.
        /// </summary>
        void IEntityServices.ClearServices()
        {
            _LazyLoader = null;
            _LoadInvoker = null;
            _ForceDetectChanges = null;
        }

        /// <summary>
        /// Does nothing without a service, which is the normal state after either constructor.
        /// </summary>
        void IEntityServices.ForceDetectChanges()
        {
            if (_ForceDetectChanges != null) _ForceDetectChanges.ForceDetectChanges();
        }

        /// <summary>
        /// Writes the field directly, so no change events are raised and no detection is forced.
        /// </summary>
        void IEntityServices.ResetEntityId()
        {
            _RecordID = 0;
        }
        #endregion
    }
}
