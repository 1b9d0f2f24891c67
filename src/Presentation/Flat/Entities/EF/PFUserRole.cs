/*
 * Maps one row of the UserRole table, which joins a PFUser and a PFRole through the UserId and
 * RoleId foreign keys. Scalar setters skip unchanged values. Otherwise they raise
 * PropertyChanging, write the field, raise PropertyChanged and request change detection. Both
 * navigations load lazily through the injected loader. Assigning either one detaches this row from
 * the old end's UserRole collection, attaches it to the new end's collection, and copies the new
 * end's RealId into the matching key. Services come from the constructor or SetServices and are
 * not serialized.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using System.Data.SqlTypes;
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Infrastructure;
using VALNEVIK.Huxley.API;
using VALNEVIK.Huxley.Utilities.Context;

namespace VALNEVIK.Huxley.Presentation.Flat.Entities.EF
{	
	[Serializable()]
	[Table("UserRole")]
	public class PFUserRole : IEFFlatPresentationEntity, INotifyPropertyChanging, INotifyPropertyChanged
	{
		private int _RecordID;
		
		private byte[] _ChangeCtr;
		
		/// <summary>
		/// Foreign key fields. Writing them through UserId or RoleId leaves _User and _Role
		/// unchanged, while assigning User or Role overwrites them.
		/// </summary>
		private int _UserId;
		
		private int _RoleId;
		
		private PFUser _User;
		
		private PFRole _Role;
		
		[NonSerialized()]
		protected ILazyLoader _LazyLoader;
		
		[NonSerialized()]
		protected ILoadInvoker _LoadInvoker;
		
		[NonSerialized()]
		protected IForceDetectChanges _ForceDetectChanges;

		public PFUserRole()
			: base()
		{
			this._User = null;
			this._Role = null;
		}
		
		
		/// <summary>
		/// Leaves the change detector null, so setters skip change detection until SetServices
		/// supplies one.
		/// </summary>
		public PFUserRole(ILazyLoader lazyLoader, ILoadInvoker loadInvoker)
			: this()
		{
			_LazyLoader = lazyLoader;
			_LoadInvoker = loadInvoker;
		}
		
		
		[Mapped()]
		[Key()]
		[Column("RecordID")]
		public int RecordID
		{
			get
			{
				return _RecordID;
			}
			set
			{
				// Guard: assigning the current value raises no events and triggers no change
				// detection.
				if ((_RecordID != value))
				{
					SendPropertyChanging();
					_RecordID = value;
					SendPropertyChanged("RecordID");
					((IEntityServices)this).ForceDetectChanges();
				}
			}
		}
		
		[Mapped()]
		[Timestamp()]
		[Column("ChangeCtr")]
		public byte[] ChangeCtr
		{
			get
			{
				return _ChangeCtr;
			}
			set
			{
				// This timestamp is compared by reference, so a distinct array with the same bytes
				// still counts as a change.
				if ((_ChangeCtr != value))
				{
					SendPropertyChanging();
					_ChangeCtr = value;
					SendPropertyChanged("ChangeCtr");
					((IEntityServices)this).ForceDetectChanges();
				}
			}
		}
		
		[Mapped()]
		[Column("UserId")]
		public int UserId
		{
			get
			{
				return _UserId;
			}
			set
			{
				if ((_UserId != value))
				{
					SendPropertyChanging();
					_UserId = value;
					SendPropertyChanged("UserId");
					((IEntityServices)this).ForceDetectChanges();
				}
			}
		}
		
		[Mapped()]
		[Column("RoleId")]
		public int RoleId
		{
			get
			{
				return _RoleId;
			}
			set
			{
				if ((_RoleId != value))
				{
					SendPropertyChanging();
					_RoleId = value;
					SendPropertyChanged("RoleId");
					((IEntityServices)this).ForceDetectChanges();
				}
			}
		}
		
		[Mapped()]
		public PFUser User
		{
			get
			{
				// The lazy loader may populate _User first, and then the load invoker receives the
				// result. Each step is skipped when its service is null.
				this._LazyLoader?.Load(this, "User");
				this._LoadInvoker?.Invoke(this._User);
				
				return this._User;
			}
			set
			{
				var previousValue = this._User;
				
				// Reference identity decides whether anything changes; reassigning the same user
				// is a no-op.
				if (!ReferenceEquals(previousValue, value))
				{
					SendPropertyChanging();
					
					if (previousValue != null)
					{
						// The field is cleared before leaving the old user's collection. If that
						// removal re-enters this setter with null, the reference check then finds
						// nothing to change.
						this._User = null;
						previousValue.UserRole.Remove(this);
					}

					this._User = value;
					
					if (value != null)
					{
						// Joins the new user's UserRole collection and writes _UserId directly
						// from the user's RealId, so no UserId events fire.
						value.UserRole.Add(this);
						this._UserId = ((IEntityServices)value).RealId;
					}
					else
					{
						this._UserId = default(int);
					}
					
					SendPropertyChanged("User");
					((IEntityServices)this).ForceDetectChanges();
				}
			}
		}
		
		[Mapped()]
		public PFRole Role
		{
			get
			{
				// Same loading sequence as User, for the role end of the link.
				this._LazyLoader?.Load(this, "Role");
				this._LoadInvoker?.Invoke(this._Role);
				
				return this._Role;
			}
			set
			{
				var previousValue = this._Role;
				
				if (!ReferenceEquals(previousValue, value))
				{
					SendPropertyChanging();
					
					if (previousValue != null)
					{
						// The field is cleared first, for the same re-entry reason as in the User
						// setter.
						this._Role = null;
						previousValue.UserRole.Remove(this);
					}

					this._Role = value;
					
					if (value != null)
					{
						// For example, assigning a role whose RealId is 7 sets RoleId to 7 and
						// adds this row to that role's UserRole collection.
						value.UserRole.Add(this);
						this._RoleId = ((IEntityServices)value).RealId;
					}
					else
					{
						// Clearing the role resets RoleId to 0 without raising RoleId events.
						this._RoleId = default(int);
					}
					
					SendPropertyChanged("Role");
					((IEntityServices)this).ForceDetectChanges();
				}
			}
		}
		
		int IEntityServices.RealId
		{
			get
			{
				// Returns the key field directly; other entities read it through IEntityServices
				// to fill their own foreign keys.
				return this._RecordID;
			}
		}

		[field: NonSerialized()]
		public event PropertyChangingEventHandler PropertyChanging;
		
		[field: NonSerialized()]
		public event PropertyChangedEventHandler PropertyChanged;
		
		protected virtual void SendPropertyChanging()
		{
			if ((this.PropertyChanging != null))
			{
				this.PropertyChanging(this, emptyChangingEventArgs);
			}
		}
		
		protected virtual void SendPropertyChanged(string propertyName)
		{
			if ((this.PropertyChanged != null))
			{
				this.PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
			}
		}

		/// <summary>
		/// Fills only services that are still null, so earlier ones are kept and each factory runs
		/// only when its slot is empty.
		/// </summary>
		void IEntityServices.SetServices(Func<ILazyLoader> lazyLoader, Func<ILoadInvoker> loadInvoker, Func<IForceDetectChanges> forceDetectChanges)
		{
			if (this._LazyLoader == null)
			{
				this._LazyLoader = lazyLoader();
			}
			
			if (this._LoadInvoker == null)
			{
				this._LoadInvoker = loadInvoker();
			}

			if (this._ForceDetectChanges == null)
			{
				this._ForceDetectChanges = forceDetectChanges();
			}
		}

		/// <summary>
		/// After this call, setters still raise events but skip change detection until SetServices
		/// runs again.
		/// </summary>
		void IEntityServices.ClearServices()
		{
			this._LazyLoader = null;
			this._LoadInvoker = null;
			this._ForceDetectChanges = null;
		}

		void IEntityServices.ForceDetectChanges()
		{
			if (this._ForceDetectChanges != null)
			{
				this._ForceDetectChanges.ForceDetectChanges();
			}
		}

		void IEntityServices.ResetEntityId()
		{
			// Direct field write: zeroing the key raises no events and triggers no change
			// detection.
			this._RecordID = default(int);
		}

		private static PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs(String.Empty);
	}
}
