/*
 * Accounting event line with a credit flag, an optional unit count and a link to its parent
 * PGeneralAccountingEvent. The UnitCount setter first checks that the value fits precision 19 and
 * scale 6 and throws HuxleyDataException if it does not, before any event or state change. The
 * BusinessEvent setter keeps the parent's BusinessEventLine collection and the
 * ParentBusinessEventId key in step with the navigation, and its getter lazy-loads the parent
 * first. Other setters follow the usual compare, notify, store, notify and detect-changes
 * sequence.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using Microsoft.EntityFrameworkCore.Infrastructure;
using VALNEVIK.Huxley.Utilities.Context;
using VALNEVIK.Huxley.API;

namespace VALNEVIK.Huxley.Presentation.Entities.EF
{
    [Serializable()]
    public class PGeneralAccountingEventLine : PBusinessEventLine
    {
        private bool _IsCredit;
        /// <summary>
        /// Foreign key to the parent event; the BusinessEvent setter overwrites it directly, while
        /// setting it alone leaves the navigation field unchanged.
        /// </summary>
        private int? _ParentBusinessEventId;
        private decimal? _UnitCount;
        private PGeneralAccountingEvent _BusinessEvent;
        /// <summary>
        /// Type codes for this class and its subclasses: 2 is set by this constructor and 38 by
        /// PGeneralAccountingEventAdjustmentLine.
        /// </summary>
        [NonSerialized]
        public static IEnumerable<int> PGeneralAccountingEventLine_TypeIds = new List<int>() { 2, 37, 38 };
        public PGeneralAccountingEventLine()
        {
            this._BusinessEvent = null;
            // Subclass constructors run after this one and replace 2 with their own code.
            this._Type = 2;
        }
        public PGeneralAccountingEventLine(ILazyLoader lazyLoader, ILoadInvoker loadInvoker)
            : this()
        {
            this._LazyLoader = lazyLoader;
            this._LoadInvoker = loadInvoker;
        }
        [Mapped()]
        [Column("IsCredit")]
        public bool IsCredit
        {
            get
            {
                return this._IsCredit;
            }
            set
            {
                if ((this._IsCredit != value))
                {
                    this.SendPropertyChanging();
                    this._IsCredit = value;
                    this.SendPropertyChanged("IsCredit");
                    ((IEntityServices)this).ForceDetectChanges();
                }
            }
        }
        [Mapped()]
        [Column("ParentBusinessEventId")]
        public int? ParentBusinessEventId
        {
            get
            {
                return this._ParentBusinessEventId;
            }
            set
            {
                if ((this._ParentBusinessEventId != value))
                {
                    this.SendPropertyChanging();
                    this._ParentBusinessEventId = value;
                    this.SendPropertyChanged("ParentBusinessEventId");
                    ((IEntityServices)this).ForceDetectChanges();
                }
            }
        }
        [Mapped()]
        [Column("UnitCount")]
        public decimal? UnitCount
        {
            get
            {
                return this._UnitCount;
            }
            set
            {
                if ((this._UnitCount != value))
                {
                    // Null needs no range check and is stored directly.
                    if((value != null))
                    {
                        try
                        {
                            // Only the check matters; the converted value is discarded and the
                            // original decimal is stored. Scale 6 leaves 13 digits before the
                            // point, so a value such as 10000000000000, with 14, cannot fit and
                            // the conversion fails.
                            var value_SqlDecimal = System.Data.SqlTypes.SqlDecimal.ConvertToPrecScale(new System.Data.SqlTypes.SqlDecimal(value.Value), 19, 6);
                        }
                        catch (Exception ex)
                        {
                            // Any conversion failure is wrapped, and the throw happens before
                            // PropertyChanging, so the old value stays in place and no events
                            // fire.
                            throw new HuxleyDataException(ExceptionCodes.HuxleyDataException, ex);
                        }
                    }
                    // Reached only after the value passes the range check or is null.
                    this.SendPropertyChanging();
                    this._UnitCount = value;
                    this.SendPropertyChanged("UnitCount");
                    ((IEntityServices)this).ForceDetectChanges();
                }
            }
        }
        [Mapped()]
        public PGeneralAccountingEvent BusinessEvent
        {
            get
            {
                // The parent is loaded by navigation name before the invoker sees the field.
                this._LazyLoader?.Load(this, "BusinessEvent");
                this._LoadInvoker?.Invoke(_BusinessEvent);
                return this._BusinessEvent;
            }
            set
            {
                var previous = this._BusinessEvent;
                if ((previous != value))
                {
                    this.SendPropertyChanging();

                    if ((previous != null))
                    {
                        // The field is cleared before removal, so a callback from the old parent's
                        // collection setting this to null finds nothing to change.
                        this._BusinessEvent = null;
                        previous.BusinessEventLine.Remove(this);
                    }

                    this._BusinessEvent = value;

                    if ((value != null))
                    {
                        value.BusinessEventLine.Add(this);
                        // The key is written to the field directly, so no ParentBusinessEventId
                        // event fires; a parent whose RealId is 7 leaves the key at 7.
                        this._ParentBusinessEventId = ((IEntityServices)value).RealId;
                    }
                    else
                    {
                        // Detaching from a parent clears the foreign key to null.
                        this._ParentBusinessEventId = default(Nullable<int>);
                    }
                    this.SendPropertyChanged("BusinessEvent");
                    ((IEntityServices)this).ForceDetectChanges();
                }
            }
        }
    }
}
