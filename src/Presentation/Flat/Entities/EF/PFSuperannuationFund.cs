/*
 * Maps one row of the SuperannuationFund table to a change-notifying Entity Framework entity with
 * scalar columns, one reference to a PFIBoxSuperannuationFund and two child collections. Every
 * scalar setter follows the same path: skip if the value is unchanged, raise PropertyChanging,
 * store, raise PropertyChanged, then ask the injected IForceDetectChanges service to run change
 * detection. Navigation getters first call the injected ILazyLoader and ILoadInvoker, so related
 * data is fetched on access. The three services live in non-serialized fields, filled by the
 * lazy-loading constructor or SetServices. While they are null, loading and forced change
 * detection are silently skipped.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using System.Data.SqlTypes;
using Microsoft.EntityFrameworkCore.Infrastructure;
using VALNEVIK.Huxley.API;
using VALNEVIK.Huxley.Utilities.Context;

namespace VALNEVIK.Huxley.Presentation.Flat.Entities.EF
{
	[Serializable]
	[Table("SuperannuationFund")]
	public class PFSuperannuationFund : IEFFlatPresentationEntity, IEntity, INotifyPropertyChanging, INotifyPropertyChanged, IEntityServices
	{
		public PFSuperannuationFund() 
		{ 
			_IBoxSuperannuationFund = null;
			// The attach and detach callbacks are handed to each set here, so the sets exist
			// before any loader or caller can assign or add children.
			_BusinessEventLine = new NotifyingHashSet<PFBusinessEventLine>(this, attach_BusinessEventLine, detach_BusinessEventLine);
			_EmployeePayrollDetails = new NotifyingHashSet<PFEmployeePayrollDetails>(this, attach_EmployeePayrollDetails, detach_EmployeePayrollDetails);
		}
		
		/// <summary>
		/// This constructor takes an ILazyLoader, which Entity Framework Core can supply when it
		/// builds tracked entities. It chains to the parameterless one so the collections are
		/// created before the services are stored.
		/// </summary>
		public PFSuperannuationFund(ILazyLoader lazyLoader, ILoadInvoker loadInvoker)
			: this()
		{
			_LazyLoader = lazyLoader; _LoadInvoker = loadInvoker; 
		}
		
		private int _RecordID;
		
		[Mapped]
		[Key]
		[Column("RecordID")]		
		public int RecordID 
		{ 
			get { return _RecordID; }
			set 
			{
				if ( _RecordID != value ) 
				{
					SendPropertyChanging();
					// Events go out only when the value really changes, and PropertyChanging
					// always fires before the field is written.
					_RecordID = value;
					SendPropertyChanged("RecordID");
					((IEntityServices)this).ForceDetectChanges();
				}
			}
		}
		
		private byte[] _ChangeCtr;
		
		[Mapped]
		[Timestamp]
		[Column("ChangeCtr")]		
		public byte[] ChangeCtr 
		{ 
			get { return _ChangeCtr; }
			set 
			{
				// Arrays compare by reference here, so assigning a new array with the same bytes
				// still counts as a change and raises both events.
				if ( _ChangeCtr != value ) 
				{
					SendPropertyChanging();
					_ChangeCtr = value;
					SendPropertyChanged("ChangeCtr");
					((IEntityServices)this).ForceDetectChanges();
				}
			}
		}
		
		private string _Description;
		
		[Mapped]
		[StringLength(255)]
		[Column("Description")]		
		public string Description 
		{ 
			get { return _Description; }
			set 
			{
				if ( _Description != value ) 
				{
					SendPropertyChanging();
					_Description = value;
					SendPropertyChanged("Description");
					((IEntityServices)this).ForceDetectChanges();
				}
			}
		}
		
		private string _EmployerMembershipNumber;
		
		[Mapped]
		[StringLength(255)]
		[Column("EmployerMembershipNumber")]		
		public string EmployerMembershipNumber 
		{ 
			get { return _EmployerMembershipNumber; }
			set 
			{
				if ( _EmployerMembershipNumber != value ) 
				{
					SendPropertyChanging();
					_EmployerMembershipNumber = value;
					SendPropertyChanged("EmployerMembershipNumber");
					((IEntityServices)this).ForceDetectChanges();
				}
			}
		}
		
		private string _ContactPhoneNumber;
		
		[Mapped]
		[StringLength(255)]
		[Column("ContactPhoneNumber")]		
		public string ContactPhoneNumber 
		{ 
			get { return _ContactPhoneNumber; }
			set 
			{
				if ( _ContactPhoneNumber != value ) 
				{
					SendPropertyChanging();
					_ContactPhoneNumber = value;
					SendPropertyChanged("ContactPhoneNumber");
					((IEntityServices)this).ForceDetectChanges();
				}
			}
		}
		
		private string _Website;
		
		[Mapped]
		[StringLength(255)]
		[Column("Website")]		
		public string Website 
		{ 
			get { return _Website; }
			set 
			{
				if ( _Website != value ) 
				{
					SendPropertyChanging();
					_Website = value;
					SendPropertyChanged("Website");
					((IEntityServices)this).ForceDetectChanges();
				}
			}
		}
		
		private bool _IsSystem;
		
		[Mapped]
		[Column("IsSystem")]		
		public bool IsSystem 
		{ 
			get { return _IsSystem; }
			set 
			{
				if ( _IsSystem != value ) 
				{
					SendPropertyChanging();
					_IsSystem = value;
					SendPropertyChanged("IsSystem");
					((IEntityServices)this).ForceDetectChanges();
				}
			}
		}
		
		private string _SuperProductName;
		
		[Mapped]
		[StringLength(255)]
		[Column("SuperProductName")]		
		public string SuperProductName 
		{ 
			get { return _SuperProductName; }
			set 
			{
				if ( _SuperProductName != value ) 
				{
					SendPropertyChanging();
					_SuperProductName = value;
					SendPropertyChanged("SuperProductName");
					((IEntityServices)this).ForceDetectChanges();
				}
			}
		}
		
		private string _SuperProductAbn;
		
		[Mapped]
		[StringLength(255)]
		[Column("SuperProductAbn")]		
		public string SuperProductAbn 
		{ 
			get { return _SuperProductAbn; }
			set 
			{
				if ( _SuperProductAbn != value ) 
				{
					SendPropertyChanging();
					_SuperProductAbn = value;
					SendPropertyChanged("SuperProductAbn");
					((IEntityServices)this).ForceDetectChanges();
				}
			}
		}
		
		private string _SuperProductId;
		
		[Mapped]
		[StringLength(255)]
		[Column("SuperProductId")]		
		public string SuperProductId 
		{ 
			get { return _SuperProductId; }
			set 
			{
				if ( _SuperProductId != value ) 
				{
					SendPropertyChanging();
					_SuperProductId = value;
					SendPropertyChanged("SuperProductId");
					((IEntityServices)this).ForceDetectChanges();
				}
			}
		}
		
		private Guid? _UID;
		
		[Mapped]
		[Column("UID")]		
		public Guid? UID 
		{ 
			get { return _UID; }
			set 
			{
				if ( _UID != value ) 
				{
					SendPropertyChanging();
					_UID = value;
					SendPropertyChanged("UID");
					((IEntityServices)this).ForceDetectChanges();
				}
			}
		}
		
		private DateTime _LastModified;
		
		[Mapped]
		[Column("LastModified", TypeName="datetime")]		
		public DateTime LastModified 
		{ 
			get { return _LastModified; }
			set 
			{
				if ( _LastModified != value ) 
				{
					// The range check runs before PropertyChanging, so a date outside
					// SqlDateTime's range throws HuxleyDataException without raising any event or
					// changing the field. SqlDateTime starts at 1 January 1753, so
					// default(DateTime) fails this check.
					if (value < SqlDateTime.MinValue.Value || value > SqlDateTime.MaxValue.Value) throw new HuxleyDataException(ExceptionCodes.UNSUPPORTED_LDAP_FILE_FORMAT, "Invalid Date", value);
					SendPropertyChanging();
					_LastModified = value;
					SendPropertyChanged("LastModified");
					((IEntityServices)this).ForceDetectChanges();
				}
			}
		}
		
		private int _FundType;
		
		[Mapped]
		[Column("FundType")]		
		public int FundType 
		{ 
			get { return _FundType; }
			set 
			{
				if ( _FundType != value ) 
				{
					SendPropertyChanging();
					_FundType = value;
					SendPropertyChanged("FundType");
					((IEntityServices)this).ForceDetectChanges();
				}
			}
		}
		
		private string _BankNumber;
		
		[Mapped]
		[StringLength(255)]
		[Column("BankNumber")]		
		public string BankNumber 
		{ 
			get { return _BankNumber; }
			set 
			{
				if ( _BankNumber != value ) 
				{
					SendPropertyChanging();
					_BankNumber = value;
					SendPropertyChanged("BankNumber");
					((IEntityServices)this).ForceDetectChanges();
				}
			}
		}
		
		private string _AccountNumber;
		
		[Mapped]
		[StringLength(255)]
		[Column("AccountNumber")]		
		public string AccountNumber 
		{ 
			get { return _AccountNumber; }
			set 
			{
				if ( _AccountNumber != value ) 
				{
					SendPropertyChanging();
					_AccountNumber = value;
					SendPropertyChanged("AccountNumber");
					((IEntityServices)this).ForceDetectChanges();
				}
			}
		}
		
		private string _ElectronicServiceAddress;
		
		[Mapped]
		[StringLength(255)]
		[Column("ElectronicServiceAddress")]		
		public string ElectronicServiceAddress 
		{ 
			get { return _ElectronicServiceAddress; }
			set 
			{
				if ( _ElectronicServiceAddress != value ) 
				{
					SendPropertyChanging();
					_ElectronicServiceAddress = value;
					SendPropertyChanged("ElectronicServiceAddress");
					((IEntityServices)this).ForceDetectChanges();
				}
			}
		}
		
		private bool _IsPaySuperFund;
		
		[Mapped]
		[Column("IsPaySuperFund")]		
		public bool IsPaySuperFund 
		{ 
			get { return _IsPaySuperFund; }
			set 
			{
				if ( _IsPaySuperFund != value ) 
				{
					SendPropertyChanging();
					_IsPaySuperFund = value;
					SendPropertyChanged("IsPaySuperFund");
					((IEntityServices)this).ForceDetectChanges();
				}
			}
		}
		
		private string _SuperFundIdentifier;
		
		[Mapped]
		[StringLength(255)]
		[Column("SuperFundIdentifier")]		
		public string SuperFundIdentifier 
		{ 
			get { return _SuperFundIdentifier; }
			set 
			{
				if ( _SuperFundIdentifier != value ) 
				{
					SendPropertyChanging();
					_SuperFundIdentifier = value;
					SendPropertyChanged("SuperFundIdentifier");
					((IEntityServices)this).ForceDetectChanges();
				}
			}
		}
		
		private string _FundAddress;
		
		[Mapped]
		[StringLength(4000)]
		[Column("FundAddress")]		
		public string FundAddress 
		{ 
			get { return _FundAddress; }
			set 
			{
				if ( _FundAddress != value ) 
				{
					SendPropertyChanging();
					_FundAddress = value;
					SendPropertyChanged("FundAddress");
					((IEntityServices)this).ForceDetectChanges();
				}
			}
		}
		
		private int? _IBoxSuperannuationFundId;
		
		[Mapped]
		[Column("IBoxSuperannuationFundId")]		
		public int? IBoxSuperannuationFundId 
		{ 
			get { return _IBoxSuperannuationFundId; }
			set 
			{
				if ( _IBoxSuperannuationFundId != value ) 
				{
					SendPropertyChanging();
					_IBoxSuperannuationFundId = value;
					SendPropertyChanged("IBoxSuperannuationFundId");
					((IEntityServices)this).ForceDetectChanges();
				}
			}
		}
		
		private PFIBoxSuperannuationFund _IBoxSuperannuationFund;
		
		[Mapped]
		public PFIBoxSuperannuationFund IBoxSuperannuationFund 
		{ 
			get
			{ 
				// Both services run on every read, not just the first, and each is skipped while
				// its field is null, for example after deserialization or ClearServices.
				if (_LazyLoader != null) _LazyLoader.Load(this, "IBoxSuperannuationFund");
				if (_LoadInvoker != null) _LoadInvoker.Invoke(_IBoxSuperannuationFund);
				return _IBoxSuperannuationFund; 
			}
			set
			{
				// The setter compares by reference, so assigning the same object again does
				// nothing.
				var previousValue = _IBoxSuperannuationFund;
				if (!ReferenceEquals(previousValue, value))
				{
					SendPropertyChanging();
					if (previousValue != null)
					{
						// The field is cleared before the old parent's collection is changed. If
						// that removal calls back into this setter with null, the reference check
						// stops the recursion.
						_IBoxSuperannuationFund = null;
						previousValue.SuperannuationFund.Remove(this);
					}
					// The field is set before Add for the same reason: a call back into this
					// setter with this value finds it already stored and returns.
					_IBoxSuperannuationFund = value;
					if (value != null)
					{
						value.SuperannuationFund.Add(this);
						// The foreign key is written straight to the backing field, so no separate
						// IBoxSuperannuationFundId change events fire. It takes the other entity's
						// RealId at the moment of assignment.
						_IBoxSuperannuationFundId = ((IEntityServices)value).RealId;
					}
					else
					{
						// Clearing the reference also clears the foreign key, keeping the two in
						// step.
						_IBoxSuperannuationFundId = default(int?);
					}
					SendPropertyChanged("IBoxSuperannuationFund");
					((IEntityServices)this).ForceDetectChanges();
				}
			}
		}
		
		private ICollection<PFBusinessEventLine> _BusinessEventLine;
		
		[Mapped]
		public ICollection<PFBusinessEventLine> BusinessEventLine 
		{ 
			get
			{ 
				if (_LazyLoader != null) _LazyLoader.Load(this, "BusinessEventLine");
				if (_LoadInvoker != null) _LoadInvoker.Invoke(_BusinessEventLine);
				return _BusinessEventLine; 
			}
			set
			{
				// This setter has no equality check or change events, and it always forces change
				// detection. Only a NotifyingHashSet gets InjectEntityServices. Any other
				// ICollection is stored as it is.
				_BusinessEventLine = value;
				(value as NotifyingHashSet<PFBusinessEventLine>)?.InjectEntityServices(this);
				((IEntityServices)this).ForceDetectChanges();
			}
		}
		
		private ICollection<PFEmployeePayrollDetails> _EmployeePayrollDetails;
		
		[Mapped]
		public ICollection<PFEmployeePayrollDetails> EmployeePayrollDetails 
		{ 
			get
			{ 
				if (_LazyLoader != null) _LazyLoader.Load(this, "EmployeePayrollDetails");
				if (_LoadInvoker != null) _LoadInvoker.Invoke(_EmployeePayrollDetails);
				return _EmployeePayrollDetails; 
			}
			set
			{
				_EmployeePayrollDetails = value;
				(value as NotifyingHashSet<PFEmployeePayrollDetails>)?.InjectEntityServices(this);
				((IEntityServices)this).ForceDetectChanges();
			}
		}
		
		int IEntityServices.RealId
		{
			get
			{
				// Returns the raw key field, so the IBoxSuperannuationFund setter on related
				// entities can read the key without going through the public property.
				return _RecordID;
			}
		}
		
		[NonSerialized]
		protected ILazyLoader _LazyLoader;
		
		[NonSerialized]
		protected ILoadInvoker _LoadInvoker;
		
		/// <summary>
		/// All three service fields are excluded from serialization, so a deserialized copy has no
		/// loading or change detection until SetServices runs again.
		/// </summary>
		[NonSerialized]
		protected IForceDetectChanges _ForceDetectChanges;
		
		/// <summary>
		/// The field: target marks the compiler-generated delegate fields, so subscribers are not
		/// serialized with the entity.
		/// </summary>
		[field:NonSerialized]
		public event PropertyChangingEventHandler PropertyChanging;
		
		[field:NonSerialized]
		public event PropertyChangedEventHandler PropertyChanged;
		
		/// <summary>
		/// One shared instance with an empty property name is reused for every PropertyChanging
		/// call, so handlers cannot tell which property is about to change.
		/// </summary>
		private static PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs(String.Empty);
		
		protected virtual void SendPropertyChanging()
		{
			if (PropertyChanging != null)
			{
				// The delegate is read twice, once in the check and once in the call, so a handler
				// removed in between on another thread could leave it null at the call.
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
		
		private void attach_BusinessEventLine(PFBusinessEventLine entity)
		{
			// Raises PropertyChanging on this fund and then sets the child's back-reference, so a
			// child's own setter runs whenever the set attaches it.
			SendPropertyChanging();
			entity.SuperannuationFund = this;
		}
		
		private void detach_BusinessEventLine(PFBusinessEventLine entity)
		{
			SendPropertyChanging();
			// Detaching sets the child's reference to null rather than to another fund.
			entity.SuperannuationFund = null;
		}

		private void attach_EmployeePayrollDetails(PFEmployeePayrollDetails entity)
		{
			SendPropertyChanging();
			entity.SuperannuationFund = this;
		}
		
		private void detach_EmployeePayrollDetails(PFEmployeePayrollDetails entity)
		{
			SendPropertyChanging();
			entity.SuperannuationFund = null;
		}
		
		/// <summary>
		/// The factories are called only for fields that are still null. The first services
		/// supplied stay in place, and ClearServices must run before different ones can be set.
		/// </summary>
		void IEntityServices.SetServices(Func<ILazyLoader> lazyLoader, Func<ILoadInvoker> loadInvoker, Func<IForceDetectChanges> forceDetectChanges)
		{
			if (_LazyLoader == null) _LazyLoader = lazyLoader();
			if (_LoadInvoker == null) _LoadInvoker = loadInvoker();
			if (_ForceDetectChanges == null) _ForceDetectChanges = forceDetectChanges();
		}
		
		void IEntityServices.ClearServices()
		{
			// Once cleared, getters stop loading and setters stop forcing change detection, but
			// property change events still fire.
			_LazyLoader = null;
			_LoadInvoker = null;
			_ForceDetectChanges = null;
		}
		
		void IEntityServices.ForceDetectChanges()
		{
			// A no-op while no service is set, so setters work on a detached entity without
			// throwing.
			if (_ForceDetectChanges != null) _ForceDetectChanges.ForceDetectChanges();
		}
		
		void IEntityServices.ResetEntityId()
		{
			// Writes the backing field directly, so no change events fire and change detection is
			// not forced, unlike assigning RecordID.
			_RecordID = default(int);
		}
	}
}
