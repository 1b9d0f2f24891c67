/*
 * Maps one row of StatePayrollTaxPayrollCategory: a link row holding foreign keys to a
 * PFStatePayrollTax and a PFPayrollCategory. Each key has an integer column and an EntityRef
 * reference, and the code keeps the two in step. Setting a reference updates the key and moves
 * this row between the parents' StatePayrollTaxPayrollCategory collections. Setting a key directly
 * is refused once its reference has been loaded or assigned.
 */
namespace VALNEVIK.Huxley.Presentation.Flat.Entities {
	using System.Data.Linq;

	[global::System.Serializable]
	[global::System.Data.Linq.Mapping.Table(Name="StatePayrollTaxPayrollCategory")]
	public class PFStatePayrollTaxPayrollCategory : global::System.ComponentModel.INotifyPropertyChanging, global::System.ComponentModel.INotifyPropertyChanged {
		#region Private members
		private static global::System.ComponentModel.PropertyChangingEventArgs emptyChangingEventArgs = new global::System.ComponentModel.PropertyChangingEventArgs(string.Empty);
		private int _RecordId;
		private global::System.Data.Linq.Binary _ChangeCtr;
		private int _PayrollCategoryType;
		private int _StatePayrollTaxId;
		private int _PayrollCategoryId;
		/// <summary>
		/// Both start as empty EntityRefs whose HasLoadedOrAssignedValue is false, which the key
		/// setters and reference setters test.
		/// </summary>
		private EntityRef<PFStatePayrollTax> _StatePayrollTax;
		private EntityRef<PFPayrollCategory> _PayrollCategory;
		#endregion
		
		public PFStatePayrollTaxPayrollCategory() {
			this._StatePayrollTax = default(EntityRef<PFStatePayrollTax>);
			this._PayrollCategory = default(EntityRef<PFPayrollCategory>);
		}

