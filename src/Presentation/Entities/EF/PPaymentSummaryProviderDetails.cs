/*
 * Maps one row of the PaymentSummaryProviderDetails table to an Entity Framework entity with a
 * company name, a street address and a set of PElectronicReportingSpecificationDataTemplate
 * children. A scalar setter that sees a new value raises PropertyChanging, stores it, raises
 * PropertyChanged with its name and then calls the injected change detector if one is present. The
 * lazy loader, load invoker and change detector arrive through the IEntityServices members. The
 * child set's attach and detach callbacks set or clear each template's back-reference to this
 * object.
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
	/// Services and event subscribers are marked non-serialized, so they are lost across binary
	/// serialization and must be supplied again through SetServices.
	/// </summary>
	[Serializable()]
	[Table("PaymentSummaryProviderDetails")]
	public class PPaymentSummaryProviderDetails : IEFPresentationEntity
	{
		[NonSerialized]
		protected ILazyLoader _LazyLoader;

		[NonSerialized]
		protected ILoadInvoker _LoadInvoker;

		[NonSerialized]
		protected IForceDetectChanges _ForceDetectChanges;

		/// <summary>
		/// The child set calls attach on add and detach on remove, which keeps template
		/// back-references pointing here.
		/// </summary>
		public PPaymentSummaryProviderDetails()
		{
			_ElectronicReportingSpecificationDataTemplate = new NotifyingHashSet<PElectronicReportingSpecificationDataTemplate>(this, attach_ElectronicReportingSpecificationDataTemplate, detach_ElectronicReportingSpecificationDataTemplate);
		}

		/// <summary>
		/// Leaves the change detector null; ForceDetectChanges is a no-op until SetServices fills
		/// it.
		/// </summary>
		public PPaymentSummaryProviderDetails(ILazyLoader lazyLoader, ILoadInvoker loadInvoker) : this()
		{
			_LazyLoader = lazyLoader;
			_LoadInvoker = loadInvoker;
		}

		/// <summary>
		/// Key column; RealId reads the same field. Assigning the value already held raises no
		/// events.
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
		/// Concurrency token compared by array reference, so a fresh array with identical contents
		/// still raises both events and triggers change detection.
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
		/// Values compare by string content. The setter does not enforce the 255 limit.
		/// </summary>
		[Mapped]
		[StringLength(255)]
		[Column("CompanyName")]
		public string CompanyName
		{
			get
			{
				return _CompanyName;
			}

			set
			{
				if (_CompanyName != value)
				{
					SendPropertyChanging();
					_CompanyName = value;
					SendPropertyChanged("CompanyName");
					((IEntityServices)this).ForceDetectChanges();
				}
			}
		}

		[Mapped]
		[StringLength(255)]
		[Column("StreetAddress1")]
		public string StreetAddress1
		{
			get
			{
				return _StreetAddress1;
			}

			set
			{
				if (_StreetAddress1 != value)
				{
					SendPropertyChanging();
					_StreetAddress1 = value;
					SendPropertyChanged("StreetAddress1");
					((IEntityServices)this).ForceDetectChanges();
				}
			}
		}

		[Mapped]
		[StringLength(255)]
		[Column("StreetAddress2")]
		public string StreetAddress2
		{
			get
			{
				return _StreetAddress2;
			}

			set
			{
				if (_StreetAddress2 != value)
				{
					SendPropertyChanging();
					_StreetAddress2 = value;
					SendPropertyChanged("StreetAddress2");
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
		[Column("Postcode")]
		public string Postcode
		{
			get
			{
				return _Postcode;
			}

			set
			{
				if (_Postcode != value)
				{
					SendPropertyChanging();
					_Postcode = value;
					SendPropertyChanged("Postcode");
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
		/// Asks the lazy loader to load the navigation named by the string, which must equal the
		/// property name, then passes the set to the load invoker before returning it. Both calls
		/// are skipped when services are absent.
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

			// Swaps in the given set with no comparison and no property events. Only a
			// NotifyingHashSet receives this object's services.
			set
			{
				_ElectronicReportingSpecificationDataTemplate = value;
				(value as NotifyingHashSet<PElectronicReportingSpecificationDataTemplate>)?.InjectEntityServices(this);
				((IEntityServices)this).ForceDetectChanges();
			}
		}

		int IEntityServices.RealId
		{
			get
			{
				return _RecordID;
			}
		}

		/// <summary>
		/// Shared argument with an empty property name, so every PropertyChanging notice is raised
		/// without naming the property.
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
		/// Raises PropertyChanging, then sets the added template's back-reference to this object.
		/// </summary>
		private void attach_ElectronicReportingSpecificationDataTemplate(PElectronicReportingSpecificationDataTemplate entity)
		{
			SendPropertyChanging();
			entity.PaymentSummaryProviderDetails = this;
		}
		
		/// <summary>
		/// Raises PropertyChanging, then clears the removed template's back-reference.
		/// </summary>
		private void detach_ElectronicReportingSpecificationDataTemplate(PElectronicReportingSpecificationDataTemplate entity)
		{
			SendPropertyChanging();
			entity.PaymentSummaryProviderDetails = null;
		}

		/// <summary>
		/// Fills only null slots and calls only those factories, so existing services win over new
		/// ones.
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
		/// Drops all services; lazy loading and change detection stop until SetServices is called
		/// again.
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
		/// Direct write of 0 with no events or change detection.
		/// </summary>
		void IEntityServices.ResetEntityId()
		{
			_RecordID = 0;
		}
		
		private int _RecordID;

		private byte[] _ChangeCtr;

		private string _CompanyName;

		private string _StreetAddress1;

		private string _StreetAddress2;

		private string _City;

		private string _State;

		private string _Postcode;

		private string _Country;

		private ICollection<PElectronicReportingSpecificationDataTemplate> _ElectronicReportingSpecificationDataTemplate;
	}
}
