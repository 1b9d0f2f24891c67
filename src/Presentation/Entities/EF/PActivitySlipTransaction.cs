/*
 * Maps one row of the ActivitySlipTransaction table to an entity that keeps its card and its child
 * collections linked in both directions. Each scalar or reference setter does nothing when the
 * value is unchanged. Otherwise it raises PropertyChanging, stores the value, raises
 * PropertyChanged and then asks the injected change detector to rescan. Navigation getters run the
 * lazy loader and the load invoker before returning the field. Each child collection is a
 * NotifyingHashSet built with attach and detach handlers, which set or clear the child's
 * ActivitySlipTransaction back-reference.
 */
using VALNEVIK.Huxley.API;
using VALNEVIK.Huxley.Utilities.Context;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using Microsoft.EntityFrameworkCore.Infrastructure;

namespace VALNEVIK.Huxley.Presentation.Entities.EF {
	[Serializable()]
	[Table("ActivitySlipTransaction")]
	public class PActivitySlipTransaction : IEFPresentationEntity
	{	
		/// <summary>
		/// Key value; RealId returns it, and the line entity copies it into its
		/// ActivitySlipTransactionId when this transaction is assigned, so the child holds whatever
		/// value this field had at that moment.
		/// </summary>
		private int _RecordID;
		private byte[] _ChangeCtr;
		private int? _CustomerId;
		private DateTime? _ActivitySlipTransactionDate;
		private string _Memo;
		private PCard _Card ;
		private ICollection<PActivitySlipTransactionLine> _ActivitySlipTransactionLine;
		private ICollection<PSaleEvent> _SaleEvent;
		private ICollection<PEmployeePaymentEvent> _EmployeePaymentEvent;
		private ICollection<PSaleOrder> _SaleOrder;
		private ICollection<PSaleQuote> _SaleQuote;

		#region Constructors
		public PActivitySlipTransaction() 
		{
			_Card = null;
			// Each set gets this owner and a matching attach/detach pair, so changes made through
			// the collection can be mirrored on the child's back-reference.
			_ActivitySlipTransactionLine = new NotifyingHashSet<PActivitySlipTransactionLine>(this, attach_ActivitySlipTransactionLine, detach_ActivitySlipTransactionLine);
			_SaleEvent = new NotifyingHashSet<PSaleEvent>(this, attach_SaleEvent, detach_SaleEvent);
			_EmployeePaymentEvent = new NotifyingHashSet<PEmployeePaymentEvent>(this, attach_EmployeePaymentEvent, detach_EmployeePaymentEvent);
			_SaleOrder = new NotifyingHashSet<PSaleOrder>(this, attach_SaleOrder, detach_SaleOrder);
			_SaleQuote = new NotifyingHashSet<PSaleQuote>(this, attach_SaleQuote, detach_SaleQuote);
		}

		/// <summary>
		/// Services passed here take precedence, because SetServices only fills fields that are
		/// still null.
		/// </summary>
		public PActivitySlipTransaction(ILazyLoader lazyLoader, ILoadInvoker loadInvoker) : this()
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
				// Unchanged values return early, so no events are raised and no change detection
				// is forced.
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
				// For a byte array, != compares references, so assigning a new array with
				// identical bytes still counts as a change.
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
		[Column("CustomerId")]
		public int? CustomerId
		{
			get
			{
				return _CustomerId;
			}
			set
			{
				if(_CustomerId != value)
				{
					SendPropertyChanging();
					_CustomerId = value;
					SendPropertyChanged("CustomerId");
					((IEntityServices)this).ForceDetectChanges();
	            }
			}
		}
		

		[Mapped]
		[Column("ActivitySlipTransactionDate", TypeName = "datetime")]
		public DateTime? ActivitySlipTransactionDate
		{
			get
			{
				return _ActivitySlipTransactionDate;
			}
			set
			{
				if(_ActivitySlipTransactionDate != value)
				{
					// Null skips the range check and is stored as is; a non-null value outside
					// SqlDateTime.MinValue to MaxValue throws before any event is raised, e.g.
					// default(DateTime) is below the minimum.
					if (value != null)
					{
						DateTime objValue = System.Convert.ToDateTime(value);
						if (objValue < (DateTime)System.Data.SqlTypes.SqlDateTime.MinValue )
    					{
        					throw new HuxleyDataException(ExceptionCodes.InvalidData, "Invalid Date", new object[] { value });
						}
						if (objValue > (DateTime)System.Data.SqlTypes.SqlDateTime.MaxValue )
    					{
        					throw new HuxleyDataException(ExceptionCodes.InvalidData, "Invalid Date", new object[] { value });
						}
					}
					SendPropertyChanging();
					_ActivitySlipTransactionDate = value;
					SendPropertyChanged("ActivitySlipTransactionDate");
					((IEntityServices)this).ForceDetectChanges();
	            }
			}
		}
		

