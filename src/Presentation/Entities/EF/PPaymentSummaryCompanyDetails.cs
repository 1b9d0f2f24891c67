/*
 * Maps one row of the PaymentSummaryCompanyDetails table, holding names and a postal address, to
 * an Entity Framework entity that notifies on change. Every scalar setter compares the new value
 * with the stored one and, only when they differ, raises PropertyChanging, stores the value,
 * raises PropertyChanged and asks the change-detection service to rescan. A NotifyingHashSet of
 * PElectronicReportingSpecificationDataTemplate children keeps each child's
 * PaymentSummaryCompanyDetails reference in step through attach and detach callbacks. Its getter
 * asks the lazy loader and load invoker before returning. The three services can come from the
 * constructor or SetServices, and ClearServices removes them all.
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
	/// Representation of a PPaymentSummaryCompanyDetails.
	/// </summary>
	[Serializable]
	[Table("PaymentSummaryCompanyDetails")]
	public class PPaymentSummaryCompanyDetails : IEFPresentationEntity, IEntityServices
	{
		/// <summary>
		/// One empty-name instance is shared by all setters, so a PropertyChanging handler cannot
		/// tell which property is about to change.
		/// </summary>
		private static readonly PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs(String.Empty);

		private int _RecordID;
		private byte[] _ChangeCtr;
		private string _CompanyName;
		private string _TradingName;
		private string _StreetAddress1;
		private string _StreetAddress2;
		private string _City;
		private string _State;
		private string _Postcode;
		private string _Country;
		/// <summary>
		/// Never null after construction, but the setter may replace it with any collection,
		/// including null.
		/// </summary>
		private ICollection<PElectronicReportingSpecificationDataTemplate> _ElectronicReportingSpecificationDataTemplate;

		#region LazyLoading / InverseProperty Resolve / Events

		/// <summary>
		/// Null until a constructor or SetServices fills it; getters and setters check for null
		/// before use.
		/// </summary>
		[NonSerialized]
		protected ILazyLoader _LazyLoader;
		
		[NonSerialized]
		protected ILoadInvoker _LoadInvoker;

		[NonSerialized]
		protected IForceDetectChanges _ForceDetectChanges;

		public PPaymentSummaryCompanyDetails()
		{
			// The callbacks passed here are the only path that sets PaymentSummaryCompanyDetails
			// on added children; a replacement set keeps whatever callbacks it was built with.
			this._ElectronicReportingSpecificationDataTemplate = new NotifyingHashSet<PElectronicReportingSpecificationDataTemplate>(this, attach_ElectronicReportingSpecificationDataTemplate, detach_ElectronicReportingSpecificationDataTemplate);
		}

		/// <summary>
		/// Chains to the parameterless constructor first, so the child set exists before the
		/// services are stored.
		/// </summary>
		public PPaymentSummaryCompanyDetails(ILazyLoader lazyLoader, ILoadInvoker loadInvoker)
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
				// The concurrency token is compared by array reference, not by its bytes.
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
		[Column("CompanyName")]
		public string CompanyName
		{
			get { return _CompanyName; }
			set
			{
				// Worked case: with "A" stored, assigning "A" does nothing; assigning "B" raises
				// PropertyChanging with an empty name, stores "B", raises
				// PropertyChanged("CompanyName") and requests a rescan.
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
		[Column("TradingName")]
		public string TradingName
		{
			get { return _TradingName; }
			set
			{
				if (_TradingName != value)
				{
					SendPropertyChanging();

					_TradingName = value;

					SendPropertyChanged("TradingName");

					((IEntityServices)this).ForceDetectChanges();
				}
			}
		}

		/// <summary>
		/// StringLength(255) is metadata for validation and the column; a longer value is still
		/// stored by the setter.
		/// </summary>
		[Mapped]
		[StringLength(255)]
		[Column("StreetAddress1")]
		public string StreetAddress1
		{
			get { return _StreetAddress1; }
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
			get { return _StreetAddress2; }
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
			get { return _City; }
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
			get { return _State; }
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
			get { return _Postcode; }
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
			get { return _Country; }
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

		[Mapped]
		public ICollection<PElectronicReportingSpecificationDataTemplate> ElectronicReportingSpecificationDataTemplate
		{
			get 
			{
				// With services present, every read calls Load for this navigation name and then
				// passes the current set to the invoker.
				this._LazyLoader?.Load(this, "ElectronicReportingSpecificationDataTemplate");
				this._LoadInvoker?.Invoke(this._ElectronicReportingSpecificationDataTemplate);
				
				return this._ElectronicReportingSpecificationDataTemplate; 
			}
			set
			{
				// The field is replaced before services are injected and a rescan is requested, so
				// the rescan sees the new set.
				this._ElectronicReportingSpecificationDataTemplate = value;
				(value as NotifyingHashSet<PElectronicReportingSpecificationDataTemplate>)?.InjectEntityServices(this);

				((IEntityServices) this).ForceDetectChanges();
			} //Setter must remain public for eager load
		}

		/// <summary>
		/// Returns the raw field, which reads 0 after ResetEntityId.
		/// </summary>
		int IEntityServices.RealId { get { return this._RecordID; } }

		#region Property Changed

		[field: NonSerialized]
		public event PropertyChangingEventHandler PropertyChanging;

		protected virtual void SendPropertyChanging()
		{
			if (PropertyChanging != null)
			{
				PropertyChanging(this, emptyChangingEventArgs);
			}
		}

		[field: NonSerialized]
		public event PropertyChangedEventHandler PropertyChanged;

		/// <summary>
		/// A new PropertyChangedEventArgs is created per call because each one carries the property
		/// name.
		/// </summary>
		protected virtual void SendPropertyChanged(String propertyName)
		{
			if (PropertyChanged != null)
			{
				PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
			}
		}

		#endregion Property Changed
		
		#region Foreign Keys

		/// <summary>
		/// Raises PropertyChanging on this entity before setting the child's
		/// PaymentSummaryCompanyDetails.
		/// </summary>
		private void attach_ElectronicReportingSpecificationDataTemplate(PElectronicReportingSpecificationDataTemplate entity)
		{
			SendPropertyChanging();
			entity.PaymentSummaryCompanyDetails = this;
		}

		/// <summary>
		/// Raises PropertyChanging on this entity before the child's PaymentSummaryCompanyDetails
		/// is set to null.
		/// </summary>
		private void detach_ElectronicReportingSpecificationDataTemplate(PElectronicReportingSpecificationDataTemplate entity)
		{
			SendPropertyChanging();
			entity.PaymentSummaryCompanyDetails = null;
		}

		#endregion Foreign Keys

		void IEntityServices.SetServices(Func<ILazyLoader> lazyLoader, Func<ILoadInvoker> loadInvoker, Func<IForceDetectChanges> forceDetectChanges)
		{
			if(this._LazyLoader == null) this._LazyLoader = lazyLoader();
			if(this._LoadInvoker == null) this._LoadInvoker = loadInvoker();
			if(this._ForceDetectChanges == null) this._ForceDetectChanges = forceDetectChanges();
		}

		/// <summary>
		/// Afterwards getters return the field without loading and setters no longer request
		/// rescans; because every slot is now null, a following SetServices installs all three
		/// services again.
		/// </summary>
		void IEntityServices.ClearServices()
		{
			this._LazyLoader = null;
			this._LoadInvoker = null;
			this._ForceDetectChanges = null;
		}

		/// <summary>
		/// Does nothing when no change-detection service is held, so setters can run before
		/// services are set.
		/// </summary>
		void IEntityServices.ForceDetectChanges()
		{
			if(this._ForceDetectChanges != null) this._ForceDetectChanges.ForceDetectChanges();
		}
		
		/// <summary>
		/// Sets the key straight to 0 without raising PropertyChanging or PropertyChanged and
		/// without a rescan.
		/// </summary>
		void IEntityServices.ResetEntityId()
		{
			this._RecordID = 0;
		}
		
	}
}
