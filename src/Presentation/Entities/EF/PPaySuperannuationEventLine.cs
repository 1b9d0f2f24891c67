/*
 * Defines the entity for one line of a superannuation payment event, tying it to four other
 * entities: an employee payment event, a superannuation fund, an employee payment event line and
 * the owning pay-superannuation event. Each relationship has an integer key property and a
 * navigation property. The navigation setter keeps the key, the other side's
 * PaySuperannuationEventLine collection and the change notifications in step. Getters let the
 * injected loader and invoker fill the reference before returning it.
 */
namespace VALNEVIK.Huxley.Presentation.Entities.EF
{
    using System;
    using System.Collections.Generic;
    using System.ComponentModel.DataAnnotations;
    using System.ComponentModel.DataAnnotations.Schema;
    using Microsoft.EntityFrameworkCore.Infrastructure;
    using VALNEVIK.Huxley.Utilities.Context;


    [Serializable]
    public class PPaySuperannuationEventLine : PBusinessEventLine
    {

        /// <summary>
        /// Starts with every reference unset; _Type gets the same value as the static
        /// PPaySuperannuationEventLine_TypeId at the end of the class.
        /// </summary>
        public PPaySuperannuationEventLine()
        {
            _EmployeePaymentEvent = null;
            _SuperannuationFund = null;
            _EmployeePaymentEventLine = null;
            _PaySuperannuationEvent = null;
            _Type = 69;
        }


        public PPaySuperannuationEventLine(ILazyLoader lazyLoader, ILoadInvoker loadInvoker) : this()
        {
            _LazyLoader = lazyLoader;
            _LoadInvoker = loadInvoker;
        }

        /// <summary>
        /// The only nullable key: it backs the PaySuperannuationEvent reference and is cleared to
        /// null, while the other three keys fall back to 0.
        /// </summary>
        private System.Nullable<int> _ParentBusinessEventId;
        private int _SuperannuationFundId;
        private int _EmployeePaymentEventId;
        private int _EmployeePaymentEventLineId;

        private PEmployeePaymentEvent _EmployeePaymentEvent;
        private PSuperannuationFund _SuperannuationFund;
        private PEmployeePaymentEventLineBase _EmployeePaymentEventLine;
        private PPaySuperannuationEvent _PaySuperannuationEvent;

        [Mapped]
        [Column("ParentBusinessEventId")]
        public System.Nullable<int> ParentBusinessEventId
        {
            get { return _ParentBusinessEventId; }
            set
            {

                // Only the number changes here; the _PaySuperannuationEvent reference field is
                // left untouched.
                if (_ParentBusinessEventId != value)
                {
                    SendPropertyChanging();
                    _ParentBusinessEventId = value;

                    SendPropertyChanged("ParentBusinessEventId");
                    ((IEntityServices)this).ForceDetectChanges();
                }

            }
        }

        [Mapped]
        [Column("SuperannuationFundId")]
        public int SuperannuationFundId
        {
            get { return _SuperannuationFundId; }
            set
            {

                if (_SuperannuationFundId != value)
                {
                    SendPropertyChanging();
                    _SuperannuationFundId = value;

                    SendPropertyChanged("SuperannuationFundId");
                    ((IEntityServices)this).ForceDetectChanges();
                }

            }
        }

        [Mapped]
        [Column("EmployeePaymentEventId")]
        public int EmployeePaymentEventId
        {
            get { return _EmployeePaymentEventId; }
            set
            {

                if (_EmployeePaymentEventId != value)
                {
                    SendPropertyChanging();
                    _EmployeePaymentEventId = value;

                    SendPropertyChanged("EmployeePaymentEventId");
                    ((IEntityServices)this).ForceDetectChanges();
                }

            }
        }

        [Mapped]
        [Column("EmployeePaymentEventLineId")]
        public int EmployeePaymentEventLineId
        {
            get { return _EmployeePaymentEventLineId; }
            set
            {

                if (_EmployeePaymentEventLineId != value)
                {
                    SendPropertyChanging();
                    _EmployeePaymentEventLineId = value;

                    SendPropertyChanged("EmployeePaymentEventLineId");
                    ((IEntityServices)this).ForceDetectChanges();
                }

            }
        }


