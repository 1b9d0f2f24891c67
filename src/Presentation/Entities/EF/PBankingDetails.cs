/*
 * Maps one row of the BankingDetails table as an Entity Framework Core entity that raises change
 * notifications and lazy-loads its child collections. Each scalar setter runs the same sequence:
 * skip if the value is unchanged, raise PropertyChanging, store the value, raise PropertyChanged
 * with the property name, then ask the injected change-detection service to run. The constructor
 * creates the six child collections as NotifyingHashSet instances and passes them this entity's
 * attach and detach methods, which point a child's BankingDetails at this entity or clear it.
 * Collection getters first ask the lazy loader and load invoker to fill the set by navigation
 * name. The three services come from the second constructor or SetServices and are removed by
 * ClearServices; while a service is null, its step is skipped.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;

namespace VALNEVIK.Huxley.Presentation.Entities.EF
{
	[Serializable]
	[System.ComponentModel.DataAnnotations.Schema.Table("BankingDetails")]
	public class PBankingDetails : VALNEVIK.Huxley.Utilities.Context.IEFPresentationEntity, VALNEVIK.Huxley.Utilities.Context.IEntity, INotifyPropertyChanging, INotifyPropertyChanged, VALNEVIK.Huxley.Utilities.Context.IEntityServices
	{
		/// <summary>
		/// One shared args instance with an empty property name, so PropertyChanging never says
		/// which property is about to change; only PropertyChanged carries the name.
		/// </summary>
		private static PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs(@"");

		/// <summary>
		/// The property accessors read and write these backing fields directly; RealId and
		/// ResetEntityId also use _RecordID and go around the notifying setter.
		/// </summary>
		int _RecordID;
		byte[] _ChangeCtr;
		string _BankNumber;
		string _AccountNumber;
		string _AccountName;
		string _BankName;
		string _Detail1;
		string _Detail2;
		string _Detail3;
		string _ABAAccountNumber;
		string _FinancialInstitutionName;

		/// <summary>
		/// Child collections. The constructor fills each with a NotifyingHashSet wired to this
		/// entity's attach and detach methods, and the collection setters can replace them later.
		/// </summary>
		ICollection<PAccountBankDetail> _AccountBankDetail;
		ICollection<PEmployeePayAllocation> _EmployeePayAllocation;
		ICollection<PEmployeePaymentEventAllocation> _EmployeePaymentEventAllocation;
		ICollection<PEmployeePaymentTemplateAllocation> _EmployeePaymentTemplateAllocation;
		ICollection<PSupplierPaymentDetails> _SupplierPaymentDetails;
		ICollection<PFormPaymentSettings> _FormPaymentSettings;

		/// <summary>
		/// Runtime services, excluded from serialization, so a deserialized copy starts with them
		/// null. Every use is null-conditional, so loading and forced change detection do nothing
		/// until SetServices or the second constructor supplies them.
		/// </summary>
		[NonSerialized] protected Microsoft.EntityFrameworkCore.Infrastructure.ILazyLoader _LazyLoader;
		[NonSerialized] protected VALNEVIK.Huxley.Utilities.Context.ILoadInvoker _LoadInvoker;
		[NonSerialized] protected VALNEVIK.Huxley.Utilities.Context.IForceDetectChanges _ForceDetectChanges;

		/// <summary>
		/// Builds the six child sets and leaves all three services null.
		/// </summary>
		public PBankingDetails()
		{
			_AccountBankDetail = new VALNEVIK.Huxley.Utilities.Context.NotifyingHashSet<PAccountBankDetail>(this, attach_AccountBankDetail, detach_AccountBankDetail);
			_EmployeePayAllocation = new VALNEVIK.Huxley.Utilities.Context.NotifyingHashSet<PEmployeePayAllocation>(this, attach_EmployeePayAllocation, detach_EmployeePayAllocation);
			_EmployeePaymentEventAllocation = new VALNEVIK.Huxley.Utilities.Context.NotifyingHashSet<PEmployeePaymentEventAllocation>(this, attach_EmployeePaymentEventAllocation, detach_EmployeePaymentEventAllocation);
			_EmployeePaymentTemplateAllocation = new VALNEVIK.Huxley.Utilities.Context.NotifyingHashSet<PEmployeePaymentTemplateAllocation>(this, attach_EmployeePaymentTemplateAllocation, detach_EmployeePaymentTemplateAllocation);
			_SupplierPaymentDetails = new VALNEVIK.Huxley.Utilities.Context.NotifyingHashSet<PSupplierPaymentDetails>(this, attach_SupplierPaymentDetails, detach_SupplierPaymentDetails);
			_FormPaymentSettings = new VALNEVIK.Huxley.Utilities.Context.NotifyingHashSet<PFormPaymentSettings>(this, attach_FormPaymentSettings, detach_FormPaymentSettings);
		}

		/// <summary>
		/// Chains to the parameterless constructor so the child sets exist before the loader and
		/// invoker are stored; _ForceDetectChanges stays null until SetServices fills it.
		/// </summary>
		public PBankingDetails(Microsoft.EntityFrameworkCore.Infrastructure.ILazyLoader lazyLoader, VALNEVIK.Huxley.Utilities.Context.ILoadInvoker loadInvoker) : this()
		{
			_LazyLoader = lazyLoader;
			_LoadInvoker = loadInvoker;
		}

        /// <summary>
        /// Primary key. Assigning it runs the full notify sequence, whereas ResetEntityId writes 0
        /// to the field with no events.
        /// </summary>
        [Mapped]
        [System.ComponentModel.DataAnnotations.Key]
		[System.ComponentModel.DataAnnotations.Schema.Column("RecordID")]
		public int RecordID
		{
			get
			{
				return this._RecordID;
			}
			set
			{
				if (this._RecordID != value)
				{
					// PropertyChanging is raised before the field is written, so listeners can
					// still read the old value; PropertyChanged follows with the name, and change
					// detection runs last, after both events.
					SendPropertyChanging();
					this._RecordID = value;
					SendPropertyChanged("RecordID");
					(this as VALNEVIK.Huxley.Utilities.Context.IEntityServices).ForceDetectChanges();
				}
			}
		}

        /// <summary>
        /// Concurrency token column (Timestamp attribute); it is set through the same notify
        /// sequence as the other scalars.
        /// </summary>
        [Mapped]
        [System.ComponentModel.DataAnnotations.Timestamp]
		[System.ComponentModel.DataAnnotations.Schema.Column("ChangeCtr")]
		public byte[] ChangeCtr
		{
			get
			{
				return this._ChangeCtr;
			}
			set
			{
				if (this._ChangeCtr != value)
				{
					SendPropertyChanging();
					this._ChangeCtr = value;
					SendPropertyChanged("ChangeCtr");
					(this as VALNEVIK.Huxley.Utilities.Context.IEntityServices).ForceDetectChanges();
				}
			}
		}

        /// <summary>
        /// StringLength limits the string columns below to 255 characters, except ABAAccountNumber,
        /// which is limited to 9.
        /// </summary>
        [Mapped]
        [System.ComponentModel.DataAnnotations.StringLength(255)]
		[System.ComponentModel.DataAnnotations.Schema.Column("BankNumber")]
		public string BankNumber
		{
			get
			{
				return this._BankNumber;
			}
			set
			{
				if (this._BankNumber != value)
				{
					SendPropertyChanging();
					this._BankNumber = value;
					SendPropertyChanged("BankNumber");
					(this as VALNEVIK.Huxley.Utilities.Context.IEntityServices).ForceDetectChanges();
				}
			}
		}

        [Mapped]
        [System.ComponentModel.DataAnnotations.StringLength(255)]
		[System.ComponentModel.DataAnnotations.Schema.Column("AccountNumber")]
		public string AccountNumber
		{
			get
			{
				return this._AccountNumber;
			}
			set
			{
				if (this._AccountNumber != value)
				{
					SendPropertyChanging();
					this._AccountNumber = value;
					SendPropertyChanged("AccountNumber");
					(this as VALNEVIK.Huxley.Utilities.Context.IEntityServices).ForceDetectChanges();
				}
			}
		}

        [Mapped]
        [System.ComponentModel.DataAnnotations.StringLength(255)]
		[System.ComponentModel.DataAnnotations.Schema.Column("AccountName")]
		public string AccountName
		{
			get
			{
				return this._AccountName;
			}
			set
			{
				if (this._AccountName != value)
				{
					SendPropertyChanging();
					this._AccountName = value;
					SendPropertyChanged("AccountName");
					(this as VALNEVIK.Huxley.Utilities.Context.IEntityServices).ForceDetectChanges();
				}
			}
		}

        [Mapped]
        [System.ComponentModel.DataAnnotations.StringLength(255)]
		[System.ComponentModel.DataAnnotations.Schema.Column("BankName")]
		public string BankName
		{
			get
			{
				return this._BankName;
			}
			set
			{
				if (this._BankName != value)
				{
					SendPropertyChanging();
					this._BankName = value;
					SendPropertyChanged("BankName");
					(this as VALNEVIK.Huxley.Utilities.Context.IEntityServices).ForceDetectChanges();
				}
			}
		}

        [Mapped]
        [System.ComponentModel.DataAnnotations.StringLength(255)]
		[System.ComponentModel.DataAnnotations.Schema.Column("Detail1")]
		public string Detail1
		{
			get
			{
				return this._Detail1;
			}
			set
			{
				if (this._Detail1 != value)
				{
					SendPropertyChanging();
					this._Detail1 = value;
					SendPropertyChanged("Detail1");
					(this as VALNEVIK.Huxley.Utilities.Context.IEntityServices).ForceDetectChanges();
				}
			}
		}

        [Mapped]
        [System.ComponentModel.DataAnnotations.StringLength(255)]
		[System.ComponentModel.DataAnnotations.Schema.Column("Detail2")]
		public string Detail2
		{
			get
			{
				return this._Detail2;
			}
			set
			{
				if (this._Detail2 != value)
				{
					SendPropertyChanging();
					this._Detail2 = value;
					SendPropertyChanged("Detail2");
					(this as VALNEVIK.Huxley.Utilities.Context.IEntityServices).ForceDetectChanges();
				}
			}
		}

        [Mapped]
        [System.ComponentModel.DataAnnotations.StringLength(255)]
		[System.ComponentModel.DataAnnotations.Schema.Column("Detail3")]
		public string Detail3
		{
			get
			{
				return this._Detail3;
			}
			set
			{
				if (this._Detail3 != value)
				{
					SendPropertyChanging();
					this._Detail3 = value;
					SendPropertyChanged("Detail3");
					(this as VALNEVIK.Huxley.Utilities.Context.IEntityServices).ForceDetectChanges();
				}
			}
		}

        /// <summary>
        /// StringLength(9) is the only string limit in this class other than 255.
        /// </summary>
        [Mapped]
        [System.ComponentModel.DataAnnotations.StringLength(9)]
		[System.ComponentModel.DataAnnotations.Schema.Column("ABAAccountNumber")]
		public string ABAAccountNumber
		{
			get
			{
				return this._ABAAccountNumber;
			}
			set
			{
				if (this._ABAAccountNumber != value)
				{
					SendPropertyChanging();
					this._ABAAccountNumber = value;
					SendPropertyChanged("ABAAccountNumber");
					(this as VALNEVIK.Huxley.Utilities.Context.IEntityServices).ForceDetectChanges();
				}
			}
		}

        [Mapped]
        [System.ComponentModel.DataAnnotations.StringLength(255)]
		[System.ComponentModel.DataAnnotations.Schema.Column("FinancialInstitutionName")]
		public string FinancialInstitutionName
		{
			get
			{
				return this._FinancialInstitutionName;
			}
			set
			{
				if (this._FinancialInstitutionName != value)
				{
					SendPropertyChanging();
					this._FinancialInstitutionName = value;
					SendPropertyChanged("FinancialInstitutionName");
					(this as VALNEVIK.Huxley.Utilities.Context.IEntityServices).ForceDetectChanges();
				}
			}
		}

        /// <summary>
        /// Navigation to child rows; the other five collection properties repeat this getter and
        /// setter pattern.
        /// </summary>
        [Mapped]
		public ICollection<PAccountBankDetail> AccountBankDetail
		{
			get
			{
				// The lazy loader is asked first, with the navigation name as a string, so the
				// name must match the property name. The load invoker is then given the field. The
				// field is returned even when both services are null, in which case it is
				// whichever set the constructor created or a setter last assigned.
				_LazyLoader?.Load(this, @"AccountBankDetail");
				_LoadInvoker?.Invoke(_AccountBankDetail);
	
				return _AccountBankDetail;
			}
			set
			{
				// Replacing the collection raises neither PropertyChanging nor PropertyChanged.
				// Only a NotifyingHashSet receives this entity's services; any other ICollection
				// is stored as it is, and change detection is then forced.
				_AccountBankDetail = value;
				(value as VALNEVIK.Huxley.Utilities.Context.NotifyingHashSet<PAccountBankDetail>)?.InjectEntityServices(this as VALNEVIK.Huxley.Utilities.Context.IEntityServices);
				(this as VALNEVIK.Huxley.Utilities.Context.IEntityServices).ForceDetectChanges();
			}
		}

        [Mapped]
		public ICollection<PEmployeePayAllocation> EmployeePayAllocation
		{
			get
			{
				_LazyLoader?.Load(this, @"EmployeePayAllocation");
				_LoadInvoker?.Invoke(_EmployeePayAllocation);
	
				return _EmployeePayAllocation;
			}
			set
			{
				_EmployeePayAllocation = value;
				(value as VALNEVIK.Huxley.Utilities.Context.NotifyingHashSet<PEmployeePayAllocation>)?.InjectEntityServices(this as VALNEVIK.Huxley.Utilities.Context.IEntityServices);
				(this as VALNEVIK.Huxley.Utilities.Context.IEntityServices).ForceDetectChanges();
			}
		}

        [Mapped]
		public ICollection<PEmployeePaymentEventAllocation> EmployeePaymentEventAllocation
		{
			get
			{
				_LazyLoader?.Load(this, @"EmployeePaymentEventAllocation");
				_LoadInvoker?.Invoke(_EmployeePaymentEventAllocation);
	
				return _EmployeePaymentEventAllocation;
			}
			set
			{
				_EmployeePaymentEventAllocation = value;
				(value as VALNEVIK.Huxley.Utilities.Context.NotifyingHashSet<PEmployeePaymentEventAllocation>)?.InjectEntityServices(this as VALNEVIK.Huxley.Utilities.Context.IEntityServices);
				(this as VALNEVIK.Huxley.Utilities.Context.IEntityServices).ForceDetectChanges();
			}
		}

        [Mapped]
		public ICollection<PEmployeePaymentTemplateAllocation> EmployeePaymentTemplateAllocation
		{
			get
			{
				_LazyLoader?.Load(this, @"EmployeePaymentTemplateAllocation");
				_LoadInvoker?.Invoke(_EmployeePaymentTemplateAllocation);
	
				return _EmployeePaymentTemplateAllocation;
			}
			set
			{
				_EmployeePaymentTemplateAllocation = value;
				(value as VALNEVIK.Huxley.Utilities.Context.NotifyingHashSet<PEmployeePaymentTemplateAllocation>)?.InjectEntityServices(this as VALNEVIK.Huxley.Utilities.Context.IEntityServices);
				(this as VALNEVIK.Huxley.Utilities.Context.IEntityServices).ForceDetectChanges();
			}
		}

        [Mapped]
		public ICollection<PSupplierPaymentDetails> SupplierPaymentDetails
		{
			get
			{
				_LazyLoader?.Load(this, @"SupplierPaymentDetails");
				_LoadInvoker?.Invoke(_SupplierPaymentDetails);
	
				return _SupplierPaymentDetails;
			}
			set
			{
				_SupplierPaymentDetails = value;
				(value as VALNEVIK.Huxley.Utilities.Context.NotifyingHashSet<PSupplierPaymentDetails>)?.InjectEntityServices(this as VALNEVIK.Huxley.Utilities.Context.IEntityServices);
				(this as VALNEVIK.Huxley.Utilities.Context.IEntityServices).ForceDetectChanges();
			}
		}

        [Mapped]
		public ICollection<PFormPaymentSettings> FormPaymentSettings
		{
			get
			{
				_LazyLoader?.Load(this, @"FormPaymentSettings");
				_LoadInvoker?.Invoke(_FormPaymentSettings);
	
				return _FormPaymentSettings;
			}
			set
			{
				_FormPaymentSettings = value;
				(value as VALNEVIK.Huxley.Utilities.Context.NotifyingHashSet<PFormPaymentSettings>)?.InjectEntityServices(this as VALNEVIK.Huxley.Utilities.Context.IEntityServices);
				(this as VALNEVIK.Huxley.Utilities.Context.IEntityServices).ForceDetectChanges();
			}
		}

		/// <summary>
		/// Exposes the key through the interface; navigation setters such as
		/// PBaseTransferEvent.Account read RealId to copy a related entity's key into their own
		/// foreign-key field.
		/// </summary>
		int VALNEVIK.Huxley.Utilities.Context.IEntityServices.RealId
		{
			get
			{
				return _RecordID;
			}
		}

		[field: NonSerialized] public event PropertyChangingEventHandler PropertyChanging;
		[field: NonSerialized] public event PropertyChangedEventHandler PropertyChanged;

		/// <summary>
		/// Raises PropertyChanging with the shared empty-name args; the attach and detach methods
		/// also call it before they touch a child.
		/// </summary>
		protected virtual void SendPropertyChanging()
		{
			if (PropertyChanging != null)
			{
				PropertyChanging(this, emptyChangingEventArgs);
			}
		}

		/// <summary>
		/// Creates new args on each call carrying the property name, and does nothing when no
		/// handler is attached.
		/// </summary>
		protected virtual void SendPropertyChanged(string propertyName)
		{
			if (PropertyChanged != null)
			{
				PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
			}
		}

		/// <summary>
		/// Attach callback given to the AccountBankDetail set: raises PropertyChanging on this
		/// entity, then points the child's BankingDetails at this entity. The other attach methods
		/// do the same for their own child types.
		/// </summary>
		private void attach_AccountBankDetail(PAccountBankDetail entity)
		{
			this.SendPropertyChanging();
			entity.BankingDetails = this;
		}

		/// <summary>
		/// Detach counterpart: after raising PropertyChanging, sets the child's BankingDetails back
		/// to null. Neither callback raises PropertyChanged.
		/// </summary>
		private void detach_AccountBankDetail(PAccountBankDetail entity)
		{
			this.SendPropertyChanging();
			entity.BankingDetails = null;
		}

		private void attach_EmployeePayAllocation(PEmployeePayAllocation entity)
		{
			this.SendPropertyChanging();
			entity.BankingDetails = this;
		}

		private void detach_EmployeePayAllocation(PEmployeePayAllocation entity)
		{
			this.SendPropertyChanging();
			entity.BankingDetails = null;
		}

		private void attach_EmployeePaymentEventAllocation(PEmployeePaymentEventAllocation entity)
		{
			this.SendPropertyChanging();
			entity.BankingDetails = this;
		}

		private void detach_EmployeePaymentEventAllocation(PEmployeePaymentEventAllocation entity)
		{
			this.SendPropertyChanging();
			entity.BankingDetails = null;
		}

		private void attach_EmployeePaymentTemplateAllocation(PEmployeePaymentTemplateAllocation entity)
		{
			this.SendPropertyChanging();
			entity.BankingDetails = this;
		}

		private void detach_EmployeePaymentTemplateAllocation(PEmployeePaymentTemplateAllocation entity)
		{
			this.SendPropertyChanging();
			entity.BankingDetails = null;
		}

		private void attach_SupplierPaymentDetails(PSupplierPaymentDetails entity)
		{
			this.SendPropertyChanging();
			entity.BankingDetails = this;
		}

		private void detach_SupplierPaymentDetails(PSupplierPaymentDetails entity)
		{
			this.SendPropertyChanging();
			entity.BankingDetails = null;
		}

		private void attach_FormPaymentSettings(PFormPaymentSettings entity)
		{
			this.SendPropertyChanging();
			entity.BankingDetails = this;
		}

		private void detach_FormPaymentSettings(PFormPaymentSettings entity)
		{
			this.SendPropertyChanging();
			entity.BankingDetails = null;
		}

		/// <summary>
		/// Fills each service only if it is still null, so services from the constructor or an
		/// earlier call are kept. A factory delegate is invoked only when its field is empty, and
		/// its result may itself be null.
		/// </summary>
		void VALNEVIK.Huxley.Utilities.Context.IEntityServices.SetServices(Func<Microsoft.EntityFrameworkCore.Infrastructure.ILazyLoader> lazyLoader, Func<VALNEVIK.Huxley.Utilities.Context.ILoadInvoker> loadInvoker, Func<VALNEVIK.Huxley.Utilities.Context.IForceDetectChanges> forceDetectChanges)
		{
			if (_LazyLoader == null)
				_LazyLoader = lazyLoader();
	
			if (_LoadInvoker == null)
				_LoadInvoker = loadInvoker();
	
			if (_ForceDetectChanges == null)
				_ForceDetectChanges = forceDetectChanges();
		}

		/// <summary>
		/// Drops all three services; afterwards, getters return collections without loading and
		/// setters skip forced change detection until SetServices is called again.
		/// </summary>
		void VALNEVIK.Huxley.Utilities.Context.IEntityServices.ClearServices()
		{
			_LazyLoader = null;
			_LoadInvoker = null;
			_ForceDetectChanges = null;
		}

		/// <summary>
		/// Forwards to the injected service; it does nothing while _ForceDetectChanges is null, and
		/// every setter depends on that when no services are set.
		/// </summary>
		void VALNEVIK.Huxley.Utilities.Context.IEntityServices.ForceDetectChanges()
		{
			_ForceDetectChanges?.ForceDetectChanges();
		}

		/// <summary>
		/// Writes 0 straight to the field, so, unlike assigning RecordID, no change events fire and
		/// no change detection is forced.
		/// </summary>
		void VALNEVIK.Huxley.Utilities.Context.IEntityServices.ResetEntityId()
		{
			_RecordID = 0;
		}
	}
}
