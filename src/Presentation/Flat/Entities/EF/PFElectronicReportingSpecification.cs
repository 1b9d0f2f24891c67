/*
 * Maps one row of the ElectronicReportingSpecification table for Entity Framework Core, linking
 * one data template (a reference plus its key) to many payment summary sessions. Scalar and
 * reference setters raise PropertyChanging and PropertyChanged around the store and then request
 * change detection. The session collection is a NotifyingHashSet created in the constructor, whose
 * attach and detach callbacks set or clear each session's ElectronicReportingSpecification
 * back-reference. Loading and change detection depend on the services given through the
 * constructor or SetServices.
 */
#pragma warning disable CS0108
namespace VALNEVIK.Huxley.Presentation.Flat.Entities.EF
{
	using System;
	using System.Collections.Generic;
	using System.ComponentModel;
	using System.ComponentModel.DataAnnotations;
	using System.ComponentModel.DataAnnotations.Schema;
	using Huxley.API;
	using Microsoft.EntityFrameworkCore;
	using Microsoft.EntityFrameworkCore.Infrastructure;
	using Utilities.Context;

	[Serializable]
	[Table("ElectronicReportingSpecification")]
	public class PFElectronicReportingSpecification : IEFFlatPresentationEntity, IEntityServices
	{
		/// <summary>
		/// The same instance is sent for every PropertyChanging raise, including those from the
		/// collection callbacks.
		/// </summary>
		private static PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs(String.Empty);

		private int _RecordID;
		private byte[] _ChangeCtr;
		private string _Version;
		private DateTime _EffectiveDate;
		private int _ElectronicReportingSpecificationDataTemplateId;
		private PFElectronicReportingSpecificationDataTemplate _ElectronicReportingSpecificationDataTemplate;
		private ICollection<PFPaymentSummarySession> _PaymentSummarySession;


		[NonSerialized]
		protected ILazyLoader _LazyLoader;
		
		[NonSerialized]
		protected ILoadInvoker _LoadInvoker;

		[NonSerialized]
		protected IForceDetectChanges _ForceDetectChanges;

		[field: NonSerialized]
		public event PropertyChangingEventHandler PropertyChanging;
		[field: NonSerialized]
		public event PropertyChangedEventHandler PropertyChanged;

		protected virtual void SendPropertyChanging()
		{
			if (PropertyChanging != null)
			{
				PropertyChanging(this, emptyChangingEventArgs);
			}
		}

		protected virtual void SendPropertyChanged(String propertyName)
		{
			if (PropertyChanged != null)
			{
				PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
			}
		}

		public PFElectronicReportingSpecification()
		{
			this._ElectronicReportingSpecificationDataTemplate = null;
			// The collection is created before any services exist and is handed this object plus
			// the two callbacks, so adding or removing a session here updates the session's side
			// as well.
			this._PaymentSummarySession = new NotifyingHashSet<PFPaymentSummarySession>(this, attach_PaymentSummarySession, detach_PaymentSummarySession);
		}
		
		public PFElectronicReportingSpecification(ILazyLoader lazyLoader, ILoadInvoker loadInvoker) : this()
		{
			this._LazyLoader = lazyLoader;
			this._LoadInvoker = loadInvoker;
		}
		
