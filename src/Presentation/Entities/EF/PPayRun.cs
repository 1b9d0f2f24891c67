/*
 * Holds one pay run as an Entity Framework Core entity mapped to the PayRun table: its pay date
 * and period bounds, two decimal period values, a leave-in-advance flag, and foreign keys to a
 * card and a process-payroll employee filter. Every scalar setter ignores an assignment equal to
 * the current value; dates and decimals are checked against SQL Server ranges first, then
 * PropertyChanging and PropertyChanged are raised and the injected change-detection service is
 * asked to rescan. Reference setters keep both ends in step: they move this run between the old
 * and new parent's PayRun collections and copy the parent's RealId into the matching key field.
 * The three child collections are NotifyingHashSets built in the constructor, whose attach and
 * detach callbacks set each child's PayRun back-reference. Services arrive through the
 * two-argument constructor or SetServices and are dropped by ClearServices.
 */
namespace VALNEVIK.Huxley.Presentation.Entities.EF
{
    using VALNEVIK.Huxley.API;
    using VALNEVIK.Huxley.Utilities.Context;
    using System;
    using System.Collections.Generic;
    using System.ComponentModel;
    using System.ComponentModel.DataAnnotations;
    using System.ComponentModel.DataAnnotations.Schema;
    using System.Data.SqlTypes;

	/// <summary>
	/// There are no comments for Presentation.Entities.PPayRun in the schema.
	/// </summary>
	[Table("PayRun")]
	[Serializable]
	public class PPayRun : IEFPresentationEntity, IEntity, INotifyPropertyChanging, INotifyPropertyChanged, IEntityServices
	{
		/// <summary>
		/// There are no comments for RecordID in the schema.
		/// </summary>
		[Mapped]
		[Key]
		[Column("RecordID")]
		public int RecordID
		{
			get { return _RecordID; }
			set
			{
				// Equal values return early, so re-assigning the same key raises no events and
				// triggers no change detection; the same rule holds for every scalar setter below.
				if (_RecordID != value)
				{
					SendPropertyChanging();
					_RecordID = value;
					SendPropertyChanged("RecordID");
					(this as IEntityServices).ForceDetectChanges();
				}
			}
		}

		/// <summary>
		/// There are no comments for ChangeCtr in the schema.
		/// </summary>
		[Mapped]
		[Timestamp]
		[Column("ChangeCtr")]
		public byte[] ChangeCtr
		{
			get { return _ChangeCtr; }
			set
			{
				// Arrays are compared by reference, so a new array holding the same bytes still
				// counts as a change and raises both events.
				if (_ChangeCtr != value)
				{
					SendPropertyChanging();
					_ChangeCtr = value;
					SendPropertyChanged("ChangeCtr");
					(this as IEntityServices).ForceDetectChanges();
				}
			}
		}

		/// <summary>
		/// There are no comments for PayDate in the schema.
		/// </summary>
		[Mapped]
		[Column("PayDate", TypeName = "datetime")]
		public DateTime PayDate
		{
			get { return _PayDate; }
			set
			{
				if (_PayDate != value)
				{
					// SqlDateTime allows only 1 January 1753 to 31 December 9999. A new run holds
					// DateTime.MinValue, so assigning default(DateTime) is skipped by the equality
					// check, but any other date before 1753 throws here before any event fires and
					// the field keeps its old value.
					if (value < SqlDateTime.MinValue.Value || value > SqlDateTime.MaxValue.Value)
					{
						throw new HuxleyDataException(ExceptionCodes.HXlyDatabaseGeneralError, "Invalid Date", value);
					}
					SendPropertyChanging();
					_PayDate = value;
					SendPropertyChanged("PayDate");
					(this as IEntityServices).ForceDetectChanges();
				}
			}
		}

		/// <summary>
		/// There are no comments for PayPeriodStart in the schema.
		/// </summary>
		[Mapped]
		[Column("PayPeriodStart", TypeName = "datetime")]
		public DateTime PayPeriodStart
		{
			get { return _PayPeriodStart; }
			set
			{
				if (_PayPeriodStart != value)
				{
					// Same SQL Server datetime range check as PayDate; PayPeriodStart is not
					// compared with PayPeriodEnd.
					if (value < SqlDateTime.MinValue.Value || value > SqlDateTime.MaxValue.Value)
					{
						throw new HuxleyDataException(ExceptionCodes.HXlyDatabaseGeneralError, "Invalid Date", value);
					}
					SendPropertyChanging();
					_PayPeriodStart = value;
					SendPropertyChanged("PayPeriodStart");
					(this as IEntityServices).ForceDetectChanges();
				}
			}
		}

