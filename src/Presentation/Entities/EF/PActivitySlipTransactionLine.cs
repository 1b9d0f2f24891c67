/*
 * Maps one row of the ActivitySlipTransactionLine table to an entity that belongs to an activity
 * slip and, optionally, to an activity slip transaction. Setters skip unchanged values and
 * otherwise raise PropertyChanging, store the value, raise PropertyChanged and force change
 * detection. The three nullable decimals and PaidToEmployeeAmount are first test-converted to SQL
 * decimal(19,6), and a failed conversion surfaces as HuxleyDataException. The two reference
 * setters leave the previous parent's ActivitySlipTransactionLine collection, join the new one and
 * copy the parent's RealId into the matching foreign key. Services arrive through the constructor
 * or SetServices.
 */
using VALNEVIK.Huxley.API;
using VALNEVIK.Huxley.Utilities.Context;
using System;
using System.ComponentModel;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using Microsoft.EntityFrameworkCore.Infrastructure;

namespace VALNEVIK.Huxley.Presentation.Entities.EF {
	[Serializable()]
	[Table("ActivitySlipTransactionLine")]
	public class PActivitySlipTransactionLine : IEFPresentationEntity
	{	
		private int _RecordID;
		private byte[] _ChangeCtr;
		private int? _ActivitySlipTransactionId;
		private decimal? _Amount;
		private decimal? _Units;
		private decimal? _CostOfSale;
		/// <summary>
		/// Not nullable, so its setter always runs the precision check.
		/// </summary>
		private decimal _PaidToEmployeeAmount;
		/// <summary>
		/// Not nullable, so detaching the slip resets it to 0 rather than null.
		/// </summary>
		private int _ActivitySlipId;
		private PActivitySlip _ActivitySlip ;
		private PActivitySlipTransaction _ActivitySlipTransaction ;

		#region Constructors
		public PActivitySlipTransactionLine() 
		{
			_ActivitySlip = null;
			_ActivitySlipTransaction = null;
		}

