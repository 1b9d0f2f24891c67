/*
 * Maps one row of the TimeBillingTaskRegister table for LINQ to SQL: a month's Units, Sales and
 * CostOfSales measures, an identity key, a rowversion, and a foreign key to a parent
 * PFTimeBillingTaskRegisters. Each setter does nothing when the value is unchanged. Otherwise it
 * calls a partial Changing hook, raises PropertyChanging, stores the field, raises
 * PropertyChanged, then calls the Changed hook. The three decimal measures are range-checked
 * against Decimal(19,6) first, so a bad value throws before any hook, event or store. The parent
 * reference and its id are kept in step, and the id cannot be set directly once a parent is loaded
 * or assigned.
 */
using System;
using System.Data.Linq;
using System.Data.Linq.Mapping;
using System.Collections.Generic;
using System.ComponentModel;
using VALNEVIK.Huxley.API;
using System.Data.SqlTypes;

namespace VALNEVIK.Huxley.Presentation.Flat.Entities
{
	/// <summary>
	/// Fact table for TimeBillingTask product and service aggregations at the Month level.
	/// </summary>
	[global::System.Data.Linq.Mapping.TableAttribute(Name="TimeBillingTaskRegister")]
	[Serializable]
	public partial class PFTimeBillingTaskRegister
		: INotifyPropertyChanging, INotifyPropertyChanged
	{
		/// <summary>
		/// A single shared args object with an empty property name serves every PropertyChanging
		/// event, because the changing notification here never names the property.
		/// </summary>
		private static PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs(String.Empty);
		private int _RecordID;
		/// <summary>
		/// Holds the rowversion that the mapping marks as the version column; AutoSync.Always reads
		/// it back after every insert and update.
		/// </summary>
		private System.Data.Linq.Binary _ChangeCtr;
		private decimal _Units;
		private decimal _Sales;
		private decimal _CostOfSales;
		private int _Month;
		/// <summary>
		/// Foreign key value; it mirrors _TimeBillingTaskRegisters and is written by that
		/// property's setter as well as its own.
		/// </summary>
		private int _TimeBillingTaskRegistersId;
		private EntityRef<PFTimeBillingTaskRegisters> _TimeBillingTaskRegisters;
    #region Extensibility Method Definitions
    /// <summary>
    /// Partial methods that have no body elsewhere in the class are removed together with every
    /// call to them, so these hooks cost nothing unless implemented.
    /// </summary>
    partial void OnLoaded();
    partial void OnValidate(System.Data.Linq.ChangeAction action);
    partial void OnCreated();
    #endregion
		
		public PFTimeBillingTaskRegister()
		{
			// Starts the reference with HasLoadedOrAssignedValue false, which is what lets
			// TimeBillingTaskRegistersId be set directly on a new row.
			this._TimeBillingTaskRegisters = default(EntityRef<PFTimeBillingTaskRegisters>);
			OnCreated();
		}

		/// <summary>
		/// The identity value comes from the database and is read back on insert; UpdateCheck.Never
		/// leaves it out of concurrency checks.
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
					this.OnRecordIDChanging(value);
					this.SendPropertyChanging();
					this._RecordID = value;
					this.SendPropertyChanged("RecordID");
					this.OnRecordIDChanged();
				}
			}
		}

		/// <summary>
		/// Because this is the version column, optimistic concurrency relies on it alone, which is
		/// why every other column uses UpdateCheck.Never.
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
					this.OnChangeCtrChanging(value);
					this.SendPropertyChanging();
					this._ChangeCtr = value;
					this.SendPropertyChanged("ChangeCtr");
					this.OnChangeCtrChanged();
				}
			}
		}

		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Units", DbType="Decimal(19,6) NOT NULL", UpdateCheck=UpdateCheck.Never)]
		public decimal Units
		{
			get
			{
				return this._Units;
			}
			set
			{
				if ((this._Units != value))
				{
					// The conversion is only a range check, and its result is discarded; the
					// unconverted decimal is stored. Decimal(19,6) leaves 13 digits before the
					// point, so 12345678901234 (14 digits) fails and is rethrown as
					// HuxleyDataException with ValueExceedsPrecisionForMeasure.
					try 
					{
						SqlDecimal sqlValue;
						sqlValue = new System.Data.SqlTypes.SqlDecimal(value);
						sqlValue = System.Data.SqlTypes.SqlDecimal.ConvertToPrecScale(sqlValue, 19, 6);
					}
					catch(Exception ex)
					{
						throw new HuxleyDataException(ExceptionCodes.ValueExceedsPrecisionForMeasure, ex);
					}
					this.OnUnitsChanging(value);
					this.SendPropertyChanging();
					this._Units = value;
					this.SendPropertyChanged("Units");
					this.OnUnitsChanged();
				}
			}
		}

		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Sales", DbType="Decimal(19,6) NOT NULL", UpdateCheck=UpdateCheck.Never)]
		public decimal Sales
		{
			get
			{
				return this._Sales;
			}
			set
			{
				if ((this._Sales != value))
				{
					// Same Decimal(19,6) check as Units, done before any hook or event, so a
					// rejected value leaves the entity and listeners untouched.
					try 
					{
						SqlDecimal sqlValue;
						sqlValue = new System.Data.SqlTypes.SqlDecimal(value);
						sqlValue = System.Data.SqlTypes.SqlDecimal.ConvertToPrecScale(sqlValue, 19, 6);
					}
					catch(Exception ex)
					{
						throw new HuxleyDataException(ExceptionCodes.ValueExceedsPrecisionForMeasure, ex);
					}
					this.OnSalesChanging(value);
					this.SendPropertyChanging();
					this._Sales = value;
					this.SendPropertyChanged("Sales");
					this.OnSalesChanged();
				}
			}
		}

		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_CostOfSales", DbType="Decimal(19,6) NOT NULL", UpdateCheck=UpdateCheck.Never)]
		public decimal CostOfSales
		{
			get
			{
				return this._CostOfSales;
			}
			set
			{
				if ((this._CostOfSales != value))
				{
					// Same Decimal(19,6) check as Units and Sales.
					try 
					{
						SqlDecimal sqlValue;
						sqlValue = new System.Data.SqlTypes.SqlDecimal(value);
						sqlValue = System.Data.SqlTypes.SqlDecimal.ConvertToPrecScale(sqlValue, 19, 6);
					}
					catch(Exception ex)
					{
						throw new HuxleyDataException(ExceptionCodes.ValueExceedsPrecisionForMeasure, ex);
					}
					this.OnCostOfSalesChanging(value);
					this.SendPropertyChanging();
					this._CostOfSales = value;
					this.SendPropertyChanged("CostOfSales");
					this.OnCostOfSalesChanged();
				}
			}
		}

		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Month", DbType="Int NOT NULL", UpdateCheck=UpdateCheck.Never)]
		public int Month
		{
			get
			{
				return this._Month;
			}
			set
			{
				if ((this._Month != value))
				{
					this.OnMonthChanging(value);
					this.SendPropertyChanging();
					this._Month = value;
					this.SendPropertyChanged("Month");
					this.OnMonthChanged();
				}
			}
		}

		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_TimeBillingTaskRegistersId", DbType="Int NOT NULL", UpdateCheck=UpdateCheck.Never)]
		public int TimeBillingTaskRegistersId
		{
			get
			{
				return this._TimeBillingTaskRegistersId;
			}
			set
			{
				if ((this._TimeBillingTaskRegistersId != value))
				{
					// After the parent reference is loaded or assigned, the id may change only
					// through TimeBillingTaskRegisters, so the key and the reference cannot
					// disagree.
					if (this._TimeBillingTaskRegisters.HasLoadedOrAssignedValue)
					{
						throw new System.Data.Linq.ForeignKeyReferenceAlreadyHasValueException();
					}
					this.OnTimeBillingTaskRegistersIdChanging(value);
					this.SendPropertyChanging();
					this._TimeBillingTaskRegistersId = value;
					this.SendPropertyChanged("TimeBillingTaskRegistersId");
					this.OnTimeBillingTaskRegistersIdChanged();
				}
			}
		}

		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="FK_TimeBillingTaskRegister_TimeBillingTaskRegisters", Storage="_TimeBillingTaskRegisters", ThisKey="TimeBillingTaskRegistersId", OtherKey="RecordID", IsForeignKey=true)]
		public PFTimeBillingTaskRegisters TimeBillingTaskRegisters
		{
			get
			{
				return this._TimeBillingTaskRegisters.Entity;
			}
			set
			{
				PFTimeBillingTaskRegisters previousValue = this._TimeBillingTaskRegisters.Entity;
				// The second test lets even an equal value, null included, go through while the
				// reference was never loaded or assigned, marking it assigned.
				if (((previousValue != value) 
							|| (this._TimeBillingTaskRegisters.HasLoadedOrAssignedValue == false)))
				{
					this.SendPropertyChanging();
					if ((previousValue != null))
					{
						// The old link is undone both ways: this reference is cleared first, then
						// the row is taken out of the old parent's TimeBillingTaskRegister
						// collection.
						this._TimeBillingTaskRegisters.Entity = null;
						previousValue.TimeBillingTaskRegister.Remove(this);
					}
					this._TimeBillingTaskRegisters.Entity = value;
					if ((value != null))
					{
						value.TimeBillingTaskRegister.Add(this);
						// Copies whatever RecordID the parent holds at this moment. The id field
						// is written directly, so the id setter's guard, its hooks and a
						// TimeBillingTaskRegistersId change event are all skipped.
						this._TimeBillingTaskRegistersId = value.RecordID;
					}
					else
					{
						// A null parent resets the key to 0, again without the id setter's hooks
						// or events.
						this._TimeBillingTaskRegistersId = default(int);
					}
					this.SendPropertyChanged("TimeBillingTaskRegisters");
				}
			}
		}

		/// <summary>
		/// The event's backing field is excluded from binary serialization, so subscribers are not
		/// carried along with a serialized entity.
		/// </summary>
		[field: NonSerialized]
		public event PropertyChangingEventHandler PropertyChanging;
		
		[field: NonSerialized]
		public event PropertyChangedEventHandler PropertyChanged;
		
		protected virtual void SendPropertyChanging() 
		{
			// With no subscribers nothing is raised; a subscriber hears of the edit before the
			// field is overwritten.
			if ((this.PropertyChanging != null))
			{
				this.PropertyChanging(this, emptyChangingEventArgs);
			}
		}
		
		protected virtual void SendPropertyChanged(String propertyName)
		{
			if ((this.PropertyChanged != null))
			{
				// A new args object is built on each call so the property name travels with it,
				// unlike the shared changing args.
				this.PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
			}
		}
		/// <summary>This method is called when RecordID is changing.</summary>
		partial void OnRecordIDChanging(int value);
		/// <summary>This method is called when RecordID has changed.</summary>
		partial void OnRecordIDChanged();
		/// <summary>This method is called when Month is changing.</summary>
		partial void OnMonthChanging(int value);
		/// <summary>This method is called when Month has changed.</summary>
		partial void OnMonthChanged();
		/// <summary>This method is called when ChangeCtr is changing.</summary>
		partial void OnChangeCtrChanging(Binary value);
		/// <summary>This method is called when ChangeCtr has changed.</summary>
		partial void OnChangeCtrChanged();
		/// <summary>This method is called when Units is changing.</summary>
		partial void OnUnitsChanging(decimal value);
		/// <summary>This method is called when Units has changed.</summary>
		partial void OnUnitsChanged();
		/// <summary>This method is called when Sales is changing.</summary>
		partial void OnSalesChanging(decimal value);
		/// <summary>This method is called when Sales has changed.</summary>
		partial void OnSalesChanged();
		/// <summary>This method is called when CostOfSales is changing.</summary>
		partial void OnCostOfSalesChanging(decimal value);
		/// <summary>This method is called when CostOfSales has changed.</summary>
		partial void OnCostOfSalesChanged();
		/// <summary>This method is called when TimeBillingTaskRegistersId is changing.</summary>
		partial void OnTimeBillingTaskRegistersIdChanging(int value);
		/// <summary>This method is called when TimeBillingTaskRegistersId has changed.</summary>
		partial void OnTimeBillingTaskRegistersIdChanged();
	}
}
