/*
 * Maps a PayRunEmployeeClassification row that links one PEmploymentClassification to one
 * PProcessPayrollEmployeeFilter through two integer foreign keys, each paired with an EntityRef to
 * the related object. Keys and references must agree: a raw key can change only while its
 * reference has not been loaded or assigned, and assigning a reference rewrites the key from the
 * related object's RecordID. Reference setters also keep each parent's
 * PayRunEmployeeClassification collection in step, removing this row from the old parent before
 * adding it to the new one. Every change is announced through SendPropertyChanging and
 * SendPropertyChanged.
 */
namespace VALNEVIK.Huxley.Presentation.Entities
{
	using System;
	using System.Data.Linq;
	using System.Data.Linq.Mapping;
	using System.Data;
	using System.Collections.Generic;
	using System.Linq.Expressions;
	using System.ComponentModel;

	[global::System.Serializable()]
	[global::System.Data.Linq.Mapping.TableAttribute(Name="PayRunEmployeeClassification")]
	public class PPayRunEmployeeClassification : INotifyPropertyChanging, INotifyPropertyChanged
	{
		private static PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs(String.Empty);

		private int _RecordID;

		private Binary _ChangeCtr;

		private int _EmploymentClassificationId;

		private int _ProcessPayrollEmployeeFilterId;

		private EntityRef<PEmploymentClassification> _EmploymentClassification;

		private EntityRef<PProcessPayrollEmployeeFilter> _ProcessPayrollEmployeeFilter;

		public PPayRunEmployeeClassification()
		{
			// A default EntityRef reports no loaded or assigned value, which leaves the raw key
			// setters free to run until a reference is loaded or assigned.
			this._EmploymentClassification = default(EntityRef<PEmploymentClassification>);
			this._ProcessPayrollEmployeeFilter = default(EntityRef<PProcessPayrollEmployeeFilter>);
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

		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_ChangeCtr", AutoSync=AutoSync.Always, DbType="rowversion NOT NULL", CanBeNull=false, UpdateCheck=UpdateCheck.Never, IsDbGenerated=true, IsVersion=true)]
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

		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_EmploymentClassificationId", DbType="Int NOT NULL", UpdateCheck=UpdateCheck.Never)]
		public int EmploymentClassificationId
		{
			get
			{
				return this._EmploymentClassificationId;
			}
			set
			{
				if ((this._EmploymentClassificationId != value))
				{
					// Once the reference has been loaded or assigned, changing the key alone would
					// make it point at a different row than the object does, so the change is
					// refused. Set EmploymentClassification instead.
					if (this._EmploymentClassification.HasLoadedOrAssignedValue)
					{
						throw new System.Data.Linq.ForeignKeyReferenceAlreadyHasValueException();
					}
					this.SendPropertyChanging();
					this._EmploymentClassificationId = value;
					this.SendPropertyChanged("EmploymentClassificationId");
				}
			}
		}

		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_ProcessPayrollEmployeeFilterId", DbType="Int NOT NULL", UpdateCheck=UpdateCheck.Never)]
		public int ProcessPayrollEmployeeFilterId
		{
			get
			{
				return this._ProcessPayrollEmployeeFilterId;
			}
			set
			{
				if ((this._ProcessPayrollEmployeeFilterId != value))
				{
					if (this._ProcessPayrollEmployeeFilter.HasLoadedOrAssignedValue)
					{
						throw new System.Data.Linq.ForeignKeyReferenceAlreadyHasValueException();
					}
					this.SendPropertyChanging();
					this._ProcessPayrollEmployeeFilterId = value;
					this.SendPropertyChanged("ProcessPayrollEmployeeFilterId");
				}
			}
		}

		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="FK_PayRunEmployeeClassification_EmploymentClassification", Storage="_EmploymentClassification", ThisKey="EmploymentClassificationId", OtherKey="RecordID", IsForeignKey=true)]
		public PEmploymentClassification EmploymentClassification
		{
			get
			{
				return this._EmploymentClassification.Entity;
			}
			set
			{
				PEmploymentClassification previousValue = this._EmploymentClassification.Entity;
				// The second test lets a first assignment run even when it equals the current
				// value. On a fresh row, assigning null still marks the reference as assigned and
				// sets the key to 0.
				if (((previousValue != value) 
							|| (this._EmploymentClassification.HasLoadedOrAssignedValue == false)))
				{
					this.SendPropertyChanging();
					if ((previousValue != null))
					{
						// The reference is cleared before the old parent's collection is told. If
						// that removal calls back into this setter with null, the setter finds
						// both values null on an assigned reference and does nothing.
						this._EmploymentClassification.Entity = null;
						previousValue.PayRunEmployeeClassification.Remove(this);
					}
					this._EmploymentClassification.Entity = value;
					if ((value != null))
					{
						// If Add calls back into this setter with the same parent, the setter
						// finds that value already assigned and returns. The key field is then
						// written directly, bypassing the EmploymentClassificationId setter and
						// its exception. A parent with RecordID 7 sets the key to 7, and null sets
						// it to 0.
						value.PayRunEmployeeClassification.Add(this);
						this._EmploymentClassificationId = value.RecordID;
					}
					else
					{
						this._EmploymentClassificationId = default(int);
					}
					this.SendPropertyChanged("EmploymentClassification");
				}
			}
		}

		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="FK_PayRunEmployeeClassification_ProcessPayrollEmployeeFilter", Storage="_ProcessPayrollEmployeeFilter", ThisKey="ProcessPayrollEmployeeFilterId", OtherKey="RecordID", IsForeignKey=true)]
		public PProcessPayrollEmployeeFilter ProcessPayrollEmployeeFilter
		{
			get
			{
				return this._ProcessPayrollEmployeeFilter.Entity;
			}
			set
			{
				PProcessPayrollEmployeeFilter previousValue = this._ProcessPayrollEmployeeFilter.Entity;
				// Runs the same sequence as EmploymentClassification. It notifies listeners, then
				// removes this row from the old filter's PayRunEmployeeClassification collection
				// after the reference is cleared. Finally it adds the row to the new filter and
				// copies that filter's RecordID into ProcessPayrollEmployeeFilterId, or 0 for
				// null.
				if (((previousValue != value) 
							|| (this._ProcessPayrollEmployeeFilter.HasLoadedOrAssignedValue == false)))
				{
					this.SendPropertyChanging();
					if ((previousValue != null))
					{
						this._ProcessPayrollEmployeeFilter.Entity = null;
						previousValue.PayRunEmployeeClassification.Remove(this);
					}
					this._ProcessPayrollEmployeeFilter.Entity = value;
					if ((value != null))
					{
						value.PayRunEmployeeClassification.Add(this);
						this._ProcessPayrollEmployeeFilterId = value.RecordID;
					}
					else
					{
						this._ProcessPayrollEmployeeFilterId = default(int);
					}
					this.SendPropertyChanged("ProcessPayrollEmployeeFilter");
				}
			}
		}

		#region INotifyPropertyChanging Members

		[field: NonSerialized]
		public event PropertyChangingEventHandler PropertyChanging;

		#endregion

		#region INotifyPropertyChanged Members

		[field: NonSerialized]
		public event PropertyChangedEventHandler PropertyChanged;

		#endregion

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
	}
}
#pragma warning restore 1591
