/*
 * Maps a CustomForm row for LINQ to SQL: name, description, binary form content, optional category
 * and subcategory, creation date, template type, and the ids of the creating and modifying users.
 * Each user id is also exposed as a PFUser reference. Scalar setters raise PropertyChanging,
 * write, and raise PropertyChanged only on a change, and CreatedDate also rejects values outside
 * the SqlDateTime range. Each foreign key and its reference are kept in step: assigning a user
 * writes the id and updates that user's collection, while writing an id directly is refused once
 * the reference has been loaded or assigned.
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

	[global::System.Data.Linq.Mapping.TableAttribute(Name="CustomForm")]
	[Serializable()]
	public class PFCustomForm : INotifyPropertyChanging, INotifyPropertyChanged
	{
		
		private static PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs(String.Empty);
		
		private int _RecordID;
		
		private Binary _ChangeCtr;
		
		private string _FormName;
		
		private string _Description;
		
		private Binary _FormData;
		
		private System.Nullable<int> _FormCategory;
		
		private System.Nullable<int> _FormSubCategory;
		
		private System.Nullable<System.DateTime> _CreatedDate;
		
		private int _FormTemplateType;
		
		private System.Nullable<int> _CreatedBy;
		
		private System.Nullable<int> _ModifiedBy;
		
		/// <summary>
		/// This is the reference to the user whose RecordID equals CreatedBy; _ModifiedByUser below
		/// plays the same part for ModifiedBy.
		/// </summary>
		private EntityRef<PFUser> _User;
		
		private EntityRef<PFUser> _ModifiedByUser;

		public PFCustomForm()
		{
			// default leaves each reference with nothing loaded or assigned, so the id setters
			// accept a value until a user is assigned or loaded.
			this._User = default(EntityRef<PFUser>);
			this._ModifiedByUser = default(EntityRef<PFUser>);
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_RecordID", AutoSync=AutoSync.OnInsert, DbType="Int NOT NULL IDENTITY", IsPrimaryKey=true, IsDbGenerated=true, UpdateCheck=UpdateCheck.Never)]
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
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_ChangeCtr", AutoSync=AutoSync.Always, DbType="rowversion NOT NULL", CanBeNull=false, IsDbGenerated=true, IsVersion=true, UpdateCheck=UpdateCheck.Never)]
		public Binary ChangeCtr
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
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_FormName", DbType="NVarChar(255)", UpdateCheck=UpdateCheck.Never)]
		public string FormName
		{
			get
			{
				return this._FormName;
			}
			set
			{
				if ((this._FormName != value))
				{
					this.SendPropertyChanging();
					this._FormName = value;
					this.SendPropertyChanged("FormName");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Description", DbType="NVarChar(255)", UpdateCheck=UpdateCheck.Never)]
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
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_FormData", DbType="Image", UpdateCheck=UpdateCheck.Never)]
		public Binary FormData
		{
			get
			{
				return this._FormData;
			}
			set
			{
				if ((this._FormData != value))
				{
					this.SendPropertyChanging();
					this._FormData = value;
					this.SendPropertyChanged("FormData");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_FormCategory", DbType="Int", UpdateCheck=UpdateCheck.Never)]
		public System.Nullable<int> FormCategory
		{
			get
			{
				return this._FormCategory;
			}
			set
			{
				if ((this._FormCategory != value))
				{
					this.SendPropertyChanging();
					this._FormCategory = value;
					this.SendPropertyChanged("FormCategory");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_FormSubCategory", DbType="Int", UpdateCheck=UpdateCheck.Never)]
		public System.Nullable<int> FormSubCategory
		{
			get
			{
				return this._FormSubCategory;
			}
			set
			{
				if ((this._FormSubCategory != value))
				{
					this.SendPropertyChanging();
					this._FormSubCategory = value;
					this.SendPropertyChanged("FormSubCategory");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_CreatedDate", DbType="DateTime", UpdateCheck=UpdateCheck.Never)]
		public System.Nullable<System.DateTime> CreatedDate
		{
			get
			{
				return this._CreatedDate;
			}
			set
			{
				if ((this._CreatedDate != value))
				{
					// Null is always accepted. A value outside the SqlDateTime range, for example
					// DateTime.MinValue, which lies below SqlDateTime.MinValue, throws
					// HuxleyDataException with code InvalidDate and the rejected value. This
					// happens before any event is raised or the field changes.
					if (value.HasValue)
					{
						if (((value.Value < System.Data.SqlTypes.SqlDateTime.MinValue.Value) 
							|| (value.Value > System.Data.SqlTypes.SqlDateTime.MaxValue.Value)))
						{
							throw new global::VALNEVIK.Huxley.API.HuxleyDataException(global::VALNEVIK.Huxley.API.ExceptionCodes.InvalidDate, "Invalid Date", new object[] { value });
						}
					}
					this.SendPropertyChanging();
					this._CreatedDate = value;
					this.SendPropertyChanged("CreatedDate");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_FormTemplateType", DbType="Int NOT NULL", UpdateCheck=UpdateCheck.Never)]
		public int FormTemplateType
		{
			get
			{
				return this._FormTemplateType;
			}
			set
			{
				if ((this._FormTemplateType != value))
				{
					this.SendPropertyChanging();
					this._FormTemplateType = value;
					this.SendPropertyChanged("FormTemplateType");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_CreatedBy", DbType="Int", UpdateCheck=UpdateCheck.Never)]
		public System.Nullable<int> CreatedBy
		{
			get
			{
				return this._CreatedBy;
			}
			set
			{
				if ((this._CreatedBy != value))
				{
					// Once User holds a loaded or assigned entity, the id can change only through
					// User. Writing it here would leave the id and the reference disagreeing, so
					// the setter throws instead.
					if (this._User.HasLoadedOrAssignedValue)
					{
						throw new System.Data.Linq.ForeignKeyReferenceAlreadyHasValueException();
					}
					this.SendPropertyChanging();
					this._CreatedBy = value;
					this.SendPropertyChanged("CreatedBy");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_ModifiedBy", DbType="Int", UpdateCheck=UpdateCheck.Never)]
		public System.Nullable<int> ModifiedBy
		{
			get
			{
				return this._ModifiedBy;
			}
			set
			{
				if ((this._ModifiedBy != value))
				{
					// Same rule as CreatedBy, guarded by ModifiedByUser.
					if (this._ModifiedByUser.HasLoadedOrAssignedValue)
					{
						throw new System.Data.Linq.ForeignKeyReferenceAlreadyHasValueException();
					}
					this.SendPropertyChanging();
					this._ModifiedBy = value;
					this.SendPropertyChanged("ModifiedBy");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="FK_CustomForm_CreatedUser", Storage="_User", ThisKey="CreatedBy", OtherKey="RecordID", IsForeignKey=true)]
		public PFUser User
		{
			get
			{
				return this._User.Entity;
			}
			set
			{
				PFUser previousValue = this._User.Entity;
				// The second test lets the first assignment run even when the value matches: on a
				// new form, setting User to null still marks the reference as assigned and sets
				// CreatedBy to null.
				if (((previousValue != value) 
							|| (this._User.HasLoadedOrAssignedValue == false)))
				{
					this.SendPropertyChanging();
					if ((previousValue != null))
					{
						// The reference is cleared before this form is taken out of the old user's
						// CustomForm collection. If that removal calls back into this setter with
						// null, the check above finds nothing left to change.
						this._User.Entity = null;
						previousValue.CustomForm.Remove(this);
					}
					this._User.Entity = value;
					if ((value != null))
					{
						value.CustomForm.Add(this);
						// The backing field is written directly, so the guard in CreatedBy is not
						// tripped and no CreatedBy events are raised; assigning a user whose
						// RecordID is 7 leaves CreatedBy as 7.
						this._CreatedBy = value.RecordID;
					}
					else
					{
						// Assigning null clears the key, so the form no longer points at any
						// creating user.
						this._CreatedBy = default(Nullable<int>);
					}
					this.SendPropertyChanged("User");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="FK_CustomForm_ModifiedUser", Storage="_ModifiedByUser", ThisKey="ModifiedBy", OtherKey="RecordID", IsForeignKey=true)]
		public PFUser ModifiedByUser
		{
			get
			{
				return this._ModifiedByUser.Entity;
			}
			set
			{
				PFUser previousValue = this._ModifiedByUser.Entity;
				if (((previousValue != value) 
							|| (this._ModifiedByUser.HasLoadedOrAssignedValue == false)))
				{
					this.SendPropertyChanging();
					if ((previousValue != null))
					{
						this._ModifiedByUser.Entity = null;
						// The modifying user keeps its forms in a collection named Record, not
						// CustomForm, and the same clear-then-remove order applies as for User.
						previousValue.Record.Remove(this);
					}
					this._ModifiedByUser.Entity = value;
					if ((value != null))
					{
						value.Record.Add(this);
						// Mirrors User: ModifiedBy takes the user's RecordID by a direct field
						// write, or becomes null below when no user is given.
						this._ModifiedBy = value.RecordID;
					}
					else
					{
						this._ModifiedBy = default(Nullable<int>);
					}
					this.SendPropertyChanged("ModifiedByUser");
				}
			}
		}
		
		[field: NonSerialized]
		public event PropertyChangingEventHandler PropertyChanging;
		
		[field: NonSerialized]
		public event PropertyChangedEventHandler PropertyChanged;
		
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
