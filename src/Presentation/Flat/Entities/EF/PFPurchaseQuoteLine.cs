using System;
using Microsoft.EntityFrameworkCore.Infrastructure;
using System.ComponentModel;
using VALNEVIK.Huxley.API;
using VALNEVIK.Huxley.Utilities.Context;
using System.Data.SqlTypes;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace VALNEVIK.Huxley.Presentation.Flat.Entities.EF
{
	/// <summary>
	/// Each setter raises PropertyChanging, stores the value, raises PropertyChanged and then
	/// forces change detection, and only when the value actually differs.
	/// </summary>
	[Serializable()]
	[Table("PurchaseQuoteLine")]
	public class PFPurchaseQuoteLine : IEFFlatPresentationEntity
	{
		#region Fields
		
		private int	_RecordID; 
		private byte[]	_ChangeCtr; 
		private int	_Type;
		private string	_Description; 
		private int	_LineNumber; 
		private decimal?	_Amount; 
		private decimal?	_AmountForeign; 
		private DateTime?	_Date; 
		private decimal?	_UnitCount; 
		private string	_UnitOfMeasure; 
		private decimal?	_UnitAmount; 
		private decimal?	_UnitAmountForeign; 
		private decimal?	_PercentDiscount; 
		private decimal?	_UnitAmountInclusive; 
		private decimal?	_UnitAmountInclusiveForeign; 
		private int	_ParentPurchaseQuoteId; 
		private int?	_AccountId; 
		private int?	_JobId; 
		private int?	_TaxTransactionId; 
		private int?	_ItemId; 
		private int?	_ActivityId; 
		
 		private PFPurchaseQuote _PurchaseQuote;
 		private PFAccount _Account;
 		private PFJob _Job;
 		private PFTaxTransaction _TaxTransaction;
 		private PFItem _Item;
 		private PFActivity _Activity;
 		/// <summary>
 		/// Service references are not serialized, so a deserialized entity has no lazy loading or
 		/// change detection until SetServices is called again.
 		/// </summary>
 		[NonSerialized]
 		protected ILazyLoader _LazyLoader;
 		
 		[NonSerialized]
 		protected ILoadInvoker _LoadInvoker;

		[NonSerialized]
		protected IForceDetectChanges _ForceDetectChanges;
		
 		#endregion 

		#region Constructor
		public PFPurchaseQuoteLine()
		{
 			_PurchaseQuote = null;
 			_Account = null;
 			_Job = null;
 			_TaxTransaction = null;
 			_Item = null;
 			_Activity = null;
		}
		
		/// <summary>
		/// Lets a caller supply the lazy loader and load invoker directly; the change-detection
		/// service is left unset until SetServices provides one.
		/// </summary>
		public PFPurchaseQuoteLine(ILazyLoader lazyLoader, ILoadInvoker loadInvoker) : this()
		{
			_LazyLoader = lazyLoader;
			_LoadInvoker = loadInvoker;
		}
		#endregion

		#region properties

		/// <summary>
		/// The unique identifier of this PurchaseQuoteLine.
		/// </summary>
		/// <value>
		/// The unique identifier of this PurchaseQuoteLine.
		/// </value>
		[Mapped]
		[Key]
		[Column("RecordID")]
		public int RecordID
		{
			get
			{
				return _RecordID;
			}
			
			set
			{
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
		/// System field used to detect changes to a database record and test for optimistic concurrency violations.
		/// </summary>
		/// <value>
		/// System field used to detect changes to a database record and test for optimistic concurrency violations.
		/// </value>
		[Mapped]
		[Timestamp]
		[Column("ChangeCtr")]
		public byte[] ChangeCtr
		{
			get
			{
				return _ChangeCtr;
			}
			
			set
			{
				// Compares array references, not contents, so an equal but separate array still
				// counts as a change.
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
		/// Type of line item.
		/// </summary>
		/// <value>
		/// Type of line item.
		/// </value>
		[Mapped]
		[Column("Type")]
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
		/// A description of the line.
		/// </summary>
		/// <value>
		/// A description of the line.
		/// </value>
		[Mapped]
		[StringLength(1000)]
		[Column("Description")]
		public string Description
		{
			get
			{
				return _Description;
			}
			
			set
			{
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
		/// Defines the position (or sequence) of the PurchaseQuoteLine in a collection for the PurchaseQuote. e.g. PurchaseQuote.PurchaseQuoteLines[LineNumer].
		/// </summary>
		/// <value>
		/// Defines the position (or sequence) of the PurchaseQuoteLine in a collection for the PurchaseQuote. e.g. PurchaseQuote.PurchaseQuoteLines[LineNumer].
		/// </value>
		[Mapped]
		[Column("LineNumber")]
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
		/// Total amount for this line item.
		/// </summary>
		/// <value>
		/// Total amount for this line item.
		/// </value>
		[Mapped]
		[Column("Amount")]
		public decimal? Amount
		{
			get
			{
				return _Amount;
			}
			
			set
			{
				// Both the value and HasValue are compared so that going from null to 0, or from 0
				// to null, still counts as a change even though GetValueOrDefault gives 0 for
				// both.
				if (_Amount.GetValueOrDefault() != value.GetValueOrDefault() || 
 _Amount.HasValue != value.HasValue)
				{
				    if (value != null)
				    {
				        try
				        {
				            // Checks that the value fits the database decimal(19,6) column: at
				            // most 13 digits before the point and 6 after. For example
				            // 1234567890123.5 passes, while 12345678901234 (14 integer digits)
				            // makes the conversion throw, and the setter then rethrows it as a
				            // HuxleyDataException before anything is changed.
				            SqlDecimal.ConvertToPrecScale(new SqlDecimal(value.Value), 19, 6);
				        }
				        catch (Exception ex)
				        {
				            throw new HuxleyDataException(ExceptionCodes.DATNETAInvalidDataColumnValue, ex);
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
		/// Total amount for this line item in account currency. For non-Foreign-Currency companies the same as Amount.
		/// </summary>
		/// <value>
		/// Total amount for this line item in account currency. For non-Foreign-Currency companies the same as Amount.
		/// </value>
		[Mapped]
		[Column("AmountForeign")]
		public decimal? AmountForeign
		{
			get
			{
				return _AmountForeign;
			}
			
			set
			{
				if (_AmountForeign.GetValueOrDefault() != value.GetValueOrDefault() || 
 _AmountForeign.HasValue != value.HasValue)
				{
				    if (value != null)
				    {
				        try
				        {
				            SqlDecimal.ConvertToPrecScale(new SqlDecimal(value.Value), 19, 6);
				        }
				        catch (Exception ex)
				        {
				            throw new HuxleyDataException(ExceptionCodes.DATNETAInvalidDataColumnValue, ex);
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
		/// The date for this line item.
		/// </summary>
		/// <value>
		/// The date for this line item.
		/// </value>
		[Mapped]
		[Column("Date", TypeName = "datetime")]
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
				        // Rejects dates outside the SQL Server datetime range, 1 January 1753 to
				        // 31 December 9999; for example DateTime.MinValue is refused here, so it
				        // never fails later at save time.
				        if (value.Value < (DateTime)SqlDateTime.MinValue || value.Value > (DateTime)SqlDateTime.MaxValue)
				        {
				            // The check runs before SendPropertyChanging, so a rejected date
				            // raises no events and leaves the old value in place.
				            throw new HuxleyDataException(ExceptionCodes.DATNETAInvalidDataColumnValue, "Invalid Date", new object[] {value});
				        }
				    }
 					SendPropertyChanging();
 					_Date = value;
 					SendPropertyChanged("Date");
 					((IEntityServices)this).ForceDetectChanges();
 				}
			}
		}
		
		/// <summary>
		/// The quantity for this line item. Used if a base amount is not supplied.
		/// </summary>
		/// <value>
		/// The quantity for this line item. Used if a base amount is not supplied.
		/// </value>
		[Mapped]
		[Column("UnitCount")]
		public decimal? UnitCount
		{
			get
			{
				return _UnitCount;
			}
			
			set
			{
				if (_UnitCount.GetValueOrDefault() != value.GetValueOrDefault() || 
 _UnitCount.HasValue != value.HasValue)
				{
				    if (value != null)
				    {
				        try
				        {
				            SqlDecimal.ConvertToPrecScale(new SqlDecimal(value.Value), 19, 6);
				        }
				        catch (Exception ex)
				        {
				            throw new HuxleyDataException(ExceptionCodes.DATNETAInvalidDataColumnValue, ex);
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
		/// The description of the quantity unit.
		/// </summary>
		/// <value>
		/// The description of the quantity unit.
		/// </value>
		[Mapped]
		[StringLength(5)]
		[Column("UnitOfMeasure")]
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
		/// If a quantity is not used, this field establishes the base amount for the line item.
		/// </summary>
		/// <value>
		/// If a quantity is not used, this field establishes the base amount for the line item.
		/// </value>
		[Mapped]
		[Column("UnitAmount")]
		public decimal? UnitAmount
		{
			get
			{
				return _UnitAmount;
			}
			
			set
			{
				if (_UnitAmount.GetValueOrDefault() != value.GetValueOrDefault() || 
 _UnitAmount.HasValue != value.HasValue)
				{
				    if (value != null)
				    {
				        try
				        {
				            SqlDecimal.ConvertToPrecScale(new SqlDecimal(value.Value), 19, 6);
				        }
				        catch (Exception ex)
				        {
				            throw new HuxleyDataException(ExceptionCodes.DATNETAInvalidDataColumnValue, ex);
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
		/// If a quantity is not used, this field establishes the base amount for the line item in account currency..
		/// </summary>
		/// <value>
		/// If a quantity is not used, this field establishes the base amount for the line item in account currency..
		/// </value>
		[Mapped]
		[Column("UnitAmountForeign")]
		public decimal? UnitAmountForeign
		{
			get
			{
				return _UnitAmountForeign;
			}
			
			set
			{
				if (_UnitAmountForeign.GetValueOrDefault() != value.GetValueOrDefault() || 
 _UnitAmountForeign.HasValue != value.HasValue)
				{
				    if (value != null)
				    {
				        try
				        {
				            SqlDecimal.ConvertToPrecScale(new SqlDecimal(value.Value), 19, 6);
				        }
				        catch (Exception ex)
				        {
				            throw new HuxleyDataException(ExceptionCodes.DATNETAInvalidDataColumnValue, ex);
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
		/// A discount that may be applicable to the UnitAmount.
		/// </summary>
		/// <value>
		/// A discount that may be applicable to the UnitAmount.
		/// </value>
		[Mapped]
		[Column("PercentDiscount")]
		public decimal? PercentDiscount
		{
			get
			{
				return _PercentDiscount;
			}
			
			set
			{
				if (_PercentDiscount.GetValueOrDefault() != value.GetValueOrDefault() || 
 _PercentDiscount.HasValue != value.HasValue)
				{
				    if (value != null)
				    {
				        try
				        {
				            SqlDecimal.ConvertToPrecScale(new SqlDecimal(value.Value), 19, 6);
				        }
				        catch (Exception ex)
				        {
				            throw new HuxleyDataException(ExceptionCodes.DATNETAInvalidDataColumnValue, ex);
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
		/// If a tax-inclusive amount is supplied, this value represents the tax-inclusive amount using the base currency and tax codes.
		/// </summary>
		/// <value>
		/// If a tax-inclusive amount is supplied, this value represents the tax-inclusive amount using the base currency and tax codes.
		/// </value>
		[Mapped]
		[Column("UnitAmountInclusive")]
		public decimal? UnitAmountInclusive
		{
			get
			{
				return _UnitAmountInclusive;
			}
			
			set
			{
				if (_UnitAmountInclusive.GetValueOrDefault() != value.GetValueOrDefault() || 
 _UnitAmountInclusive.HasValue != value.HasValue)
				{
				    if (value != null)
				    {
				        try
				        {
				            SqlDecimal.ConvertToPrecScale(new SqlDecimal(value.Value), 19, 6);
				        }
				        catch (Exception ex)
				        {
				            throw new HuxleyDataException(ExceptionCodes.DATNETAInvalidDataColumnValue, ex);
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
		/// If a tax-inclusive amount is supplied, this value represents the tax-inclusive amount using the account currency on the tax code.
		/// </summary>
		/// <value>
		/// If a tax-inclusive amount is supplied, this value represents the tax-inclusive amount using the account currency on the tax code.
		/// </value>
		[Mapped]
		[Column("UnitAmountInclusiveForeign")]
		public decimal? UnitAmountInclusiveForeign
		{
			get
			{
				return _UnitAmountInclusiveForeign;
			}
			
			set
			{
				if (_UnitAmountInclusiveForeign.GetValueOrDefault() != value.GetValueOrDefault() || 
 _UnitAmountInclusiveForeign.HasValue != value.HasValue)
				{
				    if (value != null)
				    {
				        try
				        {
				            SqlDecimal.ConvertToPrecScale(new SqlDecimal(value.Value), 19, 6);
				        }
				        catch (Exception ex)
				        {
				            throw new HuxleyDataException(ExceptionCodes.DATNETAInvalidDataColumnValue, ex);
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
		/// Represents the PurchaseQuoteId system field of the parent PurchaseQuote this PurchaseQuoteLine belongs to.
		/// </summary>
		/// <value>
		/// Represents the PurchaseQuoteId system field of the parent PurchaseQuote this PurchaseQuoteLine belongs to.
		/// </value>
		[Mapped]
		[Column("ParentPurchaseQuoteId")]
		public int ParentPurchaseQuoteId
		{
			get
			{
				return _ParentPurchaseQuoteId;
			}
			
			set
			{
				if (_ParentPurchaseQuoteId != value)
				{
					SendPropertyChanging();
					_ParentPurchaseQuoteId = value;
					SendPropertyChanged("ParentPurchaseQuoteId");
					((IEntityServices)this).ForceDetectChanges();
				}
			}
		}
		
		/// <summary>
		/// Accounting code for the line item.
		/// </summary>
		/// <value>
		/// Accounting code for the line item.
		/// </value>
		[Mapped]
		[Column("AccountId")]
		public int? AccountId
		{
			get
			{
				return _AccountId;
			}
			
			set
			{
				if (_AccountId.GetValueOrDefault() != value.GetValueOrDefault() || 
 _AccountId.HasValue != value.HasValue)
				{
 					SendPropertyChanging();
 					_AccountId = value;
 					SendPropertyChanged("AccountId");
 					((IEntityServices)this).ForceDetectChanges();
 				}
			}
		}
		
		/// <summary>
		/// An optional job for this line item.
		/// </summary>
		/// <value>
		/// An optional job for this line item.
		/// </value>
		[Mapped]
		[Column("JobId")]
		public int? JobId
		{
			get
			{
				return _JobId;
			}
			
			set
			{
				if (_JobId.GetValueOrDefault() != value.GetValueOrDefault() || 
 _JobId.HasValue != value.HasValue)
				{
 					SendPropertyChanging();
 					_JobId = value;
 					SendPropertyChanged("JobId");
 					((IEntityServices)this).ForceDetectChanges();
 				}
			}
		}
		
		/// <summary>
		/// The tax-amount for this line item.
		/// </summary>
		/// <value>
		/// The tax-amount for this line item.
		/// </value>
		[Mapped]
		[Column("TaxTransactionId")]
		public int? TaxTransactionId
		{
			get
			{
				return _TaxTransactionId;
			}
			
			set
			{
				if (_TaxTransactionId.GetValueOrDefault() != value.GetValueOrDefault() || 
 _TaxTransactionId.HasValue != value.HasValue)
				{
 					SendPropertyChanging();
 					_TaxTransactionId = value;
 					SendPropertyChanged("TaxTransactionId");
 					((IEntityServices)this).ForceDetectChanges();
 				}
			}
		}
		
		/// <summary>
		/// If this line item is an inventory item, the ID of the item.
		/// </summary>
		/// <value>
		/// If this line item is an inventory item, the ID of the item.
		/// </value>
		[Mapped]
		[Column("ItemId")]
		public int? ItemId
		{
			get
			{
				return _ItemId;
			}
			
			set
			{
				if (_ItemId.GetValueOrDefault() != value.GetValueOrDefault() || 
 _ItemId.HasValue != value.HasValue)
				{
 					SendPropertyChanging();
 					_ItemId = value;
 					SendPropertyChanged("ItemId");
 					((IEntityServices)this).ForceDetectChanges();
 				}
			}
		}
		
		/// <summary>
		/// If this line item is an inventory or service item, the ID of the activity (produce or service - respectively).
		/// </summary>
		/// <value>
		/// If this line item is an inventory or service item, the ID of the activity (produce or service - respectively).
		/// </value>
		[Mapped]
		[Column("ActivityId")]
		public int? ActivityId
		{
			get
			{
				return _ActivityId;
			}
			
			set
			{
				if (_ActivityId.GetValueOrDefault() != value.GetValueOrDefault() || 
 _ActivityId.HasValue != value.HasValue)
				{
 					SendPropertyChanging();
 					_ActivityId = value;
 					SendPropertyChanged("ActivityId");
 					((IEntityServices)this).ForceDetectChanges();
 				}
			}
		}
		[Mapped]
		public PFPurchaseQuote PurchaseQuote
		{
			get
			{
				// Gives the lazy loader the chance to load the link on first read; without one
				// attached, the getter returns whatever the field already holds.
				if (_LazyLoader != null)
				{
					_LazyLoader.Load(this, "PurchaseQuote");
				}
				// Called with the field value even when that value is null.
				_LoadInvoker?.Invoke(this._PurchaseQuote);

				return _PurchaseQuote;
			}
			
			set
			{
				var _WrappedEntityValue = _PurchaseQuote;
				// Compares by reference, so assigning the same instance again raises no events and
				// does not re-add the line to the collection.
				if (_WrappedEntityValue != value)
				{
					SendPropertyChanging();
	
					if (_WrappedEntityValue != null)
					{
						// The field is cleared before removing this line from the old parent's
						// collection, so any handler that reads this line during the removal sees
						// it as already detached.
						_PurchaseQuote = null;
						_WrappedEntityValue.PurchaseQuoteLine.Remove(this); 
					}
					_PurchaseQuote = value;
					if (value != null)
					{
						// The line is added to the new parent's collection after the field is set,
						// keeping both sides of the link consistent; setting ParentPurchaseQuoteId
						// directly does not touch the collection or the navigation field.
						value.PurchaseQuoteLine.Add(this);
						// The foreign key is copied from the new parent's RealId at the moment of
						// assignment, so if the parent is unsaved its 0 is stored here and is not
						// refreshed by this class when the parent later gets a key.
						_ParentPurchaseQuoteId = ((IEntityServices)value).RealId;
					}
					else
					{
						// Clearing the parent sets the non-nullable key to 0 rather than null,
						// because the column cannot hold null.
						_ParentPurchaseQuoteId = default(int);
					}
	
					SendPropertyChanged("PurchaseQuote");
					((IEntityServices)this).ForceDetectChanges();
				}
			}
		}
		
		[Mapped]
		public PFAccount Account
		{
			get
			{
				if (_LazyLoader != null)
				{
					_LazyLoader.Load(this, "Account");
				}
				_LoadInvoker?.Invoke(this._Account);

				return _Account;
			}
			
			set
			{
				var _WrappedEntityValue = _Account;
				if (_WrappedEntityValue != value)
				{
					SendPropertyChanging();
	
					if (_WrappedEntityValue != null)
					{
						_Account = null;
						_WrappedEntityValue.PurchaseQuoteLine.Remove(this); 
					}
					_Account = value;
					if (value != null)
					{
						value.PurchaseQuoteLine.Add(this);
						_AccountId = ((IEntityServices)value).RealId;
					}
					else
					{
						_AccountId = default(int?);
					}
	
					SendPropertyChanged("Account");
					((IEntityServices)this).ForceDetectChanges();
				}
			}
		}
		
		[Mapped]
		public PFJob Job
		{
			get
			{
				if (_LazyLoader != null)
				{
					_LazyLoader.Load(this, "Job");
				}
				_LoadInvoker?.Invoke(this._Job);

				return _Job;
			}
			
			set
			{
				var _WrappedEntityValue = _Job;
				if (_WrappedEntityValue != value)
				{
					SendPropertyChanging();
	
					if (_WrappedEntityValue != null)
					{
						_Job = null;
						_WrappedEntityValue.PurchaseQuoteLine.Remove(this); 
					}
					_Job = value;
					if (value != null)
					{
						value.PurchaseQuoteLine.Add(this);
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
		
		[Mapped]
		public PFTaxTransaction TaxTransaction
		{
			get
			{
				if (_LazyLoader != null)
				{
					_LazyLoader.Load(this, "TaxTransaction");
				}
				_LoadInvoker?.Invoke(this._TaxTransaction);

				return _TaxTransaction;
			}
			
			set
			{
				var _WrappedEntityValue = _TaxTransaction;
				if (_WrappedEntityValue != value)
				{
					SendPropertyChanging();
	
					if (_WrappedEntityValue != null)
					{
						_TaxTransaction = null;
						_WrappedEntityValue.PurchaseQuoteLine.Remove(this); 
					}
					_TaxTransaction = value;
					if (value != null)
					{
						value.PurchaseQuoteLine.Add(this);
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
		
		[Mapped]
		public PFItem Item
		{
			get
			{
				if (_LazyLoader != null)
				{
					_LazyLoader.Load(this, "Item");
				}
				_LoadInvoker?.Invoke(this._Item);

				return _Item;
			}
			
			set
			{
				var _WrappedEntityValue = _Item;
				if (_WrappedEntityValue != value)
				{
					SendPropertyChanging();
	
					if (_WrappedEntityValue != null)
					{
						_Item = null;
						_WrappedEntityValue.PurchaseQuoteLine.Remove(this); 
					}
					_Item = value;
					if (value != null)
					{
						value.PurchaseQuoteLine.Add(this);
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
		
		[Mapped]
		public PFActivity Activity
		{
			get
			{
				if (_LazyLoader != null)
				{
					_LazyLoader.Load(this, "Activity");
				}
				_LoadInvoker?.Invoke(this._Activity);

				return _Activity;
			}
			
			set
			{
				var _WrappedEntityValue = _Activity;
				if (_WrappedEntityValue != value)
				{
					SendPropertyChanging();
	
					if (_WrappedEntityValue != null)
					{
						_Activity = null;
						_WrappedEntityValue.PurchaseQuoteLine.Remove(this); 
					}
					_Activity = value;
					if (value != null)
					{
						value.PurchaseQuoteLine.Add(this);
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
		#endregion

		#region INotifyPropertyChanged stuff
		
		/// <summary>
		/// The events are excluded from serialization so that subscribers are not carried along
		/// with the entity.
		/// </summary>
		[field:NonSerialized]
		public event PropertyChangingEventHandler PropertyChanging;
		
		[field:NonSerialized]
		public event PropertyChangedEventHandler PropertyChanged;
		
 		/// <summary>
 		/// One shared args instance with an empty property name is used for every PropertyChanging
 		/// event, so listeners cannot tell which property is about to change.
 		/// </summary>
 		private static PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs(String.Empty);
 		
 		/// <summary>
 		/// Yields the stored key even before the row is saved; for a new line that is still its
 		/// default of 0, so links built from an unsaved related entity pick up 0 as the foreign
 		/// key.
 		/// </summary>
 		int IEntityServices.RealId
		{
			get
			{
				return _RecordID;
			}
		}

 		/// <summary>
 		/// Raised before the new value is stored, so a listener can still read the old value.
 		/// </summary>
 		protected virtual void SendPropertyChanging()
 		{
 			if (PropertyChanging != null)
 			{
 				PropertyChanging(this, emptyChangingEventArgs);
 			}
 		}
 		
		protected virtual void SendPropertyChanged(String propertyName)
		{
			if (PropertyChanged != null)
			{
				PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
			}
		}
		#endregion

		#region IEntityServices

		void IEntityServices.SetServices(Func<ILazyLoader> lazyLoader, Func<ILoadInvoker> loadInvoker, Func<IForceDetectChanges> forceDetectChanges)
		{
            // Services are set only where none are attached yet, so loaders passed to the
            // constructor or set earlier are kept; call ClearServices first to replace them.
            if (_LazyLoader == null)
            {
                _LazyLoader = lazyLoader.Invoke();
            }
            if (_LoadInvoker == null)
            {
                _LoadInvoker = loadInvoker.Invoke();
            }
            if (_ForceDetectChanges == null)
            {
                _ForceDetectChanges = forceDetectChanges.Invoke();
            }
		}

		void IEntityServices.ClearServices()
		{
			_LazyLoader = null;
			_LoadInvoker = null;
			_ForceDetectChanges = null;
		}

		/// <summary>
		/// Does nothing until services are attached, so changes made to a detached entity raise
		/// events but do not trigger change detection.
		/// </summary>
		void IEntityServices.ForceDetectChanges()
		{
			if (_ForceDetectChanges != null)
			{
				_ForceDetectChanges.ForceDetectChanges();
			}
		}

		/// <summary>
		/// Resets the key to 0, for example so a copied entity can be inserted as a new row;
		/// ChangeCtr is left untouched.
		/// </summary>
		void IEntityServices.ResetEntityId()
		{
			_RecordID = default(int);
		}
		#endregion
	}
}
