/*
 * Maps a row of the NonFinancialInventoryEvent table to an Entity Framework Core entity with
 * scalar columns, an optional Category and two child collections. Scalar setters ignore same-value
 * writes; otherwise they raise PropertyChanging, store the field, raise PropertyChanged and
 * request change detection. Category keeps CategoryId and the category's
 * NonFinancialInventoryEvent collection in step with the reference. Both child collections are
 * NotifyingHashSet instances built with this entity and a pair of attach and detach methods, which
 * set each child's NonFinancialInventoryEvent to this event or clear it. Lazy loading, load
 * invocation and change detection come from three service fields set by the constructor or
 * SetServices.
 */
using VALNEVIK.Huxley.API;
using VALNEVIK.Huxley.Utilities.Context;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using System.Data.SqlTypes;
using System.Linq.Expressions;
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.ChangeTracking;
using Microsoft.EntityFrameworkCore.Infrastructure;
namespace VALNEVIK.Huxley.Presentation.Flat.Entities.EF
{
    [Table("NonFinancialInventoryEvent")]
    [Serializable()]
    public class PFNonFinancialInventoryEvent : IEFFlatPresentationEntity, IEntity, INotifyPropertyChanging, INotifyPropertyChanged, IEntityServices
    {
        /// <summary>
        /// One shared instance with an empty property name is used for every PropertyChanging
        /// event, so no property name is ever reported.
        /// </summary>
        private static PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs(String.Empty);
        private int _RecordID;
        private byte[] _ChangeCtr;
        private string _TransactionIdentifier;
        private string _Memo;
        private System.DateTime _TransactionDate;
        private int _Type;
        private System.Nullable<int> _CategoryId;
        private PFCategory _Category;
        /// <summary>
        /// The constructor fills these with NotifyingHashSet instances, so a new event starts with
        /// empty, non-null collections.
        /// </summary>
        private System.Collections.Generic.ICollection<PFInventoryTransaction> _InventoryTransaction;
        private System.Collections.Generic.ICollection<PFNonFinancialInventoryEventLine> _NonFinancialInventoryEventLine;
    
        /// <summary>
        /// The services are NonSerialized, so a deserialized instance has none until SetServices
        /// fills them.
        /// </summary>
        [NonSerialized]
        protected Microsoft.EntityFrameworkCore.Infrastructure.ILazyLoader _LazyLoader;
        [NonSerialized]
        protected VALNEVIK.Huxley.Utilities.Context.ILoadInvoker _LoadInvoker;
        [NonSerialized]
        protected VALNEVIK.Huxley.Utilities.Context.IForceDetectChanges _ForceDetectChanges;

        /// <summary>
        /// Each collection receives this entity and its attach and detach methods as callbacks,
        /// which tie a child's back reference to membership in the set.
        /// </summary>
        public PFNonFinancialInventoryEvent()
        {
            _Category = null;
            _InventoryTransaction = new VALNEVIK.Huxley.Utilities.Context.NotifyingHashSet<PFInventoryTransaction>(this, attach_InventoryTransaction, detach_InventoryTransaction);
            _NonFinancialInventoryEventLine = new VALNEVIK.Huxley.Utilities.Context.NotifyingHashSet<PFNonFinancialInventoryEventLine>(this, attach_NonFinancialInventoryEventLine, detach_NonFinancialInventoryEventLine);
        }

        /// <summary>
        /// Runs the parameterless constructor first so the collections exist before the services
        /// are stored; the change detector is left for SetServices.
        /// </summary>
        public PFNonFinancialInventoryEvent(ILazyLoader lazyLoader, ILoadInvoker loadInvoker) : this()
        {
            _LazyLoader = lazyLoader;
            this._LoadInvoker = loadInvoker;
        }



        #region "IPresentationEntity Properties"
        [Mapped]
        [Key()]
        [Column("RecordID")]
        public int RecordID
        {
            get
            {
                return _RecordID;
            }
            set
            {
                // A same-value write returns early, so no events fire and change detection is not
                // requested.
                if ((_RecordID != value))
                {
					SendPropertyChanging();
                    _RecordID = value;
                    this.SendPropertyChanged("RecordID");
					((IEntityServices)this).ForceDetectChanges();
                }
            }
        }

