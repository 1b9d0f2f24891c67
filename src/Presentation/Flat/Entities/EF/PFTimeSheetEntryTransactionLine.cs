/*
 * Maps one row of the TimeSheetEntryTransactionLine table, holding paid hours for one timesheet
 * entry within one transaction, and keeps each of its two parent references in step with the
 * matching integer key column. Every scalar setter does nothing on an unchanged value; otherwise
 * it raises PropertyChanging, stores the value, raises PropertyChanged with the property name and
 * asks the attached change-detection service to run. Navigation getters first let the lazy loader
 * fill the backing field and then hand that field to the load invoker. The three services come
 * from the constructor or SetServices and can be dropped with ClearServices, and every call on
 * them is skipped while it is null.
 */
namespace VALNEVIK.Huxley.Presentation.Flat.Entities.EF
{
    using VALNEVIK.Huxley.API;
    using VALNEVIK.Huxley.Presentation.Flat.Entities.EF;

    using System;
    using System.CodeDom.Compiler;
    using System.Collections.Generic;
    using System.ComponentModel;
    using System.Data.SqlTypes;
    using System.Dynamic;
    using System.Linq.Expressions;
    using System.Runtime.CompilerServices;
    using System.Xml.Serialization;

    using Microsoft.EntityFrameworkCore;
    using Microsoft.EntityFrameworkCore.Infrastructure;

    using VALNEVIK.Huxley.Utilities.Context;

    using System.ComponentModel.DataAnnotations;
    using System.ComponentModel.DataAnnotations.Schema;

    [Serializable]
    [Table("TimeSheetEntryTransactionLine")]
    public class PFTimeSheetEntryTransactionLine : IEFFlatPresentationEntity
    {
        /// <summary>
        /// Shared arguments with an empty property name, reused by every PropertyChanging raise, so
        /// listeners learn that something is changing but not which property.
        /// </summary>
        private static PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs(String.Empty);

        private int _RecordID;
        private byte[] _ChangeCtr;
        private decimal _HoursPaid;
        private int _TimeSheetEntryTransactionId;
        private int _TimeSheetEntryId;
        private PFTimeSheetEntryTransaction _TimeSheetEntryTransaction;
        private PFTimesheetEntry _TimesheetEntry;

        /// <summary>
        /// Services are excluded from binary serialization, so a deserialized line has none until
        /// SetServices supplies them; until then navigation getters return only what is already in
        /// their fields.
        /// </summary>
        [NonSerialized]
        protected ILazyLoader _LazyLoader = null;

        [NonSerialized]
        protected ILoadInvoker _LoadInvoker = null;

        [NonSerialized]
        protected IForceDetectChanges _ForceDetectChanges = null;

        public PFTimeSheetEntryTransactionLine()
        {
            this._TimeSheetEntryTransaction = default(PFTimeSheetEntryTransaction);
            this._TimesheetEntry = default(PFTimesheetEntry);
        }

        /// <summary>
        /// Takes the lazy loader and load invoker directly; the change-detection service stays null
        /// until SetServices fills it, so setters raise events but trigger no detection before
        /// then.
        /// </summary>
        public PFTimeSheetEntryTransactionLine(ILazyLoader lazyLoader, ILoadInvoker loadInvoker) : this()
        {
            _LazyLoader = lazyLoader;
            _LoadInvoker = loadInvoker;
        }

        [Mapped]
        [Key]
        [Column("RecordID")]
        public int RecordID
        {
            get { return this._RecordID; }
            set
            {
                if (_RecordID != value)
                {
                    SendPropertyChanging();
                    this._RecordID = value;
                    this.SendPropertyChanged("RecordID");
                    ((IEntityServices)this).ForceDetectChanges();
                }
            }
        }

        [Mapped]
        [Timestamp]
        [Column("ChangeCtr")]
        public byte[] ChangeCtr
        {
            get { return this._ChangeCtr; }
            set
            {
                // Compares array references, not contents: assigning a new array holding the same
                // bytes still counts as a change.
                if (_ChangeCtr != value)
                {
                    SendPropertyChanging();
                    this._ChangeCtr = value;
                    this.SendPropertyChanged("ChangeCtr");
                    ((IEntityServices)this).ForceDetectChanges();
                }
            }
        }

        [Mapped]
        [Column("HoursPaid")]
        public decimal HoursPaid
        {
            get { return this._HoursPaid; }
            set
            {
                if (_HoursPaid != value)
                {
                    // The converted result is discarded; the call only tests that the value fits
                    // decimal(19,6), which leaves 13 digits before the point, so 1234567890123m
                    // passes while 12345678901234m is rejected as a HuxleyDataException before any
                    // event fires or the field changes.
                    try { SqlDecimal.ConvertToPrecScale(new SqlDecimal(value), 19, 6); }
                    catch (Exception ex) { throw new HuxleyDataException(ExceptionCodes.E_FieldSizeTooLarge, ex); }
                    SendPropertyChanging();
                    this._HoursPaid = value;
                    this.SendPropertyChanged("HoursPaid");
                    ((IEntityServices)this).ForceDetectChanges();
                }
            }
        }

        [Mapped]
        [Column("TimeSheetEntryTransactionId")]
        public int TimeSheetEntryTransactionId
        {
            get { return this._TimeSheetEntryTransactionId; }
            set
            {
                if (_TimeSheetEntryTransactionId != value)
                {
                    SendPropertyChanging();
                    this._TimeSheetEntryTransactionId = value;
                    this.SendPropertyChanged("TimeSheetEntryTransactionId");
                    ((IEntityServices)this).ForceDetectChanges();
                }
            }
        }

