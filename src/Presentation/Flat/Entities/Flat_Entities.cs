/*
 * Maps the Role and RoleEntitlement tables to LINQ to SQL entity classes. Each column setter acts
 * only when the new value differs from the current one. It then raises PropertyChanging, writes
 * the field and raises PropertyChanged, so a DataContext tracking these objects sees the edit.
 * PFRole keeps EntitySets of PFUserRole and PFRoleEntitlement, and their attach and detach
 * callbacks set or clear each child's Role back-reference. Setting PFRoleEntitlement.Role moves
 * the entitlement from the old role's set to the new one and copies the role's RecordID into
 * RoleId, so both sides and the key stay consistent.
 */
namespace VALNEVIK.Huxley.Presentation.Flat.Entities
{
	using System.Data.Linq;
	using System.Data.Linq.Mapping;
	using System.Data;
	using System.Collections.Generic;
	using System.Linq.Expressions;
	using System.ComponentModel;
	using System;

	[Table(Name="Role")]
	[Serializable()]
	public class PFRole : INotifyPropertyChanging, INotifyPropertyChanged
	{
		/// <summary>
		/// One shared instance with an empty property name, so PropertyChanging tells listeners
		/// that something on the object is about to change but not which property.
		/// </summary>
		private static PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs(String.Empty);
		private int _RecordID;
		private System.Data.Linq.Binary _ChangeCtr;
		private bool _IsSystem;
		private string _Name;
		private string _Description;
		private System.Nullable<System.Guid> _UID;
		private System.DateTime _LastModified;
		private EntitySet<PFUserRole> _UserRole;
		private EntitySet<PFRoleEntitlement> _RoleEntitlement;

		#region Constructors
		public PFRole()
		{
			// Each set gets callbacks: adding an item runs the attach method, which points the
			// item's Role at this role, and removing it runs detach, which clears it.
			_UserRole = new EntitySet<PFUserRole>(new Action<PFUserRole>(this.attach_UserRole), new Action<PFUserRole>(this.detach_UserRole));
			_RoleEntitlement = new EntitySet<PFRoleEntitlement>(new Action<PFRoleEntitlement>(this.attach_RoleEntitlement), new Action<PFRoleEntitlement>(this.detach_RoleEntitlement));
		}
		#endregion

		/// <summary>
		/// The database generates the key as an identity, and AutoSync.OnInsert reads it back after
		/// insert, so a new role's RecordID stays at its default of 0 until it is submitted.
		/// </summary>
		[Column(Storage="_RecordID", AutoSync=AutoSync.OnInsert, DbType="Int NOT NULL IDENTITY", IsPrimaryKey=true, IsDbGenerated=true, UpdateCheck=UpdateCheck.Never)]
		public int RecordID
		{
			get
			{
				return this._RecordID;
			}
			set
			{
				if ((this._RecordID != value))
				{
					this.SendPropertyChanging();
					this._RecordID = value;
					this.SendPropertyChanged("RecordID");
				}
			}
		}
		
		/// <summary>
		/// IsVersion marks this rowversion column as the optimistic concurrency token. Every other
		/// column uses UpdateCheck.Never, so only this value is compared on update, and
		/// AutoSync.Always refreshes it after each write.
		/// </summary>
		[Column(Storage="_ChangeCtr", AutoSync=AutoSync.Always, DbType="rowversion NOT NULL", CanBeNull=false, IsDbGenerated=true, IsVersion=true, UpdateCheck=UpdateCheck.Never)]
		public System.Data.Linq.Binary ChangeCtr
		{
			get
			{
				return this._ChangeCtr;
			}
			set
			{
				if ((this._ChangeCtr != value))
				{
					this.SendPropertyChanging();
					this._ChangeCtr = value;
					this.SendPropertyChanged("ChangeCtr");
				}
			}
		}
		
		[Column(Storage="_IsSystem", DbType="Bit NOT NULL", UpdateCheck=UpdateCheck.Never)]
		public bool IsSystem
		{
			get
			{
				return this._IsSystem;
			}
			set
			{
				if ((this._IsSystem != value))
				{
					this.SendPropertyChanging();
					this._IsSystem = value;
					this.SendPropertyChanged("IsSystem");
				}
			}
		}
		
		[Column(Storage="_Name", DbType="NVarChar(255)", UpdateCheck=UpdateCheck.Never)]
		public string Name
		{
			get
			{
				return this._Name;
			}
			set
			{
				if ((this._Name != value))
				{
					this.SendPropertyChanging();
					this._Name = value;
					this.SendPropertyChanged("Name");
				}
			}
		}
		
		[Column(Storage="_Description", DbType="NVarChar(4000)", UpdateCheck=UpdateCheck.Never)]
		public string Description
		{
			get
			{
				return this._Description;
			}
			set
			{
				if ((this._Description != value))
				{
					this.SendPropertyChanging();
					this._Description = value;
					this.SendPropertyChanged("Description");
				}
			}
		}
		
