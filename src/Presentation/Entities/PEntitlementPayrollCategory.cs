/*
 * Holds an entitlement-type payroll category as a LINQ to SQL entity built on PPayrollCategory,
 * adding calculation-basis columns, a print flag, a year-end carry-over flag, a link to the
 * category the entitlement is calculated from, and three child collections. Each column setter
 * returns early on an equal value; otherwise it raises PropertyChanging, writes the field, then
 * raises PropertyChanged, which lets change tracking record the old state first. Decimal setters
 * check the value against Decimal(19,6) before changing anything. The foreign-key reference and
 * the child collections keep both sides of each link in step, through the reference setter and the
 * EntitySet attach and detach callbacks.
 */
namespace VALNEVIK.Huxley.Presentation.Entities
{
	using System;
	using System.Data.Linq;
	using System.Data.Linq.Mapping;
	using VALNEVIK.Huxley.API;
	
	[Serializable]
	public class PEntitlementPayrollCategory : PPayrollCategory
	{
		/// <summary>
		/// Backing fields for the mapped columns; only the property setters validate and raise
		/// notifications, so writing these fields directly skips change tracking.
		/// </summary>
		private int _CalculationBasis;
		private decimal _CalculationBasisPercentage;
		private int _CalculationBasisPeriod;
		private System.Nullable<decimal> _CalculationBasisHours;
		private bool _PrintOnPayAdvice;
		private bool _EndYearCarryOverEntitlement;
		/// <summary>
		/// Foreign-key value kept in step with _CalculationBasisPayrollCategory by the reference
		/// setter; it is 0 when no category is assigned.
		/// </summary>
		private int _CalculationBasisPayrollCategoryId;
		private int _CalculationBasisPayrollCategoryType;
		/// <summary>
		/// Starts as default, an unloaded reference whose HasLoadedOrAssignedValue is false, so the
		/// id setter stays writable until the reference is loaded or assigned.
		/// </summary>
		private EntityRef<PPayrollCategoryBase> _CalculationBasisPayrollCategory;
		private EntitySet<PLinkedPayrollCategoryMap> _LinkedPayrollCategoryMap;
		private EntitySet<PEmployeePayrollDetailsEntitlementLine> _EmployeePayrollDetailsEntitlementLine;
		private EntitySet<PEmployeePayrollDetailsUserDefinedEntitlementLine> _EmployeePayrollDetailsUserDefinedEntitlementLine;
				
