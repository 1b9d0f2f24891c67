using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Infrastructure;
using VALNEVIK.Huxley.Utilities.Context;

namespace VALNEVIK.Huxley.Presentation.Flat.Entities.EF
{
	/// <summary>
	/// Entity class which represents the entity 'BankingDetails'.<br/><br/>
	/// </summary>
	[Serializable]
	[Table("BankingDetails")]
	public class PFBankingDetails : IEFFlatPresentationEntity, IEntity, INotifyPropertyChanging, INotifyPropertyChanged, IEntityServices
	{
		/// <summary>The field containing the value for the RecordID property.</summary>
		private int _RecordID;
		/// <summary>The field containing the value for the ChangeCtr property.</summary>
		private byte[] _ChangeCtr;
		/// <summary>The field containing the value for the BankNumber property.</summary>
		private string _BankNumber;
		/// <summary>The field containing the value for the AccountNumber property.</summary>
		private string _AccountNumber;
		/// <summary>The field containing the value for the AccountName property.</summary>
		private string _AccountName;
		/// <summary>The field containing the value for the BankName property.</summary>
		private string _BankName;
		/// <summary>The field containing the value for the Detail1 property.</summary>
		private string _Detail1;
		/// <summary>The field containing the value for the Detail2 property.</summary>
		private string _Detail2;
		/// <summary>The field containing the value for the Detail3 property.</summary>
		private string _Detail3;
		/// <summary>The field containing the value for the ABAAccountNumber property.</summary>
		private string _ABAAccountNumber;
		/// <summary>The field containing the value for the FinancialInstitutionName property.</summary>
		private string _FinancialInstitutionName;
		/// <summary>The backing field for the 'AccountBankDetail' collection.</summary>
		private ICollection<PFAccountBankDetail> _AccountBankDetail;
		/// <summary>The backing field for the 'EmployeePayAllocation' collection.</summary>
		private ICollection<PFEmployeePayAllocation> _EmployeePayAllocation;
		/// <summary>The backing field for the 'EmployeePaymentEventAllocation' collection.</summary>
		private ICollection<PFEmployeePaymentEventAllocation> _EmployeePaymentEventAllocation;
		/// <summary>The backing field for the 'EmployeePaymentTemplateAllocation' collection.</summary>
		private ICollection<PFEmployeePaymentTemplateAllocation> _EmployeePaymentTemplateAllocation;
		/// <summary>The backing field for the 'SupplierPaymentDetails' collection.</summary>
		private ICollection<PFSupplierPaymentDetails> _SupplierPaymentDetails;
		/// <summary>The backing field for the 'FormPaymentSettings' collection.</summary>
		private ICollection<PFFormPaymentSettings> _FormPaymentSettings;

		/// <summary>
		/// Injected services are NonSerialized, so a deserialized entity has none of them until
		/// SetServices runs again.
		/// </summary>
		[NonSerialized]
		protected ILazyLoader _LazyLoader;
		[NonSerialized]
		protected ILoadInvoker _LoadInvoker;
		[NonSerialized]
		protected IForceDetectChanges _ForceDetectChanges;

		/// <inheritdoc />
		[field: NonSerialized]
		public event PropertyChangingEventHandler PropertyChanging;
		/// <inheritdoc />
		[field: NonSerialized]
		public event PropertyChangedEventHandler PropertyChanged;

