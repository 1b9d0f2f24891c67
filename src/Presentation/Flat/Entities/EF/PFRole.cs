/*
 * Maps the Role table as a change-tracked entity with scalar columns and two child collections,
 * user roles and role entitlements. Each scalar setter raises PropertyChanging, stores the value,
 * raises PropertyChanged and then asks the detect-changes service to run, in that order. The
 * collection getters lazy-load their navigation first and then pass the loaded children to the
 * load invoker before returning the collection. Services live in non-serialized fields that are
 * filled by the constructor or by SetServices and emptied by ClearServices. While a service is
 * null, the loading or change-detection step that needs it is skipped.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using System.Data.SqlTypes;
using System.Linq;
using Microsoft.EntityFrameworkCore.Infrastructure;
using VALNEVIK.Huxley.API;
using VALNEVIK.Huxley.Utilities.Context;


namespace VALNEVIK.Huxley.Presentation.Flat.Entities.EF
{
	[Serializable()]
	[Table("Role")]
	public class PFRole : IEFFlatPresentationEntity, IEntityServices
	{				
		private int _RecordID;
		private byte[] _ChangeCtr;
		private int? _SystemRoleEnum;
		private bool _IsSystem;
		private string _Name;
		private string _Description;
		private Guid? _UID;
		private DateTime _LastModified;
		private ICollection<PFUserRole> _UserRole;
		private ICollection<PFRoleEntitlement> _RoleEntitlement;
		/// <summary>
		/// Services are not serialized, so a deserialized instance has no loader, invoker or
		/// detect-changes hook until SetServices runs.
		/// </summary>
		[NonSerialized] protected ILazyLoader _LazyLoader;
		[NonSerialized] protected ILoadInvoker _LoadInvoker;
		[NonSerialized] protected IForceDetectChanges _ForceDetectChanges;
		
		/// <summary>
		/// Initializes a new instance of the <see cref="T:VALNEVIK.Huxley.Presentation.Flat.Entities.EF.PFRole"/> class.
		/// </summary>
		public PFRole()
		{			
			// Gives each set this entity and the attach/detach handlers below, which point a
			// child's Role here or clear it, so both sides of the link stay in step.
			_UserRole = new NotifyingHashSet<PFUserRole>(this, attach_UserRole, detach_UserRole);			
			_RoleEntitlement = new NotifyingHashSet<PFRoleEntitlement>(this, attach_RoleEntitlement, detach_RoleEntitlement);
		}
		
		/// <summary>
		/// Initializes a new instance of the <see cref="T:VALNEVIK.Huxley.Presentation.Flat.Entities.EF.PFRole"/> class.
		/// </summary>
		/// <param name="lazyLoader">T:Microsoft.EntityFrameworkCore.Infrastructure.ILazyLoader.</param>
		/// <param name="loadInvoker">VALNEVIK.Huxley.Utilities.Context.ILoadInvoker.</param>
		public PFRole(ILazyLoader lazyLoader, ILoadInvoker loadInvoker) : this()
		{
			// Only two of the three services come in here, so _ForceDetectChanges stays null until
			// SetServices supplies it, and setters skip change detection until then.
			_LazyLoader = lazyLoader;
			_LoadInvoker = loadInvoker;
		}

		/// <summary>
		/// RecordID
		/// </summary>
		[Mapped()]
		[Key()]
		[Column("RecordID")]
		public int RecordID
		{
			get { 
				return _RecordID; 
			}
			set
			{
				// Does nothing when the value is unchanged, so assigning the same id raises no
				// events and makes no detect-changes call.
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
		/// ChangeCtr
		/// </summary>
		[Mapped()]
		[Timestamp()]
		[Column("ChangeCtr")]
		public byte[] ChangeCtr
		{
			get { 
				return _ChangeCtr; 
			}
			set
			{
				// byte[] compares by reference here, so a different array holding the same bytes
				// still counts as a change.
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
		/// SystemRoleEnum
		/// </summary>
		[Mapped()]
		[Column("SystemRoleEnum")]
		public int? SystemRoleEnum
		{
			get { 
				return _SystemRoleEnum; 
			}
			set
			{
				if (_SystemRoleEnum != value)
				{
					SendPropertyChanging();
					_SystemRoleEnum = value;
					SendPropertyChanged("SystemRoleEnum");
					((IEntityServices)this).ForceDetectChanges();
				}
			}
			
		}

		/// <summary>
		/// IsSystem
		/// </summary>
		[Mapped()]
		[Column("IsSystem")]
		public bool IsSystem
		{
			get { 
				return _IsSystem; 
			}
			set
			{
				if (_IsSystem != value)
				{
					SendPropertyChanging();
					_IsSystem = value;
					SendPropertyChanged("IsSystem");
					((IEntityServices)this).ForceDetectChanges();
				}
			}
			
		}

		/// <summary>
		/// Name
		/// </summary>
		[Mapped()]
		[StringLength(255)]
		[Column("Name")]
		public string Name
		{
			get { 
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

		/// <summary>
		/// Description
		/// </summary>
		[Mapped()]
		[StringLength(4000)]
		[Column("Description")]
		public string Description
		{
			get { 
				return _Description; 
			}
			set
			{
				if (_Description != value)
				{
					SendPropertyChanging();
					_Description = value;
					SendPropertyChanged("Description");
					((IEntityServices)this).ForceDetectChanges();
				}
			}
			
		}

		/// <summary>
		/// UID
		/// </summary>
		[Mapped()]
		[Column("UID")]
		public Guid? UID
		{
			get { 
				return _UID; 
			}
			set
			{
				if (_UID != value)
				{
					SendPropertyChanging();
					_UID = value;
					SendPropertyChanged("UID");
					((IEntityServices)this).ForceDetectChanges();
				}
			}
			
		}

		/// <summary>
		/// LastModified
		/// </summary>
		[Mapped()]
		[Column("LastModified", TypeName = "datetime")]
		public DateTime LastModified
		{
			get { 
				return _LastModified; 
			}
			set
			{
				if (_LastModified != value)
				{
					// SQL datetime covers a narrower range than DateTime. For example,
					// DateTime.MinValue, the value of an unset DateTime, is below
					// SqlDateTime.MinValue and throws before any event fires or the field changes.
					if (value < (DateTime)SqlDateTime.MinValue || value > (DateTime)SqlDateTime.MaxValue)
					{
						throw new HuxleyDataException(ExceptionCodes.Invalid_Date, "Invalid Date", value);						
					}
					SendPropertyChanging();
					_LastModified = value;
					SendPropertyChanged("LastModified");
					((IEntityServices)this).ForceDetectChanges();
				}
			}
			
		}

		/// <summary>
		/// UserRole
		/// </summary>
		[Mapped()]
		public ICollection<PFUserRole> UserRole
		{
			get { 
				// Loads the navigation from the context first. Then only children whose runtime
				// type is exactly PFUserRole go to the invoker, and instances of derived types are
				// left out of that call.
				_LazyLoader?.Load(this, "UserRole");
				_LoadInvoker?.Invoke(_UserRole.Where(entity => entity.GetType() == typeof(PFUserRole))); 
				
				return _UserRole; 
			}
			set
			{
				// Replacing the collection raises no property events. Services are injected only
				// when the new value is a NotifyingHashSet, and any other ICollection is kept as
				// given.
				_UserRole = value;
				(value as NotifyingHashSet<PFUserRole>)?.InjectEntityServices(this);
				((IEntityServices)this).ForceDetectChanges();
			}			
		}

		/// <summary>
		/// RoleEntitlement
		/// </summary>
		[Mapped()]
		public ICollection<PFRoleEntitlement> RoleEntitlement
		{
			get { 
				_LazyLoader?.Load(this, "RoleEntitlement");
				_LoadInvoker?.Invoke(_RoleEntitlement.Where(entity => entity.GetType() == typeof(PFRoleEntitlement))); 
				
				return _RoleEntitlement; 
			}
			set
			{
				_RoleEntitlement = value;
				(value as NotifyingHashSet<PFRoleEntitlement>)?.InjectEntityServices(this);
				((IEntityServices)this).ForceDetectChanges();
			}			
		}

		/// <summary>
		/// Returns the stored key without raising events. PFRoleEntitlement.Role copies it into
		/// RoleId, so a role with RecordID 0 gives RoleId 0.
		/// </summary>
		int IEntityServices.RealId => _RecordID;

		#region ChangeTracking

		/// <summary>
		/// PropertyChanging
		/// </summary>
		[field: NonSerialized]
		public event System.ComponentModel.PropertyChangingEventHandler PropertyChanging;
		
		/// <summary>
		/// PropertyChanged
		/// </summary>
		[field: NonSerialized]
		public event System.ComponentModel.PropertyChangedEventHandler PropertyChanged;

		/// <summary>
		/// SendPropertyChanging
		/// </summary>
		protected virtual void SendPropertyChanging() 
		{
			if (PropertyChanging != null)
			{
				PropertyChanging(this, emptyChangingEventArgs);
			}
		}

		/// <summary>
		/// SendPropertyChanged
		/// </summary>
		/// <param name="propertyName">PropertyName</param>
		protected virtual void SendPropertyChanged(string propertyName) 
		{
			if (PropertyChanged != null)
			{
				PropertyChanged(this, new System.ComponentModel.PropertyChangedEventArgs(propertyName));
			}
		}

		/// <summary>
		/// One static instance is reused for every changing notification, so PropertyChanging
		/// carries no property name. Only PropertyChanged names the property.
		/// </summary>
		private static System.ComponentModel.PropertyChangingEventArgs emptyChangingEventArgs = new System.ComponentModel.PropertyChangingEventArgs(String.Empty);
		
		/// <summary>
		/// Sets the child's back-reference to this role after raising this role's changing event.
		/// </summary>
		private void attach_UserRole(PFUserRole entity)
		{
			SendPropertyChanging();
			entity.Role = (PFRole)this;
		}

		private void detach_UserRole(PFUserRole entity)
		{
			SendPropertyChanging();
			entity.Role = null;
		}

		/// <summary>
		/// Runs PFRoleEntitlement.Role's setter. When the add came from that setter, _Role already
		/// equals this, so the nested assignment changes nothing.
		/// </summary>
		private void attach_RoleEntitlement(PFRoleEntitlement entity)
		{
			SendPropertyChanging();
			entity.Role = (PFRole)this;
		}

		/// <summary>
		/// Runs the child's Role setter with null. When the removal came from that setter, _Role is
		/// already null and the nested call returns at once.
		/// </summary>
		private void detach_RoleEntitlement(PFRoleEntitlement entity)
		{
			SendPropertyChanging();
			entity.Role = null;
		}
		#endregion
		
		/// <summary>
		/// Fills only empty slots, so services passed to the constructor are kept, and each factory
		/// is called only when its slot is null.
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
		/// Afterwards lazy loading, load invocation and change detection all stop until SetServices
		/// runs again.
		/// </summary>
		void IEntityServices.ClearServices()
		{
			_LazyLoader = null;			
			_LoadInvoker = null;			
			_ForceDetectChanges = null;			
		}
		
		/// <summary>
		/// Does nothing when no detect-changes service is set, as on a freshly constructed or
		/// deserialized instance.
		/// </summary>
		void IEntityServices.ForceDetectChanges()
		{
			if (_ForceDetectChanges != null)
			{
				_ForceDetectChanges.ForceDetectChanges();
			}				
		}

		/// <summary>
		/// Writes the field directly instead of going through the RecordID setter, so no events
		/// fire and no change detection is requested. RealId then returns 0.
		/// </summary>
		void IEntityServices.ResetEntityId()
		{
			_RecordID = 0;
		}
		
	}
}