		[Column(Storage="_UID", DbType="UniqueIdentifier", UpdateCheck=UpdateCheck.Never)]
		public System.Nullable<System.Guid> UID
		{
			get
			{
				return this._UID;
			}
			set
			{
				if ((this._UID != value))
				{
					this.SendPropertyChanging();
					this._UID = value;
					this.SendPropertyChanged("UID");
				}
			}
		}
		
		[Column(Storage="_LastModified", DbType="DateTime NOT NULL", UpdateCheck=UpdateCheck.Never)]
		public System.DateTime LastModified
		{
			get
			{
				return this._LastModified;
			}
			set
			{
				if ((this._LastModified != value))
				{
					// Values outside the SqlDateTime range throw before any event fires, which
					// leaves the field unchanged. The check is skipped when the value equals the
					// current one, so assigning default(DateTime) to a new role, whose field
					// already holds that value, does not throw.
					if (((value < (System.DateTime)System.Data.SqlTypes.SqlDateTime.MinValue) 
								|| (value > (System.DateTime)System.Data.SqlTypes.SqlDateTime.MaxValue)))
					{
						throw new VALNEVIK.Huxley.API.HuxleyDataException(VALNEVIK.Huxley.API.ExceptionCodes.SQLDateTimeInvalid, "Invalid Date", value);
					}
					this.SendPropertyChanging();
					this._LastModified = value;
					this.SendPropertyChanged("LastModified");
				}
			}
		}
		
		/// <summary>
		/// Children are matched where their RoleId equals this role's RecordID.
		/// </summary>
		[Association(Name="FK_UserRole_Role", Storage="_UserRole", ThisKey="RecordID", OtherKey="RoleId", DeleteRule="NO ACTION")]
		public EntitySet<PFUserRole> UserRole
		{
			get
			{
				return this._UserRole;
			}
			set
			{
				// Assign replaces the contents of the existing set instead of swapping in a new
				// instance, so the attach and detach callbacks set up in the constructor stay
				// wired.
				this._UserRole.Assign(value);
			}
		}
		
		[Association(Name="FK_Role_RoleId", Storage="_RoleEntitlement", ThisKey="RecordID", OtherKey="RoleId", DeleteRule="NO ACTION")]
		public EntitySet<PFRoleEntitlement> RoleEntitlement
		{
			get
			{
				return this._RoleEntitlement;
			}
			set
			{
				this._RoleEntitlement.Assign(value);
			}
		}
		
		/// <summary>
		/// NonSerialized on the event backing fields keeps subscribers out of the serialized object
		/// graph.
		/// </summary>
		[field: NonSerialized]
		public event PropertyChangingEventHandler PropertyChanging;
		
		[field: NonSerialized]
		public event PropertyChangedEventHandler PropertyChanged;
		
		/// <summary>
		/// Raised before the field is written so a tracker can record the original state first.
		/// </summary>
		protected virtual void SendPropertyChanging()
		{
			if ((this.PropertyChanging != null))
			{
				this.PropertyChanging(this, emptyChangingEventArgs);
			}
		}
		
		protected virtual void SendPropertyChanged(String propertyName)
		{
			if ((this.PropertyChanged != null))
			{
				this.PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
			}
		}
		
		/// <summary>
		/// Marks this role as changing before the child's back-reference is updated.
		/// </summary>
		private void attach_UserRole(PFUserRole entity)
		{
			this.SendPropertyChanging();
			entity.Role = this;
		}
		
		private void detach_UserRole(PFUserRole entity)
		{
			this.SendPropertyChanging();
			entity.Role = null;
		}
		
		/// <summary>
		/// Setting entity.Role runs the PFRoleEntitlement.Role setter, which also writes the
		/// entitlement's RoleId from this role's RecordID.
		/// </summary>
		private void attach_RoleEntitlement(PFRoleEntitlement entity)
		{
			this.SendPropertyChanging();
			entity.Role = this;
		}
		
		private void detach_RoleEntitlement(PFRoleEntitlement entity)
		{
			this.SendPropertyChanging();
			entity.Role = null;
		}
	}

	[Table(Name="RoleEntitlement")]
	[Serializable()]
	public class PFRoleEntitlement : INotifyPropertyChanging, INotifyPropertyChanged
	{
		private static PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs(String.Empty);
		private int _RecordID;
		private System.Data.Linq.Binary _ChangeCtr;
		private int _EntitlementId;
		private bool _IsReadOnly;
		private bool _DeltaToggle;
		private int _RoleId;
		/// <summary>
		/// Holds the parent role once it is loaded or assigned; RoleId is the raw key behind it.
		/// </summary>
		private EntityRef<PFRole> _Role;

		#region Constructors
		public PFRoleEntitlement()
		{
			// A default EntityRef has no loaded or assigned value, so RoleId can still be set
			// directly until Role is read or assigned.
			this._Role = default(EntityRef<PFRole>);
		}
		#endregion

		[Column(Storage="_RecordID", AutoSync=AutoSync.OnInsert, DbType="Int NOT NULL IDENTITY", IsPrimaryKey=true, IsDbGenerated=true, UpdateCheck=UpdateCheck.Never)]
		public int RecordID
		{
			get
			{
				return this._RecordID;
			}
			set
			{
				if ((this._RecordID != value))
				{
					this.SendPropertyChanging();
					this._RecordID = value;
					this.SendPropertyChanged("RecordID");
				}
			}
		}
		