		[Mapped]
		[StringLength(255)]
		[Column("Memo")]
		public string Memo
		{
			get
			{
				return _Memo;
			}
			set
			{
				if(_Memo != value)
				{
					SendPropertyChanging();
					_Memo = value;
					SendPropertyChanged("Memo");
					((IEntityServices)this).ForceDetectChanges();
	            }
			}
		}
		

		[Mapped]
		public PCard Card
		{
			get
			{
                // The lazy loader is asked to populate the navigation first, and only then is the
                // load invoker handed the field's current value.
                _LazyLoader?.Load(this, "Card");
                _LoadInvoker?.Invoke(_Card);
                return _Card;
			}
			set
			{
				// Reference comparison, so a different but equal card object still counts as a
				// change.
				if (!ReferenceEquals(_Card, value))
				{
					SendPropertyChanging();
					var previousValue = _Card;
					if (previousValue != null)
					{
                        // The field is cleared before leaving the old card's collection; if that
                        // removal re-enters this setter with null, the reference check sees no
                        // change and returns.
                        _Card = null;
						previousValue.ActivitySlipTransaction.Remove(this);
					}
					// Stored before joining the new card's collection, so a re-entrant assignment
					// of the same card is ignored.
					_Card = value;
					if (value != null)
					{
						// CustomerId is written to the field directly, so it raises no CustomerId
						// events of its own; a card whose RealId is 42 yields CustomerId 42.
						value.ActivitySlipTransaction.Add(this);
                        // update foreign key values
						_CustomerId = ((IEntityServices)value).RealId;
					}
					else
					{
						// Clearing the card also clears the foreign key.
						_CustomerId = null;
					}
					SendPropertyChanged("Card");
					((IEntityServices)this).ForceDetectChanges();
	            }
			}
		}
		

		[Mapped]
		public  ICollection<PActivitySlipTransactionLine> ActivitySlipTransactionLine
		{
			get
			{
				// The lazy loader is called on every read, not only the first.
				_LazyLoader?.Load(this, "ActivitySlipTransactionLine");
				_LoadInvoker?.Invoke(_ActivitySlipTransactionLine);
				return _ActivitySlipTransactionLine;
			}
			set
			{
				// Replacing a collection raises no property events; services are injected only
				// when the new value is a NotifyingHashSet, and any other collection type is
				// stored as is.
				_ActivitySlipTransactionLine = value;
                (_ActivitySlipTransactionLine as NotifyingHashSet<PActivitySlipTransactionLine>)?.InjectEntityServices(this);
				((IEntityServices)this).ForceDetectChanges();
			}
		}
		

		[Mapped]
		public  ICollection<PSaleEvent> SaleEvent
		{
			get
			{
				_LazyLoader?.Load(this, "SaleEvent");
				_LoadInvoker?.Invoke(_SaleEvent);
				return _SaleEvent;
			}
			set
			{
				_SaleEvent = value;
                (_SaleEvent as NotifyingHashSet<PSaleEvent>)?.InjectEntityServices(this);
				((IEntityServices)this).ForceDetectChanges();
			}
		}
		

		[Mapped]
		public  ICollection<PEmployeePaymentEvent> EmployeePaymentEvent
		{
			get
			{
				_LazyLoader?.Load(this, "EmployeePaymentEvent");
				_LoadInvoker?.Invoke(_EmployeePaymentEvent);
				return _EmployeePaymentEvent;
			}
			set
			{
				_EmployeePaymentEvent = value;
                (_EmployeePaymentEvent as NotifyingHashSet<PEmployeePaymentEvent>)?.InjectEntityServices(this);
				((IEntityServices)this).ForceDetectChanges();
			}
		}
		

