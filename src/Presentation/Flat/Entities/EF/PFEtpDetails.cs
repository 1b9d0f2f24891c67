/*
 * Maps one row of the EtpDetails table for Entity Framework Core. Scalar setters ignore unchanged
 * values; otherwise they announce the change, store it, announce it again by name and ask the
 * injected detector to run, and PaymentDate also rejects values outside the SQL Server datetime
 * range. The EmployeePaymentSummary set is created with callbacks that point each child's
 * EtpDetails at this entity or clear it. Services come from the constructor or SetServices and may
 * be absent, in which case loading and change detection are skipped.
 */
using VALNEVIK.Huxley.API;
using VALNEVIK.Huxley.Utilities.Context;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using System.Data.SqlTypes;
using Microsoft.EntityFrameworkCore.Infrastructure;

namespace VALNEVIK.Huxley.Presentation.Flat.Entities.EF
{
	/// <summary>
	/// Entity PFEtpDetails
	///</summary>
	[Serializable]
	[Table("EtpDetails")]
	public class PFEtpDetails : IEFFlatPresentationEntity, IEntity, INotifyPropertyChanging, INotifyPropertyChanged, IEntityServices
	{
		#region Class Member Declarations
		private int _RecordID;
		private byte[] _ChangeCtr;
		private DateTime _PaymentDate;
		private bool _IsTransitional;
		private bool _IsFromEarlyIncomeYear;
		private int _DeathBenefit;
		private string _EtpCode;

		/// <summary>
		/// Created by the parameterless constructor, which the two-argument constructor also runs,
		/// so the set exists before any service is attached.
		/// </summary>
		private ICollection<PFEmployeePaymentSummary> _EmployeePaymentSummary;

		/// <summary>
		/// These fields are not serialized, so after deserialization they stay null until
		/// SetServices fills them.
		/// </summary>
		[NonSerialized]
		protected ILazyLoader _LazyLoader;

		[NonSerialized]
		protected ILoadInvoker _LoadInvoker;

		[NonSerialized]
		protected IForceDetectChanges _ForceDetectChanges;

		/// <summary>
		/// This is static and shared by all instances, and its property name is empty.
		/// </summary>
		private static PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs(String.Empty);

		#endregion

		#region Events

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

		#endregion

		/// <summary>
		/// Initializes a new instance of the <see cref="PFEtpDetails"/> class.
		/// </summary>
		public PFEtpDetails()
		{
			// The attach_ and detach_ methods below are passed as callbacks, tying the set to the
			// EtpDetails back-reference on each child.
			_EmployeePaymentSummary = new NotifyingHashSet<PFEmployeePaymentSummary>(this, attach_EmployeePaymentSummary, detach_EmployeePaymentSummary);
		}

		/// <summary>
		/// Initializes a new instance of the <see cref="PFEtpDetails"/> class.
		/// </summary>
		/// <param name="lazyLoader">The lazy loader.</param>
		/// <param name="loadInvoker">The load invoker.</param>
		public PFEtpDetails(ILazyLoader lazyLoader, ILoadInvoker loadInvoker) : this()
		{
			// _ForceDetectChanges is not set here, so property changes made before SetServices run
			// without change detection.
			_LazyLoader = lazyLoader;
			_LoadInvoker = loadInvoker;
		}

		#region Class Property Declarations

