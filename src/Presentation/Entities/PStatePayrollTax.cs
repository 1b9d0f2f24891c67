/*
 * Maps one row of the StatePayrollTax table for LINQ to SQL and raises change notifications so a
 * data context can track edits. Each column setter compares the new value with the stored one and
 * does nothing when they match. Otherwise it raises PropertyChanging, stores the value and raises
 * PropertyChanged. The decimal setters first check that the value fits a Decimal(19,6) column. Two
 * EntitySet collections hold the child rows that point back here, and their attach and detach
 * callbacks keep each child's StatePayrollTax reference in step with its membership of the
 * collection.
 */
namespace VALNEVIK.Huxley.Presentation.Entities
{
	[global::System.Serializable()]
	[global::System.Data.Linq.Mapping.TableAttribute(Name="StatePayrollTax")]
	public class PStatePayrollTax : global::System.ComponentModel.INotifyPropertyChanging, global::System.ComponentModel.INotifyPropertyChanged
	{
		/// <summary>
		/// One shared args instance, carrying no property name, serves every PropertyChanging event
		/// this type raises, so a change does not allocate a new one.
		/// </summary>
		private static global::System.ComponentModel.PropertyChangingEventArgs emptyChangingEventArgs = new global::System.ComponentModel.PropertyChangingEventArgs(string.Empty);
		private int _RecordId;
		private global::System.Data.Linq.Binary _ChangeCtr;
		private int _State;
		private string _RegistrationNumber;
		private string _GroupNumber;
		private decimal _TaxableWagesExceedAmount;
		private decimal _TaxableWagesExceptionAmount;
		private decimal _DeductionReducedByAmount;
		private decimal _DeductionReducedForEveryAmount;
		private decimal _PayrollTaxRatePercentage;
		private decimal _FringeBenefits;
		private decimal _ContractorsPayments;
		private decimal _OtherFees;
		/// <summary>
		/// Child PPayrollSettings rows whose ActiveStatePayrollTaxRecordId equals this RecordId.
		/// The field is created in the constructor and only reassigned there, because the property
		/// setter calls Assign instead.
		/// </summary>
		private global::System.Data.Linq.EntitySet<PPayrollSettings> _PayrollSettings;
		private global::System.Data.Linq.EntitySet<PStatePayrollTaxPayrollCategory> _StatePayrollTaxPayrollCategory;
		/// <summary>
		/// Both sets are built with attach and detach callbacks. Adding an entity to a set runs the
		/// matching attach method below, which sets the entity's back-reference, and removing one
		/// runs the detach method, which clears it.
		/// </summary>
		public PStatePayrollTax()
		{
			this._PayrollSettings = new global::System.Data.Linq.EntitySet<PPayrollSettings>(new global::System.Action<PPayrollSettings>(this.attach_PayrollSettings), new global::System.Action<PPayrollSettings>(this.detach_PayrollSettings));
			this._StatePayrollTaxPayrollCategory = new global::System.Data.Linq.EntitySet<PStatePayrollTaxPayrollCategory>(new global::System.Action<PStatePayrollTaxPayrollCategory>(this.attach_StatePayrollTaxPayrollCategory), new global::System.Action<PStatePayrollTaxPayrollCategory>(this.detach_StatePayrollTaxPayrollCategory));
		}
		/// <summary>
		/// Identity key generated by the database. AutoSync OnInsert makes LINQ to SQL read the
		/// generated value back into this property after an insert, so a new entity holds 0 here
		/// until then unless code sets it.
		/// </summary>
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
		
		/// <summary>
		/// Row version written by the database and read back after every insert and update
		/// (AutoSync Always). Marked IsVersion, it is the column LINQ to SQL uses to detect
		/// concurrent edits, so the other columns can carry UpdateCheck Never.
		/// </summary>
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
		
		/// <summary>
		/// An int column with no range check in the setter, so any int is stored.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_State", DbType="Int NOT NULL", UpdateCheck=global::System.Data.Linq.Mapping.UpdateCheck.Never)]
		public int State
		{
			get
			{
				return this._State;
			}
			set
			{
				if ((this._State != value))
				{
					this.SendPropertyChanging();
					this._State = value;
					this.SendPropertyChanged("State");
				}
			}
		}
		
