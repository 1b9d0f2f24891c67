/*
 * Maps one row of the PayRun table as a change-notifying entity. Each scalar setter does nothing
 * unless the value changes. Otherwise it raises PropertyChanging and PropertyChanged and then asks
 * the injected detector to rescan; the date and decimal setters first throw a data exception for
 * values their columns cannot hold. The Card and ProcessPayrollEmployeeFilter setters keep both
 * sides of a link in step: they move this row between the parents' PayRun collections and copy the
 * parent's RealId into the matching key field. The three child collections are notifying sets
 * built in the constructor, with attach and detach callbacks that set or clear each child's
 * PayRun.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using Microsoft.EntityFrameworkCore.Infrastructure;
using VALNEVIK.Huxley.Utilities;
using VALNEVIK.Huxley.Utilities.Context;

namespace VALNEVIK.Huxley.Presentation.Flat.Entities.EF
{
	/// <summary>
	/// The three service fields and both events are NonSerialized, so a deserialized copy has no
	/// loader, invoker, change detector or subscribers until SetServices is called.
	/// </summary>
	[Serializable]
	[Table("PayRun")]
	public class PFPayRun : IEFFlatPresentationEntity
	{
		/// <summary>
		/// Supplied by the data context and possibly null; every use goes through ?., so an entity
		/// without services just skips loading and change detection.
		/// </summary>
		[NonSerialized]
		protected ILazyLoader _LazyLoader;
		[NonSerialized]
		protected ILoadInvoker _LoadInvoker;
		[NonSerialized]
		protected IForceDetectChanges _ForceDetectChanges;

		private int _RecordID;
		[Mapped]
		[Key]
		[Column("RecordID")]
		public int RecordID
		{
			get { return _RecordID; }
			set
			{
				// Equal values return early, so no events fire and no change scan is asked for.
				if(_RecordID != value)
					{
						SendPropertyChanging();
						_RecordID = value;
						SendPropertyChanged("RecordID");
						((IEntityServices)this).ForceDetectChanges();
					}
			}
		} // RecordID

		private byte[] _ChangeCtr;
		/// <summary>
		/// Timestamp makes this the row-version concurrency token that Entity Framework Core checks
		/// on update.
		/// </summary>
		[Mapped]
		[Timestamp]
		[Column("ChangeCtr")]
		public byte[] ChangeCtr
		{
			get { return _ChangeCtr; }
			set
			{
				// On arrays != is reference equality, so a new array holding the same bytes still
				// counts as a change and raises both events.
				if(_ChangeCtr != value)
					{
						SendPropertyChanging();
						_ChangeCtr = value;
						SendPropertyChanged("ChangeCtr");
						((IEntityServices)this).ForceDetectChanges();
					}
			}
		} // ChangeCtr

		private DateTime _PayDate;
		[Mapped]
		[Column("PayDate", TypeName="datetime")]
		public DateTime PayDate
		{
			get { return _PayDate; }
			set
			{
				if(_PayDate != value)
					{
						// Rejects dates outside the SQL datetime range, 1753-01-01 to 9999-12-31,
						// before any event or state change; default(DateTime), year 1, throws.
						// Because the equality check runs first, assigning year 1 to a new entity,
						// whose field is already year 1, does nothing and does not throw.
						if (value < (DateTime)System.Data.SqlTypes.SqlDateTime.MinValue || value > (DateTime)System.Data.SqlTypes.SqlDateTime.MaxValue)
							{
								throw new Huxley.API.HuxleyDataException(Huxley.API.ExceptionCodes.DataError, "Invalid Date", value);
							}
						SendPropertyChanging();
						_PayDate = value;
						SendPropertyChanged("PayDate");
						((IEntityServices)this).ForceDetectChanges();
					}
			}
		} // PayDate

		private DateTime _PayPeriodStart;
		[Mapped]
		[Column("PayPeriodStart", TypeName="datetime")]
		public DateTime PayPeriodStart
		{
			get { return _PayPeriodStart; }
			set
			{
				if(_PayPeriodStart != value)
					{
						// Same SQL datetime range check as PayDate, made before any state changes.
						if (value < (DateTime)System.Data.SqlTypes.SqlDateTime.MinValue || value > (DateTime)System.Data.SqlTypes.SqlDateTime.MaxValue)
							{
								throw new Huxley.API.HuxleyDataException(Huxley.API.ExceptionCodes.DataError, "Invalid Date", value);
							}
						SendPropertyChanging();
						_PayPeriodStart = value;
						SendPropertyChanged("PayPeriodStart");
						((IEntityServices)this).ForceDetectChanges();
					}
			}
		} // PayPeriodStart

		private DateTime _PayPeriodEnd;
		[Mapped]
		[Column("PayPeriodEnd", TypeName="datetime")]
		public DateTime PayPeriodEnd
		{
			get { return _PayPeriodEnd; }
			set
			{
				if(_PayPeriodEnd != value)
					{
						// Same SQL datetime range check, so the end date can never hold a value
						// the column would refuse.
						if (value < (DateTime)System.Data.SqlTypes.SqlDateTime.MinValue || value > (DateTime)System.Data.SqlTypes.SqlDateTime.MaxValue)
							{
								throw new Huxley.API.HuxleyDataException(Huxley.API.ExceptionCodes.DataError, "Invalid Date", value);
							}
						SendPropertyChanging();
						_PayPeriodEnd = value;
						SendPropertyChanged("PayPeriodEnd");
						((IEntityServices)this).ForceDetectChanges();
					}
			}
		} // PayPeriodEnd

		private decimal _StandardPayPeriod;
		[Mapped]
		[Column("StandardPayPeriod")]
		public decimal StandardPayPeriod
		{
			get { return _StandardPayPeriod; }
			set
			{
				if(_StandardPayPeriod != value)
					{
						try
							{
								// Only a fit test: the converted value is discarded and the field
								// keeps the full decimal. decimal(19,6) leaves 13 digits before
								// the point, so 9,999,999,999,999 passes and 10,000,000,000,000
								// fails, and the failure is passed to the data exception.
								System.Data.SqlTypes.SqlDecimal.ConvertToPrecScale(new System.Data.SqlTypes.SqlDecimal(value), 19, 6);
							}
						catch(Exception ex)
							{
								throw new Huxley.API.HuxleyDataException(Huxley.API.ExceptionCodes.DataError, ex);
							}
						SendPropertyChanging();
						_StandardPayPeriod = value;
						SendPropertyChanged("StandardPayPeriod");
						((IEntityServices)this).ForceDetectChanges();
					}
			}
		} // StandardPayPeriod

		private decimal _LeaveInAdvancePeriod;
		[Mapped]
		[Column("LeaveInAdvancePeriod")]
		public decimal LeaveInAdvancePeriod
		{
			get { return _LeaveInAdvancePeriod; }
			set
			{
				if(_LeaveInAdvancePeriod != value)
					{
						try
							{
								// Same decimal(19,6) fit test as StandardPayPeriod, made before
								// any event fires.
								System.Data.SqlTypes.SqlDecimal.ConvertToPrecScale(new System.Data.SqlTypes.SqlDecimal(value), 19, 6);
							}
						catch(Exception ex)
							{
								throw new Huxley.API.HuxleyDataException(Huxley.API.ExceptionCodes.DataError, ex);
							}
						SendPropertyChanging();
						_LeaveInAdvancePeriod = value;
						SendPropertyChanged("LeaveInAdvancePeriod");
						((IEntityServices)this).ForceDetectChanges();
					}
			}
		} // LeaveInAdvancePeriod

		private bool _PayLeaveInAdvance;
		[Mapped]
		[Column("PayLeaveInAdvance")]
		public bool PayLeaveInAdvance
		{
			get { return _PayLeaveInAdvance; }
			set
			{
				if(_PayLeaveInAdvance != value)
					{
						SendPropertyChanging();
						_PayLeaveInAdvance = value;
						SendPropertyChanged("PayLeaveInAdvance");
						((IEntityServices)this).ForceDetectChanges();
					}
			}
		} // PayLeaveInAdvance

		private int? _EmployeeId;
		[Mapped]
		[Column("EmployeeId")]
		public int? EmployeeId
		{
			get { return _EmployeeId; }
			set
			{
				// Setting the key directly leaves _Card untouched; only the Card setter updates
				// both together.
				if(_EmployeeId != value)
					{
						SendPropertyChanging();
						_EmployeeId = value;
						SendPropertyChanged("EmployeeId");
						((IEntityServices)this).ForceDetectChanges();
					}
			}
		} // EmployeeId

		private int? _ProcessPayrollEmployeeFilterId;
		[Mapped]
		[Column("ProcessPayrollEmployeeFilterId")]
		public int? ProcessPayrollEmployeeFilterId
		{
			get { return _ProcessPayrollEmployeeFilterId; }
			set
			{
				if(_ProcessPayrollEmployeeFilterId != value)
					{
						SendPropertyChanging();
						_ProcessPayrollEmployeeFilterId = value;
						SendPropertyChanged("ProcessPayrollEmployeeFilterId");
						((IEntityServices)this).ForceDetectChanges();
					}
			}
		} // ProcessPayrollEmployeeFilterId

		private PFCard _Card;
		[Mapped]
		public PFCard Card
		{
			get
			{
				// The loader is asked for the navigation by property name, so the string must
				// match the property; the invoker then gets the field as it stands, which may
				// still be null.
				_LazyLoader?.Load(this, "Card");
				_LoadInvoker?.Invoke(_Card);
				return _Card;
			}
			set
			{
				var current= _Card;
				// Reference identity, not Equals, decides whether the link changes.
				if(!object.ReferenceEquals(current, value))
					{
						SendPropertyChanging();
						if(current != null)
							{
								// Clearing the field before Remove means a re-entrant assignment
								// of null during Remove finds null already stored and returns at
								// the ReferenceEquals check instead of recursing.
								_Card= null;
								current.PayRun.Remove(this);
							}
						// Stored before Add, so a re-entrant assignment of the same card during
						// Add also returns early.
						_Card= value;
						if(value != null)
							{
								value.PayRun.Add(this);
								// A card whose RealId is 42 gives EmployeeId 42; the field is
								// written directly, so only the Card event fires, not an
								// EmployeeId one.
								_EmployeeId = ((IEntityServices)value).RealId;
							}
						else
							{
								// Unlinking also nulls the key, so key and navigation stay in
								// step.
								_EmployeeId= default(int?);
							}
						SendPropertyChanged("Card");
						((IEntityServices)this).ForceDetectChanges();
					}
			}
		} // Card

		private PFProcessPayrollEmployeeFilter _ProcessPayrollEmployeeFilter;
		[Mapped]
		public PFProcessPayrollEmployeeFilter ProcessPayrollEmployeeFilter
		{
			get
			{
				_LazyLoader?.Load(this, "ProcessPayrollEmployeeFilter");
				_LoadInvoker?.Invoke(_ProcessPayrollEmployeeFilter);
				return _ProcessPayrollEmployeeFilter;
			}
			set
			{
				var current= _ProcessPayrollEmployeeFilter;
				// Same two-sided relinking as Card, through the filter's PayRun collection and
				// ProcessPayrollEmployeeFilterId.
				if(!object.ReferenceEquals(current, value))
					{
						SendPropertyChanging();
						if(current != null)
							{
								_ProcessPayrollEmployeeFilter= null;
								current.PayRun.Remove(this);
							}
						_ProcessPayrollEmployeeFilter= value;
						if(value != null)
							{
								value.PayRun.Add(this);
								_ProcessPayrollEmployeeFilterId = ((IEntityServices)value).RealId;
							}
						else
							{
								_ProcessPayrollEmployeeFilterId= default(int?);
							}
						SendPropertyChanged("ProcessPayrollEmployeeFilter");
						((IEntityServices)this).ForceDetectChanges();
					}
			}
		} // ProcessPayrollEmployeeFilter

		private ICollection<PFEmployeePaymentTemplate> _EmployeePaymentTemplate;
		[Mapped]
		public ICollection<PFEmployeePaymentTemplate> EmployeePaymentTemplate
		{
			get
			{
				_LazyLoader?.Load(this, "EmployeePaymentTemplate");
				_LoadInvoker?.Invoke(_EmployeePaymentTemplate);
				return _EmployeePaymentTemplate;
			}
			set
			{
				// Replacing the whole collection raises no property events; only a
				// NotifyingHashSet gets this entity injected, and any other ICollection is stored
				// as given.
				_EmployeePaymentTemplate = value;
				(value as Utilities.Context.NotifyingHashSet<PFEmployeePaymentTemplate>)?.InjectEntityServices(this);
				((IEntityServices)this).ForceDetectChanges();
			}
		} // EmployeePaymentTemplate

		private ICollection<PFPayrollSettings> _PayrollSettings;
		[Mapped]
		public ICollection<PFPayrollSettings> PayrollSettings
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
				(value as Utilities.Context.NotifyingHashSet<PFPayrollSettings>)?.InjectEntityServices(this);
				((IEntityServices)this).ForceDetectChanges();
			}
		} // PayrollSettings

		private ICollection<PFPayRunTimesheetSelection> _PayRunTimesheetSelection;
		[Mapped]
		public ICollection<PFPayRunTimesheetSelection> PayRunTimesheetSelection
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
				(value as Utilities.Context.NotifyingHashSet<PFPayRunTimesheetSelection>)?.InjectEntityServices(this);
				((IEntityServices)this).ForceDetectChanges();
			}
			} // PayRunTimesheetSelection

		public PFPayRun()
			{
				this._Card = null;
				this._ProcessPayrollEmployeeFilter = null;
				// Each set gets this entity plus an attach and a detach callback; when the set
				// calls them, they point the child at this run or clear its PayRun.
				this._EmployeePaymentTemplate = new Utilities.Context.NotifyingHashSet<PFEmployeePaymentTemplate>(this,attach_EmployeePaymentTemplate, detach_EmployeePaymentTemplate);
				this._PayrollSettings = new Utilities.Context.NotifyingHashSet<PFPayrollSettings>(this,attach_PayrollSettings, detach_PayrollSettings);
				this._PayRunTimesheetSelection = new Utilities.Context.NotifyingHashSet<PFPayRunTimesheetSelection>(this,attach_PayRunTimesheetSelection, detach_PayRunTimesheetSelection);
			}

		/// <summary>
		/// Loader and invoker given here survive SetServices, which only fills empty slots; the
		/// change detector stays null until then.
		/// </summary>
		public PFPayRun(ILazyLoader lazyLoader, ILoadInvoker loadInvoker) : this()
			{
				_LazyLoader = lazyLoader;
				_LoadInvoker = loadInvoker;
			}

		/// <summary>
		/// The navigation setters read a parent's RealId the same way to fill their key fields; it
		/// stays 0 until RecordID is assigned.
		/// </summary>
		int IEntityServices.RealId { get { return this._RecordID; } }

		[field: NonSerialized]
		public event PropertyChangingEventHandler PropertyChanging;

		[field: NonSerialized]
		public event PropertyChangedEventHandler PropertyChanged;

		protected virtual void SendPropertyChanging()
			{
				if(this.PropertyChanging != null)
					{
						// Always sends the shared empty-name args, so listeners learn that a
						// change is coming but not which property.
						PropertyChanging(this,emptyChangingEventArgs);
					}
			}

		protected virtual void SendPropertyChanged(String propertyName)
			{
				if(this.PropertyChanged != null)
					{
						PropertyChanged(this,new PropertyChangedEventArgs(propertyName));
					}
			}

		void attach_EmployeePaymentTemplate(PFEmployeePaymentTemplate entity)
			{
				// Raises PropertyChanging on this run before the child is pointed at it.
				SendPropertyChanging();
				entity.PayRun= this;
			}

		void detach_EmployeePaymentTemplate(PFEmployeePaymentTemplate entity)
			{
				SendPropertyChanging();
				// Detaching clears the child's link to this run after the same PropertyChanging
				// notice.
				entity.PayRun= null;
			}

		void attach_PayrollSettings(PFPayrollSettings entity)
			{
				SendPropertyChanging();
				entity.PayRun= this;
			}

		void detach_PayrollSettings(PFPayrollSettings entity)
			{
				SendPropertyChanging();
				entity.PayRun= null;
			}

		void attach_PayRunTimesheetSelection(PFPayRunTimesheetSelection entity)
			{
				SendPropertyChanging();
				entity.PayRun= this;
			}

		void detach_PayRunTimesheetSelection(PFPayRunTimesheetSelection entity)
			{
				SendPropertyChanging();
				entity.PayRun= null;
			}

		/// <summary>
		/// One shared instance with an empty property name, reused by every SendPropertyChanging
		/// call.
		/// </summary>
		static PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs(String.Empty);

		void IEntityServices.SetServices(Func<ILazyLoader> lazyLoader, Func<ILoadInvoker> loadInvoker, Func<IForceDetectChanges> forceDetectChanges)
			{
				// A factory is called only when its slot is empty, so services from the
				// constructor or an earlier call are kept; an entity built with a loader and
				// invoker gets only the detector here.
				if(_LazyLoader == null)
					_LazyLoader= lazyLoader();
				if(_LoadInvoker == null)
					_LoadInvoker= loadInvoker();
				if(_ForceDetectChanges == null)
					_ForceDetectChanges= forceDetectChanges();
			}

		void IEntityServices.ClearServices()
			{
				// Afterwards getters return cached fields without loading, and setters still raise
				// events but trigger no change scan.
				_LazyLoader= null;
				_LoadInvoker= null;
				_ForceDetectChanges= null;
			}

		void IEntityServices.ForceDetectChanges()
			{
				// Every scalar, navigation and collection setter ends here; without a detector it
				// does nothing.
				_ForceDetectChanges?.ForceDetectChanges();
			}

		void IEntityServices.ResetEntityId()
			{
				// Writes the field directly, bypassing the RecordID setter, so no events fire and
				// no change scan is asked for.
				_RecordID = 0;
			}
	} // PFPayRun
}