		/// <summary>
		/// CTor
		/// </summary>
		public PFBankingDetails()
		{

			// Each collection is handed this entity and an attach/detach pair, so adding or
			// removing an item through the collection also sets or clears that item's
			// BankingDetails reference.
			_AccountBankDetail = new NotifyingHashSet<PFAccountBankDetail>(this, attach_AccountBankDetail, detach_AccountBankDetail);
			_EmployeePayAllocation = new NotifyingHashSet<PFEmployeePayAllocation>(this, attach_EmployeePayAllocation, detach_EmployeePayAllocation);
			_EmployeePaymentEventAllocation = new NotifyingHashSet<PFEmployeePaymentEventAllocation>(this, attach_EmployeePaymentEventAllocation, detach_EmployeePaymentEventAllocation);
			_EmployeePaymentTemplateAllocation = new NotifyingHashSet<PFEmployeePaymentTemplateAllocation>(this, attach_EmployeePaymentTemplateAllocation, detach_EmployeePaymentTemplateAllocation);
			_SupplierPaymentDetails = new NotifyingHashSet<PFSupplierPaymentDetails>(this, attach_SupplierPaymentDetails, detach_SupplierPaymentDetails);
			_FormPaymentSettings = new NotifyingHashSet<PFFormPaymentSettings>(this, attach_FormPaymentSettings, detach_FormPaymentSettings);
		}

		/// <summary>
		/// CTor
		/// </summary>
		/// <param name="lazyLoader">The ILazyLoader implementation which should be injected into this entity.</param>
		/// <param name="loadInvoker">The ILoadInvoker implementation which should be injected into this entity.</param>
		public PFBankingDetails(ILazyLoader lazyLoader, ILoadInvoker loadInvoker)
			: this()
		{
			// Plain assignment, so passing null leaves the slot empty; SetServices can fill it
			// later because it only sets null slots.
			_LazyLoader = lazyLoader;
			_LoadInvoker = loadInvoker;
		}
		/// <summary>Called when a property on this entity is about to change, to notify the context of the change.</summary>
		protected virtual void SendPropertyChanging()
		{
			if(PropertyChanging!=null)
				PropertyChanging(this, EmptyChangingEventArgs);
		}

        /// <summary>
        /// Sends the property changed event
        /// </summary>
        /// <param name="propertyName"></param>
        protected virtual void SendPropertyChanged(string propertyName)
        {
            // Fires after the backing field holds the new value, so handlers that read the
            // property see the updated value.
            PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(propertyName));
        }

        /// <summary>
        /// Shared by every change notification, so raising PropertyChanging allocates nothing; the
        /// empty name says "something on this entity changed" rather than naming a property.
        /// </summary>
        private static PropertyChangingEventArgs EmptyChangingEventArgs = new PropertyChangingEventArgs(string.Empty);

		private void attach_AccountBankDetail(PFAccountBankDetail entity)
		{
			// Notification is raised before the related entity's BankingDetails reference is
			// changed, so listeners see the state before the link changes.
			SendPropertyChanging();
			entity.BankingDetails = this;
		}

		private void detach_AccountBankDetail(PFAccountBankDetail entity)
		{
			SendPropertyChanging();
			// Removal only clears the item's reference to this entity; the item itself is not
			// deleted here.
			entity.BankingDetails = null;
		}

		private void attach_EmployeePayAllocation(PFEmployeePayAllocation entity)
		{
			SendPropertyChanging();
			entity.BankingDetails = this;
		}

		private void detach_EmployeePayAllocation(PFEmployeePayAllocation entity)
		{
			SendPropertyChanging();
			entity.BankingDetails = null;
		}

		private void attach_EmployeePaymentEventAllocation(PFEmployeePaymentEventAllocation entity)
		{
			SendPropertyChanging();
			entity.BankingDetails = this;
		}

		private void detach_EmployeePaymentEventAllocation(PFEmployeePaymentEventAllocation entity)
		{
			SendPropertyChanging();
			entity.BankingDetails = null;
		}

		private void attach_EmployeePaymentTemplateAllocation(PFEmployeePaymentTemplateAllocation entity)
		{
			SendPropertyChanging();
			entity.BankingDetails = this;
		}

		private void detach_EmployeePaymentTemplateAllocation(PFEmployeePaymentTemplateAllocation entity)
		{
			SendPropertyChanging();
			entity.BankingDetails = null;
		}