		public PEntitlementPayrollCategory()
		{
			this._CalculationBasisPayrollCategory = default(EntityRef<PPayrollCategoryBase>);
			// Each EntitySet gets attach and detach callbacks, so adding a child to a set points
			// the child back at this category and removing it clears that link.
			this._LinkedPayrollCategoryMap = new EntitySet<PLinkedPayrollCategoryMap>(new Action<PLinkedPayrollCategoryMap>(this.attach_LinkedPayrollCategoryMap), new Action<PLinkedPayrollCategoryMap>(this.detach_LinkedPayrollCategoryMap));
			this._EmployeePayrollDetailsEntitlementLine = new EntitySet<PEmployeePayrollDetailsEntitlementLine>(new Action<PEmployeePayrollDetailsEntitlementLine>(this.attach_EmployeePayrollDetailsEntitlementLine), new Action<PEmployeePayrollDetailsEntitlementLine>(this.detach_EmployeePayrollDetailsEntitlementLine));
			this._EmployeePayrollDetailsUserDefinedEntitlementLine = new EntitySet<PEmployeePayrollDetailsUserDefinedEntitlementLine>(new Action<PEmployeePayrollDetailsUserDefinedEntitlementLine>(this.attach_EmployeePayrollDetailsUserDefinedEntitlementLine), new Action<PEmployeePayrollDetailsUserDefinedEntitlementLine>(this.detach_EmployeePayrollDetailsUserDefinedEntitlementLine));
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_CalculationBasis", DbType="Int")]
		public int CalculationBasis
		{
			get
			{
				return this._CalculationBasis;
			}
			set
			{
				// An equal value returns here, so reassigning the current value raises no
				// notifications and does not mark the entity as changed.
				if ((this._CalculationBasis != value))
				{
					this.SendPropertyChanging();
					this._CalculationBasis = value;
					this.SendPropertyChanged("CalculationBasis");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_CalculationBasisPercentage", DbType="Decimal(19,6)")]
		public decimal CalculationBasisPercentage
		{
			get
			{
				return this._CalculationBasisPercentage;
			}
			set
			{
				if ((this._CalculationBasisPercentage != value))
				{
					// The converted result is discarded; the call only tests whether the value
					// fits Decimal(19,6), which leaves 13 digits before the point, so
					// 10,000,000,000,000 (14 digits) fails here, before any field or notification
					// changes.
					try {
						System.Data.SqlTypes.SqlDecimal.ConvertToPrecScale(new System.Data.SqlTypes.SqlDecimal(value), 19, 6);
					}
					catch (Exception ex)
					{
							// Any failure of the fit test is rethrown as HuxleyDataException with
							// FieldLengthExceeded, passing the original exception along.
							throw new HuxleyDataException(ExceptionCodes.FieldLengthExceeded, ex);
					}
					
					this.SendPropertyChanging();
					this._CalculationBasisPercentage = value;
					this.SendPropertyChanged("CalculationBasisPercentage");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_CalculationBasisPeriod", DbType="Int")]
		public int CalculationBasisPeriod
		{
			get
			{
				return this._CalculationBasisPeriod;
			}
			set
			{
				if ((this._CalculationBasisPeriod != value))
				{
					this.SendPropertyChanging();
					this._CalculationBasisPeriod = value;
					this.SendPropertyChanged("CalculationBasisPeriod");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_CalculationBasisHours", DbType="Decimal(19,6)")]
		public System.Nullable<decimal> CalculationBasisHours
		{
			get
			{
				return this._CalculationBasisHours;
			}
			set
			{
				if ((this._CalculationBasisHours != value))
				{
					// A null value skips the fit test and is stored as-is, mapping to a NULL
					// column.
					if (value != null) {
						try {
							System.Data.SqlTypes.SqlDecimal.ConvertToPrecScale(new System.Data.SqlTypes.SqlDecimal(value.Value), 19, 6);
						}
						catch (Exception ex)
						{
							throw new HuxleyDataException(ExceptionCodes.FieldLengthExceeded, ex);
						}
					}
					
					this.SendPropertyChanging();
					this._CalculationBasisHours = value;
					this.SendPropertyChanged("CalculationBasisHours");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_PrintOnPayAdvice", DbType="Bit")]
		public bool PrintOnPayAdvice
		{
			get
			{
				return this._PrintOnPayAdvice;
			}
			set
			{
				if ((this._PrintOnPayAdvice != value))
				{
					this.SendPropertyChanging();
					this._PrintOnPayAdvice = value;
					this.SendPropertyChanged("PrintOnPayAdvice");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_EndYearCarryOverEntitlement", DbType="Bit")]
		public bool EndYearCarryOverEntitlement
		{
			get
			{
				return this._EndYearCarryOverEntitlement;
			}
			set
			{
				if ((this._EndYearCarryOverEntitlement != value))
				{
					this.SendPropertyChanging();
					this._EndYearCarryOverEntitlement = value;
					this.SendPropertyChanged("EndYearCarryOverEntitlement");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_CalculationBasisPayrollCategoryId", DbType="Int")]
		public int CalculationBasisPayrollCategoryId
		{
			get
			{
				return this._CalculationBasisPayrollCategoryId;
			}
			set
			{
				if ((this._CalculationBasisPayrollCategoryId != value))
				{
					// Once the reference has been loaded or assigned, the id may only change
					// through CalculationBasisPayrollCategory, which sets id and object together;
					// a direct write throws instead.
					if (this._CalculationBasisPayrollCategory.HasLoadedOrAssignedValue)
					{
						throw new System.Data.Linq.ForeignKeyReferenceAlreadyHasValueException();
					}
					this.SendPropertyChanging();
					this._CalculationBasisPayrollCategoryId = value;
					this.SendPropertyChanged("CalculationBasisPayrollCategoryId");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_CalculationBasisPayrollCategoryType", DbType="Int")]
		public int CalculationBasisPayrollCategoryType
		{
			get
			{
				return this._CalculationBasisPayrollCategoryType;
			}
			set
			{
				if ((this._CalculationBasisPayrollCategoryType != value))
				{
					this.SendPropertyChanging();
					this._CalculationBasisPayrollCategoryType = value;
					this.SendPropertyChanged("CalculationBasisPayrollCategoryType");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="FK_PayrollCategory_PayrollCategory", Storage="_CalculationBasisPayrollCategory", ThisKey="CalculationBasisPayrollCategoryId", OtherKey="RecordID", IsForeignKey=true)]
		public PPayrollCategoryBase CalculationBasisPayrollCategory
		{
			get
			{
				return this._CalculationBasisPayrollCategory.Entity;
			}
			set
			{
				PPayrollCategoryBase previousValue = this._CalculationBasisPayrollCategory.Entity;
				// The HasLoadedOrAssignedValue test lets a first assignment through even when the
				// new value equals the current null, marking the reference as assigned.
				if (((previousValue != value) 
							|| (this._CalculationBasisPayrollCategory.HasLoadedOrAssignedValue == false)))
				{
					this.SendPropertyChanging();
					if ((previousValue != null))
					{
						// The reference is cleared before this entity is removed from the old
						// category's collection, so any callback from that removal that sets this
						// property to null finds it already null.
						this._CalculationBasisPayrollCategory.Entity = null;
						previousValue.EntitlementPayrollCategoryCalculation.Remove(this);
					}
					this._CalculationBasisPayrollCategory.Entity = value;
					if ((value != null))
					{
						// Adding to the new category's collection mirrors the link on that side;
						// the id is copied from value.RecordID as it stands at assignment time.
						value.EntitlementPayrollCategoryCalculation.Add(this);
						this._CalculationBasisPayrollCategoryId = value.RecordID;
					}
					else
					{
						// Clearing the reference resets the id to 0.
						this._CalculationBasisPayrollCategoryId = default(int);
					}
					this.SendPropertyChanged("CalculationBasisPayrollCategory");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="FK_LinkedPayrollCategoryMap_PayrollCategory", Storage="_LinkedPayrollCategoryMap", ThisKey="RecordID", OtherKey="ParentPayrollCategoryId", DeleteRule="NO ACTION")]
		public EntitySet<PLinkedPayrollCategoryMap> LinkedPayrollCategoryMap
		{
			get
			{
				return this._LinkedPayrollCategoryMap;
			}
			set
			{
				// Assign replaces the set's contents with the given items; items leaving or
				// entering go through the detach and attach callbacks below.
				this._LinkedPayrollCategoryMap.Assign(value);
			}
		}
		
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="FK_EmployeePayrollDetailsLine_PayrollCategory", Storage="_EmployeePayrollDetailsEntitlementLine", ThisKey="RecordID", OtherKey="PayrollCategoryId", DeleteRule="NO ACTION")]
		public EntitySet<PEmployeePayrollDetailsEntitlementLine> EmployeePayrollDetailsEntitlementLine
		{
			get
			{
				return this._EmployeePayrollDetailsEntitlementLine;
			}
			set
			{
				this._EmployeePayrollDetailsEntitlementLine.Assign(value);
			}
		}
		
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="FK_EmployeePayrollDetailsLine_PayrollCategory", Storage="_EmployeePayrollDetailsUserDefinedEntitlementLine", ThisKey="RecordID", OtherKey="PayrollCategoryId", DeleteRule="NO ACTION")]
		public EntitySet<PEmployeePayrollDetailsUserDefinedEntitlementLine> EmployeePayrollDetailsUserDefinedEntitlementLine
		{
			get
			{
				return this._EmployeePayrollDetailsUserDefinedEntitlementLine;
			}
			set
			{
				this._EmployeePayrollDetailsUserDefinedEntitlementLine.Assign(value);
			}
		}
		
		/// <summary>
		/// Run by the EntitySet when a map is added: raises PropertyChanging on this category, then
		/// sets the map's PayrollCategory to this so both sides agree.
		/// </summary>
		private void attach_LinkedPayrollCategoryMap(PLinkedPayrollCategoryMap entity)
		{
			this.SendPropertyChanging();
			entity.PayrollCategory = this;
		}
		
		/// <summary>
		/// Run when a map is removed: clears the map's back reference.
		/// </summary>
		private void detach_LinkedPayrollCategoryMap(PLinkedPayrollCategoryMap entity)
		{
			this.SendPropertyChanging();
			entity.PayrollCategory = null;
		}
		
		/// <summary>
		/// Same pattern for entitlement lines, whose back reference is EntitlementPayrollCategory.
		/// </summary>
		private void attach_EmployeePayrollDetailsEntitlementLine(PEmployeePayrollDetailsEntitlementLine entity)
		{
			this.SendPropertyChanging();
			entity.EntitlementPayrollCategory = this;
		}
		
		private void detach_EmployeePayrollDetailsEntitlementLine(PEmployeePayrollDetailsEntitlementLine entity)
		{
			this.SendPropertyChanging();
			entity.EntitlementPayrollCategory = null;
		}
		
		/// <summary>
		/// Same pattern for user-defined entitlement lines.
		/// </summary>
		private void attach_EmployeePayrollDetailsUserDefinedEntitlementLine(PEmployeePayrollDetailsUserDefinedEntitlementLine entity)
		{
			this.SendPropertyChanging();
			entity.EntitlementPayrollCategory = this;
		}
		
		private void detach_EmployeePayrollDetailsUserDefinedEntitlementLine(PEmployeePayrollDetailsUserDefinedEntitlementLine entity)
		{
			this.SendPropertyChanging();
			entity.EntitlementPayrollCategory = null;
		}
	}
}
