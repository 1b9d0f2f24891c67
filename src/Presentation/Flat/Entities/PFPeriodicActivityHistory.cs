/*
 * Maps one row of the PeriodicActivityHistory table for LINQ to SQL, holding a period number,
 * three optional decimal amounts and the key of its parent yearly record. Each column setter does
 * nothing when the value is equal. Otherwise it raises PropertyChanging with empty arguments,
 * stores the field and then raises PropertyChanged with the property name. The three decimal
 * setters first test the value against the Decimal(19,3) column and throw HuxleyDataException when
 * the test fails. The parent link lives in an EntityRef, and its setter keeps the key field and
 * the parent's PeriodicActivityHistory collection in step.
 */
namespace VALNEVIK.Huxley.Presentation.Flat.Entities
{
	using System;
	using System.ComponentModel;
	using System.Data.Linq;
	using System.Data.Linq.Mapping;

	[global::System.Data.Linq.Mapping.TableAttribute(Name="PeriodicActivityHistory")]
	[global::System.Serializable()]
	public class PFPeriodicActivityHistory : global::System.ComponentModel.INotifyPropertyChanging, global::System.ComponentModel.INotifyPropertyChanged
	{
		private int _RecordID;

		private global::System.Data.Linq.Binary _ChangeCtr;

		private int _Period;

		private global::System.Nullable<decimal> _Units;

		private global::System.Nullable<decimal> _SalesAmount;

		private global::System.Nullable<decimal> _CostOfSalesAmount;

		private int _YearlyActivityHistoryId;

		/// <summary>
		/// Deferred reference to the parent row; its HasLoadedOrAssignedValue decides whether the
		/// raw key may still be set directly.
		/// </summary>
		private global::System.Data.Linq.EntityRef<PFYearlyActivityHistory> _YearlyActivityHistory;




		#region Extensibility Method Definitions

		/// <summary>
		/// Raised after a field is stored; the null test lets an entity with no subscribers,
		/// including one just deserialized, change values without error.
		/// </summary>
		protected virtual void SendPropertyChanged(string propertyName)
		{
			if (this.PropertyChanged != null)
			{
				this.PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
			}
		}
		#endregion


		public PFPeriodicActivityHistory()
		{
			// Starts the parent reference empty and unloaded, so YearlyActivityHistoryId can be
			// set freely until the reference is loaded or assigned.
			this._YearlyActivityHistory = default(global::System.Data.Linq.EntityRef<PFYearlyActivityHistory>);
		}