		private void attach_SupplierPaymentDetails(PFSupplierPaymentDetails entity)
		{
			SendPropertyChanging();
			entity.BankingDetails = this;
		}

		private void detach_SupplierPaymentDetails(PFSupplierPaymentDetails entity)
		{
			SendPropertyChanging();
			entity.BankingDetails = null;
		}

		private void attach_FormPaymentSettings(PFFormPaymentSettings entity)
		{
			SendPropertyChanging();
			entity.BankingDetails = this;
		}

		private void detach_FormPaymentSettings(PFFormPaymentSettings entity)
		{
			SendPropertyChanging();
			entity.BankingDetails = null;
		}

		int IEntityServices.RealId => _RecordID;

		void IEntityServices.SetServices(Func<ILazyLoader> lazyLoader, Func<ILoadInvoker> loadInvoker, Func<IForceDetectChanges> forceDetectChanges)
		{
			// Only fills services that are still null, so services already injected through the
			// constructor or an earlier call are kept; the factories are not invoked for a slot
			// that is already set.
			if(_LazyLoader == null) { _LazyLoader = lazyLoader(); }
			if(_LoadInvoker == null) { _LoadInvoker = loadInvoker(); }
			if(_ForceDetectChanges == null) { _ForceDetectChanges = forceDetectChanges(); }
		}

		void IEntityServices.ClearServices()
		{
			// After clearing, the collection getters skip lazy loading and the setters skip forced
			// change detection, because every use goes through a null-conditional or null check.
			_LazyLoader = null;
			_LoadInvoker = null;
			_ForceDetectChanges = null;
		}

		void IEntityServices.ForceDetectChanges()
		{
			// With no injected service, forcing change detection does nothing, so a detached or
			// newly constructed entity can be edited without a context.
			if(_ForceDetectChanges != null)
			{
				_ForceDetectChanges.ForceDetectChanges();
			}
		}

		void IEntityServices.ResetEntityId()
		{
			// Returns the key to the default value of int, 0, without raising change notifications
			// and without forcing change detection, unlike the RecordID setter.
			_RecordID = default;
		}

		/// <summary>Gets or sets the RecordID field. </summary>

		[Mapped]
		[Key]
		[Column("RecordID")]
		public int RecordID
		{
			get => _RecordID;

			set
			{
				// Values that are equal do not raise events or force detection. For the string
				// properties this is a value comparison, so assigning an equal string is a no-op.
				if(_RecordID != value)
				{
					// Order matters: PropertyChanging is raised before the field is written, and
					// PropertyChanged plus forced detection after, so listeners can capture the
					// old value and then the new one.
					SendPropertyChanging();
					_RecordID = value;

					SendPropertyChanged("RecordID");
					((IEntityServices)this).ForceDetectChanges();
				}
			}
		}

		/// <summary>Gets or sets the ChangeCtr field. </summary>

		[Mapped]
		[Timestamp]
		[Column("ChangeCtr")]
		public byte[] ChangeCtr
		{
			get => _ChangeCtr;

			set
			{
				// The byte[] comparison is by reference, so assigning a different array with the
				// same bytes still counts as a change and raises both events.
				if(_ChangeCtr != value)
				{
					SendPropertyChanging();
					_ChangeCtr = value;

					SendPropertyChanged("ChangeCtr");
					((IEntityServices)this).ForceDetectChanges();
				}
			}
		}

		/// <summary>Gets or sets the BankNumber field. </summary>

		[Mapped]
		[StringLength(255)]
		[Column("BankNumber")]
		public string BankNumber
		{
			get => _BankNumber;

			set
			{
				if(_BankNumber != value)
				{
					SendPropertyChanging();
					_BankNumber = value;

					SendPropertyChanged("BankNumber");
					((IEntityServices)this).ForceDetectChanges();
				}
			}
		}

		/// <summary>Gets or sets the AccountNumber field. </summary>

