/*
 * Links a role to an entitlement id as an EF Core entity, with a read-only flag and a toggle
 * column. Scalar setters raise change events and force change detection only when the value
 * differs. The Role setter keeps both ends consistent. It removes this row from the old role's
 * RoleEntitlement set, adds it to the new role's set and copies the new role's RealId into RoleId.
 * This works together with PRole's attach and detach callbacks, which call back into the same
 * setter.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using VALNEVIK.Huxley.Utilities.Context;
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Infrastructure;



namespace VALNEVIK.Huxley.Presentation.Entities.EF
{
	[Serializable()]
	[Table("RoleEntitlement")]
	public class PRoleEntitlement : IEFPresentationEntity
	{
		private Int32 _RecordID;
		private Byte[] _ChangeCtr;
		/// <summary>
		/// Foreign key to the role; the Role setter writes it as well as this property's own
		/// setter.
		/// </summary>
		private Int32 _RoleId;
		private Int32 _EntitlementId;
		private Boolean _IsReadOnly;
		private Boolean _DeltaToggle;
		private PRole _Role;

		[NonSerialized]
		protected ILazyLoader _LazyLoader;

		[NonSerialized]
		protected ILoadInvoker _LoadInvoker;

		[NonSerialized]
		protected IForceDetectChanges _ForceDetectChanges;

		public PRoleEntitlement()
		{
			this._Role = null;
		}

		/// <summary>
		/// Runs the parameterless constructor first; _ForceDetectChanges is left null until
		/// SetServices supplies it.
		/// </summary>
		public PRoleEntitlement(
			ILazyLoader lazyLoader,
			ILoadInvoker loadInvoker) : this()
		{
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

		/// <summary>
		/// Timestamp marks this column as the concurrency token EF Core checks when saving.
		/// </summary>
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
				[Column("RoleId")]
				public Int32 RoleId
		{
			get { return _RoleId; }
			set
			{
				if (_RoleId != value)
				{
					SendPropertyChanging(); _RoleId = value; SendPropertyChanged("RoleId");
					((IEntityServices)this).ForceDetectChanges();
				}
			}
		}

		[Mapped()]
				[Column("EntitlementId")]
				public Int32 EntitlementId
		{
			get { return _EntitlementId; }
			set
			{
				if (_EntitlementId != value)
				{
					SendPropertyChanging(); _EntitlementId = value; SendPropertyChanged("EntitlementId");
					((IEntityServices)this).ForceDetectChanges();
				}
			}
		}

		[Mapped()]
				[Column("IsReadOnly")]
				public Boolean IsReadOnly
		{
			get { return _IsReadOnly; }
			set
			{
				if (_IsReadOnly != value)
				{
					SendPropertyChanging(); _IsReadOnly = value; SendPropertyChanged("IsReadOnly");
					((IEntityServices)this).ForceDetectChanges();
				}
			}
		}

		[Mapped()]
				[Column("DeltaToggle")]
				public Boolean DeltaToggle
		{
			get { return _DeltaToggle; }
			set
			{
				if (_DeltaToggle != value)
				{
					SendPropertyChanging(); _DeltaToggle = value; SendPropertyChanged("DeltaToggle");
					((IEntityServices)this).ForceDetectChanges();
				}
			}
		}

		[Mapped()]
		public PRole Role
		{
			get
			{
				// The lazy loader may fill _Role before it is read; without one, the field is
				// returned as it stands.
				_LazyLoader?.Load(this, "Role");

				_LoadInvoker?.Invoke(_Role);

				return _Role;
			}
			set
			{
				// Captures the current role before anything changes, so it can still be detached
				// after _Role is overwritten.
				PRole oldItem = _Role;
				if (!ReferenceEquals(oldItem, value))
				{
					SendPropertyChanging();

					if (oldItem != null)
					{
						// Clearing _Role before Remove matters: Remove can run
						// PRole.detach_RoleEntitlement, which sets Role to null. With _Role
						// already null, that nested call sees no change and returns instead of
						// recursing.
						_Role = null;
						oldItem.RoleEntitlement.Remove(this);
					}
					_Role = value;

					if ((value) != null)
					{
						// Add can run PRole.attach_RoleEntitlement, which sets Role to value;
						// since _Role already equals value, the nested call is a no-op. Example:
						// moving from the role with RecordID 3 to the role with RecordID 5 removes
						// this row from role 3's set, adds it to role 5's set and leaves RoleId at
						// 5.
						value.RoleEntitlement.Add(this);

						_RoleId = ((((IEntityServices)(value)).RealId));
					}
					else
					{
						_RoleId = 0;
					}

					// PropertyChanged is raised only after the collections and RoleId are all
					// updated.
					SendPropertyChanged("Role");
					((IEntityServices)this).ForceDetectChanges();
				}
			}
		}

		/// <summary>
		/// Returns this row's own key, not RoleId.
		/// </summary>
		int IEntityServices.RealId { get { return _RecordID; } }

		#region INotifyPropertyChanging Members

		[field: NonSerialized()]
		public event PropertyChangingEventHandler PropertyChanging;

		/// <summary>
		/// A single shared args object with an empty name serves every PropertyChanging event.
		/// </summary>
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

		#region IEntityServices Members

		/// <summary>
		/// Existing services win; each factory is invoked only when its field is still null.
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
		/// Changes only the key field, without events or change detection.
		/// </summary>
		void IEntityServices.ResetEntityId()
		{
			_RecordID = 0;
		}

		#endregion
	}
}
