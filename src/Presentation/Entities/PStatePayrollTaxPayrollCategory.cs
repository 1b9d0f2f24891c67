/*
 * Maps one row of the StatePayrollTaxPayrollCategory table, linking a PStatePayrollTax record to a
 * PPayrollCategory by their ids. Its setters use the same compare-then-notify pattern as the
 * parent entity. Each foreign-key id is paired with an EntityRef, and once that reference is
 * loaded or assigned the raw id can no longer be set directly. The StatePayrollTax setter keeps
 * the reference, the id and the parent's StatePayrollTaxPayrollCategory set in agreement, working
 * together with the parent's attach and detach callbacks.
 */
namespace VALNEVIK.Huxley.Presentation.Entities
{
	[global::System.Serializable()]
	[global::System.Data.Linq.Mapping.TableAttribute(Name="StatePayrollTaxPayrollCategory")]
	public class PStatePayrollTaxPayrollCategory : global::System.ComponentModel.INotifyPropertyChanging, global::System.ComponentModel.INotifyPropertyChanged
	{
		private static global::System.ComponentModel.PropertyChangingEventArgs emptyChangingEventArgs = new global::System.ComponentModel.PropertyChangingEventArgs(string.Empty);
		private int _RecordId;
		private global::System.Data.Linq.Binary _ChangeCtr;
		private int _StatePayrollTaxId;
		private int _PayrollCategoryType;
		private int _PayrollCategoryId;
		private global::System.Data.Linq.EntityRef<PPayrollCategory> _PayrollCategory;
		private global::System.Data.Linq.EntityRef<PStatePayrollTax> _StatePayrollTax;
		public PStatePayrollTaxPayrollCategory()
		{
			// A default EntityRef has nothing loaded or assigned, which is what leaves the two id
			// setters open on a new row.
			this._PayrollCategory = default(global::System.Data.Linq.EntityRef<PPayrollCategory>);
			this._StatePayrollTax = default(global::System.Data.Linq.EntityRef<PStatePayrollTax>);
		}
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_RecordId", AutoSync=global::System.Data.Linq.Mapping.AutoSync.OnInsert, DbType="Int NOT NULL IDENTITY", IsPrimaryKey=true, IsDbGenerated=true, UpdateCheck=global::System.Data.Linq.Mapping.UpdateCheck.Never)]
		public int RecordId
		{
			get
			{
				return this._RecordId;
			}
			set
			{
				if ((this._RecordId != value))
				{
					this.SendPropertyChanging();
					this._RecordId = value;
					this.SendPropertyChanged("RecordId");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_ChangeCtr", AutoSync=global::System.Data.Linq.Mapping.AutoSync.Always, DbType="rowversion NOT NULL", CanBeNull=false, IsDbGenerated=true, IsVersion=true, UpdateCheck=global::System.Data.Linq.Mapping.UpdateCheck.Never)]
		public global::System.Data.Linq.Binary ChangeCtr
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
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_StatePayrollTaxId", DbType="Int NOT NULL", UpdateCheck=global::System.Data.Linq.Mapping.UpdateCheck.Never)]
		public int StatePayrollTaxId
		{
			get
			{
				return this._StatePayrollTaxId;
			}
			set
			{
				if ((this._StatePayrollTaxId != value))
				{
					// Once StatePayrollTax is loaded or assigned, the id follows that reference,
					// so changing the id directly throws
					// ForeignKeyReferenceAlreadyHasValueException. To move the row, assign
					// StatePayrollTax instead.
					if (this._StatePayrollTax.HasLoadedOrAssignedValue)
					{
						throw new global::System.Data.Linq.ForeignKeyReferenceAlreadyHasValueException();
					}
					this.SendPropertyChanging();
					this._StatePayrollTaxId = value;
					this.SendPropertyChanged("StatePayrollTaxId");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_PayrollCategoryType", DbType="Int NOT NULL", UpdateCheck=global::System.Data.Linq.Mapping.UpdateCheck.Never)]
		public int PayrollCategoryType
		{
			get
			{
				return this._PayrollCategoryType;
			}
			set
			{
				if ((this._PayrollCategoryType != value))
				{
					this.SendPropertyChanging();
					this._PayrollCategoryType = value;
					this.SendPropertyChanged("PayrollCategoryType");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_PayrollCategoryId", DbType="Int NOT NULL", UpdateCheck=global::System.Data.Linq.Mapping.UpdateCheck.Never)]
		public int PayrollCategoryId
		{
			get
			{
				return this._PayrollCategoryId;
			}
			set
			{
				if ((this._PayrollCategoryId != value))
				{
					// The same rule applies here as for StatePayrollTaxId. After PayrollCategory
					// is loaded or assigned, change the reference, not the id.
					if (this._PayrollCategory.HasLoadedOrAssignedValue)
					{
						throw new global::System.Data.Linq.ForeignKeyReferenceAlreadyHasValueException();
					}
					this.SendPropertyChanging();
					this._PayrollCategoryId = value;
					this.SendPropertyChanged("PayrollCategoryId");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="FK_StatePayrollTaxPayrollCategory_PayrollCategory", Storage="_PayrollCategory", ThisKey="PayrollCategoryId", OtherKey="RecordID", IsForeignKey=true)]
		public PPayrollCategory PayrollCategory
		{
			get
			{
				return this._PayrollCategory.Entity;
			}
			set
			{
				// Compares by reference, not by value. Only the reference changes here; this
				// setter does not rewrite PayrollCategoryId.
				if (((object)this._PayrollCategory.Entity != (object)value))
				{
					this.SendPropertyChanging();
					this._PayrollCategory.Entity = value;
					this.SendPropertyChanged("PayrollCategory");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="FK_StatePayrollTaxPayrollCategory_StatePayrollTax", Storage="_StatePayrollTax", ThisKey="StatePayrollTaxId", OtherKey="RecordId", IsForeignKey=true)]
		public PStatePayrollTax StatePayrollTax
		{
			get
			{
				return this._StatePayrollTax.Entity;
			}
			set
			{
				// Example: moving the row from tax record A to B. The reference is cleared before
				// A's set removes this row, so when A's detach callback sets StatePayrollTax to
				// null, the setter finds null already assigned and returns. Then B is stored and
				// B's set adds the row. B's attach callback assigns B again, which matches and
				// returns, and the id becomes B.RecordId.
				PStatePayrollTax previousValue = this._StatePayrollTax.Entity;
				// The second test lets the first assignment run even when the value equals the
				// unassigned default. Setting null on a fresh row still marks the reference as
				// assigned and sets the id to 0.
				if (((previousValue != value) 
							|| (this._StatePayrollTax.HasLoadedOrAssignedValue == false)))
				{
					this.SendPropertyChanging();
					if ((previousValue != null))
					{
						this._StatePayrollTax.Entity = null;
						previousValue.StatePayrollTaxPayrollCategory.Remove(this);
					}
					this._StatePayrollTax.Entity = value;
					if ((value != null))
					{
						value.StatePayrollTaxPayrollCategory.Add(this);
						// The id is copied from the parent's RecordId as it stands at this moment.
						this._StatePayrollTaxId = value.RecordId;
					}
					else
					{
						// With no parent, the id falls back to 0.
						this._StatePayrollTaxId = default(int);
					}
					this.SendPropertyChanged("StatePayrollTax");
				}
			}
		}
		
		[field: global::System.NonSerialized()]
		public event global::System.ComponentModel.PropertyChangingEventHandler PropertyChanging;
		
		[field: global::System.NonSerialized()]
		public event global::System.ComponentModel.PropertyChangedEventHandler PropertyChanged;
		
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
				this.PropertyChanged(this, new global::System.ComponentModel.PropertyChangedEventArgs(propertyName));
			}
		}
	}
}
