/*
 * Maps one row of the EmployeePayrollDetailsEntitlementAccrual table for LINQ to SQL: a
 * carried-over decimal for a payroll year, tied to one PFEmployeePayrollDetails row and one
 * PFPayrollCategory row. Each property setter does nothing when the value is unchanged. Otherwise
 * it raises PropertyChanging, stores the value and raises PropertyChanged, which lets a
 * change-tracking context notice the edit. Each link is held twice, as an int key column and as an
 * EntityRef. The reference setters write the key, and the key setters refuse to run once the
 * reference is loaded or assigned. CarryOver is checked against the column's Decimal(19,6) shape
 * before it is stored.
 */
using System;
using System.Data.Linq;
using System.Data.Linq.Mapping;

namespace VALNEVIK.Huxley.Presentation.Flat.Entities {
	
	
	[global::System.Serializable()]
	[global::System.Data.Linq.Mapping.TableAttribute(Name="EmployeePayrollDetailsEntitlementAccrual")]
	public class PFEmployeePayrollDetailsEntitlementAccrual : System.ComponentModel.INotifyPropertyChanging, System.ComponentModel.INotifyPropertyChanged
	{
		
		/// <summary>
		/// Every PropertyChanging event receives this one shared argument with an empty property
		/// name, so no object is allocated per change, and listeners cannot tell from it which
		/// property is about to change.
		/// </summary>
		private static System.ComponentModel.PropertyChangingEventArgs emptyChangingEventArgs = new System.ComponentModel.PropertyChangingEventArgs(String.Empty);
		
		private int _RecordID;
		
		private System.Data.Linq.Binary _ChangeCtr;
		
		private decimal _CarryOver;
		
		private int _PayrollYear;
		
		private int _EmployeePayrollDetailsId;
		
		private int _EntitlementPayrollCategoryId;
		
		/// <summary>
		/// Parent details row whose RecordID is mirrored in _EmployeePayrollDetailsId; the
		/// constructor leaves it empty, so HasLoadedOrAssignedValue stays false until the
		/// association is read or set.
		/// </summary>
		private EntityRef<PFEmployeePayrollDetails> _EmployeePayrollDetails;
		
		private EntityRef<PFPayrollCategory> _PayrollCategory;

		public PFEmployeePayrollDetailsEntitlementAccrual()
		{
			this._EmployeePayrollDetails = default(EntityRef<PFEmployeePayrollDetails>);
			this._PayrollCategory = default(EntityRef<PFPayrollCategory>);
		}
		