		/// <summary>
		/// There are no comments for PayPeriodEnd in the schema.
		/// </summary>
		[Mapped]
		[Column("PayPeriodEnd", TypeName = "datetime")]
		public DateTime PayPeriodEnd
		{
			get { return _PayPeriodEnd; }
			set
			{
				if (_PayPeriodEnd != value)
				{
					// Same range check; nothing here requires the end to fall after the start.
					if (value < SqlDateTime.MinValue.Value || value > SqlDateTime.MaxValue.Value)
					{
						throw new HuxleyDataException(ExceptionCodes.HXlyDatabaseGeneralError, "Invalid Date", value);
					}
					SendPropertyChanging();
					_PayPeriodEnd = value;
					SendPropertyChanged("PayPeriodEnd");
					(this as IEntityServices).ForceDetectChanges();
				}
			}
		}

		/// <summary>
		/// There are no comments for StandardPayPeriod in the schema.
		/// </summary>
		[Mapped]
		[Column("StandardPayPeriod")]
		public decimal StandardPayPeriod
		{
			get { return _StandardPayPeriod; }
			set
			{
				if (_StandardPayPeriod != value)
				{
					// The conversion serves only as a range check: its result is discarded and the
					// unconverted value is what gets stored. Precision 19 with scale 6 leaves 13
					// integer digits, so 1234567890123.5 passes while 12345678901234 needs 20
					// digits and fails.
					try
                    {
#pragma warning disable CS0219
                        SqlDecimal sqlDecimal = SqlDecimal.ConvertToPrecScale(new SqlDecimal(value), 19, 6);
#pragma warning restore CS0219
                    }
                    catch (Exception exception)
					{
						// Any conversion failure is wrapped in the general database error before
						// any event is raised, so the field keeps its previous value.
						throw new HuxleyDataException(ExceptionCodes.HXlyDatabaseGeneralError, exception);
					}
					SendPropertyChanging();
					_StandardPayPeriod = value;
					SendPropertyChanged("StandardPayPeriod");
					(this as IEntityServices).ForceDetectChanges();
				}
			}
		}

		/// <summary>
		/// There are no comments for LeaveInAdvancePeriod in the schema.
		/// </summary>
		[Mapped]
		[Column("LeaveInAdvancePeriod")]
		public decimal LeaveInAdvancePeriod
		{
			get { return _LeaveInAdvancePeriod; }
			set
			{
				if (_LeaveInAdvancePeriod != value)
				{
					try
                    {
#pragma warning disable CS0219
                        // Same 19,6 range check as StandardPayPeriod.
                        SqlDecimal sqlDecimal = SqlDecimal.ConvertToPrecScale(new SqlDecimal(value), 19, 6);
#pragma warning restore CS0219
                    }
                    catch (Exception exception)
					{
						throw new HuxleyDataException(ExceptionCodes.HXlyDatabaseGeneralError, exception);
					}
					SendPropertyChanging();
					_LeaveInAdvancePeriod = value;
					SendPropertyChanged("LeaveInAdvancePeriod");
					(this as IEntityServices).ForceDetectChanges();
				}
			}
		}

		/// <summary>
		/// There are no comments for EmployeeId in the schema.
		/// </summary>
		[Mapped]
		[Column("EmployeeId")]
		public int? EmployeeId
		{
			get { return _EmployeeId; }
			set
			{
				var num = _EmployeeId;
				int? num2 = value;
				// Nullable equality: the values match only when both are null or both hold the
				// same number. Going from null to 0 counts as a change because GetValueOrDefault
				// gives 0 for both but HasValue differs.
				if (!(num.GetValueOrDefault() == num2.GetValueOrDefault() & num.HasValue == num2.HasValue))
				{
					SendPropertyChanging();
					// Only the key field is written here; the Card reference is left as it is.
					_EmployeeId = value;
					SendPropertyChanged("EmployeeId");
					(this as IEntityServices).ForceDetectChanges();
				}
			}
		}