        [Mapped]
        [Timestamp()]
        [Column("ChangeCtr")]
        public byte[] ChangeCtr
        {
            get
            {
                return _ChangeCtr;
            }
            set
            {
                // Byte arrays compare by reference, so a new array with equal bytes still counts
                // as a change.
                if ((_ChangeCtr != value))
                {
					SendPropertyChanging();
                    _ChangeCtr = value;
                    this.SendPropertyChanged("ChangeCtr");
					((IEntityServices)this).ForceDetectChanges();
                }
            }
        }

        /// <summary>
        /// StringLength(255) is a data annotation for EF Core and validators; the setter itself
        /// accepts any length and null.
        /// </summary>
        [Mapped]
        [StringLength(255)]
        [Column("TransactionIdentifier")]
        public string TransactionIdentifier
        {
            get
            {
                return _TransactionIdentifier;
            }
            set
            {
                if ((_TransactionIdentifier != value))
                {
					SendPropertyChanging();
                    _TransactionIdentifier = value;
                    this.SendPropertyChanged("TransactionIdentifier");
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
                // String inequality compares contents, so assigning an equal string held in
                // another instance raises no events.
                if ((_Memo != value))
                {
					SendPropertyChanging();
                    _Memo = value;
                    this.SendPropertyChanged("Memo");
					((IEntityServices)this).ForceDetectChanges();
                }
            }
        }

        [Mapped]
        [Column("TransactionDate", TypeName="datetime")]
        public System.DateTime TransactionDate
        {
            get
            {
                return _TransactionDate;
            }
            set
            {
                if ((_TransactionDate != value))
                {
					// Values outside the range SqlDateTime allows throw before the field or any
					// event changes; default(DateTime) lies below SqlDateTime.MinValue and is
					// rejected.
					if (value < (DateTime)SqlDateTime.MinValue || value > (DateTime)SqlDateTime.MaxValue) {
						throw new HuxleyDataException(ExceptionCodes.DataMessageInvalidDate, "Invalid Date", new object[] {value});
					}
					SendPropertyChanging();
                    _TransactionDate = value;
                    this.SendPropertyChanged("TransactionDate");
					((IEntityServices)this).ForceDetectChanges();
                }
            }
        }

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
                // Any int is stored as given; no range check is made.
                if ((_Type != value))
                {
					SendPropertyChanging();
                    _Type = value;
                    this.SendPropertyChanged("Type");
					((IEntityServices)this).ForceDetectChanges();
                }
            }
        }

        [Mapped]
        [Column("CategoryId")]
        public System.Nullable<int> CategoryId
        {
            get
            {
                return _CategoryId;
            }
            set
            {
                // Two nulls compare equal, so clearing an already null key does nothing, while
                // null against a number counts as a change.
                if ((_CategoryId != value))
                {
					SendPropertyChanging();
                    _CategoryId = value;
                    this.SendPropertyChanged("CategoryId");
					((IEntityServices)this).ForceDetectChanges();
                }
            }
        }

        [Mapped]
        public PFCategory Category
        {
            get
            {
				// Loads the navigation by name through the EF Core lazy loader if one is set, then
				// passes the field to the load invoker.
				_LazyLoader?.Load(this, "Category");

				_LoadInvoker?.Invoke(_Category);
                return _Category;
            }
            set
            {
				PFCategory previousValue = _Category;
                if ((previousValue != value))
                {
					SendPropertyChanging();
					// Clearing the field before Remove means any call back into this setter during
					// removal sees no previous value and returns at once.
					if (previousValue != null)
					{
						_Category = null;
						previousValue.NonFinancialInventoryEvent.Remove(this);
					}

                    _Category = value;

					if (value != null)
					{
						value.NonFinancialInventoryEvent.Add(this);
						// The key mirrors the category's RealId; a category with RecordID 12 sets
						// CategoryId to 12 without raising a CategoryId event.
						_CategoryId = ((IEntityServices)value).RealId;
					}
					else
					{
						// default(int?) is null, so removing the category clears the key instead
						// of setting it to 0.
						_CategoryId = default(int?);
					}

                    this.SendPropertyChanged("Category");
                    ((IEntityServices)this).ForceDetectChanges();
                }
            }
        }

        [Mapped]
        public System.Collections.Generic.ICollection<PFInventoryTransaction> InventoryTransaction
        {
            get
            {
				// After loading, the same collection object is returned, so additions made through
				// it reach the attach callback when it is still the constructor's
				// NotifyingHashSet.
				_LazyLoader?.Load(this, "InventoryTransaction");

				_LoadInvoker?.Invoke(_InventoryTransaction);
                return _InventoryTransaction;
            }
            set
            {
                // Replaces the whole collection without raising PropertyChanging or
                // PropertyChanged. Only a NotifyingHashSet gets this entity's services injected;
                // any other collection type is stored as it is. Change detection is requested even
                // when the same instance is assigned again.
                _InventoryTransaction = value;
				(value as NotifyingHashSet<PFInventoryTransaction>)?.InjectEntityServices(this);
                ((IEntityServices)this).ForceDetectChanges();
            }
        }

