/*
 * Maps one row of the TimeBillingTaskRegister table to an object for LINQ to SQL: a month's units,
 * sales and cost of sales held under a parent PTimeBillingTaskRegisters row. Each setter compares
 * the new value with the stored one and acts only on a change: it raises PropertyChanging, stores
 * the value, then raises PropertyChanged, which lets a change tracker see edits. The three decimal
 * setters first check that the value fits Decimal(19,6). The parent link is held in an EntityRef
 * and kept in step with both the TimeBillingTaskRegistersId key and the parent's
 * TimeBillingTaskRegister set, whose attach and detach callbacks call back into the
 * TimeBillingTaskRegisters setter.
 */
namespace VALNEVIK.Huxley.Presentation.Entities
{
	using System;
	using Huxley.Entities;
	using Huxley.Utilities;
	using System.ComponentModel;
	using System.Data.Linq;
	using System.Data.Linq.Mapping;
	
	[global::System.Data.Linq.Mapping.TableAttribute(Name="TimeBillingTaskRegister")]
	[System.Serializable()]
	public class PTimeBillingTaskRegister : System.ComponentModel.INotifyPropertyChanging, System.ComponentModel.INotifyPropertyChanged
	{
		
		/// <summary>
		/// Shared by every instance and every setter, because the changing event is raised without
		/// a property name, so one empty-named args object serves all calls.
		/// </summary>
		private static PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs(String.Empty);
		
		private int _RecordID;
		
		/// <summary>
		/// Row version set by the database; with IsVersion and AutoSync.Always it is read back
		/// after each insert and update, and since the other columns use UpdateCheck.Never, update
		/// conflicts are detected through this value alone.
		/// </summary>
		private global::System.Data.Linq.Binary _ChangeCtr;
		
		private int _TimeBillingTaskRegistersId;
		
		private decimal _Units;
		
		private decimal _Sales;
		
		private decimal _CostOfSales;
		
		private int _Month;
		
		/// <summary>
		/// Parent reference; default(EntityRef) starts with no loaded or assigned value, which both
		/// the TimeBillingTaskRegistersId setter and the association setter test.
		/// </summary>
		private EntityRef<PTimeBillingTaskRegisters> _TimeBillingTaskRegisters;
        
		public PTimeBillingTaskRegister()
		{
			this._TimeBillingTaskRegisters = default(EntityRef<PTimeBillingTaskRegisters>);
		}
        
		/// <summary>
		/// Identity key assigned by the database and copied back after insert (AutoSync.OnInsert);
		/// before insert it holds 0.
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

        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_ChangeCtr", AutoSync=AutoSync.Always, DbType="rowversion NOT NULL", CanBeNull=false, IsDbGenerated=true, IsVersion=true, UpdateCheck=UpdateCheck.Never)]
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
					// Once the parent reference has been loaded or assigned, the key may change
					// only through the TimeBillingTaskRegisters property, so a direct key change
					// throws rather than leave key and reference disagreeing.
					if (this._TimeBillingTaskRegisters.HasLoadedOrAssignedValue)
					{
						throw new System.Data.Linq.ForeignKeyReferenceAlreadyHasValueException();
					}
					this.SendPropertyChanging();
					this._TimeBillingTaskRegistersId = value;
					this.SendPropertyChanged("TimeBillingTaskRegistersId");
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
                    // Decimal(19,6) leaves 13 digits before the point, so 9999999999999.999999
                    // fits while 10000000000000 makes the conversion throw; the converted result
                    // is discarded and the value passed in is what gets stored.
                    try
                    {
                        global::System.Data.SqlTypes.SqlDecimal.ConvertToPrecScale(value, 19, 6);
                    }
                    catch (Exception error)
                    {
						// Any failure of the range check surfaces as HuxleyDataException with the
						// precision-and-scale code, wrapping the original exception, and the field
						// is left unchanged with no events raised.
						throw new Huxley.API.HuxleyDataException(Huxley.API.ExceptionCodes.NumberTooLargeAgainstPrecisionAndScale, error);
                    }
					this.SendPropertyChanging();
					this._Units = value;
					this.SendPropertyChanged("Units");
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
                    try
                    {
                        global::System.Data.SqlTypes.SqlDecimal.ConvertToPrecScale(value, 19, 6);
                    }
					catch (Exception error)
                    {
						throw new Huxley.API.HuxleyDataException(Huxley.API.ExceptionCodes.NumberTooLargeAgainstPrecisionAndScale, error);
                    }
					this.SendPropertyChanging();
					this._Sales = value;
					this.SendPropertyChanged("Sales");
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
                    try
                    {
                        global::System.Data.SqlTypes.SqlDecimal.ConvertToPrecScale(value, 19, 6);
                    }
					catch (Exception error)
                    {
						throw new Huxley.API.HuxleyDataException(Huxley.API.ExceptionCodes.NumberTooLargeAgainstPrecisionAndScale, error);
                    }
					this.SendPropertyChanging();
					this._CostOfSales = value;
					this.SendPropertyChanged("CostOfSales");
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
					this.SendPropertyChanging();
					this._Month = value;
					this.SendPropertyChanged("Month");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="FK_TimeBillingTaskRegister_TimeBillingTaskRegisters", Storage="_TimeBillingTaskRegisters", ThisKey="TimeBillingTaskRegistersId", OtherKey="RecordID", IsForeignKey=true)]
		public PTimeBillingTaskRegisters TimeBillingTaskRegisters
		{
			get
			{
				return this._TimeBillingTaskRegisters.Entity;
			}
			set
			{
				PTimeBillingTaskRegisters previousValue = this._TimeBillingTaskRegisters.Entity;
				// The second condition lets the assignment proceed when the reference was never
				// loaded, even if the new value equals the current null, so that the reference is
				// then marked as assigned.
				if (((previousValue != value) 
							|| (this._TimeBillingTaskRegisters.HasLoadedOrAssignedValue == false)))
				{
					this.SendPropertyChanging();
					if ((previousValue != null))
					{
						// Clearing Entity before Remove matters: Remove runs the parent's detach
						// callback, which sets this property to null again, and since the
						// reference already holds null and counts as assigned, that nested call
						// finds no change instead of recursing.
						this._TimeBillingTaskRegisters.Entity = null;
                        previousValue.TimeBillingTaskRegister.Remove(this);
					}
					// Entity is set before Add for the same reason: Add runs the parent's attach
					// callback, which assigns this same parent back and so finds nothing to do.
					this._TimeBillingTaskRegisters.Entity = value;
					if ((value != null))
					{
                        value.TimeBillingTaskRegister.Add(this);
						// The key follows the parent's RecordID, which is still 0 for a parent not
						// yet inserted; with no parent the key becomes 0.
						this._TimeBillingTaskRegistersId = value.RecordID;
					}
					else
					{
						this._TimeBillingTaskRegistersId = default(int);
					}
					this.SendPropertyChanged("TimeBillingTaskRegisters");
				}
			}
		}

		/// <summary>
		/// Handlers are not serialized, so a deserialized copy starts with no subscribers.
		/// </summary>
		[field: NonSerialized]
		public event PropertyChangingEventHandler PropertyChanging;
		
		[field: NonSerialized]
		public event PropertyChangedEventHandler PropertyChanged;

        /// <summary>
        /// Raised before each field change, including the ones driven by the parent's attach and
        /// detach callbacks.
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