		[Mapped]
		[StringLength(255)]
		[Column("AccountNumber")]
		public string AccountNumber
		{
			get => _AccountNumber;

			set
			{
				if(_AccountNumber != value)
				{
					SendPropertyChanging();
					_AccountNumber = value;

					SendPropertyChanged("AccountNumber");
					((IEntityServices)this).ForceDetectChanges();
				}
			}
		}

		/// <summary>Gets or sets the AccountName field. </summary>

		[Mapped]
		[StringLength(255)]
		[Column("AccountName")]
		public string AccountName
		{
			get => _AccountName;

			set
			{
				if(_AccountName != value)
				{
					SendPropertyChanging();
					_AccountName = value;

					SendPropertyChanged("AccountName");
					((IEntityServices)this).ForceDetectChanges();
				}
			}
		}

		/// <summary>Gets or sets the BankName field. </summary>

		[Mapped]
		[StringLength(255)]
		[Column("BankName")]
		public string BankName
		{
			get => _BankName;

			set
			{
				if(_BankName != value)
				{
					SendPropertyChanging();
					_BankName = value;

					SendPropertyChanged("BankName");
					((IEntityServices)this).ForceDetectChanges();
				}
			}
		}

		/// <summary>Gets or sets the Detail1 field. </summary>

		[Mapped]
		[StringLength(255)]
		[Column("Detail1")]
		public string Detail1
		{
			get => _Detail1;

			set
			{
				if(_Detail1 != value)
				{
					SendPropertyChanging();
					_Detail1 = value;

					SendPropertyChanged("Detail1");
					((IEntityServices)this).ForceDetectChanges();
				}
			}
		}

		/// <summary>Gets or sets the Detail2 field. </summary>

		[Mapped]
		[StringLength(255)]
		[Column("Detail2")]
		public string Detail2
		{
			get => _Detail2;

			set
			{
				if(_Detail2 != value)
				{
					SendPropertyChanging();
					_Detail2 = value;

					SendPropertyChanged("Detail2");
					((IEntityServices)this).ForceDetectChanges();
				}
			}
		}

		/// <summary>Gets or sets the Detail3 field. </summary>

		[Mapped]
		[StringLength(255)]
		[Column("Detail3")]
		public string Detail3
		{
			get => _Detail3;

			set
			{
				if(_Detail3 != value)
				{
					SendPropertyChanging();
					_Detail3 = value;

					SendPropertyChanged("Detail3");
					((IEntityServices)this).ForceDetectChanges();
				}
			}
		}

		/// <summary>Gets or sets the ABAAccountNumber field. </summary>

		[Mapped]
		[StringLength(9)]
		[Column("ABAAccountNumber")]
		public string ABAAccountNumber
		{
			get => _ABAAccountNumber;

			set
			{
				if(_ABAAccountNumber != value)
				{
					SendPropertyChanging();
					_ABAAccountNumber = value;

					SendPropertyChanged("ABAAccountNumber");
					((IEntityServices)this).ForceDetectChanges();
				}
			}
		}

		/// <summary>Gets or sets the FinancialInstitutionName field. </summary>

		[Mapped]
		[StringLength(255)]
		[Column("FinancialInstitutionName")]
		public string FinancialInstitutionName
		{
			get => _FinancialInstitutionName;

			set
			{
				if(_FinancialInstitutionName != value)
				{
					SendPropertyChanging();
					_FinancialInstitutionName = value;

					SendPropertyChanged("FinancialInstitutionName");
					((IEntityServices)this).ForceDetectChanges();
				}
			}
		}

		/// <summary>Gets or sets the AccountBankDetail collection.</summary>