        [Mapped]
        public System.Collections.Generic.ICollection<PFNonFinancialInventoryEventLine> NonFinancialInventoryEventLine
        {
            get
            {
				_LazyLoader?.Load(this, "NonFinancialInventoryEventLine");

				_LoadInvoker?.Invoke(_NonFinancialInventoryEventLine);
                return _NonFinancialInventoryEventLine;
            }
            set
            {
                // Same rules as the transaction collection: no property events, and services are
                // injected only into a NotifyingHashSet.
                _NonFinancialInventoryEventLine = value;
				(value as NotifyingHashSet<PFNonFinancialInventoryEventLine>)?.InjectEntityServices(this);
                ((IEntityServices)this).ForceDetectChanges();
            }
        }



        #endregion


        #region "IEntityServices"
        int IEntityServices.RealId
        {
            get
            {
                return _RecordID;
            } 
        }
        #endregion

        #region INotifyPropertyChanging Members

        [field: NonSerialized()]
        public event PropertyChangingEventHandler PropertyChanging;

        [field: NonSerialized()]
        public event PropertyChangedEventHandler PropertyChanged;

        protected virtual void SendPropertyChanging()
        {
            if (((this.PropertyChanging != null)))
            {
                this.PropertyChanging(this, emptyChangingEventArgs);
            }
        }

        protected virtual void SendPropertyChanged(String propertyName)
        {
            if (PropertyChanged != null)
            {
                this.PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
            }
        }

        #endregion

        /// <summary>
        /// Raises PropertyChanging for this event, then points the transaction's back reference
        /// here through that entity's own setter.
        /// </summary>
        private void attach_InventoryTransaction(PFInventoryTransaction entity)
        {
            SendPropertyChanging();
            entity.NonFinancialInventoryEvent = this;
        }

        /// <summary>
        /// Clears the transaction's back reference; this event raises PropertyChanging only, not
        /// PropertyChanged.
        /// </summary>
        private void detach_InventoryTransaction(PFInventoryTransaction entity)
        {
            SendPropertyChanging();
            entity.NonFinancialInventoryEvent = null;
        }

        private void attach_NonFinancialInventoryEventLine(PFNonFinancialInventoryEventLine entity)
        {
            // Same pattern as the transaction callbacks: PropertyChanging first, then the line's
            // back reference is set to this event.
            SendPropertyChanging();
            entity.NonFinancialInventoryEvent = this;
        }

        private void detach_NonFinancialInventoryEventLine(PFNonFinancialInventoryEventLine entity)
        {
            // Clears the line's back reference after PropertyChanging fires.
            SendPropertyChanging();
            entity.NonFinancialInventoryEvent = null;
        }

        void IEntityServices.SetServices(Func<Microsoft.EntityFrameworkCore.Infrastructure.ILazyLoader> lazyLoader, Func<VALNEVIK.Huxley.Utilities.Context.ILoadInvoker> loadInvoker, Func<VALNEVIK.Huxley.Utilities.Context.IForceDetectChanges> forceDetectChanges)
        {
			// Each service is created only when its field is null, so services from the
			// constructor or an earlier call survive and their factories are skipped.
			if (_LazyLoader == null)
			{
				_LazyLoader = lazyLoader();
			}
			if (_LoadInvoker == null)
			{
				_LoadInvoker = loadInvoker();
			}
			if (_ForceDetectChanges == null)
			{
				_ForceDetectChanges = forceDetectChanges();
			}
		}

		void IEntityServices.ClearServices()
		{
			// After this, getters skip lazy loading and ForceDetectChanges does nothing until
			// SetServices runs again.
			_LazyLoader = null;
			_LoadInvoker = null;
			_ForceDetectChanges = null;
		}

        void IEntityServices.ForceDetectChanges()
        {
			// The null-conditional call lets setters run when no detector is attached.
			_ForceDetectChanges?.ForceDetectChanges();
		}

		void IEntityServices.ResetEntityId()
        {
			// Resets the key directly and bypasses the RecordID setter, so no events fire and
			// change detection is not requested.
			_RecordID = default(int);
		}
    }
}
