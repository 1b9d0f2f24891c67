/*
 * Represents a role row for EF Core: scalar columns for a name, a description, flags, an optional
 * identifier and a last-modified stamp, plus child collections of user-role and role-entitlement
 * rows. Scalar setters follow one pattern: skip when unchanged, raise PropertyChanging, store,
 * raise PropertyChanged, then force change detection. Both collections are NotifyingHashSet
 * instances built with this role and with attach and detach callbacks that set or clear the
 * child's Role. Through those callbacks, a child's back-reference follows its membership.
 * Collection getters run the lazy loader and load invoker before returning the set.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using System.Data.SqlTypes;
using VALNEVIK.Huxley.Utilities.Context;
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Infrastructure;
using VALNEVIK.Huxley.API;



namespace VALNEVIK.Huxley.Presentation.Entities.EF
{
	[Serializable()]
	[Table("Role")]
	public class PRole : IEFPresentationEntity
	{
		/// <summary>
		/// Primary key; RealId returns it, and children copy it into their RoleId.
		/// </summary>
		private Int32 _RecordID;
		private Byte[] _ChangeCtr;
		private Nullable<Int32> _SystemRoleEnum;
		private Boolean _IsSystem;
		private String _Name;
		private String _Description;
		private Nullable<Guid> _UID;
		private DateTime _LastModified;
		private ICollection<PUserRole> _UserRole;
		private ICollection<PRoleEntitlement> _RoleEntitlement;

		[NonSerialized]
		protected ILazyLoader _LazyLoader;

		[NonSerialized]
		protected ILoadInvoker _LoadInvoker;

		[NonSerialized]
		protected IForceDetectChanges _ForceDetectChanges;

		public PRole()
		{
			// Created here so neither collection is null on a new instance. The callbacks passed
			// in are the route by which additions and removals reach the child's Role property.
			this._UserRole = new NotifyingHashSet<PUserRole>(this, attach_UserRole, detach_UserRole);

			this._RoleEntitlement = new NotifyingHashSet<PRoleEntitlement>(this, attach_RoleEntitlement, detach_RoleEntitlement);
		}

		public PRole(
			ILazyLoader lazyLoader,
			ILoadInvoker loadInvoker) : this()
		{
			// Only the lazy loader and load invoker are taken here. Change detection stays off
			// until SetServices provides _ForceDetectChanges.
			_LazyLoader = lazyLoader;

			_LoadInvoker = loadInvoker;
		}

		[Mapped()]
		[Key()]
		[Column("RecordID")]
		public Int32 RecordID
		{
			get { return _RecordID; }
			set
			{
				if (_RecordID != value)
				{
					SendPropertyChanging(); _RecordID = value; SendPropertyChanged("RecordID");
					((IEntityServices)this).ForceDetectChanges();
				}
			}
		}

		[Mapped()]
		[Timestamp()]
		[Column("ChangeCtr")]
		public Byte[] ChangeCtr
		{
			get { return _ChangeCtr; }
			set
			{
				if (_ChangeCtr != value)
				{
					SendPropertyChanging(); _ChangeCtr = value; SendPropertyChanged("ChangeCtr");
					((IEntityServices)this).ForceDetectChanges();
				}
			}
		}

		[Mapped()]
				[Column("SystemRoleEnum")]
				public Nullable<Int32> SystemRoleEnum
		{
			get { return _SystemRoleEnum; }
			set
			{
				// Compares both the value and HasValue, so null and 0 count as different. Going
				// from null to 0 gives equal GetValueOrDefault results but differing HasValue, so
				// the change is raised.
				if (!(_SystemRoleEnum.GetValueOrDefault() == value.GetValueOrDefault() && _SystemRoleEnum.HasValue == value.HasValue))
				{
					SendPropertyChanging(); _SystemRoleEnum = value; SendPropertyChanged("SystemRoleEnum");
					((IEntityServices)this).ForceDetectChanges();
				}
			}
		}

		[Mapped()]
				[Column("IsSystem")]
				public Boolean IsSystem
		{
			get { return _IsSystem; }
			set
			{
				if (_IsSystem != value)
				{
					SendPropertyChanging(); _IsSystem = value; SendPropertyChanged("IsSystem");
					((IEntityServices)this).ForceDetectChanges();
				}
			}
		}

		[Mapped()]
		[StringLength(255)]
		[Column("Name")]
		public String Name
		{
			get { return _Name; }
			set
			{
				// String inequality compares content, so assigning an equal string raises no
				// events.
				if (_Name != value)
				{
					SendPropertyChanging(); _Name = value; SendPropertyChanged("Name");
					((IEntityServices)this).ForceDetectChanges();
				}
			}
		}

		[Mapped()]
		[StringLength(4000)]
		[Column("Description")]
		public String Description
		{
			get { return _Description; }
			set
			{
				if (_Description != value)
				{
					SendPropertyChanging(); _Description = value; SendPropertyChanged("Description");
					((IEntityServices)this).ForceDetectChanges();
				}
			}
		}

		[Mapped()]
				[Column("UID")]
				public Nullable<Guid> UID
		{
			get { return _UID; }
			set
			{
				// Nullable.Equals treats two nulls as equal and otherwise compares the Guid
				// values.
				if (!Nullable.Equals(_UID, value))
				{
					SendPropertyChanging(); _UID = value; SendPropertyChanged("UID");
					((IEntityServices)this).ForceDetectChanges();
				}
			}
		}

		[Mapped()]
				[Column("LastModified", TypeName = "datetime")]
				public DateTime LastModified
		{
			get { return _LastModified; }
			set
			{
				if (_LastModified != value)
				{
					// The column is a SQL datetime, so values outside the range SqlDateTime can
					// hold, such as DateTime.MinValue, throw before any notification is raised.
					// The stored value is left untouched.
					if (value < SqlDateTime.MinValue.Value || value > SqlDateTime.MaxValue.Value)
					{
						throw new HuxleyDataException(ExceptionCodes.InvalidDate, "Invalid Date", value);
					}

					SendPropertyChanging(); _LastModified = value; SendPropertyChanged("LastModified");
					((IEntityServices)this).ForceDetectChanges();
				}
			}
		}

		[Mapped()]
		public ICollection<PUserRole> UserRole
		{
			get
			{
				// Load runs before the field is returned, so the collection may be filled on first
				// access. With no loader, the in-memory set is returned as it is.
				_LazyLoader?.Load(this, "UserRole");

				_LoadInvoker?.Invoke(_UserRole);

				return _UserRole;
			}
			set
			{
				// The setter stores whatever collection it is given, with no equality check and no
				// change events. Only a NotifyingHashSet has entity services injected; any other
				// collection type is kept without injection.
				_UserRole = value;

				(value as NotifyingHashSet<PUserRole>)?.InjectEntityServices(this);

				((IEntityServices)this).ForceDetectChanges();
			}
		}

		[Mapped()]
		public ICollection<PRoleEntitlement> RoleEntitlement
		{
			get
			{
				_LazyLoader?.Load(this, "RoleEntitlement");

				_LoadInvoker?.Invoke(_RoleEntitlement);

				return _RoleEntitlement;
			}
			set
			{
				_RoleEntitlement = value;

				(value as NotifyingHashSet<PRoleEntitlement>)?.InjectEntityServices(this);

				((IEntityServices)this).ForceDetectChanges();
			}
		}

		int IEntityServices.RealId { get { return _RecordID; } }

		#region INotifyPropertyChanging Members

		[field: NonSerialized()]
		public event PropertyChangingEventHandler PropertyChanging;

		private static PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs(String.Empty);

		protected virtual void SendPropertyChanging()
		{
			if (PropertyChanging != null)
			{
				PropertyChanging(this, emptyChangingEventArgs);
			}
		}

		#endregion

		#region INotifyPropertyChanged Members

		[field: NonSerialized()]
		public event PropertyChangedEventHandler PropertyChanged;

		protected virtual void SendPropertyChanged(String propertyName)
		{
			if (PropertyChanged != null)
			{
				PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
			}
		}

		#endregion

		#region NAV Collection

		/// <summary>
		/// Raises this role's PropertyChanging and then hands the link to the child's Role
		/// property, which decides how the child's own fields follow.
		/// </summary>
		private void attach_UserRole(PUserRole entity)
		{
			SendPropertyChanging();

			entity.Role = this;
		}

		private void detach_UserRole(PUserRole entity)
		{
			SendPropertyChanging();

			entity.Role = null;
		}

		#endregion

		#region NAV Collection

		/// <summary>
		/// For an entitlement added straight to this set, entity.Role = this runs
		/// PRoleEntitlement.Role's setter, which copies this role's RealId into RoleId. When the
		/// Add came from that setter itself, its _Role already equals this, so the call returns at
		/// once.
		/// </summary>
		private void attach_RoleEntitlement(PRoleEntitlement entity)
		{
			SendPropertyChanging();

			entity.Role = this;
		}

		/// <summary>
		/// Setting Role to null makes PRoleEntitlement clear RoleId to 0. If the removal came from
		/// its own Role setter, _Role is already null and nothing further happens.
		/// </summary>
		private void detach_RoleEntitlement(PRoleEntitlement entity)
		{
			SendPropertyChanging();

			entity.Role = null;
		}

		#endregion

		#region IEntityServices Members

		/// <summary>
		/// ??= keeps services that are already set and invokes a factory only when its field is
		/// null, so calling this again does not replace them.
		/// </summary>
		void IEntityServices.SetServices(
			Func<ILazyLoader> lazyLoader,
			Func<ILoadInvoker> loadInvoker,
			Func<IForceDetectChanges> forceDetectChanges)
		{
			_LazyLoader ??= lazyLoader();

			_LoadInvoker ??= loadInvoker();

			_ForceDetectChanges ??= forceDetectChanges();
		}

		/// <summary>
		/// After clearing, collection getters stop loading and setters stop triggering change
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
			_ForceDetectChanges?.ForceDetectChanges();
		}

		/// <summary>
		/// Resets only this row's key; children keep whatever RoleId they copied earlier.
		/// </summary>
		void IEntityServices.ResetEntityId()
		{
			_RecordID = 0;
		}

		#endregion
	}
}