		/// <summary>
		/// Services given here survive later SetServices calls, which only fill null fields.
		/// </summary>
		public PActivitySlipTransactionLine(ILazyLoader lazyLoader, ILoadInvoker loadInvoker) : this()
		{
			_LazyLoader = lazyLoader;
			_LoadInvoker = loadInvoker;
		}
		#endregion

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
				if(_RecordID != value)
				{
					SendPropertyChanging();
					_RecordID = value;
					SendPropertyChanged("RecordID");
					((IEntityServices)this).ForceDetectChanges();
	            }
			}
		}
		

		[Mapped]
		[TimestampAttribute()]
		[Column("ChangeCtr")]
		public byte[] ChangeCtr
		{
			get
			{
				return _ChangeCtr;
			}
			set
			{
				if(_ChangeCtr != value)
				{
					SendPropertyChanging();
					_ChangeCtr = value;
					SendPropertyChanged("ChangeCtr");
					((IEntityServices)this).ForceDetectChanges();
	            }
			}
		}
		

		[Mapped]
		[Column("ActivitySlipTransactionId")]
		public int? ActivitySlipTransactionId
		{
			get
			{
				return _ActivitySlipTransactionId;
			}
			set
			{
				if(_ActivitySlipTransactionId != value)
				{
					SendPropertyChanging();
					_ActivitySlipTransactionId = value;
					SendPropertyChanged("ActivitySlipTransactionId");
					((IEntityServices)this).ForceDetectChanges();
	            }
			}
		}
		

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
				if(_Amount != value)
				{
					// Null bypasses validation. The conversion result is discarded and only its
					// exception matters, so a value with more than 13 integer digits (19 minus
					// scale 6), such as 10000000000000, is rejected while the original decimal is
					// what gets stored.
					if (value != null)
					{
						try {
						System.Data.SqlTypes.SqlDecimal.ConvertToPrecScale(new System.Data.SqlTypes.SqlDecimal((decimal)value), 19, 6);
						}
						catch(Exception ex) {
    					    throw new HuxleyDataException(ExceptionCodes.InvalidData,ex);
						}
					}
					SendPropertyChanging();
					_Amount = value;
					SendPropertyChanged("Amount");
					((IEntityServices)this).ForceDetectChanges();
	            }
			}
		}
		

		[Mapped]
		[Column("Units")]
		public decimal? Units
		{
			get
			{
				return _Units;
			}
			set
			{
				if(_Units != value)
				{
					if (value != null)
					{
						try {
						System.Data.SqlTypes.SqlDecimal.ConvertToPrecScale(new System.Data.SqlTypes.SqlDecimal((decimal)value), 19, 6);
						}
						catch(Exception ex) {
    					    throw new HuxleyDataException(ExceptionCodes.InvalidData,ex);
						}
					}
					SendPropertyChanging();
					_Units = value;
					SendPropertyChanged("Units");
					((IEntityServices)this).ForceDetectChanges();
	            }
			}
		}
		

		[Mapped]
		[Column("CostOfSale")]
		public decimal? CostOfSale
		{
			get
			{
				return _CostOfSale;
			}
			set
			{
				if(_CostOfSale != value)
				{
					if (value != null)
					{
						try {
						System.Data.SqlTypes.SqlDecimal.ConvertToPrecScale(new System.Data.SqlTypes.SqlDecimal((decimal)value), 19, 6);
						}
						catch(Exception ex) {
    					    throw new HuxleyDataException(ExceptionCodes.InvalidData,ex);
						}
					}
					SendPropertyChanging();
					_CostOfSale = value;
					SendPropertyChanged("CostOfSale");
					((IEntityServices)this).ForceDetectChanges();
	            }
			}
		}
		

		[Mapped]
		[Column("PaidToEmployeeAmount")]
		public decimal PaidToEmployeeAmount
		{
			get
			{
				return _PaidToEmployeeAmount;
			}
			set
			{
				if(_PaidToEmployeeAmount != value)
				{
						// No null case here, so every changed value is validated before any event
						// is raised.
						try {
						System.Data.SqlTypes.SqlDecimal.ConvertToPrecScale(new System.Data.SqlTypes.SqlDecimal((decimal)value), 19, 6);
						}
						catch(Exception ex) {
    					    throw new HuxleyDataException(ExceptionCodes.InvalidData,ex);
						}
					SendPropertyChanging();
					_PaidToEmployeeAmount = value;
					SendPropertyChanged("PaidToEmployeeAmount");
					((IEntityServices)this).ForceDetectChanges();
	            }
			}
		}
		

		[Mapped]
		[Column("ActivitySlipId")]
		public int ActivitySlipId
		{
			get
			{
				return _ActivitySlipId;
			}
			set
			{
				if(_ActivitySlipId != value)
				{
					SendPropertyChanging();
					_ActivitySlipId = value;
					SendPropertyChanged("ActivitySlipId");
					((IEntityServices)this).ForceDetectChanges();
	            }
			}
		}
		

		[Mapped]
		public PActivitySlip ActivitySlip
		{
			get
			{
                _LazyLoader?.Load(this, "ActivitySlip");
                _LoadInvoker?.Invoke(_ActivitySlip);
                return _ActivitySlip;
			}
			set
			{
				// Reference comparison is what stops re-entrant calls from looping when the slip's
				// collection assigns the same slip back.
				if (!ReferenceEquals(_ActivitySlip, value))
				{
					SendPropertyChanging();
					var previousValue = _ActivitySlip;
					if (previousValue != null)
					{
                        // Cleared before removing from the old slip's collection, so a re-entrant
                        // null assignment sees no change.
                        _ActivitySlip = null;
						previousValue.ActivitySlipTransactionLine.Remove(this);
					}
					_ActivitySlip = value;
					if (value != null)
					{
						// The getter used here runs the lazy loader on the new slip before this
						// line is added.
						value.ActivitySlipTransactionLine.Add(this);
                        // update foreign key values
						_ActivitySlipId = ((IEntityServices)value).RealId;
					}
					else
					{
						// An int foreign key cannot be null, so 0 marks no slip.
						_ActivitySlipId = default(int);
					}
					SendPropertyChanged("ActivitySlip");
					((IEntityServices)this).ForceDetectChanges();
	            }
			}
		}
		

		[Mapped]
		public PActivitySlipTransaction ActivitySlipTransaction
		{
			get
			{
                _LazyLoader?.Load(this, "ActivitySlipTransaction");
                _LoadInvoker?.Invoke(_ActivitySlipTransaction);
                return _ActivitySlipTransaction;
			}
			set
			{
				// The transaction's attach handler assigns this property; if Add on the
				// transaction's collection triggers that handler again, the field already holds
				// the same transaction and the call returns here.
				if (!ReferenceEquals(_ActivitySlipTransaction, value))
				{
					SendPropertyChanging();
					var previousValue = _ActivitySlipTransaction;
					if (previousValue != null)
					{
                        _ActivitySlipTransaction = null;
						previousValue.ActivitySlipTransactionLine.Remove(this);
					}
					_ActivitySlipTransaction = value;
					if (value != null)
					{
						// The foreign key takes the transaction's RealId at this moment, e.g. 7 if
						// its RecordID is 7.
						value.ActivitySlipTransactionLine.Add(this);
                        // update foreign key values
						_ActivitySlipTransactionId = ((IEntityServices)value).RealId;
					}
					else
					{
						// Clearing the transaction nulls the foreign key, unlike ActivitySlipId,
						// which falls to 0.
						_ActivitySlipTransactionId = null;
					}
					SendPropertyChanged("ActivitySlipTransaction");
					((IEntityServices)this).ForceDetectChanges();
	            }
			}
		}

		#region Event Handlers

	    /// <summary>
	    /// One shared instance with an empty property name, so PropertyChanging never says which
	    /// property is changing.
	    /// </summary>
	    private static PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs(String.Empty);

		[field: NonSerialized]
		public event PropertyChangingEventHandler PropertyChanging;
		[field: NonSerialized]
		public event PropertyChangedEventHandler PropertyChanged;
		protected virtual void SendPropertyChanging()
		{
		    // Copying the delegate to a local means a handler removed between the check and the
		    // call cannot cause a null dereference.
		    var handler = PropertyChanging;
		    handler?.Invoke(this, emptyChangingEventArgs);
		}

		protected virtual void SendPropertyChanged(String propertyName)
		{
		    var handler = PropertyChanged;
		    handler?.Invoke(this, new PropertyChangedEventArgs(propertyName));
		}

        #endregion

        #region IEntityServices Implementation

	    /// <summary>
	    /// After deserialization these are null, and the lazy loading and change detection calls
	    /// are skipped until SetServices runs.
	    /// </summary>
	    [NonSerialized] 
        protected ILazyLoader _LazyLoader;
	    [NonSerialized] 
        protected ILoadInvoker _LoadInvoker;
	    [NonSerialized] 
        protected IForceDetectChanges _ForceDetectChanges;

        /// <summary>
        /// The factories are invoked only for services that are still null.
        /// </summary>
        void IEntityServices.SetServices(Func<ILazyLoader> lazyLoader, Func<ILoadInvoker> loadInvoker, Func<IForceDetectChanges> forceDetectChanges)
        {
            _LazyLoader = _LazyLoader ?? lazyLoader();
            _LoadInvoker = _LoadInvoker ?? loadInvoker();
            _ForceDetectChanges = _ForceDetectChanges ?? forceDetectChanges();
        }

        void IEntityServices.ClearServices()
        {
            _LazyLoader = null;
            _LoadInvoker = null;
            _ForceDetectChanges = null;
        }

        void IEntityServices.ForceDetectChanges()
        {
            _ForceDetectChanges?.ForceDetectChanges();
        }

        /// <summary>
        /// Writes the field directly, so no events fire and no change detection is forced.
        /// </summary>
        void IEntityServices.ResetEntityId()
        {
            _RecordID = 0;
        }

        int IEntityServices.RealId => _RecordID;

        #endregion
    }
}