		[Mapped]
		public ICollection<PFAccountBankDetail> AccountBankDetail
		{
			get
			{
				// Every read of a collection first asks the lazy loader to load this navigation,
				// then lets the load invoker act on the backing set before it is returned.
				_LazyLoader?.Load(this, nameof(AccountBankDetail));
				_LoadInvoker?.Invoke(_AccountBankDetail);
				return _AccountBankDetail;
			}

			set
			{
				// The setter raises no PropertyChanging or PropertyChanged event. A replacement
				// set only gets this entity's services if it is a NotifyingHashSet; any other
				// ICollection is stored as is, and assigning null is accepted.
				_AccountBankDetail = value;
				(value as NotifyingHashSet<PFAccountBankDetail>)?.InjectEntityServices(this);
				((IEntityServices)this).ForceDetectChanges();
			}
		}

		/// <summary>Gets or sets the EmployeePayAllocation collection.</summary>

		[Mapped]
		public ICollection<PFEmployeePayAllocation> EmployeePayAllocation
		{
			get
			{
				_LazyLoader?.Load(this, nameof(EmployeePayAllocation));
				_LoadInvoker?.Invoke(_EmployeePayAllocation);
				return _EmployeePayAllocation;
			}

			set
			{
				_EmployeePayAllocation = value;
				(value as NotifyingHashSet<PFEmployeePayAllocation>)?.InjectEntityServices(this);
				((IEntityServices)this).ForceDetectChanges();
			}
		}

		/// <summary>Gets or sets the EmployeePaymentEventAllocation collection.</summary>

		[Mapped]
		public ICollection<PFEmployeePaymentEventAllocation> EmployeePaymentEventAllocation
		{
			get
			{
				_LazyLoader?.Load(this, nameof(EmployeePaymentEventAllocation));
				_LoadInvoker?.Invoke(_EmployeePaymentEventAllocation);
				return _EmployeePaymentEventAllocation;
			}

			set
			{
				_EmployeePaymentEventAllocation = value;
				(value as NotifyingHashSet<PFEmployeePaymentEventAllocation>)?.InjectEntityServices(this);
				((IEntityServices)this).ForceDetectChanges();
			}
		}

		/// <summary>Gets or sets the EmployeePaymentTemplateAllocation collection.</summary>

		[Mapped]
		public ICollection<PFEmployeePaymentTemplateAllocation> EmployeePaymentTemplateAllocation
		{
			get
			{
				_LazyLoader?.Load(this, nameof(EmployeePaymentTemplateAllocation));
				_LoadInvoker?.Invoke(_EmployeePaymentTemplateAllocation);
				return _EmployeePaymentTemplateAllocation;
			}

			set
			{
				_EmployeePaymentTemplateAllocation = value;
				(value as NotifyingHashSet<PFEmployeePaymentTemplateAllocation>)?.InjectEntityServices(this);
				((IEntityServices)this).ForceDetectChanges();
			}
		}

		/// <summary>Gets or sets the SupplierPaymentDetails collection.</summary>

		[Mapped]
		public ICollection<PFSupplierPaymentDetails> SupplierPaymentDetails
		{
			get
			{
				_LazyLoader?.Load(this, nameof(SupplierPaymentDetails));
				_LoadInvoker?.Invoke(_SupplierPaymentDetails);
				return _SupplierPaymentDetails;
			}

			set
			{
				_SupplierPaymentDetails = value;
				(value as NotifyingHashSet<PFSupplierPaymentDetails>)?.InjectEntityServices(this);
				((IEntityServices)this).ForceDetectChanges();
			}
		}

		/// <summary>Gets or sets the FormPaymentSettings collection.</summary>

		[Mapped]
		public ICollection<PFFormPaymentSettings> FormPaymentSettings
		{
			get
			{
				_LazyLoader?.Load(this, nameof(FormPaymentSettings));
				_LoadInvoker?.Invoke(_FormPaymentSettings);
				return _FormPaymentSettings;
			}

			set
			{
				_FormPaymentSettings = value;
				(value as NotifyingHashSet<PFFormPaymentSettings>)?.InjectEntityServices(this);
				((IEntityServices)this).ForceDetectChanges();
			}
		}
	}
}
