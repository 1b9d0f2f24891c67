/*
 * Maps one row of the ActivitySlipTransactionLine table to a tracked object holding amounts plus
 * two parent references: a required activity slip and an optional transaction. The setters for the
 * four decimal columns check that the value fits Decimal(19,6) before any hook or event runs, and
 * report failure as HuxleyDataException. Each foreign key can be changed in one of two ways. The
 * raw id can be set, but only while the matching reference is empty. Otherwise the reference
 * property is used, which updates the id and moves the line between the parents'
 * ActivitySlipTransactionLine collections.
 */
#pragma warning disable 1591

namespace VALNEVIK.Huxley.Presentation.Entities
{
	using System.Data.Linq;
	using System.Data.Linq.Mapping;
	using System.Data;
	using System.Data.SqlTypes;
	using System.Collections.Generic;
	using System.Linq.Expressions;
	using System.ComponentModel;
	using System;

	using VALNEVIK.Huxley.API;


	[global::System.Data.Linq.Mapping.TableAttribute(Name="ActivitySlipTransactionLine")]
	[Serializable()]
	public partial class PActivitySlipTransactionLine : INotifyPropertyChanging, INotifyPropertyChanged
	{
		
		/// <summary>
		/// A single shared args instance with an empty name, reused for every PropertyChanging
		/// raise.
		/// </summary>
		private static PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs(String.Empty);
		
		private int _RecordID;
		
		private Binary _ChangeCtr;
		
		/// <summary>
		/// Nullable because a line may exist without a transaction. It is reset to null when
		/// ActivitySlipTransaction is set to null.
		/// </summary>
		private System.Nullable<int> _ActivitySlipTransactionId;
		
		private System.Nullable<decimal> _Amount;
		
		private System.Nullable<decimal> _Units;
		
		private System.Nullable<decimal> _CostOfSale;
		
		/// <summary>
		/// Unlike the other amounts this column is NOT NULL, so the field starts at 0 and its
		/// setter validates every value.
		/// </summary>
		private decimal _PaidToEmployeeAmount;
		
		/// <summary>
		/// A required key. It is set to 0 when ActivitySlip is assigned null.
		/// </summary>
		private int _ActivitySlipId;
		
		private EntityRef<PActivitySlip> _ActivitySlip;
		
		private EntityRef<PActivitySlipTransaction> _ActivitySlipTransaction;
				
		#region Extensibility Method Definitions
		partial void OnCreated();
		partial void OnRecordIDChanging(int value);
		partial void OnRecordIDChanged();
		partial void OnChangeCtrChanging(Binary value);
		partial void OnChangeCtrChanged();
		partial void OnActivitySlipTransactionIdChanging(System.Nullable<int> value);
		partial void OnActivitySlipTransactionIdChanged();
		partial void OnAmountChanging(System.Nullable<decimal> value);
		partial void OnAmountChanged();
		partial void OnUnitsChanging(System.Nullable<decimal> value);
		partial void OnUnitsChanged();
		partial void OnCostOfSaleChanging(System.Nullable<decimal> value);
		partial void OnCostOfSaleChanged();
		partial void OnPaidToEmployeeAmountChanging(decimal value);
		partial void OnPaidToEmployeeAmountChanged();
		partial void OnActivitySlipIdChanging(int value);
		partial void OnActivitySlipIdChanged();
		#endregion
    
		public PActivitySlipTransactionLine()
		{
			// Both references start neither loaded nor assigned, so the raw ids may be set until a
			// reference is.
			this._ActivitySlip = default(EntityRef<PActivitySlip>);
			this._ActivitySlipTransaction = default(EntityRef<PActivitySlipTransaction>);
			OnCreated();
		}
		