		/// <summary>
		/// Identity key filled in by the database; AutoSync.OnInsert copies the generated value
		/// back into this object after the insert.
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
				if ((this._RecordID != value))
				{
					this.SendPropertyChanging();
					this._RecordID = value;
					this.SendPropertyChanged("RecordID");
				}
			}
		}
		
		/// <summary>
		/// Row version written by the database. As the only IsVersion column, with every other
		/// column set to UpdateCheck.Never, it is the value LINQ to SQL compares to detect a
		/// concurrent update; AutoSync.Always refreshes it after each write.
		/// </summary>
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
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_CarryOver", DbType="Decimal(19,6) NOT NULL", UpdateCheck=UpdateCheck.Never)]
		public decimal CarryOver
		{
			get
			{
				return this._CarryOver;
			}
			set
			{
				if ((this._CarryOver != value))
				{
					try
					{
						// The converted result is discarded, so the call only tests whether the
						// value fits Decimal(19,6), which leaves 13 digits before the point, and
						// the value is stored unrounded. Any exception from the test is rewrapped
						// as a HuxleyDataException with DecimalPrecisionExceeded before any event
						// is raised, and the field keeps its old value.
						System.Data.SqlTypes.SqlDecimal.ConvertToPrecScale(new System.Data.SqlTypes.SqlDecimal(value), 19, 6);
					}
					catch (System.Exception ex)
					{
						throw new VALNEVIK.Huxley.API.HuxleyDataException(VALNEVIK.Huxley.API.ExceptionCodes.DecimalPrecisionExceeded, ex);
					}
					this.SendPropertyChanging();
					this._CarryOver = value;
					this.SendPropertyChanged("CarryOver");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_PayrollYear", DbType="Int NOT NULL", UpdateCheck=UpdateCheck.Never)]
		public int PayrollYear
		{
			get
			{
				return this._PayrollYear;
			}
			set
			{
				if ((this._PayrollYear != value))
				{
					this.SendPropertyChanging();
					this._PayrollYear = value;
					this.SendPropertyChanged("PayrollYear");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_EmployeePayrollDetailsId", DbType="Int NOT NULL", UpdateCheck=UpdateCheck.Never)]
		public int EmployeePayrollDetailsId
		{
			get
			{
				return this._EmployeePayrollDetailsId;
			}
			set
			{
				if ((this._EmployeePayrollDetailsId != value))
				{
					// Once the reference is loaded or assigned, the key may only change through
					// EmployeePayrollDetails, so the key and the reference cannot disagree.
					if (this._EmployeePayrollDetails.HasLoadedOrAssignedValue)
					{
						throw new System.Data.Linq.ForeignKeyReferenceAlreadyHasValueException();
					}
					this.SendPropertyChanging();
					this._EmployeePayrollDetailsId = value;
					this.SendPropertyChanged("EmployeePayrollDetailsId");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_EntitlementPayrollCategoryId", DbType="Int NOT NULL", UpdateCheck=UpdateCheck.Never)]
		public int EntitlementPayrollCategoryId
		{
			get
			{
				return this._EntitlementPayrollCategoryId;
			}
			set
			{
				if ((this._EntitlementPayrollCategoryId != value))
				{
					if (this._PayrollCategory.HasLoadedOrAssignedValue)
					{
						throw new System.Data.Linq.ForeignKeyReferenceAlreadyHasValueException();
					}
					this.SendPropertyChanging();
					this._EntitlementPayrollCategoryId = value;
					this.SendPropertyChanged("EntitlementPayrollCategoryId");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="FK_EmployeePayrollDetailsEntitlementAccrual_EmployeePayrollDetails", Storage="_EmployeePayrollDetails", ThisKey="EmployeePayrollDetailsId", OtherKey="RecordID", IsForeignKey=true)]
		public PFEmployeePayrollDetails EmployeePayrollDetails
		{
			get
			{
				return this._EmployeePayrollDetails.Entity;
			}
			set
			{
				PFEmployeePayrollDetails previousValue = this._EmployeePayrollDetails.Entity;
				// The second test lets a same-value assignment, such as null on a never-loaded
				// reference, still run once, mark the reference as assigned and set the key.
				if (((previousValue != value) 
							|| (this._EmployeePayrollDetails.HasLoadedOrAssignedValue == false)))
				{
					this.SendPropertyChanging();
					if ((previousValue != null))
					{
						// The reference is cleared before Remove so that, if removal sets this
						// property back to null, the re-entered setter finds no change and stops.
						this._EmployeePayrollDetails.Entity = null;
						previousValue.EmployeePayrollDetailsEntitlementAccrual.Remove(this);
					}
					this._EmployeePayrollDetails.Entity = value;
					if ((value != null))
					{
						value.EmployeePayrollDetailsEntitlementAccrual.Add(this);
						// Writes the field directly because the EmployeePayrollDetailsId setter
						// would throw now that the reference is assigned; assigning null sets the
						// key to 0 below.
						this._EmployeePayrollDetailsId = value.RecordID;
					}
					else
					{
						this._EmployeePayrollDetailsId = default(int);
					}
					this.SendPropertyChanged("EmployeePayrollDetails");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="FK_EmployeePayrollDetailsEntitlementAccrual_PayrollCategory", Storage="_PayrollCategory", ThisKey="EntitlementPayrollCategoryId", OtherKey="RecordID", IsForeignKey=true)]
		public PFPayrollCategory PayrollCategory
		{
			get
			{
				return this._PayrollCategory.Entity;
			}
			set
			{
				PFPayrollCategory previousValue = this._PayrollCategory.Entity;
				if (((previousValue != value) 
							|| (this._PayrollCategory.HasLoadedOrAssignedValue == false)))
				{
					// Same sequence as EmployeePayrollDetails: leave the old category's
					// collection, join the new one's, then copy its RecordID into
					// EntitlementPayrollCategoryId, or 0 when null.
					this.SendPropertyChanging();
					if ((previousValue != null))
					{
						this._PayrollCategory.Entity = null;
						previousValue.EmployeePayrollDetailsEntitlementAccrual.Remove(this);
					}
					this._PayrollCategory.Entity = value;
					if ((value != null))
					{
						value.EmployeePayrollDetailsEntitlementAccrual.Add(this);
						this._EntitlementPayrollCategoryId = value.RecordID;
					}
					else
					{
						this._EntitlementPayrollCategoryId = default(int);
					}
					this.SendPropertyChanged("PayrollCategory");
				}
			}
		}
		
		/// <summary>
		/// Handlers are not serialized, so a deserialized entity starts with no listeners; both
		/// Send methods check for null before raising.
		/// </summary>
		[field: System.NonSerialized]
		public event System.ComponentModel.PropertyChangingEventHandler PropertyChanging;
		
		[field: System.NonSerialized]
		public event System.ComponentModel.PropertyChangedEventHandler PropertyChanged;
		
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
				this.PropertyChanged(this, new System.ComponentModel.PropertyChangedEventArgs(propertyName));
			}
		}
	}
	
}