		/// <summary>
		/// Ten-character column whose setter checks neither length nor null, so a longer string is
		/// accepted here as is.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_RegistrationNumber", DbType="NVarChar(10)", UpdateCheck=global::System.Data.Linq.Mapping.UpdateCheck.Never)]
		public string RegistrationNumber
		{
			get
			{
				return this._RegistrationNumber;
			}
			set
			{
				if ((this._RegistrationNumber != value))
				{
					this.SendPropertyChanging();
					this._RegistrationNumber = value;
					this.SendPropertyChanged("RegistrationNumber");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_GroupNumber", DbType="NVarChar(10)", UpdateCheck=global::System.Data.Linq.Mapping.UpdateCheck.Never)]
		public string GroupNumber
		{
			get
			{
				return this._GroupNumber;
			}
			set
			{
				if ((this._GroupNumber != value))
				{
					this.SendPropertyChanging();
					this._GroupNumber = value;
					this.SendPropertyChanged("GroupNumber");
				}
			}
		}
		
		/// <summary>
		/// Before the value is stored it is converted to a SqlDecimal of precision 19 and scale 6
		/// purely as a test. The converted result is discarded, and the original value is what the
		/// field keeps. Decimal(19,6) leaves 13 digits before the point, so 9999999999999.5 fits
		/// the column while a 14-digit whole part does not. Every decimal column below uses the
		/// same check.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_TaxableWagesExceedAmount", DbType="Decimal(19,6) NOT NULL", UpdateCheck=global::System.Data.Linq.Mapping.UpdateCheck.Never)]
		public decimal TaxableWagesExceedAmount
		{
			get
			{
				return this._TaxableWagesExceedAmount;
			}
			set
			{
				if ((this._TaxableWagesExceedAmount != value))
				{
					try
					{
						System.Data.SqlTypes.SqlDecimal.ConvertToPrecScale(new System.Data.SqlTypes.SqlDecimal(value), 19, 6);
					}
					catch (System.Exception ex)
					{
						// Any failure of the test conversion is rethrown as HuxleyDataException
						// with code DIDataTypeOutOfRange, with the original exception inside.
						// Because the throw comes before SendPropertyChanging, the field keeps its
						// old value and no event fires.
						throw new VALNEVIK.Huxley.API.HuxleyDataException(VALNEVIK.Huxley.API.ExceptionCodes.DIDataTypeOutOfRange, ex);
					}
					// PropertyChanging is raised before the field changes, so the change tracker
					// can capture the old state. PropertyChanged then names the property that
					// changed.
					this.SendPropertyChanging();
					this._TaxableWagesExceedAmount = value;
					this.SendPropertyChanged("TaxableWagesExceedAmount");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_TaxableWagesExceptionAmount", DbType="Decimal(19,6) NOT NULL", UpdateCheck=global::System.Data.Linq.Mapping.UpdateCheck.Never)]
		public decimal TaxableWagesExceptionAmount
		{
			get
			{
				return this._TaxableWagesExceptionAmount;
			}
			set
			{
				if ((this._TaxableWagesExceptionAmount != value))
				{
					try
					{
						System.Data.SqlTypes.SqlDecimal.ConvertToPrecScale(new System.Data.SqlTypes.SqlDecimal(value), 19, 6);
					}
					catch (System.Exception ex)
					{
						throw new VALNEVIK.Huxley.API.HuxleyDataException(VALNEVIK.Huxley.API.ExceptionCodes.DIDataTypeOutOfRange, ex);
					}
					this.SendPropertyChanging();
					this._TaxableWagesExceptionAmount = value;
					this.SendPropertyChanged("TaxableWagesExceptionAmount");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_DeductionReducedByAmount", DbType="Decimal(19,6) NOT NULL", UpdateCheck=global::System.Data.Linq.Mapping.UpdateCheck.Never)]
		public decimal DeductionReducedByAmount
		{
			get
			{
				return this._DeductionReducedByAmount;
			}
			set
			{
				if ((this._DeductionReducedByAmount != value))
				{
					try
					{
						System.Data.SqlTypes.SqlDecimal.ConvertToPrecScale(new System.Data.SqlTypes.SqlDecimal(value), 19, 6);
					}
					catch (System.Exception ex)
					{
						throw new VALNEVIK.Huxley.API.HuxleyDataException(VALNEVIK.Huxley.API.ExceptionCodes.DIDataTypeOutOfRange, ex);
					}
					this.SendPropertyChanging();
					this._DeductionReducedByAmount = value;
					this.SendPropertyChanged("DeductionReducedByAmount");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_DeductionReducedForEveryAmount", DbType="Decimal(19,6) NOT NULL", UpdateCheck=global::System.Data.Linq.Mapping.UpdateCheck.Never)]
		public decimal DeductionReducedForEveryAmount
		{
			get
			{
				return this._DeductionReducedForEveryAmount;
			}
			set
			{
				if ((this._DeductionReducedForEveryAmount != value))
				{
					try
					{
						System.Data.SqlTypes.SqlDecimal.ConvertToPrecScale(new System.Data.SqlTypes.SqlDecimal(value), 19, 6);
					}
					catch (System.Exception ex)
					{
						throw new VALNEVIK.Huxley.API.HuxleyDataException(VALNEVIK.Huxley.API.ExceptionCodes.DIDataTypeOutOfRange, ex);
					}
					this.SendPropertyChanging();
					this._DeductionReducedForEveryAmount = value;
					this.SendPropertyChanged("DeductionReducedForEveryAmount");
				}
			}
		}
		
		/// <summary>
		/// Stored and checked like the other amounts. Nothing here limits the value to a percentage
		/// range or fixes whether it is a fraction or a whole percentage.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_PayrollTaxRatePercentage", DbType="Decimal(19,6) NOT NULL", UpdateCheck=global::System.Data.Linq.Mapping.UpdateCheck.Never)]
		public decimal PayrollTaxRatePercentage
		{
			get
			{
				return this._PayrollTaxRatePercentage;
			}
			set
			{
				if ((this._PayrollTaxRatePercentage != value))
				{
					try
					{
						System.Data.SqlTypes.SqlDecimal.ConvertToPrecScale(new System.Data.SqlTypes.SqlDecimal(value), 19, 6);
					}
					catch (System.Exception ex)
					{
						throw new VALNEVIK.Huxley.API.HuxleyDataException(VALNEVIK.Huxley.API.ExceptionCodes.DIDataTypeOutOfRange, ex);
					}
					this.SendPropertyChanging();
					this._PayrollTaxRatePercentage = value;
					this.SendPropertyChanged("PayrollTaxRatePercentage");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_FringeBenefits", DbType="Decimal(19,6) NOT NULL", UpdateCheck=global::System.Data.Linq.Mapping.UpdateCheck.Never)]
		public decimal FringeBenefits
		{
			get
			{
				return this._FringeBenefits;
			}
			set
			{
				if ((this._FringeBenefits != value))
				{
					try
					{
						System.Data.SqlTypes.SqlDecimal.ConvertToPrecScale(new System.Data.SqlTypes.SqlDecimal(value), 19, 6);
					}
					catch (System.Exception ex)
					{
						throw new VALNEVIK.Huxley.API.HuxleyDataException(VALNEVIK.Huxley.API.ExceptionCodes.DIDataTypeOutOfRange, ex);
					}
					this.SendPropertyChanging();
					this._FringeBenefits = value;
					this.SendPropertyChanged("FringeBenefits");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_ContractorsPayments", DbType="Decimal(19,6) NOT NULL", UpdateCheck=global::System.Data.Linq.Mapping.UpdateCheck.Never)]
		public decimal ContractorsPayments
		{
			get
			{
				return this._ContractorsPayments;
			}
			set
			{
				if ((this._ContractorsPayments != value))
				{
					try
					{
						System.Data.SqlTypes.SqlDecimal.ConvertToPrecScale(new System.Data.SqlTypes.SqlDecimal(value), 19, 6);
					}
					catch (System.Exception ex)
					{
						throw new VALNEVIK.Huxley.API.HuxleyDataException(VALNEVIK.Huxley.API.ExceptionCodes.DIDataTypeOutOfRange, ex);
					}
					this.SendPropertyChanging();
					this._ContractorsPayments = value;
					this.SendPropertyChanged("ContractorsPayments");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_OtherFees", DbType="Decimal(19,6) NOT NULL", UpdateCheck=global::System.Data.Linq.Mapping.UpdateCheck.Never)]
		public decimal OtherFees
		{
			get
			{
				return this._OtherFees;
			}
			set
			{
				if ((this._OtherFees != value))
				{
					try
					{
						System.Data.SqlTypes.SqlDecimal.ConvertToPrecScale(new System.Data.SqlTypes.SqlDecimal(value), 19, 6);
					}
					catch (System.Exception ex)
					{
						throw new VALNEVIK.Huxley.API.HuxleyDataException(VALNEVIK.Huxley.API.ExceptionCodes.DIDataTypeOutOfRange, ex);
					}
					this.SendPropertyChanging();
					this._OtherFees = value;
					this.SendPropertyChanged("OtherFees");
				}
			}
		}
		
		/// <summary>
		/// Mapped with DeleteRule NO ACTION, so the relationship carries no cascading delete to the
		/// settings rows that refer to this record.
		/// </summary>
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="FK_PayrollSettings_StatePayrollTax", Storage="_PayrollSettings", ThisKey="RecordId", OtherKey="ActiveStatePayrollTaxRecordId", DeleteRule="NO ACTION")]
		public global::System.Data.Linq.EntitySet<PPayrollSettings> PayrollSettings
		{
			get
			{
				return this._PayrollSettings;
			}
			set
			{
				// Assign loads the given entities into the existing set instead of replacing the
				// field. The instance handed out by the getter therefore stays the one in use.
				this._PayrollSettings.Assign(value);
			}
		}
		
		/// <summary>
		/// Mapping rows that link this tax record to payroll categories. Each of them holds this
		/// RecordId in its StatePayrollTaxId.
		/// </summary>
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="FK_StatePayrollTaxPayrollCategory_StatePayrollTax", Storage="_StatePayrollTaxPayrollCategory", ThisKey="RecordId", OtherKey="StatePayrollTaxId", DeleteRule="NO ACTION")]
		public global::System.Data.Linq.EntitySet<PStatePayrollTaxPayrollCategory> StatePayrollTaxPayrollCategory
		{
			get
			{
				return this._StatePayrollTaxPayrollCategory;
			}
			set
			{
				this._StatePayrollTaxPayrollCategory.Assign(value);
			}
		}
		
		/// <summary>
		/// The field-targeted NonSerialized keeps subscribers out of the serialized form, so a
		/// deserialized entity starts with no handlers.
		/// </summary>
		[field: global::System.NonSerialized()]
		public event global::System.ComponentModel.PropertyChangingEventHandler PropertyChanging;
		
		[field: global::System.NonSerialized()]
		public event global::System.ComponentModel.PropertyChangedEventHandler PropertyChanged;
		
		/// <summary>
		/// Called before any field change. The null test means nothing happens when no tracker or
		/// binding is subscribed. The method is virtual, so a subclass can intercept it.
		/// </summary>
		protected virtual void SendPropertyChanging()
		{
			if ((this.PropertyChanging != null))
			{
				this.PropertyChanging(this, emptyChangingEventArgs);
			}
		}
		
		/// <summary>
		/// Builds fresh args naming the changed property, so a listener can refresh just that
		/// value.
		/// </summary>
		protected virtual void SendPropertyChanged(string propertyName)
		{
			if ((this.PropertyChanged != null))
			{
				this.PropertyChanged(this, new global::System.ComponentModel.PropertyChangedEventArgs(propertyName));
			}
		}
		
		/// <summary>
		/// Runs when an entity is added to PayrollSettings. PropertyChanging is raised first so
		/// this entity can be marked as changed. The child's StatePayrollTax is then pointed here
		/// so both sides agree.
		/// </summary>
		private void attach_PayrollSettings(PPayrollSettings entity)
		{
			this.SendPropertyChanging();
			entity.StatePayrollTax = this;
		}
		
		/// <summary>
		/// Runs when an entity is removed from PayrollSettings and clears the child's reference to
		/// this record.
		/// </summary>
		private void detach_PayrollSettings(PPayrollSettings entity)
		{
			this.SendPropertyChanging();
			entity.StatePayrollTax = null;
		}
		
		/// <summary>
		/// Runs when a mapping row joins StatePayrollTaxPayrollCategory. If the add was started by
		/// the child's own StatePayrollTax setter, the child already holds this object as an
		/// assigned value. The assignment here then matches and returns, so the two setters do not
		/// recurse.
		/// </summary>
		private void attach_StatePayrollTaxPayrollCategory(PStatePayrollTaxPayrollCategory entity)
		{
			this.SendPropertyChanging();
			entity.StatePayrollTax = this;
		}
		
		/// <summary>
		/// Runs when a mapping row leaves StatePayrollTaxPayrollCategory and sets the child's
		/// reference to null through its setter.
		/// </summary>
		private void detach_StatePayrollTaxPayrollCategory(PStatePayrollTaxPayrollCategory entity)
		{
			this.SendPropertyChanging();
			entity.StatePayrollTax = null;
		}
	}
}
