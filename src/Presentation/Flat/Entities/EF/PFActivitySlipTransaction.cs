/*
 * Represents one row of the ActivitySlipTransaction table as a change-notifying entity. Each
 * scalar setter does nothing when the value is unchanged; otherwise it raises PropertyChanging,
 * stores the value, raises PropertyChanged and asks the injected detector to detect changes. The
 * Card reference keeps the card's inverse collection and CustomerId in step with it. Each child
 * collection is a NotifyingHashSet whose attach and detach callbacks point the child's
 * back-reference at this entity or clear it. The three services come from the second constructor
 * or from SetServices, are not serialized, and are dropped by ClearServices.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using VALNEVIK.Huxley.API;
using VALNEVIK.Huxley.Utilities.Context;
using Microsoft.EntityFrameworkCore.Infrastructure;

namespace VALNEVIK.Huxley.Presentation.Flat.Entities.EF
{
	[Serializable]
	[Table(@"ActivitySlipTransaction")]
	public class PFActivitySlipTransaction : IEFFlatPresentationEntity, IEntity, INotifyPropertyChanging, INotifyPropertyChanged, IEntityServices
    {
		/// <summary>
		/// One shared instance with an empty property name is reused for every PropertyChanging
		/// raise, so listeners are not told which property is about to change.
		/// </summary>
		private static PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs(String.Empty);
        
		private int _RecordID;
		private byte[] _ChangeCtr;
		private DateTime? _ActivitySlipTransactionDate;
		private string _Memo;
		private int? _CustomerId;
		private PFCard _Card;
		private System.Collections.Generic.ICollection<PFActivitySlipTransactionLine> _ActivitySlipTransactionLine;
		private System.Collections.Generic.ICollection<PFBusinessEvent> _BusinessEvent;
		private System.Collections.Generic.ICollection<PFSaleOrder> _SaleOrder;
		private System.Collections.Generic.ICollection<PFSaleQuote> _SaleQuote;
		/// <summary>
		/// These services are null until a constructor or SetServices supplies them, and every use
		/// checks for null first, so an entity without them still works but never loads lazily or
		/// forces change detection.
		/// </summary>
		[NonSerialized]
		protected ILazyLoader _LazyLoader;
		[NonSerialized]
		protected ILoadInvoker _LoadInvoker;
		[NonSerialized]
		protected IForceDetectChanges _ForceDetectChanges;

        #region Constructors

        public PFActivitySlipTransaction()
        {    
			_Card = null;
			// Passing the attach and detach handlers ties each set to this entity, so adding a
			// child to the set points the child back at this transaction and removing it clears
			// that link.
			_ActivitySlipTransactionLine = new NotifyingHashSet<PFActivitySlipTransactionLine>(this, attach_ActivitySlipTransactionLine, detach_ActivitySlipTransactionLine);
			_BusinessEvent = new NotifyingHashSet<PFBusinessEvent>(this, attach_BusinessEvent, detach_BusinessEvent);
			_SaleOrder = new NotifyingHashSet<PFSaleOrder>(this, attach_SaleOrder, detach_SaleOrder);
			_SaleQuote = new NotifyingHashSet<PFSaleQuote>(this, attach_SaleQuote, detach_SaleQuote);
		}

		public PFActivitySlipTransaction(ILazyLoader lazyLoader, ILoadInvoker loadInvoker)
            : this()
        {
            _LazyLoader = lazyLoader;
            _LoadInvoker = loadInvoker;
        }
		
		#endregion

		#region Public Properties
		[Mapped, Key]
		[Column(@"RecordID")]
		public int RecordID
		{
			get
			{
				return _RecordID;
			}
			set
			{
				// An equal value returns early, so assigning the current value raises no events
				// and forces no change detection.
				if (_RecordID != value)
				{
					SendPropertyChanging();
					_RecordID = value;
					SendPropertyChanged(@"RecordID");
					(this as IEntityServices).ForceDetectChanges();
				}
			}
		}

		[Mapped, Timestamp]
		[Column(@"ChangeCtr")]
		public byte[] ChangeCtr
		{
			get
			{
				return _ChangeCtr;
			}
			set
			{
				// The comparison is by array reference, so assigning a new array with the same
				// bytes still counts as a change.
				if (_ChangeCtr != value)
				{
					SendPropertyChanging();
					_ChangeCtr = value;
					SendPropertyChanged(@"ChangeCtr");
					(this as IEntityServices).ForceDetectChanges();
				}
			}
		}

		[Mapped]
		[Column(@"ActivitySlipTransactionDate", TypeName = @"datetime")]
		public DateTime? ActivitySlipTransactionDate
		{
			get
			{
				return _ActivitySlipTransactionDate;
			}
			set
			{
				if (_ActivitySlipTransactionDate != value)
				{
					if (value.HasValue)
                    {
                        // The range check runs before any event, so an out-of-range value leaves
                        // the field and listeners untouched; for example DateTime.MinValue, year
                        // 1, is below SqlDateTime.MinValue, 1 January 1753, and throws.
                        if (value.Value < (DateTime)System.Data.SqlTypes.SqlDateTime.MinValue 
                            || value.Value > (DateTime)System.Data.SqlTypes.SqlDateTime.MaxValue) { 
                            throw new HuxleyDataException(ExceptionCodes.DataError, @"Invalid Date", value 
                            );
                        }
                    }
					SendPropertyChanging();
					_ActivitySlipTransactionDate = value;
					SendPropertyChanged(@"ActivitySlipTransactionDate");
					(this as IEntityServices).ForceDetectChanges();
				}
			}
		}

		[Mapped]
		[StringLength(255)]
		[Column(@"Memo")]
		public string Memo
		{
			get
			{
				return _Memo;
			}
			set
			{
				if (_Memo != value)
				{
					SendPropertyChanging();
					_Memo = value;
					SendPropertyChanged(@"Memo");
					(this as IEntityServices).ForceDetectChanges();
				}
			}
		}

		[Mapped]
		[Column(@"CustomerId")]
		public int? CustomerId
		{
			get
			{
				return _CustomerId;
			}
			set
			{
				if (_CustomerId != value)
				{
					SendPropertyChanging();
					_CustomerId = value;
					SendPropertyChanged(@"CustomerId");
					(this as IEntityServices).ForceDetectChanges();
				}
			}
		}
		#endregion
		
		#region Navigation Properties

		[Mapped]
		public PFCard Card
		{
			get
			{
				// The lazy loader runs first so that the load invoker and the caller see the
				// loaded card; with both services null the field is returned as it stands.
				if (_LazyLoader != null) _LazyLoader.Load(this, @"Card");
                if (_LoadInvoker != null) _LoadInvoker.Invoke(_Card);
				return _Card;
			}
			set
			{
				if (_Card != value)
				{
					SendPropertyChanging();
					// The field is cleared before the old card's collection is touched, so if that
					// removal calls back into this setter it finds null and the card is not
					// removed a second time.
					var previousValue = _Card;
					if (previousValue != null)
					{
						_Card = null;
						previousValue.ActivitySlipTransaction.Remove(this);
					}
					// The field is assigned before the new card's Add, so if Add calls back into
					// this setter with the same card, the equality check makes that call a no-op.
					_Card = value;
					if (value != null)
					{
						value.ActivitySlipTransaction.Add(this);
                        // The foreign key is copied from the card's RealId at this moment, so a
                        // card not yet saved, with RecordID 0, sets CustomerId to 0. It is written
                        // to the field directly, so only the Card change is announced.
                        _CustomerId = (value as IEntityServices).RealId;
					}
					else
					{
						_CustomerId = null;
					}
					SendPropertyChanged(@"Card");
					(this as IEntityServices).ForceDetectChanges();
				}
			}
		}

		[Mapped]
		public ICollection<PFActivitySlipTransactionLine> ActivitySlipTransactionLine
		{
			get
			{
				if (_LazyLoader != null) _LazyLoader.Load(this, @"ActivitySlipTransactionLine");
                if (_LoadInvoker != null) _LoadInvoker.Invoke(_ActivitySlipTransactionLine);
				return _ActivitySlipTransactionLine;
			}
			set
			{
				// The setter replaces the collection without comparing values and without raising
				// property events. Only a NotifyingHashSet gets this entity's services; any other
				// ICollection is stored as given, without attach or detach handling.
				_ActivitySlipTransactionLine=value;
				if (value is NotifyingHashSet<PFActivitySlipTransactionLine>)
				{
					(value as NotifyingHashSet<PFActivitySlipTransactionLine>).InjectEntityServices(this);
                }
				(this as IEntityServices).ForceDetectChanges();
			}
		}

		[Mapped]
		public ICollection<PFBusinessEvent> BusinessEvent
		{
			get
			{
				if (_LazyLoader != null) _LazyLoader.Load(this, @"BusinessEvent");
                if (_LoadInvoker != null) _LoadInvoker.Invoke(_BusinessEvent);
				return _BusinessEvent;
			}
			set
			{
				_BusinessEvent=value;
				if (value is NotifyingHashSet<PFBusinessEvent>)
				{
					(value as NotifyingHashSet<PFBusinessEvent>).InjectEntityServices(this);
                }
				(this as IEntityServices).ForceDetectChanges();
			}
		}

		[Mapped]
		public ICollection<PFSaleOrder> SaleOrder
		{
			get
			{
				if (_LazyLoader != null) _LazyLoader.Load(this, @"SaleOrder");
                if (_LoadInvoker != null) _LoadInvoker.Invoke(_SaleOrder);
				return _SaleOrder;
			}
			set
			{
				_SaleOrder=value;
				if (value is NotifyingHashSet<PFSaleOrder>)
				{
					(value as NotifyingHashSet<PFSaleOrder>).InjectEntityServices(this);
                }
				(this as IEntityServices).ForceDetectChanges();
			}
		}

		[Mapped]
		public ICollection<PFSaleQuote> SaleQuote
		{
			get
			{
				if (_LazyLoader != null) _LazyLoader.Load(this, @"SaleQuote");
                if (_LoadInvoker != null) _LoadInvoker.Invoke(_SaleQuote);
				return _SaleQuote;
			}
			set
			{
				_SaleQuote=value;
				if (value is NotifyingHashSet<PFSaleQuote>)
				{
					(value as NotifyingHashSet<PFSaleQuote>).InjectEntityServices(this);
                }
				(this as IEntityServices).ForceDetectChanges();
			}
		}
        #endregion

        #region INotifyPropertyChanging/INotifyPropertyChanged Members
		
		[field: NonSerialized]
		public event PropertyChangingEventHandler PropertyChanging;
		
		[field: NonSerialized]
		public event PropertyChangedEventHandler PropertyChanged;
		
		protected virtual void SendPropertyChanging()
		{
			// The null check leaves a raise without subscribers as a no-op.
			if (PropertyChanging != null)
				PropertyChanging(this, emptyChangingEventArgs);
		}
		
		protected virtual void SendPropertyChanged(String propertyName)
		{
			if (PropertyChanged != null)
				PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
		}
		#endregion

        #region Attach/Detach event handlers 
		/// <summary>
		/// The constructor's set calls this when a line is added; the line's own setter then adds
		/// it to this collection and sets its foreign key, and that setter does nothing if the line
		/// already points here.
		/// </summary>
		private void attach_ActivitySlipTransactionLine(PFActivitySlipTransactionLine entity)
		{
			SendPropertyChanging();
			entity.ActivitySlipTransaction = this;
		}

		private void detach_ActivitySlipTransactionLine(PFActivitySlipTransactionLine entity)
		{
			SendPropertyChanging();
			entity.ActivitySlipTransaction = null;
		}

		private void attach_BusinessEvent(PFBusinessEvent entity)
		{
			SendPropertyChanging();
			entity.ActivitySlipTransaction = this;
		}

		private void detach_BusinessEvent(PFBusinessEvent entity)
		{
			SendPropertyChanging();
			entity.ActivitySlipTransaction = null;
		}

		private void attach_SaleOrder(PFSaleOrder entity)
		{
			SendPropertyChanging();
			entity.ActivitySlipTransaction = this;
		}

		private void detach_SaleOrder(PFSaleOrder entity)
		{
			SendPropertyChanging();
			entity.ActivitySlipTransaction = null;
		}

		private void attach_SaleQuote(PFSaleQuote entity)
		{
			SendPropertyChanging();
			entity.ActivitySlipTransaction = this;
		}

		private void detach_SaleQuote(PFSaleQuote entity)
		{
			SendPropertyChanging();
			entity.ActivitySlipTransaction = null;
		}
        #endregion

   
		#region IEntityServices Explicit interface implementation

        /// <summary>
        /// IEntityServices.RealId
        /// Resolves the problem accessing the real RecordId field when the RecordId field
        /// is shadowed by a new RecordId property (declared using the new keyword) in
        /// an entity that implements the EntityIdReference base class.
        ///
        /// <see cref="VALNEVIK.Huxley.PresentationDomain.Client.Plugins.EntitiesLibrary.Entities.AccountData"/>  
        /// </summary>
        int IEntityServices.RealId
        {
            get { return this._RecordID; }
        }

        void IEntityServices.SetServices(Func<ILazyLoader> lazyLoader,
            Func<ILoadInvoker> loadInvoker,
            Func<IForceDetectChanges> forceDetectChanges)
        {
            // Only empty slots are filled and their factories are called only then, so services
            // passed to the constructor are kept.
            if (this._LazyLoader == null) this._LazyLoader = lazyLoader();
            if (this._LoadInvoker == null) this._LoadInvoker = loadInvoker();
            if (this._ForceDetectChanges == null) this._ForceDetectChanges = forceDetectChanges();
        }

        void IEntityServices.ClearServices()
        {
            // After this, navigation getters return the fields without loading and setters no
            // longer force change detection.
            this._LazyLoader = null;
            this._LoadInvoker = null;
            this._ForceDetectChanges = null;
        }

        void IEntityServices.ForceDetectChanges()
        {
            if (this._ForceDetectChanges != null)
                this._ForceDetectChanges.ForceDetectChanges();
        }

        void IEntityServices.ResetEntityId()
        {
            // The key is written to the field directly, so no events are raised and no change
            // detection is forced.
            this._RecordID = 0;
        }
        #endregion
    }
}