		/// <summary>
		/// There are no comments for PayLeaveInAdvance in the schema.
		/// </summary>
		[Mapped]
		[Column("PayLeaveInAdvance")]
		public bool PayLeaveInAdvance
		{
			get { return _PayLeaveInAdvance; }
			set
			{
				if (_PayLeaveInAdvance != value)
				{
					SendPropertyChanging();
					_PayLeaveInAdvance = value;
					SendPropertyChanged("PayLeaveInAdvance");
					(this as IEntityServices).ForceDetectChanges();
				}
			}
		}

		/// <summary>
		/// There are no comments for ProcessPayrollEmployeeFilterId in the schema.
		/// </summary>
		[Mapped]
		[Column("ProcessPayrollEmployeeFilterId")]
		public int? ProcessPayrollEmployeeFilterId
		{
			get { return _ProcessPayrollEmployeeFilterId; }
			set
			{
				var num = _ProcessPayrollEmployeeFilterId;
				int? num2 = value;
				// Same nullable comparison as EmployeeId; setting the key leaves the
				// ProcessPayrollEmployeeFilter reference unchanged.
				if (!(num.GetValueOrDefault() == num2.GetValueOrDefault() & num.HasValue == num2.HasValue))
				{
					SendPropertyChanging();
					_ProcessPayrollEmployeeFilterId = value;
					SendPropertyChanged("ProcessPayrollEmployeeFilterId");
					(this as IEntityServices).ForceDetectChanges();
				}
			}
		}

		/// <summary>
		/// There are no comments for Card in the schema.
		/// </summary>
		[Mapped]
		public PCard Card
		{
			get
			{
				// The lazy loader fills _Card by navigation name, then the load invoker receives
				// the current value, which may be null. With neither service present, the stored
				// field is returned as it is.
				_LazyLoader?.Load(this, "Card");
				_LoadInvoker?.Invoke(_Card);
				return _Card;
			}
			set
			{
				var card = _Card;
				if (object.ReferenceEquals(card, value) == false)
				{
					SendPropertyChanging();
					if (card != null)
					{
						// _Card is cleared before this run is removed from the old card's PayRun
						// collection. If that removal sets Card back to null, the setter sees no
						// change and does not re-enter.
						_Card = null;
						card.PayRun.Remove(this);
					}
					_Card = value;
					if (value != null)
					{
						// _Card already holds the new value before the Add, so if the collection's
						// attach step assigns Card = this, the reference check makes that call a
						// no-op.
						value.PayRun.Add(this);
						// The key comes from the card's RealId and is written to the field
						// directly, so only the Card change event is raised and none is raised for
						// EmployeeId.
						_EmployeeId = (value as IEntityServices).RealId;
					}
					else
					{
						// Clearing the reference also clears the foreign key.
						_EmployeeId = default(int?);
					}
					SendPropertyChanged("Card");
					(this as IEntityServices).ForceDetectChanges();
				}
			}
		}

		/// <summary>
		/// There are no comments for ProcessPayrollEmployeeFilter in the schema.
		/// </summary>
		[Mapped]
		public PProcessPayrollEmployeeFilter ProcessPayrollEmployeeFilter
		{
			get
			{
				_LazyLoader?.Load(this, "ProcessPayrollEmployeeFilter");
				_LoadInvoker?.Invoke(_ProcessPayrollEmployeeFilter);
				return _ProcessPayrollEmployeeFilter;
			}
			set
			{
				var processPayrollEmployeeFilter = _ProcessPayrollEmployeeFilter;
				if (object.ReferenceEquals(processPayrollEmployeeFilter, value) == false)
				{
					SendPropertyChanging();
					if (processPayrollEmployeeFilter != null)
					{
						// Same order as Card: the field is cleared before removal and set before
						// Add, so a back-assignment from the filter's PayRun collection changes
						// nothing.
						_ProcessPayrollEmployeeFilter = null;
						processPayrollEmployeeFilter.PayRun.Remove(this);
					}
					_ProcessPayrollEmployeeFilter = value;
					if (value != null)
					{
						value.PayRun.Add(this);
						// Copies the filter's RealId into the key field without raising a separate
						// ProcessPayrollEmployeeFilterId event.
						_ProcessPayrollEmployeeFilterId = (value as IEntityServices).RealId;
					}
					else
					{
						_ProcessPayrollEmployeeFilterId = default(int?);
					}
					SendPropertyChanged("ProcessPayrollEmployeeFilter");
					(this as IEntityServices).ForceDetectChanges();
				}
			}
		}

