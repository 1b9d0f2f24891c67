/*
 * Maps one row of the PaymentSummaryCompanyContactDetails table to an Entity Framework entity that
 * holds contact fields and a collection of PElectronicReportingSpecificationDataTemplate children.
 * Setters follow a fixed order: compare, raise PropertyChanging, store, raise PropertyChanged,
 * then request a change-detection rescan. Nothing happens when the new value equals the old one.
 * The child collection is a NotifyingHashSet whose callbacks keep each child's
 * PaymentSummaryCompanyContactDetails reference pointing here. Lazy loading, load invocation and
 * rescans all depend on services that are held outside serialization and may be null, in which
 * case those steps are skipped.
 */
namespace VALNEVIK.Huxley.Presentation.Entities.EF
{
	using System;
	using System.Collections.Generic;
	using System.ComponentModel;
	using System.ComponentModel.DataAnnotations;
	using System.ComponentModel.DataAnnotations.Schema;

	using VALNEVIK.Huxley.Utilities.Context;
	using Microsoft.EntityFrameworkCore.Infrastructure;

	/// <summary>
	/// Representation of a PPaymentSummaryCompanyContactDetails.
	/// </summary>
	[Serializable]
	[Table("PaymentSummaryCompanyContactDetails")]
	public class PPaymentSummaryCompanyContactDetails : IEFPresentationEntity, IEntityServices
	{
		/// <summary>
		/// Holds an empty property name and is reused for every PropertyChanging call, so no
		/// allocation happens per change.
		/// </summary>
		private static readonly PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs(String.Empty);

		private int _RecordID;
		private byte[] _ChangeCtr;
		private string _Name;
		private string _Phone;
		private string _Fax;
		private string _Email;
		private string _AbnWpn;
		/// <summary>
		/// Starts at 0, so on a new instance assigning 0 to AbnBranch counts as no change and
		/// raises nothing.
		/// </summary>
		private int _AbnBranch;
		private string _AuthorizedSignatory;
		private ICollection<PElectronicReportingSpecificationDataTemplate> _ElectronicReportingSpecificationDataTemplate;

		#region LazyLoading / InverseProperty Resolve / Events

		/// <summary>
		/// Kept out of serialization together with the other two services; code that reads them
		/// must allow for null.
		/// </summary>
		[NonSerialized]
		protected ILazyLoader _LazyLoader;
		
		[NonSerialized]
		protected ILoadInvoker _LoadInvoker;

		[NonSerialized]
		protected IForceDetectChanges _ForceDetectChanges;

		public PPaymentSummaryCompanyContactDetails()
		{
			// Created here so the collection is never null on a new instance, even before any
			// loading happens.
			this._ElectronicReportingSpecificationDataTemplate = new NotifyingHashSet<PElectronicReportingSpecificationDataTemplate>(this, attach_ElectronicReportingSpecificationDataTemplate, detach_ElectronicReportingSpecificationDataTemplate);
		}

		/// <summary>
		/// Only the loader and invoker are given here; change detection stays off until SetServices
		/// supplies it.
		/// </summary>
		public PPaymentSummaryCompanyContactDetails(ILazyLoader lazyLoader, ILoadInvoker loadInvoker)
			: this()
		{
			this._LazyLoader = lazyLoader;
			this._LoadInvoker = loadInvoker;
		}

		#endregion LazyLoading / InverseProperty Resolve / Events

