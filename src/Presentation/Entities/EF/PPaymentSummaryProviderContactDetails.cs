/*
 * Maps one row of the PaymentSummaryProviderContactDetails table to an Entity Framework entity
 * with contact and postal address text columns and a set of
 * PElectronicReportingSpecificationDataTemplate children. Each scalar setter that receives a
 * different value raises PropertyChanging, stores the value, raises PropertyChanged with the
 * property name and then asks the injected change detector to run. The context hands over a lazy
 * loader, a load invoker and a change detector through the IEntityServices members. Until they are
 * set, reads and writes touch only the fields. The child set keeps each template's back-reference
 * to this object in step through attach and detach callbacks.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using Microsoft.EntityFrameworkCore.Infrastructure;
using VALNEVIK.Huxley.Utilities.Context;

namespace VALNEVIK.Huxley.Presentation.Entities.EF
{
	/// <summary>
	/// The three service fields and both event fields are left out of binary serialization, so a
	/// deserialized copy has no services and no subscribers until SetServices runs again.
	/// </summary>
	[Serializable()]
	[Table("PaymentSummaryProviderContactDetails")]
	public class PPaymentSummaryProviderContactDetails : IEFPresentationEntity
	{
		[NonSerialized]
		protected ILazyLoader _LazyLoader;

		[NonSerialized]
		protected ILoadInvoker _LoadInvoker;

		[NonSerialized]
		protected IForceDetectChanges _ForceDetectChanges;

		/// <summary>
		/// Builds the child set wired to the attach and detach callbacks, so adding a template
		/// points it at this object and removing it clears that link; no services are set here.
		/// </summary>
		public PPaymentSummaryProviderContactDetails()
		{
			_ElectronicReportingSpecificationDataTemplate = new NotifyingHashSet<PElectronicReportingSpecificationDataTemplate>(this, attach_ElectronicReportingSpecificationDataTemplate, detach_ElectronicReportingSpecificationDataTemplate);
		}

		/// <summary>
		/// Stores the lazy loader and load invoker but leaves the change detector null, so setters
		/// skip change detection until SetServices supplies one.
		/// </summary>
		public PPaymentSummaryProviderContactDetails(ILazyLoader lazyLoader, ILoadInvoker loadInvoker) : this()
		{
			_LazyLoader = lazyLoader;
			_LoadInvoker = loadInvoker;
		}

		/// <summary>
		/// Primary key, also returned by RealId. Assigning the current value returns at once with
		/// no events; any other value goes through changing, store, changed, then
		/// ForceDetectChanges, the same order every scalar setter here keeps.
		/// </summary>
		[Mapped]
		[Key]
		[Column("RecordID")]
		public int RecordID
		{
			get
			{
				return _RecordID;
			}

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

		/// <summary>
		/// Row version used as a concurrency token. The != test compares array references, so
		/// assigning a new array with the same bytes still counts as a change and raises both
		/// events.
		/// </summary>
		[Mapped]
		[Timestamp]
		[Column("ChangeCtr")]
		public byte[] ChangeCtr
		{
			get
			{
				return _ChangeCtr;
			}

			set
			{
				if (_ChangeCtr != value)
				{
					SendPropertyChanging();
					_ChangeCtr = value;
					SendPropertyChanged("ChangeCtr");
					((IEntityServices)this).ForceDetectChanges();
				}
			}
		}

		/// <summary>
		/// Strings are compared by value, so assigning "abc" over "abc" raises nothing. The setters
		/// do not check the StringLength limits (255 here, 50 for Phone, Fax and AbnWpn).
		/// </summary>
		[Mapped]
		[StringLength(255)]
		[Column("Name")]
		public string Name
		{
			get
			{
				return _Name;
			}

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

		[Mapped]
		[StringLength(50)]
		[Column("Phone")]
		public string Phone
		{
			get
			{
				return _Phone;
			}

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
			get
			{
				return _Fax;
			}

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
			get
			{
				return _Email;
			}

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
			get
			{
				return _AbnWpn;
			}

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

		[Mapped]
		[StringLength(255)]
		[Column("FileReference")]
		public string FileReference
		{
			get
			{
				return _FileReference;
			}

			set
			{
				if (_FileReference != value)
				{
					SendPropertyChanging();
					_FileReference = value;
					SendPropertyChanged("FileReference");
					((IEntityServices)this).ForceDetectChanges();
				}
			}
		}

		[Mapped]
		[StringLength(255)]
		[Column("Address1")]
		public string Address1
		{
			get
			{
				return _Address1;
			}

			set
			{
				if (_Address1 != value)
				{
					SendPropertyChanging();
					_Address1 = value;
					SendPropertyChanged("Address1");
					((IEntityServices)this).ForceDetectChanges();
				}
			}
		}

		[Mapped]
		[StringLength(255)]
		[Column("Address2")]
		public string Address2
		{
			get
			{
				return _Address2;
			}

			set
			{
				if (_Address2 != value)
				{
					SendPropertyChanging();
					_Address2 = value;
					SendPropertyChanged("Address2");
					((IEntityServices)this).ForceDetectChanges();
				}
			}
		}

		[Mapped]
		[StringLength(255)]
		[Column("City")]
		public string City
		{
			get
			{
				return _City;
			}

			set
			{
				if (_City != value)
				{
					SendPropertyChanging();
					_City = value;
					SendPropertyChanged("City");
					((IEntityServices)this).ForceDetectChanges();
				}
			}
		}

		[Mapped]
		[StringLength(255)]
		[Column("State")]
		public string State
		{
			get
			{
				return _State;
			}

			set
			{
				if (_State != value)
				{
					SendPropertyChanging();
					_State = value;
					SendPropertyChanged("State");
					((IEntityServices)this).ForceDetectChanges();
				}
			}
		}

		[Mapped]
		[StringLength(255)]
		[Column("PostCode")]
		public string PostCode
		{
			get
			{
				return _PostCode;
			}

			set
			{
				if (_PostCode != value)
				{
					SendPropertyChanging();
					_PostCode = value;
					SendPropertyChanged("PostCode");
					((IEntityServices)this).ForceDetectChanges();
				}
			}
		}

		[Mapped]
		[StringLength(255)]
		[Column("Country")]
		public string Country
		{
			get
			{
				return _Country;
			}

			set
			{
				if (_Country != value)
				{
					SendPropertyChanging();
					_Country = value;
					SendPropertyChanged("Country");
					((IEntityServices)this).ForceDetectChanges();
				}
			}
		}

		/// <summary>
		/// Each read first asks the lazy loader to load the navigation whose name is given as a
		/// string, which has to match this property's name. It then hands the current set to the
		/// load invoker and returns the field. With no services, both steps are skipped.
		/// </summary>
		[Mapped]
		public ICollection<PElectronicReportingSpecificationDataTemplate> ElectronicReportingSpecificationDataTemplate
		{
			get
			{
				_LazyLoader?.Load(this, "ElectronicReportingSpecificationDataTemplate");
				_LoadInvoker?.Invoke(_ElectronicReportingSpecificationDataTemplate);
				return _ElectronicReportingSpecificationDataTemplate;
			}

			// Replaces the whole set without comparing values or raising property events. Only a
			// NotifyingHashSet is given this object's services; any other ICollection is stored as
			// given.
			set
			{
				_ElectronicReportingSpecificationDataTemplate = value;
				(value as NotifyingHashSet<PElectronicReportingSpecificationDataTemplate>)?.InjectEntityServices(this);
				((IEntityServices)this).ForceDetectChanges();
			}
		}

		/// <summary>
		/// For a new, unsaved entity this is whatever RecordID holds, 0 by default.
		/// </summary>
		int IEntityServices.RealId
		{
			get
			{
				return _RecordID;
			}
		}

		/// <summary>
		/// A single shared instance with an empty property name, so PropertyChanging subscribers
		/// are not told which property is about to change.
		/// </summary>
		private static readonly PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs(String.Empty);
		[field: NonSerialized]
		public event PropertyChangingEventHandler PropertyChanging;
		[field: NonSerialized]
		public event PropertyChangedEventHandler PropertyChanged;

		protected virtual void SendPropertyChanging() { 
        	if ((PropertyChanging != null))
			{ 
		       	PropertyChanging(this, emptyChangingEventArgs);
			}
		}

		protected virtual void SendPropertyChanged(string propertyName)
		{ 
			if ((PropertyChanged != null))
			{
				PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
			}
		}

		/// <summary>
		/// Runs when a template is added to the child set: raises PropertyChanging on this object,
		/// then sets the template's back-reference to this object.
		/// </summary>
		private void attach_ElectronicReportingSpecificationDataTemplate(PElectronicReportingSpecificationDataTemplate entity)
		{
			SendPropertyChanging();
			entity.PaymentSummaryProviderContactDetails = this;
		}
		
		/// <summary>
		/// Runs when a template leaves the child set: raises PropertyChanging, then sets the
		/// template's back-reference to null.
		/// </summary>
		private void detach_ElectronicReportingSpecificationDataTemplate(PElectronicReportingSpecificationDataTemplate entity)
		{
			SendPropertyChanging();
			entity.PaymentSummaryProviderContactDetails = null;
		}

		/// <summary>
		/// Calls a factory only for a slot that is still null, so services passed to the
		/// constructor are kept, and a second call leaves the first services in place.
		/// </summary>
		void IEntityServices.SetServices(Func<ILazyLoader> lazyLoader, Func<ILoadInvoker> loadInvoker, Func<IForceDetectChanges> forceDetectChanges)
		{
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
				_ForceDetectChanges = forceDetectChanges();
			}
		}

		/// <summary>
		/// After this, navigation reads no longer lazy-load and setters no longer trigger change
		/// detection.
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
			{
				_ForceDetectChanges.ForceDetectChanges();
			}
		}

		/// <summary>
		/// Writes 0 straight to the key field, raising no events and skipping change detection.
		/// </summary>
		void IEntityServices.ResetEntityId()
		{
			_RecordID = 0;
		}
		
		private int _RecordID;

		private byte[] _ChangeCtr;

		private string _Name;

		private string _Phone;

		private string _Fax;

		private string _Email;

		private string _AbnWpn;

		private string _FileReference;

		private string _Address1;

		private string _Address2;

		private string _City;

		private string _State;

		private string _PostCode;

		private string _Country;

		private ICollection<PElectronicReportingSpecificationDataTemplate> _ElectronicReportingSpecificationDataTemplate;
	}
}