		/// <summary>
		/// There are no comments for EmployeePaymentTemplate in the schema.
		/// </summary>
		[Mapped]
		public ICollection<PEmployeePaymentTemplate> EmployeePaymentTemplate
		{
			get
			{
				_LazyLoader?.Load(this, "EmployeePaymentTemplate");
				_LoadInvoker?.Invoke(_EmployeePaymentTemplate);
				return _EmployeePaymentTemplate;
			}
			set
			{
				// The collection is replaced without any comparison or change events. A
				// NotifyingHashSet gets this entity's services injected; any other ICollection is
				// stored as is, without attach or detach callbacks.
				_EmployeePaymentTemplate = value;
				(_EmployeePaymentTemplate as NotifyingHashSet<PEmployeePaymentTemplate>)?.InjectEntityServices(this);
				(this as IEntityServices).ForceDetectChanges();
			}
		}

		/// <summary>
		/// There are no comments for PayrollSettings in the schema.
		/// </summary>
		[Mapped]
		public ICollection<PPayrollSettings> PayrollSettings
		{
			get
			{
				_LazyLoader?.Load(this, "PayrollSettings");
				_LoadInvoker?.Invoke(_PayrollSettings);
				return _PayrollSettings;
			}
			set
			{
				_PayrollSettings = value;
				(_PayrollSettings as NotifyingHashSet<PPayrollSettings>)?.InjectEntityServices(this);
				(this as IEntityServices).ForceDetectChanges();
			}
		}

		/// <summary>
		/// There are no comments for PayRunTimesheetSelection in the schema.
		/// </summary>
		[Mapped]
		public ICollection<PPayRunTimesheetSelection> PayRunTimesheetSelection
		{
			get
			{
				_LazyLoader?.Load(this, "PayRunTimesheetSelection");
				_LoadInvoker?.Invoke(_PayRunTimesheetSelection);
				return _PayRunTimesheetSelection;
			}
			set
			{
				_PayRunTimesheetSelection = value;
				(_PayRunTimesheetSelection as NotifyingHashSet<PPayRunTimesheetSelection>)?.InjectEntityServices(this);
				(this as IEntityServices).ForceDetectChanges();
			}
		}

		int IEntityServices.RealId
		{
			// Returns the raw key field, not going through the lazy-loading getters; Card and
			// ProcessPayrollEmployeeFilter on other entities copy this value into their foreign
			// keys.
			get { return _RecordID; }
		}

		#region INotifyPropertyChanging, INotifyPropertyChanged

		/// <summary>
		/// Event raised when a property value is changing.
		/// </summary>
		[field: NonSerialized]
		public event PropertyChangingEventHandler PropertyChanging;

        /// <summary>
        /// Event raised when a property value has changed.
        /// </summary>
        [field: NonSerialized]
        public event PropertyChangedEventHandler PropertyChanged;

        /// <summary>
        /// Sends a PropertyChanging notification.
        /// </summary>
        protected virtual void SendPropertyChanging()
        {
            if (PropertyChanging != null)
            {
                // Reuses one shared args instance whose property name is empty, so changing
                // notifications never say which property is about to change.
                PropertyChanging.Invoke(this, emptyChangingEventArgs);
            }
        }

        /// <summary>
        /// Sends a PropertyChanged notification.
        /// </summary>
        /// <param name="propertyName">The property that changed.</param>
        protected virtual void SendPropertyChanged(string propertyName)
        {
            if (PropertyChanged != null)
            {
                // Creates new args on each call, carrying the property name passed by the setter.
                PropertyChanged.Invoke(this, new PropertyChangedEventArgs(propertyName));
            }
        }

        #endregion

        #region Foreign Key Fixup Methods

        private void attach_EmployeePaymentTemplate(PEmployeePaymentTemplate entity)
		{
			// Callback given to the EmployeePaymentTemplate set in the constructor. It runs when a
			// child is added and points the child's PayRun back at this run.
			SendPropertyChanging();
			entity.PayRun = this;
		}

		private void detach_EmployeePaymentTemplate(PEmployeePaymentTemplate entity)
		{
			SendPropertyChanging();
			// Runs when a child is removed and clears the child's PayRun back-reference.
			entity.PayRun = null;
		}

		private void attach_PayrollSettings(PPayrollSettings entity)
		{
			SendPropertyChanging();
			// Attach callback for the PayrollSettings set, with the same effect as for payment
			// templates.
			entity.PayRun = this;
		}

		private void detach_PayrollSettings(PPayrollSettings entity)
		{
			SendPropertyChanging();
			entity.PayRun = null;
		}

