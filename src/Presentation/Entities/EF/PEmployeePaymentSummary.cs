/*
 * Represents one row of the EmployeePaymentSummary table as an entity whose setters act only on a
 * real change: they raise PropertyChanging, store the value, raise PropertyChanged with the
 * property name and then ask the injected change-detection service to run. The three single
 * references keep their id fields in step and add or remove this object from the other side's
 * EmployeePaymentSummary collection. The reportable-field set links back through attach and detach
 * callbacks. Navigation getters first ask the lazy loader to load the named navigation, then pass
 * the stored value to the load invoker. Services come from the constructor or SetServices and are
 * dropped by ClearServices.
 */
using VALNEVIK.Huxley.Utilities.Context;
using Microsoft.EntityFrameworkCore.Infrastructure;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace VALNEVIK.Huxley.Presentation.Entities.EF
{
	[System.SerializableAttribute()]
	[Table("EmployeePaymentSummary")]
	public class PEmployeePaymentSummary : IEFPresentationEntity
	{
		private int _RecordID;
		/// <summary>
		/// Set through ChangeCtr, whose != test compares array references, so a new array with
		/// identical bytes still counts as a change.
		/// </summary>
		private byte[] _ChangeCtr;
		private int _PaymentSummarySessionId;
		private int _EmployeePayrollDetailsId;
		private Nullable<int> _EtpDetailsId;
		private bool _IsOriginalSubmission;
		private Nullable<Guid> _UID;
		
		
		private PEmployeePayrollDetails _EmployeePayrollDetails;
		private PEtpDetails _EtpDetails;
		private PPaymentSummarySession _PaymentSummarySession;
		
		private ICollection<PReportableEmployeePaymentSummaryField> _ReportableEmployeePaymentSummaryField;
		
		/// <summary>
		/// The service fields are not serialized, so a deserialized copy has none until SetServices
		/// runs; until then getters skip loading and ForceDetectChanges does nothing.
		/// </summary>
		[NonSerialized]
		protected ILazyLoader _LazyLoader;
		[NonSerialized]
		protected ILoadInvoker _LoadInvoker;
		[NonSerialized]
		protected IForceDetectChanges _ForceDetectChanges;
		
		/// <summary>
		/// The set receives this object plus the attach and detach methods below as callbacks,
		/// which set or clear each member's EmployeePaymentSummary reference.
		/// </summary>
		public PEmployeePaymentSummary()
		{
			this._EmployeePayrollDetails = null;
			this._EtpDetails = null;
			this._PaymentSummarySession = null;
			this._ReportableEmployeePaymentSummaryField = new NotifyingHashSet<PReportableEmployeePaymentSummaryField>(this, new System.Action<PReportableEmployeePaymentSummaryField>(this.attach_ReportableEmployeePaymentSummaryField), new System.Action<PReportableEmployeePaymentSummaryField>(this.detach_ReportableEmployeePaymentSummaryField));
		}
		
		/// <summary>
		/// Only the loader and invoker come in here; the change-detection service stays null until
		/// SetServices supplies it.
		/// </summary>
		public PEmployeePaymentSummary(ILazyLoader lazyLoader, ILoadInvoker loadInvoker)
			: this()
		{
			_LazyLoader = lazyLoader;
			_LoadInvoker = loadInvoker;
		}
		
		[System.ComponentModel.DataAnnotations.KeyAttribute()]
		[Mapped]
		[Column("RecordID")]
		public int RecordID
		{
			get
			{
				return this._RecordID;
			}
			set
			{
				// Assigning the current value is a no-op: no events and no change-detection call.
				if ((this._RecordID != value))
				{
					this.SendPropertyChanging();
					this._RecordID = value;
					this.SendPropertyChanged("RecordID");
					((IEntityServices)this).ForceDetectChanges();
				}
			}
		}
		
		[Timestamp()]
		[Mapped]
		[Column("ChangeCtr")]
		public byte[] ChangeCtr
		{
			get
			{
				return this._ChangeCtr;
			}
			set
			{
				if ((this._ChangeCtr != value))
				{
					this.SendPropertyChanging();
					this._ChangeCtr = value;
					this.SendPropertyChanged("ChangeCtr");
					((IEntityServices)this).ForceDetectChanges();
				}
			}
		}
		
		[Mapped]
		[Column("PaymentSummarySessionId")]
		public int PaymentSummarySessionId
		{
			get
			{
				return this._PaymentSummarySessionId;
			}
			set
			{
				if ((this._PaymentSummarySessionId != value))
				{
					this.SendPropertyChanging();
					this._PaymentSummarySessionId = value;
					this.SendPropertyChanged("PaymentSummarySessionId");
					((IEntityServices)this).ForceDetectChanges();
				}
			}
		}
		
		[Mapped]
		[Column("EmployeePayrollDetailsId")]
		public int EmployeePayrollDetailsId
		{
			get
			{
				return this._EmployeePayrollDetailsId;
			}
			set
			{
				if ((this._EmployeePayrollDetailsId != value))
				{
					this.SendPropertyChanging();
					this._EmployeePayrollDetailsId = value;
					this.SendPropertyChanged("EmployeePayrollDetailsId");
					((IEntityServices)this).ForceDetectChanges();
				}
			}
		}
		
		[Mapped]
		[Column("EtpDetailsId")]
		public Nullable<int> EtpDetailsId
		{
			get
			{
				return this._EtpDetailsId;
			}
			set
			{
				// Nullable comparison: null to null is no change, while null to 5 or 5 to null is
				// one.
				if ((this._EtpDetailsId != value))
				{
					this.SendPropertyChanging();
					this._EtpDetailsId = value;
					this.SendPropertyChanged("EtpDetailsId");
					((IEntityServices)this).ForceDetectChanges();
				}
			}
		}
		
		[Mapped]
		[Column("IsOriginalSubmission")]
		public bool IsOriginalSubmission
		{
			get
			{
				return this._IsOriginalSubmission;
			}
			set
			{
				if ((this._IsOriginalSubmission != value))
				{
					this.SendPropertyChanging();
					this._IsOriginalSubmission = value;
					this.SendPropertyChanged("IsOriginalSubmission");
					((IEntityServices)this).ForceDetectChanges();
				}
			}
		}
		
		[Mapped]
		[Column("UID")]
		public Nullable<Guid> UID
		{
			get
			{
				return this._UID;
			}
			set
			{
				if ((this._UID != value))
				{
					this.SendPropertyChanging();
					this._UID = value;
					this.SendPropertyChanged("UID");
					((IEntityServices)this).ForceDetectChanges();
				}
			}
		}
		
		[Mapped]
		public PEmployeePayrollDetails EmployeePayrollDetails
		{
			get
			{
				// The value is read after Load, so the caller sees whatever the loader filled in;
				// the invoker may receive null if nothing is related.
				_LazyLoader?.Load(this, "EmployeePayrollDetails");
				_LoadInvoker?.Invoke(_EmployeePayrollDetails);
				return this._EmployeePayrollDetails;
			}
			set
			{
				var previousValue = this._EmployeePayrollDetails;
				if ((previousValue != value))
				{
					this.SendPropertyChanging();
					// The field is cleared before Remove so that, if removal calls back into this
					// setter with null, it finds null already stored and returns instead of
					// recursing.
					if ((previousValue != null))
					{
						this._EmployeePayrollDetails = null;
						previousValue.EmployeePaymentSummary.Remove(this);
					}
					this._EmployeePayrollDetails = value;
					if ((value != null))
					{
						// If Add calls back and assigns this same value again, the equality check
						// stops it; the id then takes the related entity's RealId, e.g. a
						// payroll-details row with RecordID 42 sets EmployeePayrollDetailsId to
						// 42.
						value.EmployeePaymentSummary.Add(this);
						// The id field is written directly, so no separate change event is raised
						// for EmployeePayrollDetailsId.
						this._EmployeePayrollDetailsId = ((IEntityServices)value).RealId;
					}
					else
                    {
						// Clearing the reference leaves the non-nullable id at 0 rather than its
						// old value.
						this._EmployeePayrollDetailsId = default(int);
					}
					this.SendPropertyChanged("EmployeePayrollDetails");
					((IEntityServices)this).ForceDetectChanges();
				}
			}
		}
		
		[Mapped]
		public PEtpDetails EtpDetails
		{
			get
			{
				_LazyLoader?.Load(this, "EtpDetails");
				_LoadInvoker?.Invoke(_EtpDetails);
				return this._EtpDetails;
			}
			set
			{
				var previousValue = this._EtpDetails;
				if ((previousValue != value))
				{
					this.SendPropertyChanging();
					if ((previousValue != null))
					{
						this._EtpDetails = null;
						previousValue.EmployeePaymentSummary.Remove(this);
					}
					this._EtpDetails = value;
					if ((value != null))
					{
						value.EmployeePaymentSummary.Add(this);
						this._EtpDetailsId = ((IEntityServices)value).RealId;
					}
					else
                    {
						// The nullable id goes back to null when the reference is cleared.
						this._EtpDetailsId = default(Nullable<int>);
					}
					this.SendPropertyChanged("EtpDetails");
					((IEntityServices)this).ForceDetectChanges();
				}
			}
		}
		
		[Mapped]
		public PPaymentSummarySession PaymentSummarySession
		{
			get
			{
				_LazyLoader?.Load(this, "PaymentSummarySession");
				_LoadInvoker?.Invoke(_PaymentSummarySession);
				return this._PaymentSummarySession;
			}
			set
			{
				var previousValue = this._PaymentSummarySession;
				if ((previousValue != value))
				{
					this.SendPropertyChanging();
					if ((previousValue != null))
					{
						this._PaymentSummarySession = null;
						previousValue.EmployeePaymentSummary.Remove(this);
					}
					this._PaymentSummarySession = value;
					if ((value != null))
					{
						value.EmployeePaymentSummary.Add(this);
						this._PaymentSummarySessionId = ((IEntityServices)value).RealId;
					}
					else
                    {
						this._PaymentSummarySessionId = default(int);
					}
					this.SendPropertyChanged("PaymentSummarySession");
					((IEntityServices)this).ForceDetectChanges();
				}
			}
		}
		
		[Mapped]
		public ICollection<PReportableEmployeePaymentSummaryField> ReportableEmployeePaymentSummaryField
		{
			get
			{
				_LazyLoader?.Load(this, "ReportableEmployeePaymentSummaryField");
				_LoadInvoker?.Invoke(_ReportableEmployeePaymentSummaryField);
				return this._ReportableEmployeePaymentSummaryField;
			}
			// Replacing the collection raises no change events; only a NotifyingHashSet gets this
			// object injected, other ICollection types are stored as given.
			set 
            { 
				this._ReportableEmployeePaymentSummaryField = value;
				if(value is NotifyingHashSet<PReportableEmployeePaymentSummaryField> hashSet)
                {
					hashSet.InjectEntityServices(this);
                }
				((IEntityServices)this).ForceDetectChanges();
			}
		}

		/// <summary>
		/// Other entities read this as their foreign-key value when this object is assigned to
		/// their reference property.
		/// </summary>
		int IEntityServices.RealId => this.RecordID;		
		/// <summary>
		/// One shared instance with an empty property name is reused, so PropertyChanging never
		/// says which property is about to change.
		/// </summary>
		private static PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs(String.Empty);
		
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
		
		/// <summary>
		/// A new argument object is made per call because each carries the changed property's name.
		/// </summary>
		protected virtual void SendPropertyChanged(String propertyName)
		{
			if ((this.PropertyChanged != null))
			{
				this.PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
			}
		}
		
		/// <summary>
		/// Raises PropertyChanging on this summary, then points the added field at it; that
		/// entity's own setter handles the rest.
		/// </summary>
		private void attach_ReportableEmployeePaymentSummaryField(PReportableEmployeePaymentSummaryField entity)
		{
			this.SendPropertyChanging();
			entity.EmployeePaymentSummary = this;
		}
		
		private void detach_ReportableEmployeePaymentSummaryField(PReportableEmployeePaymentSummaryField entity)
		{
			this.SendPropertyChanging();
			entity.EmployeePaymentSummary = null;
		}

		/// <summary>
		/// Each service is filled only when still null, so a loader or invoker passed to the
		/// constructor is kept and a second call changes nothing.
		/// </summary>
		void IEntityServices.SetServices(Func<ILazyLoader> lazyLoader, Func<ILoadInvoker> loadInvoker, Func<IForceDetectChanges> forceDetectChanges)
		{
			if (_LazyLoader == null) _LazyLoader = lazyLoader();
			if (_LoadInvoker == null) _LoadInvoker = loadInvoker();
			if (_ForceDetectChanges == null) _ForceDetectChanges = forceDetectChanges();
		}
		/// <summary>
		/// After this, getters stop loading and setters stop requesting change detection.
		/// </summary>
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
		/// Writes the field directly, skipping change events and the change-detection call.
		/// </summary>
		void IEntityServices.ResetEntityId()
		{
			this._RecordID = 0;
		}
	}
}