		[Mapped]
		[Key]
		[Column("RecordID")]
		public int RecordID
		{
			get { return _RecordID; }
			set
			{
				// Changing the key also triggers a rescan, like any other scalar.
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
		public Byte[] ChangeCtr
		{
			get { return _ChangeCtr; }
			set
			{
				// Arrays compare by reference here, so an equal-content array in a new instance is
				// still treated as a change.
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
		[Column("Name")]
		public string Name
		{
			get { return _Name; }
			set
			{
				if (_Name != value)
				{
					SendPropertyChanging();

					_Name = value;

					SendPropertyChanged("Name");

					((IEntityServices)this).ForceDetectChanges();
				}
			}
		}

		/// <summary>
		/// Declares a 50-character maximum for validation and the mapped column; the setter itself
		/// does not check length.
		/// </summary>
		[Mapped]
		[StringLength(50)]
		[Column("Phone")]
		public string Phone
		{
			get { return _Phone; }
			set
			{
				if (_Phone != value)
				{
					SendPropertyChanging();

					_Phone = value;

					SendPropertyChanged("Phone");

					((IEntityServices)this).ForceDetectChanges();
				}
			}
		}

		[Mapped]
		[StringLength(50)]
		[Column("Fax")]
		public string Fax
		{
			get { return _Fax; }
			set
			{
				if (_Fax != value)
				{
					SendPropertyChanging();

					_Fax = value;

					SendPropertyChanged("Fax");

					((IEntityServices)this).ForceDetectChanges();
				}
			}
		}

		[Mapped]
		[StringLength(255)]
		[Column("Email")]
		public string Email
		{
			get { return _Email; }
			set
			{
				if (_Email != value)
				{
					SendPropertyChanging();

					_Email = value;

					SendPropertyChanged("Email");

					((IEntityServices)this).ForceDetectChanges();
				}
			}
		}

		[Mapped]
		[StringLength(50)]
		[Column("AbnWpn")]
		public string AbnWpn
		{
			get { return _AbnWpn; }
			set
			{
				if (_AbnWpn != value)
				{
					SendPropertyChanging();

					_AbnWpn = value;

					SendPropertyChanged("AbnWpn");

					((IEntityServices)this).ForceDetectChanges();
				}
			}
		}

		/// <summary>
		/// A plain int with no length limit; with the value 7 stored, assigning 7 again skips both
		/// events and the rescan.
		/// </summary>
		[Mapped]
		[Column("AbnBranch")]
		public int AbnBranch
		{
			get { return _AbnBranch; }
			set
			{
				if (_AbnBranch != value)
				{
					SendPropertyChanging();

					_AbnBranch = value;

					SendPropertyChanged("AbnBranch");

					((IEntityServices)this).ForceDetectChanges();
				}
			}
		}

		[Mapped]
		[StringLength(255)]
		[Column("AuthorizedSignatory")]
		public string AuthorizedSignatory
		{
			get { return _AuthorizedSignatory; }
			set
			{
				if (_AuthorizedSignatory != value)
				{
					SendPropertyChanging();

					_AuthorizedSignatory = value;

					SendPropertyChanged("AuthorizedSignatory");

					((IEntityServices)this).ForceDetectChanges();
				}
			}
		}

		[Mapped]
		public ICollection<PElectronicReportingSpecificationDataTemplate> ElectronicReportingSpecificationDataTemplate
		{
			get 
			{
				// Load is asked on every read, and the invoker then receives the current set;
				// either step is skipped when its service is null.
				this._LazyLoader?.Load(this, "ElectronicReportingSpecificationDataTemplate");
				this._LoadInvoker?.Invoke(this._ElectronicReportingSpecificationDataTemplate);
				
				return this._ElectronicReportingSpecificationDataTemplate; 
			}
			set
			{
				// Replacing the set raises no PropertyChanged; only a NotifyingHashSet receives
				// this entity's services.
				this._ElectronicReportingSpecificationDataTemplate = value;
				(value as NotifyingHashSet<PElectronicReportingSpecificationDataTemplate>)?.InjectEntityServices(this);

				((IEntityServices) this).ForceDetectChanges();
			} //Setter must remain public for eager load
		}

		/// <summary>
		/// Reads the backing field directly, so it bypasses the setter and any lazy loading.
		/// </summary>
		int IEntityServices.RealId { get { return this._RecordID; } }

		#region Property Changed

		[field: NonSerialized]
		public event PropertyChangingEventHandler PropertyChanging;

		/// <summary>
		/// Virtual, so a subclass can change how notification is raised; does nothing when no
		/// handler is attached.
		/// </summary>
		protected virtual void SendPropertyChanging()
		{
			if (PropertyChanging != null)
			{
				PropertyChanging(this, emptyChangingEventArgs);
			}
		}

		[field: NonSerialized]
		public event PropertyChangedEventHandler PropertyChanged;

		protected virtual void SendPropertyChanged(String propertyName)
		{
			if (PropertyChanged != null)
			{
				PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
			}
		}

		#endregion Property Changed
		
		#region Foreign Keys

		private void attach_ElectronicReportingSpecificationDataTemplate(PElectronicReportingSpecificationDataTemplate entity)
		{
			SendPropertyChanging();
			// Called when a child is added; PropertyChanging on this entity fires first, then the
			// child is pointed here.
			entity.PaymentSummaryCompanyContactDetails = this;
		}

		private void detach_ElectronicReportingSpecificationDataTemplate(PElectronicReportingSpecificationDataTemplate entity)
		{
			SendPropertyChanging();
			entity.PaymentSummaryCompanyContactDetails = null;
		}

		#endregion Foreign Keys

		/// <summary>
		/// A factory is invoked only when its slot is empty; for example, with _LazyLoader already
		/// set, only loadInvoker and forceDetectChanges are called.
		/// </summary>
		void IEntityServices.SetServices(Func<ILazyLoader> lazyLoader, Func<ILoadInvoker> loadInvoker, Func<IForceDetectChanges> forceDetectChanges)
		{
			if(this._LazyLoader == null) this._LazyLoader = lazyLoader();
			if(this._LoadInvoker == null) this._LoadInvoker = loadInvoker();
			if(this._ForceDetectChanges == null) this._ForceDetectChanges = forceDetectChanges();
		}

		void IEntityServices.ClearServices()
		{
			this._LazyLoader = null;
			this._LoadInvoker = null;
			this._ForceDetectChanges = null;
		}

		void IEntityServices.ForceDetectChanges()
		{
			if(this._ForceDetectChanges != null) this._ForceDetectChanges.ForceDetectChanges();
		}
		
		/// <summary>
		/// Zeroes the key without events or a rescan.
		/// </summary>
		void IEntityServices.ResetEntityId()
		{
			this._RecordID = 0;
		}
		
	}
}