		void IEntityServices.SetServices(Func<ILazyLoader> lazyLoader, Func<ILoadInvoker> loadInvoker,
			Func<IForceDetectChanges> forceDetectChanges)
		{
			// Only null slots are filled, so constructor-supplied loaders survive; each factory
			// runs only for a missing service.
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

		void IEntityServices.ClearServices()
		{
			this._LazyLoader = null;
			this._LoadInvoker = null;
			this._ForceDetectChanges = null;
		}

		void IEntityServices.ForceDetectChanges()
		{
			if (_ForceDetectChanges != null)
			{
				_ForceDetectChanges.ForceDetectChanges();
			}
		}

		[Mapped]
		[Key]
		[Column("RecordID")]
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
					this.SendPropertyChanging();
					this._RecordID = value;
					this.SendPropertyChanged("RecordID");
					((IEntityServices)this).ForceDetectChanges();
				}
			}
		}

		[Mapped]
		[Timestamp]
		[Column("ChangeCtr")]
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
					this.SendPropertyChanging();
					this._ChangeCtr = value;
					this.SendPropertyChanged("ChangeCtr");
					((IEntityServices)this).ForceDetectChanges();
				}
			}
		}

		[Mapped]
		[StringLength(255)]
		[Column("Version")]
		public string Version
		{
			get
			{
				return this._Version;
			}
			set
			{
				if (this._Version != value)
				{
					this.SendPropertyChanging();
					this._Version = value;
					this.SendPropertyChanged("Version");
					((IEntityServices)this).ForceDetectChanges();
				}
			}
		}

		[Mapped]
		[Column("EffectiveDate", TypeName = "datetime")]
		public DateTime EffectiveDate
		{
			get
			{
				return this._EffectiveDate;
			}
			set
			{
				if (this._EffectiveDate != value)
				{
					// The value must fit SqlDateTime's range for the datetime column. A new object
					// holds DateTime.MinValue, so assigning that value is equal and skips the
					// check; any other value outside the range throws before any event fires.
					if (value < System.Data.SqlTypes.SqlDateTime.MinValue.Value || value > System.Data.SqlTypes.SqlDateTime.MaxValue.Value)
					{
						throw new HuxleyDataException(ExceptionCodes.InvalidDate, "Invalid Date", value);
					}
					this.SendPropertyChanging();
					this._EffectiveDate = value;
					this.SendPropertyChanged("EffectiveDate");
					((IEntityServices)this).ForceDetectChanges();
				}
			}
		}

		[Mapped]
		[Column("ElectronicReportingSpecificationDataTemplateId")]
		public int ElectronicReportingSpecificationDataTemplateId
		{
			get
			{
				return this._ElectronicReportingSpecificationDataTemplateId;
			}
			set
			{
				if (this._ElectronicReportingSpecificationDataTemplateId != value)
				{
					this.SendPropertyChanging();
					this._ElectronicReportingSpecificationDataTemplateId = value;
					this.SendPropertyChanged("ElectronicReportingSpecificationDataTemplateId");
					((IEntityServices)this).ForceDetectChanges();
				}
			}
		}

		[Mapped]
		public PFElectronicReportingSpecificationDataTemplate ElectronicReportingSpecificationDataTemplate
		{
			get
			{
				if (this._LazyLoader != null)
				{
					// The lazy loader is asked on every read, then the load invoker receives the
					// current field, which is then returned.
					this._LazyLoader.Load(this, "ElectronicReportingSpecificationDataTemplate");
				}

				if (_LoadInvoker != null)
				{
					_LoadInvoker.Invoke(this._ElectronicReportingSpecificationDataTemplate);
				}

				return this._ElectronicReportingSpecificationDataTemplate;
			}
			set
			{
				var oldValue = this._ElectronicReportingSpecificationDataTemplate;
				if (oldValue != value)
				{
					this.SendPropertyChanging();
					if (oldValue != null)
					{
						// Nulling the field before removing this object from the old template's
						// collection stops a null callback into this setter from recursing.
						this._ElectronicReportingSpecificationDataTemplate = null;
						oldValue.ElectronicReportingSpecification.Remove(this);
					}
					this._ElectronicReportingSpecificationDataTemplate = value;
					if (value != null)
					{
						// The key follows the template's RealId, its RecordID, so an unsaved
						// template with RecordID 0 gives a key of 0; setting it to null zeroes the
						// key instead.
						value.ElectronicReportingSpecification.Add(this);
						this._ElectronicReportingSpecificationDataTemplateId = ((IEntityServices)value).RealId;
					}
					else
					{
						this._ElectronicReportingSpecificationDataTemplateId = default(int);
					}
					this.SendPropertyChanged("ElectronicReportingSpecificationDataTemplate");
					((IEntityServices)this).ForceDetectChanges();
				}
			}
		}

		[Mapped]
		public ICollection<PFPaymentSummarySession> PaymentSummarySession
		{
			get
			{
				if (this._LazyLoader != null)
				{
					// Loads the sessions through the lazy loader when one is set and passes the
					// collection to the load invoker; without services, the set built in the
					// constructor is returned unloaded.
					this._LazyLoader.Load(this, "PaymentSummarySession");
				}

				if (_LoadInvoker != null)
				{
					_LoadInvoker.Invoke(this._PaymentSummarySession);
				}

				return this._PaymentSummarySession;
			}
			set
			{
				// The replacement is stored even if it is not a NotifyingHashSet. Only a
				// NotifyingHashSet gets this object's services injected, and this setter raises no
				// change events.
				this._PaymentSummarySession = value;
				(value as NotifyingHashSet<PFPaymentSummarySession>)?.InjectEntityServices(this);
				((IEntityServices)this).ForceDetectChanges();
			}
		}

		int IEntityServices.RealId
		{
			get
			{
				return this._RecordID;
			}
		}

		void IEntityServices.ResetEntityId()
		{
			this._RecordID = default(int);
		}

		/// <summary>
		/// Called by the collection when a session is added. It raises only PropertyChanging on
		/// this object, then points the session's back-reference here.
		/// </summary>
		private void attach_PaymentSummarySession(PFPaymentSummarySession entity)
		{
			this.SendPropertyChanging();
			entity.ElectronicReportingSpecification = this;
		}

		/// <summary>
		/// Called when a session is removed: it raises PropertyChanging and clears the session's
		/// ElectronicReportingSpecification, with no PropertyChanged on this side.
		/// </summary>
		private void detach_PaymentSummarySession(PFPaymentSummarySession entity)
		{
			this.SendPropertyChanging();
			entity.ElectronicReportingSpecification = null;
		}
	}
}
#pragma warning restore CS0108