		[Mapped]
		public  ICollection<PSaleOrder> SaleOrder
		{
			get
			{
				_LazyLoader?.Load(this, "SaleOrder");
				_LoadInvoker?.Invoke(_SaleOrder);
				return _SaleOrder;
			}
			set
			{
				_SaleOrder = value;
                (_SaleOrder as NotifyingHashSet<PSaleOrder>)?.InjectEntityServices(this);
				((IEntityServices)this).ForceDetectChanges();
			}
		}
		

		[Mapped]
		public  ICollection<PSaleQuote> SaleQuote
		{
			get
			{
				_LazyLoader?.Load(this, "SaleQuote");
				_LoadInvoker?.Invoke(_SaleQuote);
				return _SaleQuote;
			}
			set
			{
				_SaleQuote = value;
                (_SaleQuote as NotifyingHashSet<PSaleQuote>)?.InjectEntityServices(this);
				((IEntityServices)this).ForceDetectChanges();
			}
		}

		#region Event Handlers

	    /// <summary>
	    /// One shared instance with an empty property name, so PropertyChanging never says which
	    /// property is changing.
	    /// </summary>
	    private static PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs(String.Empty);

		/// <summary>
		/// Subscribers are kept out of serialization.
		/// </summary>
		[field: NonSerialized]
		public event PropertyChangingEventHandler PropertyChanging;
		[field: NonSerialized]
		public event PropertyChangedEventHandler PropertyChanged;


	    protected virtual void SendPropertyChanging()
	    {
	        // Copying to a local means a subscriber removed between the null check and the call
	        // cannot cause a null dereference.
	        var handler = PropertyChanging;
	        handler?.Invoke(this, emptyChangingEventArgs);
	    }

		protected virtual void SendPropertyChanged(String propertyName)
		{
            var handler = PropertyChanged;
		    handler?.Invoke(this, new PropertyChangedEventArgs(propertyName));
		}
    
		/// <summary>
		/// Assigning the back-reference runs the child's setter, which adds the child to this
		/// collection and copies this RecordID into its foreign key.
		/// </summary>
		private void attach_ActivitySlipTransactionLine(PActivitySlipTransactionLine entity)
		{
			SendPropertyChanging();
			entity.ActivitySlipTransaction = this;
		}
    
		/// <summary>
		/// Setting null makes the child's setter remove it from this collection and null its
		/// foreign key.
		/// </summary>
		private void detach_ActivitySlipTransactionLine(PActivitySlipTransactionLine entity)
		{
			SendPropertyChanging();
			entity.ActivitySlipTransaction = null;
		}

		/// <summary>
		/// The remaining pairs follow the same pattern for their child types.
		/// </summary>
		private void attach_SaleEvent(PSaleEvent entity)
		{
			SendPropertyChanging();
			entity.ActivitySlipTransaction = this;
		}
    
		private void detach_SaleEvent(PSaleEvent entity)
		{
			SendPropertyChanging();
			entity.ActivitySlipTransaction = null;
		}

		private void attach_EmployeePaymentEvent(PEmployeePaymentEvent entity)
		{
			SendPropertyChanging();
			entity.ActivitySlipTransaction = this;
		}
    
		private void detach_EmployeePaymentEvent(PEmployeePaymentEvent entity)
		{
			SendPropertyChanging();
			entity.ActivitySlipTransaction = null;
		}

		private void attach_SaleOrder(PSaleOrder entity)
		{
			SendPropertyChanging();
			entity.ActivitySlipTransaction = this;
		}
    
		private void detach_SaleOrder(PSaleOrder entity)
		{
			SendPropertyChanging();
			entity.ActivitySlipTransaction = null;
		}

		private void attach_SaleQuote(PSaleQuote entity)
		{
			SendPropertyChanging();
			entity.ActivitySlipTransaction = this;
		}
    
		private void detach_SaleQuote(PSaleQuote entity)
		{
			SendPropertyChanging();
			entity.ActivitySlipTransaction = null;
		}

        #endregion

        #region IEntityServices Implementation

	    /// <summary>
	    /// After deserialization these are null, and every ?. call on them is skipped until
	    /// SetServices runs.
	    /// </summary>
	    [NonSerialized] 
        protected ILazyLoader _LazyLoader;
	    [NonSerialized] 
        protected ILoadInvoker _LoadInvoker;
	    [NonSerialized] 
        protected IForceDetectChanges _ForceDetectChanges;

        /// <summary>
        /// The factories are invoked only for services that are still null, so existing services
        /// are kept.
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