		private void attach_PayRunTimesheetSelection(PPayRunTimesheetSelection entity)
		{
			SendPropertyChanging();
			// Attach callback for the PayRunTimesheetSelection set.
			entity.PayRun = this;
		}

		private void detach_PayRunTimesheetSelection(PPayRunTimesheetSelection entity)
		{
			SendPropertyChanging();
			entity.PayRun = null;
		}

		void IEntityServices.SetServices(Func<Microsoft.EntityFrameworkCore.Infrastructure.ILazyLoader> lazyLoader, 
			Func<ILoadInvoker> loadInvoker, Func<IForceDetectChanges> forceDetectChanges)
		{
			// Only services that are still null are filled, so loaders given to the constructor
			// are kept. Each factory is called only when its field is empty.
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
				// The loader constructor never sets this service, so SetServices is the only way
				// this entity gets change detection.
				_ForceDetectChanges = forceDetectChanges();
			}
		}

		void IEntityServices.ClearServices()
		{
			// After clearing, navigation getters return their fields without loading, and setters
			// still raise events but request no change detection.
			_LazyLoader = null;
			_LoadInvoker = null;
			_ForceDetectChanges = null;
		}

		void IEntityServices.ForceDetectChanges()
		{
			// When no service is present this does nothing, so setters only raise their two
			// events.
			_ForceDetectChanges?.ForceDetectChanges();
		}

		void IEntityServices.ResetEntityId()
		{
			// Writes the field directly, with no events and no change detection; RealId then
			// returns 0.
			_RecordID = default(int);
		}
		#endregion

        #region Private Fields and Constants

        private int _RecordID;
        private byte[] _ChangeCtr;
        private DateTime _PayDate;
        private DateTime _PayPeriodStart;
        private DateTime _PayPeriodEnd;
        private decimal _StandardPayPeriod;
        private decimal _LeaveInAdvancePeriod;
        private int? _EmployeeId;
        private bool _PayLeaveInAdvance;
        private int? _ProcessPayrollEmployeeFilterId;
        private PCard _Card;
        private PProcessPayrollEmployeeFilter _ProcessPayrollEmployeeFilter;
		private ICollection<PEmployeePaymentTemplate> _EmployeePaymentTemplate;
		private ICollection<PPayrollSettings> _PayrollSettings;
		private ICollection<PPayRunTimesheetSelection> _PayRunTimesheetSelection;
        private static PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs(string.Empty);
		/// <summary>
		/// The services are excluded from serialization, so a deserialized run has null services
		/// until SetServices is called.
		/// </summary>
		[NonSerialized]
		protected Microsoft.EntityFrameworkCore.Infrastructure.ILazyLoader _LazyLoader;
		[NonSerialized]
		protected ILoadInvoker _LoadInvoker;
		[NonSerialized]
		protected IForceDetectChanges _ForceDetectChanges;

        #endregion

        #region Constructors

        /// <summary>
        /// Initializes a new instance of the <see cref="PPayRun"/> class.
        /// </summary>
        public PPayRun()
        {
            _Card = null;
            _ProcessPayrollEmployeeFilter = null;
            // Each set is owned by this run and wired to its attach and detach callbacks. Both
            // single references start null, with their key fields left unset.
            _EmployeePaymentTemplate = new NotifyingHashSet<PEmployeePaymentTemplate>(this, attach_EmployeePaymentTemplate, detach_EmployeePaymentTemplate);
            _PayrollSettings = new NotifyingHashSet<PPayrollSettings>(this, attach_PayrollSettings, detach_PayrollSettings);
            _PayRunTimesheetSelection = new NotifyingHashSet<PPayRunTimesheetSelection>(this, attach_PayRunTimesheetSelection, detach_PayRunTimesheetSelection);
        }

        /// <summary>
		/// Constructor with loader service
		/// </summary>
		/// <param name="lazyLoader">ILazyLoader service to inject into entity</param>
		/// <param name="loadInvoker">ILoadInvoker service to inject into entity</param>
		public PPayRun(Microsoft.EntityFrameworkCore.Infrastructure.ILazyLoader lazyLoader, ILoadInvoker loadInvoker)
			: this ()
		{
			// The loader and invoker are set after the parameterless constructor has built the
			// collections; change detection stays null until SetServices.
			_LazyLoader = lazyLoader;
			_LoadInvoker = loadInvoker;
		}
        #endregion
    }
}
