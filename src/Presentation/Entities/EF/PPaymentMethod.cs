/*
 * Maps one row of the PaymentMethod table to an Entity Framework entity that reports its own
 * changes. Each scalar setter acts only when the value differs, and then raises PropertyChanging,
 * stores the value, raises PropertyChanged with the property name and asks the injected
 * change-detection service to rescan. The three child collections are NotifyingHashSets wired to
 * private callbacks that set or clear each child's reference back to this entity, and their
 * getters trigger lazy loading before returning. The loader, invoker and change-detection services
 * are supplied through a constructor or SetServices and dropped by ClearServices.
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
	/// Representation of a PPaymentMethod.
	/// </summary>
	[Serializable]
	[Table("PaymentMethod")]
	public class PPaymentMethod : IEFPresentationEntity, IEntityServices, IPresentationTable
	{
		/// <summary>
		/// Shared by every instance and every setter, so PropertyChanging handlers are never told
		/// which property is about to change; only PropertyChanged carries the name.
		/// </summary>
		private static readonly PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs(String.Empty);

		private int _RecordID;
		private byte[] _ChangeCtr;
		private Int16 _MethodType;
		private String _Description;
		private ICollection<PCompanySettings> _CompanySettings;
		/// <summary>
		/// Second relationship to PCompanySettings: its callbacks set
		/// DefaultSupplierPaymentMethodRecord instead of PaymentMethod, which keeps the two
		/// collections distinct although they hold the same type.
		/// </summary>
		private ICollection<PCompanySettings> _Record;
		private ICollection<PPaymentDetails> _PaymentDetails;

		#region LazyLoading / InverseProperty Resolve / Events

		/// <summary>
		/// Services are excluded from serialization, so a deserialized copy holds all three as
		/// null, and lazy loading and rescans stay off until SetServices runs.
		/// </summary>
		[NonSerialized]
		protected ILazyLoader _LazyLoader;
		
		[NonSerialized]
		protected ILoadInvoker _LoadInvoker;

		[NonSerialized]
		protected IForceDetectChanges _ForceDetectChanges;

		public PPaymentMethod()
		{
			// Each set receives this entity and a pair of callbacks, so adding or removing a child
			// also sets or clears the child's reference back here.
			this._CompanySettings = new NotifyingHashSet<PCompanySettings>(this, attach_CompanySettings, detach_CompanySettings);
			this._Record = new NotifyingHashSet<PCompanySettings>(this, attach_Record, detach_Record);
			this._PaymentDetails = new NotifyingHashSet<PPaymentDetails>(this, attach_PaymentDetails, detach_PaymentDetails);
		}

		/// <summary>
		/// Leaves _ForceDetectChanges null; a later SetServices fills it without replacing the two
		/// services set here.
		/// </summary>
		public PPaymentMethod(ILazyLoader lazyLoader, ILoadInvoker loadInvoker)
			: this()
		{
			this._LazyLoader = lazyLoader;
			this._LoadInvoker = loadInvoker;
		}

		#endregion LazyLoading / InverseProperty Resolve / Events

		[Mapped]
		[Key]
		[Column("RecordID")]
		public Int32 RecordID
		{
			get { return this._RecordID; }
			set
			{
				if (this._RecordID != value)
				{
					SendPropertyChanging();

					this._RecordID = value;

					SendPropertyChanged("RecordID");

					((IEntityServices)this).ForceDetectChanges();
				}
			}
		}

		/// <summary>
		/// Marked as the concurrency token. The != check compares array references, so assigning a
		/// new array with equal bytes still raises both events and a rescan.
		/// </summary>
		[Mapped]
		[Timestamp]
		[Column("ChangeCtr")]
		public byte[] ChangeCtr
		{
			get { return this._ChangeCtr; }
			set
			{
				if (this._ChangeCtr != value)
				{
					SendPropertyChanging();

					this._ChangeCtr = value;

					SendPropertyChanged("ChangeCtr");

					((IEntityServices)this).ForceDetectChanges();
				}
			}
		}

		[Mapped]
		[Column("MethodType")]
		public Int16 MethodType
		{
			get { return this._MethodType; }
			set
			{
				if (this._MethodType != value)
				{
					SendPropertyChanging();

					this._MethodType = value;

					SendPropertyChanged("MethodType");

					((IEntityServices)this).ForceDetectChanges();
				}
			}
		}

		[Mapped]
		[StringLength(255)]
		[Column("Description")]
		public String Description
		{
			get { return this._Description; }
			set
			{
				// String != compares content, so assigning an equal string held in another
				// instance raises nothing.
				if (this._Description != value)
				{
					SendPropertyChanging();

					this._Description = value;

					SendPropertyChanged("Description");

					((IEntityServices)this).ForceDetectChanges();
				}
			}
		}

		[Mapped]
		public ICollection<PCompanySettings> CompanySettings
		{
			get 
			{
				// Runs on every read before the field is returned; with no loader injected, the
				// set is returned as it stands.
				this._LazyLoader?.Load(this, "CompanySettings");
				this._LoadInvoker?.Invoke(this._CompanySettings);
				
				return this._CompanySettings; 
			}
			set
			{
				// Raises no property events. Services are injected only when the new value is a
				// NotifyingHashSet; a plain collection or null is stored without them.
				this._CompanySettings = value;
				(value as NotifyingHashSet<PCompanySettings>)?.InjectEntityServices(this);

				((IEntityServices) this).ForceDetectChanges();
			} //Setter must remain public for eager load
		}

		[Mapped]
		public ICollection<PCompanySettings> Record
		{
			get 
			{
				this._LazyLoader?.Load(this, "Record");
				this._LoadInvoker?.Invoke(this._Record);
				
				return this._Record; 
			}
			set
			{
				this._Record = value;
				(value as NotifyingHashSet<PCompanySettings>)?.InjectEntityServices(this);

				((IEntityServices) this).ForceDetectChanges();
			} //Setter must remain public for eager load
		}

		[Mapped]
		public ICollection<PPaymentDetails> PaymentDetails
		{
			get 
			{
				this._LazyLoader?.Load(this, "PaymentDetails");
				this._LoadInvoker?.Invoke(this._PaymentDetails);
				
				return this._PaymentDetails; 
			}
			set
			{
				this._PaymentDetails = value;
				(value as NotifyingHashSet<PPaymentDetails>)?.InjectEntityServices(this);

				((IEntityServices) this).ForceDetectChanges();
			} //Setter must remain public for eager load
		}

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
		/// PropertyChanging is raised on this parent before the child's reference is set.
		/// </summary>
		private void attach_CompanySettings(PCompanySettings entity)
		{
			SendPropertyChanging();
			entity.PaymentMethod = this;
		}

		private void detach_CompanySettings(PCompanySettings entity)
		{
			SendPropertyChanging();
			entity.PaymentMethod = null;
		}

		private void attach_Record(PCompanySettings entity)
		{
			SendPropertyChanging();
			entity.DefaultSupplierPaymentMethodRecord = this;
		}

		private void detach_Record(PCompanySettings entity)
		{
			SendPropertyChanging();
			entity.DefaultSupplierPaymentMethodRecord = null;
		}

		private void attach_PaymentDetails(PPaymentDetails entity)
		{
			SendPropertyChanging();
			entity.PaymentMethod = this;
		}

		private void detach_PaymentDetails(PPaymentDetails entity)
		{
			SendPropertyChanging();
			entity.PaymentMethod = null;
		}

		#endregion Foreign Keys

		/// <summary>
		/// Fills only the slots that are still null, so services given to the constructor win, and
		/// each factory is called only for an empty slot.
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
		/// Writes the field directly, so no PropertyChanging or PropertyChanged is raised and no
		/// rescan is requested.
		/// </summary>
		void IEntityServices.ResetEntityId()
		{
			this._RecordID = 0;
		}
		
	}
}