		/// <summary>
		/// Database identity key; with IsDbGenerated it is not sent on insert, and
		/// AutoSync.OnInsert reads the generated value back afterwards.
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
		/// Row version for optimistic concurrency: since every other column has UpdateCheck.Never,
		/// only this value is compared on update or delete, and AutoSync.Always refreshes it after
		/// each insert and update.
		/// </summary>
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

		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Period", DbType="Int NOT NULL", UpdateCheck=UpdateCheck.Never)]
		public int Period
		{
			get
			{
				return this._Period;
			}
			set
			{
				if ((this._Period != value))
				{
					this.SendPropertyChanging();
					this._Period = value;
					this.SendPropertyChanged("Period");
				}
			}
		}

		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Units", DbType="Decimal(19,3)", UpdateCheck=UpdateCheck.Never)]
		public global::System.Nullable<decimal> Units
		{
			get
			{
				return this._Units;
			}
			set
			{
				// An equal value returns at once, so neither the precision check nor any event
				// runs; null to null is likewise a no-op.
				if ((this._Units != value))
				{
                    // check the precision of the value
                    if (value.HasValue)
                    {
                        try
                        {
                            // The converted result is discarded; the call only tests that the
                            // value can be held at precision 19 and scale 3, which leaves 16
                            // digits before the decimal point.
                            System.Data.SqlTypes.SqlDecimal.ConvertToPrecScale(value.Value, 19, 3);
                        }
                        catch (System.Exception e)
                        {
                            // Any failure becomes a HuxleyDataException with LARGE_DECIMAL_VALUE
                            // and the original exception inside; the throw comes before
                            // SendPropertyChanging, so the field keeps its old value and no event
                            // fires.
                            throw new VALNEVIK.Huxley.API.HuxleyDataException(VALNEVIK.Huxley.API.ExceptionCodes.LARGE_DECIMAL_VALUE,
                            e);
                        }
                    }
					this.SendPropertyChanging();
                    this._Units = value;
					this.SendPropertyChanged("Units");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_SalesAmount", DbType="Decimal(19,3)", UpdateCheck=UpdateCheck.Never)]
		public global::System.Nullable<decimal> SalesAmount
		{
			get
			{
				return this._SalesAmount;
			}
			set
			{
				if ((this._SalesAmount != value))
				{
                    // check the precision of the value
                    if (value.HasValue)
                    {
                        try
                        {
                            // Same test as for Units; a null value skips it and is stored
                            // directly.
                            System.Data.SqlTypes.SqlDecimal.ConvertToPrecScale(value.Value, 19, 3);
                        }
                        catch (System.Exception e)
                        {
                            throw new VALNEVIK.Huxley.API.HuxleyDataException(VALNEVIK.Huxley.API.ExceptionCodes.LARGE_DECIMAL_VALUE,
                            e);
                        }
                    }
					this.SendPropertyChanging();
                    this._SalesAmount = value;
					this.SendPropertyChanged("SalesAmount");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_CostOfSalesAmount", DbType="Decimal(19,3)", UpdateCheck=UpdateCheck.Never)]
		public global::System.Nullable<decimal> CostOfSalesAmount
		{
			get
			{
				return this._CostOfSalesAmount;
			}
			set
			{
				if ((this._CostOfSalesAmount != value))
				{
                    // check the precision of the value
                    if (value.HasValue)
                    {
                        try
                        {
                            System.Data.SqlTypes.SqlDecimal.ConvertToPrecScale(value.Value, 19, 3);
                        }
                        catch (System.Exception e)
                        {
                            throw new VALNEVIK.Huxley.API.HuxleyDataException(VALNEVIK.Huxley.API.ExceptionCodes.LARGE_DECIMAL_VALUE,
                            e);
                        }
                    }
					this.SendPropertyChanging();
                    this._CostOfSalesAmount = value;
					this.SendPropertyChanged("CostOfSalesAmount");
				}
			}
		}

		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_YearlyActivityHistoryId", DbType="Int NOT NULL", UpdateCheck=UpdateCheck.Never)]
		public int YearlyActivityHistoryId
		{
			get
			{
				return this._YearlyActivityHistoryId;
			}
			set
			{
				if ((this._YearlyActivityHistoryId != value))
				{
					// Once the parent reference is loaded or assigned, the key can only change
					// through YearlyActivityHistory; setting it here throws
					// ForeignKeyReferenceAlreadyHasValueException, so key and reference cannot
					// disagree.
					if (this._YearlyActivityHistory.HasLoadedOrAssignedValue)
					{
						throw new System.Data.Linq.ForeignKeyReferenceAlreadyHasValueException();
					}
					this.SendPropertyChanging();
					this._YearlyActivityHistoryId = value;
					this.SendPropertyChanged("YearlyActivityHistoryId");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="FK_PeriodicActivityHistory_YearlyActivityHistory", Storage="_YearlyActivityHistory", ThisKey="YearlyActivityHistoryId", OtherKey="RecordID", IsForeignKey=true)]
		public PFYearlyActivityHistory YearlyActivityHistory
		{
			get
			{
				return this._YearlyActivityHistory.Entity;
			}
			set
			{
				PFYearlyActivityHistory previousValue = this._YearlyActivityHistory.Entity;
				// Runs when the parent differs or when the reference was never loaded or assigned;
				// the second case means assigning null on a new entity still marks the reference
				// assigned and sets the key to 0.
				if (((previousValue != value) 
							|| (this._YearlyActivityHistory.HasLoadedOrAssignedValue == false)))
				{
					this.SendPropertyChanging();
					if ((previousValue != null))
					{
						// The reference is cleared before this row is removed from the old
						// parent's collection. If that removal calls back into this setter with
						// null, previousValue is already null and the call does nothing.
						this._YearlyActivityHistory.Entity = null;
						previousValue.PeriodicActivityHistory.Remove(this);
					}
					this._YearlyActivityHistory.Entity = value;
					if ((value != null))
					{
						value.PeriodicActivityHistory.Add(this);
						// The key is copied straight into the field, bypassing the key setter and
						// its exception; for example, a parent with RecordID 42 leaves
						// YearlyActivityHistoryId at 42.
						this._YearlyActivityHistoryId = value.RecordID;
					}
					else
					{
						// Without a parent the key falls back to 0, the int default for this NOT
						// NULL column.
						this._YearlyActivityHistoryId = default(int);
					}
					this.SendPropertyChanged("YearlyActivityHistory");
				}
			}
		}

		/// <summary>
		/// The field behind each event is excluded from serialization, so subscribers are not
		/// carried with a serialized entity and the events are null afterwards.
		/// </summary>
		[field: NonSerialized]
		public event PropertyChangingEventHandler PropertyChanging;

		[field: NonSerialized]
		public event PropertyChangedEventHandler PropertyChanged;

		protected virtual void SendPropertyChanging()
		{
			if ((this.PropertyChanging != null))
			{
				// One shared argument object with an empty property name is sent for every change,
				// so handlers learn that the entity is about to change but not which property.
				this.PropertyChanging(this, emptyChangingEventArgs);
			}
		}

        static PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs(String.Empty);
    }
}