		/// <summary>
		/// Database identity key, copied back after insert and 0 until the line is saved.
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
		/// Row version, rewritten by the database and re-read after every insert and update. It is
		/// the only value checked for concurrency, since the other columns use UpdateCheck.Never.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_ChangeCtr", AutoSync=AutoSync.Always, DbType="rowversion NOT NULL", CanBeNull=false, IsDbGenerated=true, IsVersion=true, UpdateCheck=UpdateCheck.Never)]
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
					this.OnChangeCtrChanging(value);
					this.SendPropertyChanging();
					this._ChangeCtr = value;
					this.SendPropertyChanged("ChangeCtr");
					this.OnChangeCtrChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_ActivitySlipTransactionId", DbType="Int", UpdateCheck=UpdateCheck.Never)]
		public System.Nullable<int> ActivitySlipTransactionId
		{
			get
			{
				return this._ActivitySlipTransactionId;
			}
			set
			{
				if ((this._ActivitySlipTransactionId != value))
				{
					// Once the transaction object is loaded or set, its RecordID is the source of
					// the key, so changing the raw id throws. Assign ActivitySlipTransaction
					// instead.
					if (this._ActivitySlipTransaction.HasLoadedOrAssignedValue)
					{
						throw new System.Data.Linq.ForeignKeyReferenceAlreadyHasValueException();
					}
					this.OnActivitySlipTransactionIdChanging(value);
					this.SendPropertyChanging();
					this._ActivitySlipTransactionId = value;
					this.SendPropertyChanged("ActivitySlipTransactionId");
					this.OnActivitySlipTransactionIdChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Amount", DbType="Decimal(19,6)", UpdateCheck=UpdateCheck.Never)]
		public System.Nullable<decimal> Amount
		{
			get
			{
				return this._Amount;
			}
			set
			{
				if ((this._Amount != value))
				{
					// Null skips the range check because the column allows NULL.
					if (value != null)
					{
						try
						{
							// The converted result is discarded; the call serves only as a range
							// test. A value such as 10,000,000,000,000 needs 14 digits before the
							// point, but 19 digits with 6 after the point leave room for only 13,
							// so the conversion fails.
							SqlDecimal converted = SqlDecimal.ConvertToPrecScale(value.Value, 19, 6);
						}
						catch(Exception ex)
						{
							// Whatever the conversion throws is wrapped. The setter leaves before
							// any hook or event, so the old Amount remains.
							throw new HuxleyDataException(ExceptionCodes.SqlDataOutsideColumnsBounds, ex);
						}
					}

					this.OnAmountChanging(value);
					this.SendPropertyChanging();
					this._Amount = value;
					this.SendPropertyChanged("Amount");
					this.OnAmountChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Units", DbType="Decimal(19,6)", UpdateCheck=UpdateCheck.Never)]
		public System.Nullable<decimal> Units
		{
			get
			{
				return this._Units;
			}
			set
			{
				if ((this._Units != value))
				{
					if (value != null)
					{
						try
						{
							// Uses the same Decimal(19,6) range test as Amount, and on failure
							// also leaves the old value untouched.
							SqlDecimal converted = SqlDecimal.ConvertToPrecScale(value.Value, 19, 6);
						}
						catch(Exception ex)
						{
							throw new HuxleyDataException(ExceptionCodes.SqlDataOutsideColumnsBounds, ex);
						}
					}

					this.OnUnitsChanging(value);
					this.SendPropertyChanging();
					this._Units = value;
					this.SendPropertyChanged("Units");
					this.OnUnitsChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_CostOfSale", DbType="Decimal(19,6)", UpdateCheck=UpdateCheck.Never)]
		public System.Nullable<decimal> CostOfSale
		{
			get
			{
				return this._CostOfSale;
			}
			set
			{
				if ((this._CostOfSale != value))
				{
					if (value != null)
					{
						try
						{
							// Uses the same Decimal(19,6) range test as Amount.
							SqlDecimal converted = SqlDecimal.ConvertToPrecScale(value.Value, 19, 6);
						}
						catch(Exception ex)
						{
							throw new HuxleyDataException(ExceptionCodes.SqlDataOutsideColumnsBounds, ex);
						}
					}

					this.OnCostOfSaleChanging(value);
					this.SendPropertyChanging();
					this._CostOfSale = value;
					this.SendPropertyChanged("CostOfSale");
					this.OnCostOfSaleChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_PaidToEmployeeAmount", DbType="Decimal(19,6) NOT NULL", UpdateCheck=UpdateCheck.Never)]
		public decimal PaidToEmployeeAmount
		{
			get
			{
				return this._PaidToEmployeeAmount;
			}
			set
			{
				if ((this._PaidToEmployeeAmount != value))
				{
					// There is no null branch here, so the test runs for every value, including 0.
					try
					{
						SqlDecimal converted = SqlDecimal.ConvertToPrecScale(value, 19, 6);
					}
					catch(Exception ex)
					{
						throw new HuxleyDataException(ExceptionCodes.SqlDataOutsideColumnsBounds, ex);
					}

					this.OnPaidToEmployeeAmountChanging(value);
					this.SendPropertyChanging();
					this._PaidToEmployeeAmount = value;
					this.SendPropertyChanged("PaidToEmployeeAmount");
					this.OnPaidToEmployeeAmountChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_ActivitySlipId", DbType="Int NOT NULL", UpdateCheck=UpdateCheck.Never)]
		public int ActivitySlipId
		{
			get
			{
				return this._ActivitySlipId;
			}
			set
			{
				if ((this._ActivitySlipId != value))
				{
					// Once the slip object is loaded or set, changing the raw id throws. Assign
					// ActivitySlip instead.
					if (this._ActivitySlip.HasLoadedOrAssignedValue)
					{
						throw new System.Data.Linq.ForeignKeyReferenceAlreadyHasValueException();
					}
					this.OnActivitySlipIdChanging(value);
					this.SendPropertyChanging();
					this._ActivitySlipId = value;
					this.SendPropertyChanged("ActivitySlipId");
					this.OnActivitySlipIdChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="FK_ActivitySlipTransactionLine_ActivitySlip", Storage="_ActivitySlip", ThisKey="ActivitySlipId", OtherKey="RecordID", IsForeignKey=true)]
		public PActivitySlip ActivitySlip
		{
			get
			{
				return this._ActivitySlip.Entity;
			}
			set
			{
				PActivitySlip previousValue = this._ActivitySlip.Entity;
				// Also proceeds when the reference was never loaded, so a first assignment of null
				// still marks it as assigned.
				if (((previousValue != value) 
							|| (this._ActivitySlip.HasLoadedOrAssignedValue == false)))
				{
					this.SendPropertyChanging();
					if ((previousValue != null))
					{
						// Cleared before removing this line from the old slip's collection, so any
						// nested set of ActivitySlip during that removal sees no previous value.
						this._ActivitySlip.Entity = null;
						previousValue.ActivitySlipTransactionLine.Remove(this);
					}
					this._ActivitySlip.Entity = value;
					if ((value != null))
					{
						value.ActivitySlipTransactionLine.Add(this);
						// Written to the backing field because the ActivitySlipId setter would
						// throw now that the reference holds a value. A slip that has not been
						// saved yields 0.
						this._ActivitySlipId = value.RecordID;
					}
					else
					{
						// The key is not nullable, so it falls back to 0 rather than null.
						this._ActivitySlipId = default(int);
					}
					this.SendPropertyChanged("ActivitySlip");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="FK_ActivitySlipTransactionLine_ActivitySlipTransaction", Storage="_ActivitySlipTransaction", ThisKey="ActivitySlipTransactionId", OtherKey="RecordID", IsForeignKey=true)]
		public PActivitySlipTransaction ActivitySlipTransaction
		{
			get
			{
				return this._ActivitySlipTransaction.Entity;
			}
			set
			{
				PActivitySlipTransaction previousValue = this._ActivitySlipTransaction.Entity;
				if (((previousValue != value) 
							|| (this._ActivitySlipTransaction.HasLoadedOrAssignedValue == false)))
				{
					this.SendPropertyChanging();
					if ((previousValue != null))
					{
						// Cleared first because PActivitySlipTransaction's detach callback sets
						// this property back to null. That nested call then finds previousValue
						// null, equal to value, with the reference already assigned, and does
						// nothing.
						this._ActivitySlipTransaction.Entity = null;
						previousValue.ActivitySlipTransactionLine.Remove(this);
					}
					this._ActivitySlipTransaction.Entity = value;
					if ((value != null))
					{
						// The reference is set before Add, so the attach callback's assignment of
						// this same transaction finds previousValue equal to value and returns
						// without effect.
						value.ActivitySlipTransactionLine.Add(this);
						// A transaction that has not been saved still has RecordID 0, so the id
						// becomes 0 rather than null.
						this._ActivitySlipTransactionId = value.RecordID;
					}
					else
					{
						this._ActivitySlipTransactionId = default(Nullable<int>);
					}
					this.SendPropertyChanged("ActivitySlipTransaction");
				}
			}
		}
		
		/// <summary>
		/// The handler delegates are excluded from serialization together with their subscribers.
		/// </summary>
		[field: NonSerialized]
		public event PropertyChangingEventHandler PropertyChanging;
		
		[field: NonSerialized]
		public event PropertyChangedEventHandler PropertyChanged;
		
		/// <summary>
		/// Raised before each field write so that a change tracker can record the original values.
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
#pragma warning restore 1591