        [Mapped]
        public PEmployeePaymentEvent EmployeePaymentEvent
        {
            get
            {
                _LazyLoader?.Load(this, "EmployeePaymentEvent");
                _LoadInvoker?.Invoke(_EmployeePaymentEvent);
                return _EmployeePaymentEvent;
            }
            set
            {
                var previous = _EmployeePaymentEvent;
                // Reference comparison decides whether anything happens, which also ends the round
                // trip when the other side's collection calls back into this setter with the same
                // object.
                if (!ReferenceEquals(previous, value))
                {
                    SendPropertyChanging();
                    if (previous != null)
                    {
                        // The field is cleared before Remove, so if the removal calls back into
                        // this setter with null, the reference check finds nothing to change and
                        // the recursion stops.
                        _EmployeePaymentEvent = null;
                        previous.PaySuperannuationEventLine.Remove(this);
                    }
                    _EmployeePaymentEvent = value;
                    if (value != null)
                    {
                        // The field already holds value before Add, so a callback that assigns
                        // this line's reference to value again does nothing.
                        value.PaySuperannuationEventLine.Add(this);
                        // The key is written to the field, not the property, so no
                        // EmployeePaymentEventId notification fires; an event whose RealId is 42
                        // sets the key to 42, and clearing the reference sets it to 0.
                        _EmployeePaymentEventId = ((IEntityServices)value).RealId;

                    }
                    else
						_EmployeePaymentEventId = 0;
                    SendPropertyChanged("EmployeePaymentEvent");
                    ((IEntityServices)this).ForceDetectChanges();
                }
            }
        }

        [Mapped]
        public PSuperannuationFund SuperannuationFund
        {
            get
            {
                _LazyLoader?.Load(this, "SuperannuationFund");
                _LoadInvoker?.Invoke(_SuperannuationFund);
                return _SuperannuationFund;
            }
            // Same unlink-then-link sequence as EmployeePaymentEvent, against the fund's
            // PaySuperannuationEventLine collection and SuperannuationFundId.
            set
            {
                var previous = _SuperannuationFund;
                if (!ReferenceEquals(previous, value))
                {
                    SendPropertyChanging();
                    if (previous != null)
                    {
                        _SuperannuationFund = null;
                        previous.PaySuperannuationEventLine.Remove(this);
                    }
                    _SuperannuationFund = value;
                    if (value != null)
                    {
                        value.PaySuperannuationEventLine.Add(this);
                        _SuperannuationFundId = ((IEntityServices)value).RealId;

                    }
                    else
						_SuperannuationFundId = 0;
                    SendPropertyChanged("SuperannuationFund");
                    ((IEntityServices)this).ForceDetectChanges();
                }
            }
        }

        [Mapped]
        public PEmployeePaymentEventLineBase EmployeePaymentEventLine
        {
            get
            {
                _LazyLoader?.Load(this, "EmployeePaymentEventLine");
                _LoadInvoker?.Invoke(_EmployeePaymentEventLine);
                return _EmployeePaymentEventLine;
            }
            // Same sequence again; the reference is typed as the base line class, so any derived
            // line type can be assigned.
            set
            {
                var previous = _EmployeePaymentEventLine;
                if (!ReferenceEquals(previous, value))
                {
                    SendPropertyChanging();
                    if (previous != null)
                    {
                        _EmployeePaymentEventLine = null;
                        previous.PaySuperannuationEventLine.Remove(this);
                    }
                    _EmployeePaymentEventLine = value;
                    if (value != null)
                    {
                        value.PaySuperannuationEventLine.Add(this);
                        _EmployeePaymentEventLineId = ((IEntityServices)value).RealId;

                    }
                    else
						_EmployeePaymentEventLineId = 0;
                    SendPropertyChanged("EmployeePaymentEventLine");
                    ((IEntityServices)this).ForceDetectChanges();
                }
            }
        }

        [Mapped]
        public PPaySuperannuationEvent PaySuperannuationEvent
        {
            get
            {
                // The string must match the property name for the loader to find this navigation.
                _LazyLoader?.Load(this, "PaySuperannuationEvent");
                _LoadInvoker?.Invoke(_PaySuperannuationEvent);
                return _PaySuperannuationEvent;
            }
            set
            {
                var previous = _PaySuperannuationEvent;
                if (!ReferenceEquals(previous, value))
                {
                    SendPropertyChanging();
                    if (previous != null)
                    {
                        _PaySuperannuationEvent = null;
                        previous.PaySuperannuationEventLine.Remove(this);
                    }
                    _PaySuperannuationEvent = value;
                    if (value != null)
                    {
                        value.PaySuperannuationEventLine.Add(this);
                        // Copied from the event's RealId, for example 42, and set to null rather
                        // than 0 when the event is cleared, matching its nullable type.
                        _ParentBusinessEventId = ((IEntityServices)value).RealId;

                    }
                    else
						_ParentBusinessEventId = null;
                    SendPropertyChanged("PaySuperannuationEvent");
                    ((IEntityServices)this).ForceDetectChanges();
                }
            }
        }

        /// <summary>
        /// Holds the same number that the constructor assigns to _Type.
        /// </summary>
        [NonSerialized]
        public static int PPaySuperannuationEventLine_TypeId = 69;
    }

}
