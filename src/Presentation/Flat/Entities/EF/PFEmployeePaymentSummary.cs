/*
 * Maps one row of the EmployeePaymentSummary table as an Entity Framework entity that announces
 * each property change and then forces change detection through an injected service. Scalar
 * setters compare, raise changing, assign, raise changed and force detection, in that order. Three
 * parent references lazy-load on read. On write, they move this object between the parents'
 * EmployeePaymentSummary collections and copy the parent's RealId into the foreign key. The child
 * collection is a NotifyingHashSet built with this entity and two callbacks that set or clear each
 * child's EmployeePaymentSummary back-reference. Services come from the constructor or
 * SetServices.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using Microsoft.EntityFrameworkCore.Infrastructure;
using VALNEVIK.Huxley.Utilities.Context;

namespace VALNEVIK.Huxley.Presentation.Flat.Entities.EF
{
	/// <summary>
	/// There are no comments for PFEmployeePaymentSummary in the schema.
	/// </summary>
	[Serializable]
	[Table("EmployeePaymentSummary")]
	public class PFEmployeePaymentSummary : IEFFlatPresentationEntity, IEntity, INotifyPropertyChanging, INotifyPropertyChanged, IEntityServices
	{
		/// <summary>
		/// One shared instance with an empty property name, so PropertyChanging listeners never
		/// learn which property is changing.
		/// </summary>
		private static PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs(string.Empty);

		private int _RecordID;
		private byte[] _ChangeCtr;
		private bool _IsOriginalSubmission;
		private Guid? _UID;
		private int _PaymentSummarySessionId;
		private int _EmployeePayrollDetailsId;
		private int? _EtpDetailsId;
		private PFPaymentSummarySession _PaymentSummarySession;
		private PFEmployeePayrollDetails _EmployeePayrollDetails;
		private PFEtpDetails _EtpDetails;
		/// <summary>
		/// Starts as a NotifyingHashSet wired to this entity; the property setter can replace it
		/// with any ICollection.
		/// </summary>
		private ICollection<PFReportableEmployeePaymentSummaryField> _ReportableEmployeePaymentSummaryField;

		/// <summary>
		/// Not serialized, so a deserialized copy neither lazy-loads nor forces detection until
		/// SetServices runs.
		/// </summary>
		[NonSerialized]
		protected ILazyLoader _LazyLoader;
		[NonSerialized]
		protected ILoadInvoker _LoadInvoker;
		[NonSerialized]
		protected IForceDetectChanges _ForceDetectChanges;

		public PFEmployeePaymentSummary()
		{
			_PaymentSummarySession = null;
			_EmployeePayrollDetails = null;
			_EtpDetails = null;
			// The set receives this entity and the attach and detach methods below, which is how
			// membership changes reach each child's EmployeePaymentSummary property.
			_ReportableEmployeePaymentSummaryField = new NotifyingHashSet<PFReportableEmployeePaymentSummaryField>(this, attach_ReportableEmployeePaymentSummaryField, detach_ReportableEmployeePaymentSummaryField);
		}

		/// <summary>
		/// Runs the parameterless constructor first, so the collection exists; _ForceDetectChanges
		/// stays null until SetServices.
		/// </summary>
		public PFEmployeePaymentSummary(ILazyLoader lazyLoader, ILoadInvoker loadInvoker) : this()
		{
			_LazyLoader = lazyLoader;
			_LoadInvoker = loadInvoker;
		}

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
				// Array != compares references, so a fresh array with the same bytes still raises
				// both events.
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
		[Column("IsOriginalSubmission")]
		public bool IsOriginalSubmission
		{
			get { return _IsOriginalSubmission; }
			set
			{
				if (_IsOriginalSubmission != value)
				{
					SendPropertyChanging();
					_IsOriginalSubmission = value;
					SendPropertyChanged("IsOriginalSubmission");
					((IEntityServices)this).ForceDetectChanges();
				}
			}
		}

		[Mapped]
		[Column("UID")]
		public Guid? UID
		{
			get { return _UID; }
			set
			{
				// Lifted Guid? comparison: null to null is no change, while null to a value or
				// back is a change.
				if (_UID != value)
				{
					SendPropertyChanging();
					_UID = value;
					SendPropertyChanged("UID");
					((IEntityServices)this).ForceDetectChanges();
				}
			}
		}

		[Mapped]
		[Column("PaymentSummarySessionId")]
		public int PaymentSummarySessionId
		{
			get { return _PaymentSummarySessionId; }
			set
			{
				if (_PaymentSummarySessionId != value)
				{
					SendPropertyChanging();
					_PaymentSummarySessionId = value;
					SendPropertyChanged("PaymentSummarySessionId");
					((IEntityServices)this).ForceDetectChanges();
				}
			}
		}

		[Mapped]
		[Column("EmployeePayrollDetailsId")]
		public int EmployeePayrollDetailsId
		{
			get { return _EmployeePayrollDetailsId; }
			set
			{
				if (_EmployeePayrollDetailsId != value)
				{
					SendPropertyChanging();
					_EmployeePayrollDetailsId = value;
					SendPropertyChanged("EmployeePayrollDetailsId");
					((IEntityServices)this).ForceDetectChanges();
				}
			}
		}

		[Mapped]
		[Column("EtpDetailsId")]
		public int? EtpDetailsId
		{
			get { return _EtpDetailsId; }
			set
			{
				if (_EtpDetailsId != value)
				{
					SendPropertyChanging();
					_EtpDetailsId = value;
					SendPropertyChanged("EtpDetailsId");
					((IEntityServices)this).ForceDetectChanges();
				}
			}
		}

		[Mapped]
		public PFPaymentSummarySession PaymentSummarySession
		{
			get
			{
				// Loads the navigation by name before the field is read; without a loader the
				// current field value is returned.
				_LazyLoader?.Load(this, "PaymentSummarySession");
				_LoadInvoker?.Invoke(_PaymentSummarySession);
				return _PaymentSummarySession;
			}
			set
			{
				PFPaymentSummarySession previous = _PaymentSummarySession;
				// Reference comparison makes a re-entrant call with the current parent a no-op,
				// ending the two-way update.
				if (!ReferenceEquals(previous, value))
				{
					SendPropertyChanging();
					if (previous != null)
					{
						// Cleared before Remove, so a callback from the old parent's collection
						// that sets this property to null finds nothing to change.
						_PaymentSummarySession = null;
						previous.EmployeePaymentSummary.Remove(this);
					}
					_PaymentSummarySession = value;
					if (value != null)
					{
						value.EmployeePaymentSummary.Add(this);
						// Copied straight into the field, so no PropertyChanged fires for
						// PaymentSummarySessionId; a parent whose RealId is 7 sets it to 7.
						_PaymentSummarySessionId = ((IEntityServices)value).RealId;
					}
					else
					{
						// A plain int key, so detaching stores 0, as EmployeePayrollDetailsId does
						// below.
						_PaymentSummarySessionId = 0;
					}
					SendPropertyChanged("PaymentSummarySession");
					((IEntityServices)this).ForceDetectChanges();
				}
			}
		}

		[Mapped]
		public PFEmployeePayrollDetails EmployeePayrollDetails
		{
			get
			{
				_LazyLoader?.Load(this, "EmployeePayrollDetails");
				_LoadInvoker?.Invoke(_EmployeePayrollDetails);
				return _EmployeePayrollDetails;
			}
			set
			{
				PFEmployeePayrollDetails previous = _EmployeePayrollDetails;
				if (!ReferenceEquals(previous, value))
				{
					SendPropertyChanging();
					if (previous != null)
					{
						_EmployeePayrollDetails = null;
						previous.EmployeePaymentSummary.Remove(this);
					}
					_EmployeePayrollDetails = value;
					if (value != null)
					{
						value.EmployeePaymentSummary.Add(this);
						_EmployeePayrollDetailsId = ((IEntityServices)value).RealId;
					}
					else
					{
						_EmployeePayrollDetailsId = 0;
					}
					SendPropertyChanged("EmployeePayrollDetails");
					((IEntityServices)this).ForceDetectChanges();
				}
			}
		}

		[Mapped]
		public PFEtpDetails EtpDetails
		{
			get
			{
				_LazyLoader?.Load(this, "EtpDetails");
				_LoadInvoker?.Invoke(_EtpDetails);
				return _EtpDetails;
			}
			set
			{
				PFEtpDetails previous = _EtpDetails;
				if (!ReferenceEquals(previous, value))
				{
					SendPropertyChanging();
					if (previous != null)
					{
						_EtpDetails = null;
						previous.EmployeePaymentSummary.Remove(this);
					}
					_EtpDetails = value;
					if (value != null)
					{
						value.EmployeePaymentSummary.Add(this);
						_EtpDetailsId = ((IEntityServices)value).RealId;
					}
					else
					{
						// The only optional parent here: detaching clears the nullable key instead
						// of storing 0.
						_EtpDetailsId = null;
					}
					SendPropertyChanged("EtpDetails");
					((IEntityServices)this).ForceDetectChanges();
				}
			}
		}

		[Mapped]
		public ICollection<PFReportableEmployeePaymentSummaryField> ReportableEmployeePaymentSummaryField
		{
			get
			{
				// Loads the whole child collection by navigation name before it is handed out.
				_LazyLoader?.Load(this, "ReportableEmployeePaymentSummaryField");
				_LoadInvoker?.Invoke<PFReportableEmployeePaymentSummaryField>(_ReportableEmployeePaymentSummaryField);
				return _ReportableEmployeePaymentSummaryField;
			}
			set
			{
				// Replacing the collection raises neither PropertyChanging nor PropertyChanged.
				// Only a NotifyingHashSet gets this entity's services injected; any other
				// collection is stored as it is.
				_ReportableEmployeePaymentSummaryField = value;
				(value as NotifyingHashSet<PFReportableEmployeePaymentSummaryField>)?.InjectEntityServices(this);
				((IEntityServices)this).ForceDetectChanges();
			}
		}

		int IEntityServices.RealId
		{
			get { return _RecordID; }
		}

		[field: NonSerialized]
		public event PropertyChangingEventHandler PropertyChanging;

		[field: NonSerialized]
		public event PropertyChangedEventHandler PropertyChanged;

		protected virtual void SendPropertyChanging()
		{
			PropertyChanging?.Invoke(this, emptyChangingEventArgs);
		}

		protected virtual void SendPropertyChanged(string propertyName)
		{
			PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(propertyName));
		}

		/// <summary>
		/// Callback given to the set at construction: raises this summary's PropertyChanging, then
		/// points the child's back-reference here.
		/// </summary>
		private void attach_ReportableEmployeePaymentSummaryField(PFReportableEmployeePaymentSummaryField entity)
		{
			SendPropertyChanging();
			entity.EmployeePaymentSummary = this;
		}

		/// <summary>
		/// Clears the child's back-reference; no PropertyChanged is raised on this summary for the
		/// removal.
		/// </summary>
		private void detach_ReportableEmployeePaymentSummaryField(PFReportableEmployeePaymentSummaryField entity)
		{
			SendPropertyChanging();
			entity.EmployeePaymentSummary = null;
		}

		/// <summary>
		/// Fills only the services still null, so constructor-supplied ones are kept and each
		/// factory runs only when needed.
		/// </summary>
		void IEntityServices.SetServices(Func<ILazyLoader> lazyLoader, Func<ILoadInvoker> loadInvoker, Func<IForceDetectChanges> forceDetectChanges)
		{
			if (_LazyLoader == null)
				_LazyLoader = lazyLoader();
			if (_LoadInvoker == null)
				_LoadInvoker = loadInvoker();
			if (_ForceDetectChanges == null)
				_ForceDetectChanges = forceDetectChanges();
		}

		/// <summary>
		/// Afterwards navigation getters stop lazy-loading and setters stop forcing detection,
		/// while the events keep firing.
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
		/// Writes the field directly, so unlike the RecordID setter it raises no events and forces
		/// no detection.
		/// </summary>
		void IEntityServices.ResetEntityId()
		{
			_RecordID = 0;
		}
	}
}
