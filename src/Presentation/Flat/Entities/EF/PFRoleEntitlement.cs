/*
 * Maps the RoleEntitlement table as a change-tracked entity holding an entitlement id, two flags
 * and a link to its owning PFRole. Scalar setters raise the changing event, store the value, raise
 * the changed event and request change detection, and they do nothing when the value is unchanged.
 * The Role setter keeps both sides of the link aligned: it removes this entry from the old role's
 * RoleEntitlement collection, adds it to the new role's collection and copies that role's key into
 * RoleId. Loader, invoker and detect-changes services sit in non-serialized fields that are
 * managed through the IEntityServices members.
 */
using System;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using Microsoft.EntityFrameworkCore.Infrastructure;
using VALNEVIK.Huxley.Utilities.Context;


namespace VALNEVIK.Huxley.Presentation.Flat.Entities.EF
{
	[Serializable()]
	[Table("RoleEntitlement")]
	public class PFRoleEntitlement : IEFFlatPresentationEntity, IEntityServices
	{				
		private int _RecordID;
		private byte[] _ChangeCtr;
		private int _EntitlementId;
		private bool _IsReadOnly;
		private bool _DeltaToggle;
		private int _RoleId;
		private PFRole _Role;
		[NonSerialized] protected ILazyLoader _LazyLoader;
		[NonSerialized] protected ILoadInvoker _LoadInvoker;
		[NonSerialized] protected IForceDetectChanges _ForceDetectChanges;
				
		/// <summary>
		/// Initializes a new instance of the <see cref="T:VALNEVIK.Huxley.Presentation.Flat.Entities.EF.PFRoleEntitlement"/> class.
		/// </summary>
		public PFRoleEntitlement()
		{			
			_Role = null;			
		}
		
		/// <summary>
		/// Initializes a new instance of the <see cref="T:VALNEVIK.Huxley.Presentation.Flat.Entities.EF.PFRoleEntitlement"/> class.
		/// </summary>
		/// <param name="lazyLoader">T:Microsoft.EntityFrameworkCore.Infrastructure.ILazyLoader.</param>
		/// <param name="loadInvoker">VALNEVIK.Huxley.Utilities.Context.ILoadInvoker.</param>
		public PFRoleEntitlement(ILazyLoader lazyLoader, ILoadInvoker loadInvoker) : this()
		{
			// _ForceDetectChanges is not set here, so setters skip change detection until
			// SetServices fills it.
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
				// Arrays compare by reference, so a new array with equal bytes still raises
				// events.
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
		/// EntitlementId
		/// </summary>
		[Mapped()]
		[Column("EntitlementId")]
		public int EntitlementId
		{
			get { 
				return _EntitlementId; 
			}
			set
			{
				if (_EntitlementId != value)
				{
					SendPropertyChanging();
					_EntitlementId = value;
					SendPropertyChanged("EntitlementId");
					((IEntityServices)this).ForceDetectChanges();
				}
			}
			
		}

		/// <summary>
		/// IsReadOnly
		/// </summary>
		[Mapped()]
		[Column("IsReadOnly")]
		public bool IsReadOnly
		{
			get { 
				return _IsReadOnly; 
			}
			set
			{
				if (_IsReadOnly != value)
				{
					SendPropertyChanging();
					_IsReadOnly = value;
					SendPropertyChanged("IsReadOnly");
					((IEntityServices)this).ForceDetectChanges();
				}
			}
			
		}

		/// <summary>
		/// DeltaToggle
		/// </summary>
		[Mapped()]
		[Column("DeltaToggle")]
		public bool DeltaToggle
		{
			get { 
				return _DeltaToggle; 
			}
			set
			{
				if (_DeltaToggle != value)
				{
					SendPropertyChanging();
					_DeltaToggle = value;
					SendPropertyChanged("DeltaToggle");
					((IEntityServices)this).ForceDetectChanges();
				}
			}
			
		}

		/// <summary>
		/// RoleId
		/// </summary>
		[Mapped()]
		[Column("RoleId")]
		public int RoleId
		{
			get { 
				return _RoleId; 
			}
			set
			{
				// Setting RoleId directly leaves Role untouched, so the two can disagree until
				// Role is assigned again.
				if (_RoleId != value)
				{
					SendPropertyChanging();
					_RoleId = value;
					SendPropertyChanged("RoleId");
					((IEntityServices)this).ForceDetectChanges();
				}
			}
			
		}

		/// <summary>
		/// Role
		/// </summary>
		[Mapped()]
		public PFRole Role
		{
			get { 
				// Loads the Role navigation before the invoker receives the current role, which
				// may be null.
				_LazyLoader?.Load(this, "Role");
				_LoadInvoker?.Invoke(_Role); 
				
				return _Role; 
			}
			set
			{
				// The old role is captured first because _Role is overwritten before the old
				// collection is updated.
				var oldValue = _Role;
				if (oldValue != value)
				{
					SendPropertyChanging();
					if (oldValue != null)
					{					
						// Cleared before Remove, so if the collection calls
						// PFRole.detach_RoleEntitlement, its Role = null finds _Role already null
						// and returns without recursing.
						_Role = null;
						oldValue.RoleEntitlement.Remove(this);					
					}
					// Stored before Add for the same reason: attach_RoleEntitlement assigns Role =
					// value, which then matches _Role and changes nothing. Reading
					// value.RoleEntitlement also triggers that role's lazy load.
					_Role = value;
					if (value != null)
					{					
						value.RoleEntitlement.Add(this);
						// Reads the key through RealId. A role with RecordID 12 sets RoleId to 12,
						// and an unsaved role with RecordID 0 sets 0. The field is written
						// directly, so the only event raised here is the one for Role.
						_RoleId = ((IEntityServices)value).RealId;
					}
					else
					{					
						// A null role clears the key to 0 without a RoleId event.
						_RoleId = 0;					
					}
					SendPropertyChanged("Role");
					((IEntityServices)this).ForceDetectChanges();
				}
			}
			
		}

		/// <summary>
		/// Used by other entities that need this row's key without raising events.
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
		/// One static instance is reused, so PropertyChanging never names the property that is
		/// changing.
		/// </summary>
		private static System.ComponentModel.PropertyChangingEventArgs emptyChangingEventArgs = new System.ComponentModel.PropertyChangingEventArgs(String.Empty);
		#endregion
		
		/// <summary>
		/// Only empty slots are filled, and each factory is called only when its slot is null.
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
		/// Afterwards the Role getter stops loading and setters stop requesting change detection.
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
		/// Bypasses the RecordID setter, so no events fire and change detection is not requested.
		/// </summary>
		void IEntityServices.ResetEntityId()
		{
			_RecordID = 0;
		}
		
	}
}
