/*
 * Maps rows of the EmploymentClassification table to objects that LINQ to SQL can track, load and
 * save. Each scalar setter skips equal values. Otherwise it raises PropertyChanging before storing
 * and PropertyChanged after, which is how a tracking context notices edits. Two child collections
 * are EntitySets whose add and remove callbacks point each child's EmploymentClassification at
 * this object or clear it.
 */
using System;
using System.ComponentModel;
using System.Data.Linq;
using System.Data.Linq.Mapping;
using System.Data;
using System.Data.SqlTypes;
using System.Linq.Expressions;
using VALNEVIK.Huxley.API;

namespace VALNEVIK.Huxley.Presentation.Flat.Entities
{
	[global::System.Data.Linq.Mapping.TableAttribute(Name="EmploymentClassification")]
	[global::System.SerializableAttribute()]
	public class PFEmploymentClassification : INotifyPropertyChanging, INotifyPropertyChanged
	{
		
		/// <summary>
		/// One shared instance with an empty property name serves every changing notice. Listeners
		/// learn only that something will change, not which property, and no allocation happens per
		/// set.
		/// </summary>
		private static PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs(String.Empty);
		
		private int _RecordID;
		
		/// <summary>
		/// Row version for optimistic concurrency. Every other column sets UpdateCheck.Never, so
		/// this is the only value compared when an update or delete is checked for conflicts.
		/// AutoSync.Always reloads it after each insert and update.
		/// </summary>
		private System.Data.Linq.Binary _ChangeCtr;
		
		private string _Description;

		private System.Nullable<System.Guid> _UID;

		private System.DateTime _LastModified;

		private EntitySet<PFEmployeePayrollDetails> _EmployeePayrollDetails;

		private EntitySet<PFPayRunEmployeeClassification> _PayRunEmployeeClassification;
		
		public PFEmploymentClassification()
		{
			// Handing the callbacks to each EntitySet here means adding or removing a child,
			// whether by Add, Remove or Assign, runs attach or detach for that child.
			this._EmployeePayrollDetails = new EntitySet<PFEmployeePayrollDetails>(new Action<PFEmployeePayrollDetails>(this.attach_EmployeePayrollDetails), new Action<PFEmployeePayrollDetails>(this.detach_EmployeePayrollDetails));
			this._PayRunEmployeeClassification = new EntitySet<PFPayRunEmployeeClassification>(new Action<PFPayRunEmployeeClassification>(this.attach_PayRunEmployeeClassification), new Action<PFPayRunEmployeeClassification>(this.detach_PayRunEmployeeClassification));
		}
		
		/// <summary>
		/// Identity key. AutoSync.OnInsert copies the generated number back after insert; before
		/// that an unsaved object holds whatever was set, 0 by default.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_RecordID", AutoSync=AutoSync.OnInsert, DbType="Int NOT NULL IDENTITY", IsPrimaryKey=true, IsDbGenerated=true, UpdateCheck=UpdateCheck.Never)]
		public int RecordID
		{
			get
			{
				return this._RecordID;
			}
			set
			{
				// Equal values return early, so reassigning the current value raises no events and
				// marks nothing changed.
				if ((this._RecordID != value))
				{
					this.SendPropertyChanging();
					this._RecordID = value;
					this.SendPropertyChanged("RecordID");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_ChangeCtr", AutoSync=AutoSync.Always, DbType="rowversion NOT NULL", CanBeNull=false, IsDbGenerated=true, IsVersion=true, UpdateCheck=UpdateCheck.Never)]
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
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_UID", DbType="UniqueIdentifier", UpdateCheck=UpdateCheck.Never)]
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
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_LastModified", DbType="DateTime NOT NULL", UpdateCheck=UpdateCheck.Never)]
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
					// SqlDateTime's range starts at 1753-01-01, so an unset default of 0001-01-01
					// is rejected. The check runs before any event fires, and the stored value
					// stays as it was.
					if (((value < (System.DateTime)SqlDateTime.MinValue) || (value > (System.DateTime)SqlDateTime.MaxValue)))
					{
						throw new HuxleyDataException(ExceptionCodes.InvalidDate, "Invalid Date", new object[] { value });
					}
					this.SendPropertyChanging();
					this._LastModified = value;
					this.SendPropertyChanged("LastModified");
				}
			}
		}

		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="FK_EmployeePayrollDetails_EmploymentClassification", Storage="_EmployeePayrollDetails", ThisKey="RecordID", OtherKey="EmploymentClassificationId", DeleteRule="NO ACTION")]
		public EntitySet<PFEmployeePayrollDetails> EmployeePayrollDetails
		{
			get
			{
				return this._EmployeePayrollDetails;
			}
			set
			{
				// Assign replaces the set's contents instead of swapping the object, so the
				// constructor's callbacks keep running for items leaving and entering.
				this._EmployeePayrollDetails.Assign(value);
			}
		}

		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="FK_PayRunEmployeeClassification_EmploymentClassification", Storage="_PayRunEmployeeClassification", ThisKey="RecordID", OtherKey="EmploymentClassificationId", DeleteRule="NO ACTION")]
		public EntitySet<PFPayRunEmployeeClassification> PayRunEmployeeClassification
		{
			get
			{
				return this._PayRunEmployeeClassification;
			}
			set
			{
				this._PayRunEmployeeClassification.Assign(value);
			}
		}
		
		/// <summary>
		/// NonSerialized keeps subscribers out of the graph when the entity is serialized.
		/// </summary>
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
		
		private void attach_EmployeePayrollDetails(PFEmployeePayrollDetails entity)
		{
			// Raises the changing notice on this parent, then sets the child's back-reference so
			// both sides agree.
			this.SendPropertyChanging();
			entity.EmploymentClassification = this;
		}
		
		private void detach_EmployeePayrollDetails(PFEmployeePayrollDetails entity)
		{
			this.SendPropertyChanging();
			// Clears the child's back-reference so it no longer points at this classification
			// after leaving the set.
			entity.EmploymentClassification = null;
		}

		private void attach_PayRunEmployeeClassification(PFPayRunEmployeeClassification entity)
		{
			this.SendPropertyChanging();
			entity.EmploymentClassification = this;
		}

		private void detach_PayRunEmployeeClassification(PFPayRunEmployeeClassification entity)
		{
			this.SendPropertyChanging();
			entity.EmploymentClassification = null;
		}
	}
}