		/// <summary>
		/// Gets or sets the RecordID value.
		///</summary>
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
			    // An unchanged value causes no events and no change detection. PropertyChanging is
			    // raised before the store, so listeners still see the old value.
			    if(_RecordID != value)
			    {
					SendPropertyChanging();
					_RecordID = value;
					SendPropertyChanged("RecordID");
					((IEntityServices)this).ForceDetectChanges();
			    }
			}
		}

		/// <summary>
		/// Gets or sets the ChangeCtr value.
		///</summary>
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
			    // Byte arrays compare by reference here, so a different array with equal contents
			    // is treated as a new value.
			    if(_ChangeCtr != value)
			    {
					SendPropertyChanging();
					_ChangeCtr = value;
					SendPropertyChanged("ChangeCtr");
					((IEntityServices)this).ForceDetectChanges();
			    }
			}
		}

		/// <summary>
		/// Gets or sets the PaymentDate value.
		///</summary>
		[Mapped]
		[Column("PaymentDate", TypeName = "datetime")]
		public DateTime PaymentDate 
		{ 
			get
			{
				return _PaymentDate;
			}
			set
			{
			    if(_PaymentDate != value)
			    {
					// The range check runs after the equality check and before any event, so a
					// rejected date throws HuxleyDataException with _PaymentDate unchanged. Any
					// value earlier than SqlDateTime.MinValue is rejected, while reassigning the
					// current value is never checked.
					if ((value < (DateTime)SqlDateTime.MinValue) ||
						(value > (DateTime)SqlDateTime.MaxValue))
					{
						throw new HuxleyDataException(ExceptionCodes.InvalidDate, "Invalid Date", value);
					}

					SendPropertyChanging();
					_PaymentDate = value;
					SendPropertyChanged("PaymentDate");
					((IEntityServices)this).ForceDetectChanges();
			    }
			}
		}

		/// <summary>
		/// Gets or sets the IsTransitional value.
		///</summary>
		[Mapped]
		[Column("IsTransitional")]
		public bool IsTransitional 
		{ 
			get
			{
				return _IsTransitional;
			}
			set
			{
			    if(_IsTransitional != value)
			    {
					SendPropertyChanging();
					_IsTransitional = value;
					SendPropertyChanged("IsTransitional");
					((IEntityServices)this).ForceDetectChanges();
			    }
			}
		}

		/// <summary>
		/// Gets or sets the IsFromEarlyIncomeYear value.
		///</summary>
		[Mapped]
		[Column("IsFromEarlyIncomeYear")]
		public bool IsFromEarlyIncomeYear 
		{ 
			get
			{
				return _IsFromEarlyIncomeYear;
			}
			set
			{
			    if(_IsFromEarlyIncomeYear != value)
			    {
					SendPropertyChanging();
					_IsFromEarlyIncomeYear = value;
					SendPropertyChanged("IsFromEarlyIncomeYear");
					((IEntityServices)this).ForceDetectChanges();
			    }
			}
		}

		/// <summary>
		/// Gets or sets the DeathBenefit value.
		///</summary>
		[Mapped]
		[Column("DeathBenefit")]
		public int DeathBenefit 
		{ 
			get
			{
				return _DeathBenefit;
			}
			set
			{
			    if(_DeathBenefit != value)
			    {
					SendPropertyChanging();
					_DeathBenefit = value;
					SendPropertyChanged("DeathBenefit");
					((IEntityServices)this).ForceDetectChanges();
			    }
			}
		}

		/// <summary>
		/// Gets or sets the EtpCode value.
		///</summary>
		[Mapped]
		[Column("EtpCode")]
		public string EtpCode 
		{ 
			get
			{
				return _EtpCode;
			}
			set
			{
			    if(_EtpCode != value)
			    {
					SendPropertyChanging();
					_EtpCode = value;
					SendPropertyChanged("EtpCode");
					((IEntityServices)this).ForceDetectChanges();
			    }
			}
		}

		/// <summary>
		/// Gets or sets the EmployeePaymentSummary value.
		///</summary>
		[Mapped]
		public ICollection<PFEmployeePaymentSummary> EmployeePaymentSummary
		{
			get
			{
			    // Each read asks the lazy loader to load the navigation by name and then passes
			    // the set to the load invoker. With neither service attached, it simply returns
			    // the stored set.
			    _LazyLoader?.Load(this, "EmployeePaymentSummary");
			    _LoadInvoker?.Invoke<PFEmployeePaymentSummary>(_EmployeePaymentSummary);
				return _EmployeePaymentSummary;
			}
			set
			{
				// There is no equality check or change event here, and the assigned set receives
				// entity services only when it is a NotifyingHashSet.
				_EmployeePaymentSummary = value;
				#region Enable collection property change notifications
				(value as NotifyingHashSet<PFEmployeePaymentSummary>)?.InjectEntityServices(this);
				#endregion

				((IEntityServices)this).ForceDetectChanges();
			}
		}

		int IEntityServices.RealId
		{
			get { return _RecordID; }
		}

		#endregion

		#region IEntityServices Members

		#region Attach/Detach collection members

		/// <summary>
		/// Each callback raises PropertyChanging on this entity, then sets or clears the child's
		/// EtpDetails reference.
		/// </summary>
		private void attach_EmployeePaymentSummary(PFEmployeePaymentSummary entity)
		{
			SendPropertyChanging();
			entity.EtpDetails = this;
		}

		private void detach_EmployeePaymentSummary(PFEmployeePaymentSummary entity)
		{
			SendPropertyChanging();
			entity.EtpDetails = null;
		}

		#endregion //Attach/Detach collection members

		/// <summary>
		/// Fills only empty service slots and invokes a factory only for those, so earlier services
		/// win over later ones.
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
		/// Drops all three services, so later reads and writes proceed without loading or change
		/// detection.
		/// </summary>
		void IEntityServices.ClearServices()
		{
			_LazyLoader = null;
			_LoadInvoker = null;
			_ForceDetectChanges = null;
		}

		/// <summary>
		/// This is a no-op while no change detector is attached.
		/// </summary>
		void IEntityServices.ForceDetectChanges()
		{
			_ForceDetectChanges?.ForceDetectChanges();
		}

		/// <summary>
		/// Bypasses the RecordID setter, so resetting the key raises no events and does not call
		/// the change detector.
		/// </summary>
		void IEntityServices.ResetEntityId()
		{
			_RecordID = 0;

		}

		#endregion

	}
}