        [Mapped]
        [Column("TimeSheetEntryId")]
        public int TimeSheetEntryId
        {
            get { return this._TimeSheetEntryId; }
            set
            {
                if (_TimeSheetEntryId != value)
                {
                    SendPropertyChanging();
                    this._TimeSheetEntryId = value;
                    this.SendPropertyChanged("TimeSheetEntryId");
                    ((IEntityServices)this).ForceDetectChanges();
                }
            }
        }

        [Mapped]
        public PFTimeSheetEntryTransaction TimeSheetEntryTransaction
        {
            get
            {
                // Loading runs before the invoker so the invoker receives the field as the loader
                // left it, which may still be null.
                _LazyLoader?.Load(this, "TimeSheetEntryTransaction");
                _LoadInvoker?.Invoke(_TimeSheetEntryTransaction);
                return this._TimeSheetEntryTransaction;
            }
            set
            {
                PFTimeSheetEntryTransaction previousValue = this._TimeSheetEntryTransaction;
                // Reference comparison, so a distinct object that compares equal still counts as a
                // new parent.
                if (!Object.ReferenceEquals(previousValue, value))
                {
                    SendPropertyChanging();
                    if (previousValue != null)
                    {
                        // The field is emptied before the old parent's collection drops this line,
                        // so during that removal the line already reports no transaction.
                        _TimeSheetEntryTransaction = default(PFTimeSheetEntryTransaction);
                        previousValue.TimeSheetEntryTransactionLine.Remove(this);
                    }
                    this._TimeSheetEntryTransaction = value;
                    if (value != null)
                    {
                        value.TimeSheetEntryTransactionLine.Add(this);
                        // The key is written to its field directly, so no
                        // TimeSheetEntryTransactionId event is raised; a parent whose RealId is 42
                        // sets the key to 42 and only TimeSheetEntryTransaction is reported.
                        this._TimeSheetEntryTransactionId = ((IEntityServices)value).RealId;
                    }
                    else
                    {
                        // Detaching the parent resets the key to 0.
                        this._TimeSheetEntryTransactionId = default(int);
                    }

                    this.SendPropertyChanged("TimeSheetEntryTransaction");
                    ((IEntityServices)this).ForceDetectChanges();
                }
            }
        }

        [Mapped]
        public PFTimesheetEntry TimesheetEntry
        {
            get
            {
                _LazyLoader?.Load(this, "TimesheetEntry");
                _LoadInvoker?.Invoke(_TimesheetEntry);
                return this._TimesheetEntry;
            }
            set
            {
                PFTimesheetEntry previousValue = this._TimesheetEntry;
                // Same sequence as TimeSheetEntryTransaction, against TimesheetEntry and
                // TimeSheetEntryId; the TimeSheetEntryId setter never touches this reference.
                if (!Object.ReferenceEquals(previousValue, value))
                {
                    SendPropertyChanging();
                    if (previousValue != null)
                    {
                        _TimesheetEntry = default(PFTimesheetEntry);
                        previousValue.TimeSheetEntryTransactionLine.Remove(this);
                    }
                    this._TimesheetEntry = value;
                    if (value != null)
                    {
                        value.TimeSheetEntryTransactionLine.Add(this);
                        this._TimeSheetEntryId = ((IEntityServices)value).RealId;
                    }
                    else
                    {
                        this._TimeSheetEntryId = default(int);
                    }

                    this.SendPropertyChanged("TimesheetEntry");
                    ((IEntityServices)this).ForceDetectChanges();
                }
            }
        }

        [field:NonSerialized]
        public event PropertyChangingEventHandler PropertyChanging;

        [field:NonSerialized]
        public event PropertyChangedEventHandler PropertyChanged;

        /// <summary>
        /// Each setter calls this only after its no-change check passes, before the field is
        /// overwritten.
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

        /// <summary>
        /// The key this entity reports to others; the navigation setters here read their parent's
        /// RealId the same way to fill their key fields.
        /// </summary>
        int IEntityServices.RealId
        {
            get { return this._RecordID;}
        }

        /// <summary>
        /// Fills only slots that are still null and calls each factory only for those, so a loader
        /// passed to the constructor is kept and repeated calls replace nothing.
        /// </summary>
        void IEntityServices.SetServices(Func<ILazyLoader> lazyLoader, Func<ILoadInvoker> loadInvoker, Func<IForceDetectChanges> forceDetectChanges )
        {
            if (_LazyLoader == null)
                _LazyLoader = lazyLoader();
            if (_LoadInvoker == null)
                _LoadInvoker = loadInvoker();
            if (_ForceDetectChanges == null)
                _ForceDetectChanges = forceDetectChanges();
        }

        /// <summary>
        /// Afterwards getters stop loading and setters stop triggering change detection, though
        /// change events still fire.
        /// </summary>
        void IEntityServices.ClearServices()
        {
            _LazyLoader = null;
            _LoadInvoker = null;
            _ForceDetectChanges = null;
        }

        void IEntityServices.ForceDetectChanges()
        {
            if (_ForceDetectChanges != null)
                _ForceDetectChanges.ForceDetectChanges();
        }

        /// <summary>
        /// Zeroes the key directly, with no change events and no change detection.
        /// </summary>
        void IEntityServices.ResetEntityId()
        {
            this._RecordID = 0;
        }
    }
}