		[global::System.Data.Linq.Mapping.Column(Storage="_RecordId", AutoSync=global::System.Data.Linq.Mapping.AutoSync.OnInsert, DbType="Int NOT NULL IDENTITY", IsPrimaryKey=true, IsDbGenerated=true, UpdateCheck=global::System.Data.Linq.Mapping.UpdateCheck.Never)]
		public int RecordId {
			get {
				return this._RecordId;
			}
			set {
				if ((this._RecordId != value)) {
					this.SendPropertyChanging();
					this._RecordId = value;
					this.SendPropertyChanged("RecordId");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.Column(Storage="_ChangeCtr", AutoSync=global::System.Data.Linq.Mapping.AutoSync.Always, DbType="rowversion NOT NULL", CanBeNull=false, IsDbGenerated=true, IsVersion=true, UpdateCheck=global::System.Data.Linq.Mapping.UpdateCheck.Never)]
		public global::System.Data.Linq.Binary ChangeCtr {
			get {
				return this._ChangeCtr;
			}
			set {
				if ((this._ChangeCtr != value)) {
					this.SendPropertyChanging();
					this._ChangeCtr = value;
					this.SendPropertyChanged("ChangeCtr");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.Column(Storage="_PayrollCategoryType", DbType="Int NOT NULL", UpdateCheck=global::System.Data.Linq.Mapping.UpdateCheck.Never)]
		public int PayrollCategoryType {
			get {
				return this._PayrollCategoryType;
			}
			set {
				if ((this._PayrollCategoryType != value)) {
					this.SendPropertyChanging();
					this._PayrollCategoryType = value;
					this.SendPropertyChanged("PayrollCategoryType");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.Column(Storage="_StatePayrollTaxId", DbType="Int NOT NULL", UpdateCheck=global::System.Data.Linq.Mapping.UpdateCheck.Never)]
		public int StatePayrollTaxId {
			get {
				return this._StatePayrollTaxId;
			}
			set {
				if ((this._StatePayrollTaxId != value)) {
					// Once the reference is loaded or assigned, changing only the key would make
					// the two disagree, so this throws; assign StatePayrollTax instead.
					if (this._StatePayrollTax.HasLoadedOrAssignedValue) {
						throw new System.Data.Linq.ForeignKeyReferenceAlreadyHasValueException();
					}
					this.SendPropertyChanging();
					this._StatePayrollTaxId = value;
					this.SendPropertyChanged("StatePayrollTaxId");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.Column(Storage="_PayrollCategoryId", DbType="Int NOT NULL", UpdateCheck=global::System.Data.Linq.Mapping.UpdateCheck.Never)]
		public int PayrollCategoryId {
			get {
				return this._PayrollCategoryId;
			}
			set {
				if ((this._PayrollCategoryId != value)) {
					// Same guard for the PayrollCategory reference.
					if (this._PayrollCategory.HasLoadedOrAssignedValue) {
						throw new System.Data.Linq.ForeignKeyReferenceAlreadyHasValueException();
					}
					this.SendPropertyChanging();
					this._PayrollCategoryId = value;
					this.SendPropertyChanged("PayrollCategoryId");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.Association(Name="FK_StatePayrollTaxPayrollCategory_StatePayrollTax", Storage="_StatePayrollTax", ThisKey="StatePayrollTaxId", OtherKey="RecordId", IsForeignKey=true)]
		public PFStatePayrollTax StatePayrollTax {
			get {
				return this._StatePayrollTax.Entity;
			}
			set {
				PFStatePayrollTax previousValue = this._StatePayrollTax.Entity;
				// The second test lets the first assignment through even when it equals the
				// current value, such as null on a new object, so it is marked as assigned.
				if (((previousValue != value) 
							|| (this._StatePayrollTax.HasLoadedOrAssignedValue == false))) {
					this.SendPropertyChanging();
					// The stored reference is cleared before Remove. The parent's detach callback
					// then calls back into this setter with null, finds nothing changed and stops,
					// instead of recursing.
					if ((previousValue != null)) {
						this._StatePayrollTax.Entity = null;
						previousValue.StatePayrollTaxPayrollCategory.Remove(this);
					}
					// Stored before Add for the same reason: attach sets this property to the same
					// parent, which is then a no-op.
					this._StatePayrollTax.Entity = value;
					if ((value != null)) {
						value.StatePayrollTaxPayrollCategory.Add(this);
						// The key is copied from the parent's RecordId as it is at this moment,
						// which is 0 for a parent not yet inserted.
						this._StatePayrollTaxId = value.RecordId;
					}
					else {
						// With no parent, the key becomes 0.
						this._StatePayrollTaxId = default(int);
					}
					this.SendPropertyChanged("StatePayrollTax");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.Association(Name="FK_StatePayrollTaxPayrollCategory_PayrollCategory", Storage="_PayrollCategory", ThisKey="PayrollCategoryId", OtherKey="RecordID", IsForeignKey=true)]
		public PFPayrollCategory PayrollCategory {
			get {
				return this._PayrollCategory.Entity;
			}
			set {
				// Same sequence as the StatePayrollTax setter: unhook from the old category's
				// collection, store the new reference, add to its collection and copy its RecordID
				// into the key.
				PFPayrollCategory previousValue = this._PayrollCategory.Entity;
				if (((previousValue != value) 
							|| (this._PayrollCategory.HasLoadedOrAssignedValue == false))) {
					this.SendPropertyChanging();
					if ((previousValue != null)) {
						this._PayrollCategory.Entity = null;
						previousValue.StatePayrollTaxPayrollCategory.Remove(this);
					}
					this._PayrollCategory.Entity = value;
					if ((value != null)) {
						value.StatePayrollTaxPayrollCategory.Add(this);
						this._PayrollCategoryId = value.RecordID;
					}
					else {
						this._PayrollCategoryId = default(int);
					}
					this.SendPropertyChanged("PayrollCategory");
				}
			}
		}
		
		/// <summary>
		/// As in the parent entity, handlers are excluded from serialization.
		/// </summary>
		[field: global::System.NonSerialized]
		public event global::System.ComponentModel.PropertyChangingEventHandler PropertyChanging;
		
		[field: global::System.NonSerialized]
		public event global::System.ComponentModel.PropertyChangedEventHandler PropertyChanged;

		protected virtual void SendPropertyChanging() {
			if ((this.PropertyChanging != null)) {
				this.PropertyChanging(this, emptyChangingEventArgs);
			}
		}
		
		protected virtual void SendPropertyChanged(string propertyName) {
			if ((this.PropertyChanged != null)) {
				this.PropertyChanged(this, new global::System.ComponentModel.PropertyChangedEventArgs(propertyName));
			}
		}
	}
}
