/*
 * Holds one row of the TimeSheetEntryTransaction table, with a memo, a date and two child
 * collections: business events and transaction lines. The scalar setters skip equal values;
 * otherwise they raise PropertyChanging, store the value, raise PropertyChanged and trigger change
 * detection. The Date setter first rejects values outside the SQL datetime range. Each collection
 * is a NotifyingHashSet built in the constructor with attach and detach methods that set the
 * child's TimeSheetEntryTransaction to this entity or to null. Lazy loading, load invocation and
 * change detection are optional services that come in through the constructor or
 * IEntityServices.SetServices.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data.SqlTypes;

using VALNEVIK.Huxley.Utilities.Context;
using Microsoft.EntityFrameworkCore.Infrastructure;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using VALNEVIK.Huxley.API;



namespace VALNEVIK.Huxley.Presentation.Flat.Entities.EF
{
    [Serializable]
    [Table("TimeSheetEntryTransaction")]
    public class PFTimeSheetEntryTransaction : IEFFlatPresentationEntity
    {
        #region Events and Static Instances

        [field: NonSerialized]
        public event PropertyChangingEventHandler PropertyChanging;
        [field: NonSerialized]
        public event PropertyChangedEventHandler PropertyChanged;

        protected virtual void SendPropertyChanging()
        {
            if ((this.PropertyChanging != null))
            {
                this.PropertyChanging(this, emptyChangingEventArgs);
            }
        }

        protected virtual void SendPropertyChanged(String propertyName)
        {
            if ((this.PropertyChanged != null))
            {
                this.PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
            }
        }

        /// <summary>
        /// Both attach methods raise this entity's PropertyChanging, with the shared empty-name
        /// argument, before re-pointing the child. Subscribers therefore hear of a change on the
        /// parent as well.
        /// </summary>
        private void attach_BusinessEvent(PFBusinessEvent entity)
        {
            this.SendPropertyChanging();
            entity.TimeSheetEntryTransaction = this;
        }

        /// <summary>
        /// Clears the child's back reference to this transaction after announcing the change on the
        /// parent.
        /// </summary>
        private void detach_BusinessEvent(PFBusinessEvent entity)
        {
            this.SendPropertyChanging();
            entity.TimeSheetEntryTransaction = null;
        }

        private void attach_TimeSheetEntryTransactionLine(PFTimeSheetEntryTransactionLine entity)
        {
            this.SendPropertyChanging();
            entity.TimeSheetEntryTransaction = this;
        }

        private void detach_TimeSheetEntryTransactionLine(PFTimeSheetEntryTransactionLine entity)
        {
            this.SendPropertyChanging();
            entity.TimeSheetEntryTransaction = null;
        }

        private static PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs(String.Empty);

        #endregion //Events and Statics


        #region Private Members

        /// <summary>
        /// Member Properties
        /// </summary>
        private int _RecordID;
        private byte[] _ChangeCtr;
        /// <summary>
        /// Limited to 255 characters only by the StringLength attribute. The setter itself stores a
        /// string of any length, and also null.
        /// </summary>
        private string _Memo;
        /// <summary>
        /// Starts as DateTime's default value.
        /// </summary>
        private System.DateTime _Date;

        private ICollection<PFBusinessEvent> _BusinessEvent;
        private ICollection<PFTimeSheetEntryTransactionLine> _TimeSheetEntryTransactionLine;

        [NonSerialized]
        protected ILazyLoader _LazyLoader;
        [NonSerialized]
        protected ILoadInvoker _LoadInvoker;
        [NonSerialized]
        protected IForceDetectChanges _ForceDetectChanges;

        #endregion //Private Members

        /// <summary>
        /// Default Constructor
        /// </summary>
        public PFTimeSheetEntryTransaction()
        {
            // Both collections exist from construction, so the getters return an empty set rather
            // than null even with no loader attached.
            _BusinessEvent = new NotifyingHashSet<PFBusinessEvent>(this,attach_BusinessEvent, detach_BusinessEvent);
            _TimeSheetEntryTransactionLine = new NotifyingHashSet<PFTimeSheetEntryTransactionLine>(this,attach_TimeSheetEntryTransactionLine, detach_TimeSheetEntryTransactionLine);
        }

        public PFTimeSheetEntryTransaction(ILazyLoader lazyLoader, ILoadInvoker loadInvoker)
            : this()
        {
            // Change detection stays off until SetServices supplies it; this constructor sets only
            // the loader and invoker.
            _LazyLoader = lazyLoader;
            _LoadInvoker = loadInvoker;
        }

        #region Public Properties

        /// <summary>
        /// Gets or sets the Int32 database generated Identity
        /// </summary>
        [Mapped]
        [Key]
        [Column("RecordID")]
        public int RecordID
        {
            get { return _RecordID; }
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

		[Mapped]
		[Timestamp]
		[Column("ChangeCtr")]
        public byte[] ChangeCtr
        {
            get { return _ChangeCtr; }
            set
            {
                if (_ChangeCtr != value)
                {
                    SendPropertyChanging();
                    _ChangeCtr = value;
                    SendPropertyChanged("ChangeCtr");
                    ((IEntityServices)this).ForceDetectChanges();
                }
            }
        } 

		[Mapped]
		[StringLength(255)]
		[Column("Memo")]
        public string Memo
        {
            get { return _Memo; }
            set
            {
                // Strings are compared by value, so assigning an equal string raises nothing.
                if (_Memo != value)
                {
                    SendPropertyChanging();
                    _Memo = value;
                    SendPropertyChanged("Memo");
                    ((IEntityServices)this).ForceDetectChanges();
                }
            }
        } 

		[Mapped]
		[Column("Date", TypeName = "datetime")]
        public System.DateTime Date
        {
            get { return _Date; }
            set
            {
                if (_Date != value)
                {
                    // The range is that of the SQL Server datetime type. DateTime's default value,
                    // which the field starts with, lies below it, yet a new entity accepts it
                    // silently because the equality check comes first. Any other value outside the
                    // range throws before any event fires, so the old date is kept.
                    if (value < SqlDateTime.MinValue.Value || value > SqlDateTime.MaxValue.Value)
                    {
                        // The exception carries the rejected value along with the message text.
                        throw new HuxleyDataException(ExceptionCodes.EL_LOCKINGERROR, "Invalid Date", value);;
                    }
                    SendPropertyChanging();
                    _Date = value;
                    SendPropertyChanged("Date");
                    ((IEntityServices)this).ForceDetectChanges();
                }
            }
        }


        /// <summary>
        /// Gets or sets the ICollection<PFBusinessEvent> instance 
        /// </summary>
        [Mapped]
        public ICollection<PFBusinessEvent> BusinessEvent
        {
            get
            {
                // Loads by navigation name when a loader is set and then passes the set to the
                // invoker.
                _LazyLoader?.Load(this, "BusinessEvent");
                _LoadInvoker?.Invoke(_BusinessEvent);
                return _BusinessEvent;
            }
            set
            {
                // Only a NotifyingHashSet gets this entity's services injected. Any other
                // collection is stored as it is, and no property events fire for the replacement.
                _BusinessEvent = value;
                (value as NotifyingHashSet<PFBusinessEvent>)?.InjectEntityServices(this);
                ((IEntityServices)this).ForceDetectChanges();
            }
        }

        /// <summary>
        /// Gets or sets the ICollection<PFTimeSheetEntryTransactionLine> instance 
        /// </summary>
        [Mapped]
        public ICollection<PFTimeSheetEntryTransactionLine> TimeSheetEntryTransactionLine
        {
            get
            {
                _LazyLoader?.Load(this, "TimeSheetEntryTransactionLine");
                _LoadInvoker?.Invoke(_TimeSheetEntryTransactionLine);
                return _TimeSheetEntryTransactionLine;
            }
            set
            {
                // The same rule as for BusinessEvent applies: only a NotifyingHashSet receives
                // this entity's services.
                _TimeSheetEntryTransactionLine = value;
                (value as NotifyingHashSet<PFTimeSheetEntryTransactionLine>)?.InjectEntityServices(this);
                ((IEntityServices)this).ForceDetectChanges();
            }
        }

        #endregion //Public Properties


        #region IEntityServices Implementation

        int IEntityServices.RealId
        {
            get
            {
                return _RecordID;
            }
        }

        void IEntityServices.SetServices(Func<ILazyLoader> lazyLoader, Func<ILoadInvoker> loadInvoker, Func<IForceDetectChanges> forceDetectChanges)
        {
            // Each factory runs only when its slot is still null, so repeated calls keep the
            // services set first.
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
            // After this, getters stop loading and setters stop triggering change detection, while
            // the events still fire.
            _LazyLoader = null;
            _LoadInvoker = null;
            _ForceDetectChanges = null;
        }

        void IEntityServices.ForceDetectChanges()
        {
            // Does nothing while no detector is set, which is why setters can call it without
            // checking.
            if (_ForceDetectChanges != null)
            {
                _ForceDetectChanges.ForceDetectChanges();
            }
        }

        void IEntityServices.ResetEntityId()
        {
            // Writes the field directly, bypassing the RecordID setter's events and change
            // detection.
            _RecordID = 0;
        }

        #endregion //IEntityServices Implementation
    }
}