		[Column(Storage="_ChangeCtr", AutoSync=AutoSync.Always, DbType="rowversion NOT NULL", CanBeNull=false, IsDbGenerated=true, IsVersion=true, UpdateCheck=UpdateCheck.Never)]
		public System.Data.Linq.Binary ChangeCtr
		{
			get
			{
				return this._ChangeCtr;
			}
			set
			{
				if ((this._ChangeCtr != value))
				{
					this.SendPropertyChanging();
					this._ChangeCtr = value;
					this.SendPropertyChanged("ChangeCtr");
				}
			}
		}
		
		[Column(Storage="_EntitlementId", DbType="Int NOT NULL", UpdateCheck=UpdateCheck.Never)]
		public int EntitlementId
		{
			get
			{
				return this._EntitlementId;
			}
			set
			{
				if ((this._EntitlementId != value))
				{
					this.SendPropertyChanging();
					this._EntitlementId = value;
					this.SendPropertyChanged("EntitlementId");
				}
			}
		}
		
		[Column(Storage="_IsReadOnly", DbType="Bit NOT NULL", UpdateCheck=UpdateCheck.Never)]
		public bool IsReadOnly
		{
			get
			{
				return this._IsReadOnly;
			}
			set
			{
				if ((this._IsReadOnly != value))
				{
					this.SendPropertyChanging();
					this._IsReadOnly = value;
					this.SendPropertyChanged("IsReadOnly");
				}
			}
		}
		
		[Column(Storage="_DeltaToggle", DbType="Bit NOT NULL", UpdateCheck=UpdateCheck.Never)]
		public bool DeltaToggle
		{
			get
			{
				return this._DeltaToggle;
			}
			set
			{
				if ((this._DeltaToggle != value))
				{
					this.SendPropertyChanging();
					this._DeltaToggle = value;
					this.SendPropertyChanged("DeltaToggle");
				}
			}
		}
		
		[Column(Storage="_RoleId", DbType="Int NOT NULL", UpdateCheck=UpdateCheck.Never)]
		public int RoleId
		{
			get
			{
				return this._RoleId;
			}
			set
			{
				if ((this._RoleId != value))
				{
					// Once the reference is loaded or assigned, RoleId belongs to the association.
					// Changing it directly throws so the key and the Role object cannot disagree;
					// assign Role instead.
					if (this._Role.HasLoadedOrAssignedValue)
					{
						throw new System.Data.Linq.ForeignKeyReferenceAlreadyHasValueException();
					}
					this.SendPropertyChanging();
					this._RoleId = value;
					this.SendPropertyChanged("RoleId");
				}
			}
		}
		
		[Association(Name="FK_Role_RoleId", Storage="_Role", ThisKey="RoleId", OtherKey="RecordID", IsForeignKey=true)]
		public PFRole Role
		{
			get
			{
				return this._Role.Entity;
			}
			set
			{
				PFRole previousValue = this._Role.Entity;
				// The second condition lets an assignment run even when the new value equals an
				// unloaded reference. For example, setting null on an unloaded reference still
				// records the assignment and zeroes RoleId.
				if (((previousValue != value) 
							|| (this._Role.HasLoadedOrAssignedValue == false)))
				{
					this.SendPropertyChanging();
					if ((previousValue != null))
					{
						// Clearing Entity before Remove matters: the old role's detach callback
						// sets Role to null, re-entering this setter. There previousValue is
						// already null and equals value, so the nested call does nothing instead
						// of recursing.
						this._Role.Entity = null;
						previousValue.RoleEntitlement.Remove(this);
					}
					this._Role.Entity = value;
					if ((value != null))
					{
						value.RoleEntitlement.Add(this);
						// The key is copied at assignment time. If the role has not been inserted
						// yet, its RecordID is still 0, so RoleId becomes 0 here.
						this._RoleId = value.RecordID;
					}
					else
					{
						// A null role leaves RoleId at 0.
						this._RoleId = default(int);
					}
					// Only "Role" is reported to PropertyChanged, although _RoleId was also
					// rewritten above.
					this.SendPropertyChanged("Role");
				}
			}
		}
		
		[field: NonSerialized]
		public event PropertyChangingEventHandler PropertyChanging;
		
		[field: NonSerialized]
		public event PropertyChangedEventHandler PropertyChanged;
		
		/// <summary>
		/// Same notification pattern as in PFRole; the shared empty-name args are reused for every
		/// change.
		/// </summary>
		protected virtual void SendPropertyChanging()
		{
			if ((this.PropertyChanging != null))
			{
				this.PropertyChanging(this, emptyChangingEventArgs);
			}
		}
		
		protected virtual void SendPropertyChanged(String propertyName)
		{
			if ((this.PropertyChanged != null))
			{
				this.PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
			}
		}
	}
}
#pragma warning restore 1591
