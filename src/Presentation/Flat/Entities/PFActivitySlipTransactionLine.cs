/*
 * Maps one row of the ActivitySlipTransactionLine table for LINQ to SQL as a child of both an
 * activity slip transaction and an activity slip. Each scalar setter returns early when the value
 * is unchanged and otherwise follows the same order: a partial Changing hook, PropertyChanging,
 * store, PropertyChanged, then a partial Changed hook. Each of the four decimal setters first
 * checks that the value fits the Decimal(19,6) column and turns any failure into a
 * HuxleyDataException. Each of the two foreign keys is paired with an EntityRef: the reference
 * setter moves this line between the parents' collections and copies the parent's RecordID into
 * the key, and the key setter throws once the reference is present.
 */
using System;
using System.Data;
using System.Data.Linq;
using System.Data.Linq.Mapping;
using System.Data.SqlTypes;
using System.ComponentModel;
using VALNEVIK.Huxley.API;

namespace VALNEVIK.Huxley.Presentation.Flat.Entities
{
	[Serializable]
	[global::System.Data.Linq.Mapping.TableAttribute(Name="ActivitySlipTransactionLine")]
	public partial class PFActivitySlipTransactionLine : INotifyPropertyChanging, INotifyPropertyChanged
	{
		
		/// <summary>
		/// Shared args with an empty property name, sent with every PropertyChanging event from
		/// this class.
		/// </summary>
		private static PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs(String.Empty);
		
		private int _RecordID;
		
		private Binary _ChangeCtr;
		
		private System.Nullable<decimal> _Amount;
		
		private System.Nullable<decimal> _Units;
		
		private System.Nullable<decimal> _CostOfSale;
		
		/// <summary>
		/// Not nullable, unlike the other amounts, matching the NOT NULL column; its setter
		/// therefore checks every value with no HasValue test.
		/// </summary>
		private decimal _PaidToEmployeeAmount;
		
		/// <summary>
		/// Nullable key, so a line may belong to no transaction.
		/// </summary>
		private System.Nullable<int> _ActivitySlipTransactionId;
		
		/// <summary>
		/// Non-nullable key; a line that is detached from its slip gets 0 here, not null.
		/// </summary>
		private int _ActivitySlipId;
		
		private EntityRef<PFActivitySlipTransaction> _ActivitySlipTransaction;
		
		private EntityRef<PFActivitySlip> _ActivitySlip;

    #region Extensibility Method Definitions
    partial void OnCreated();
    partial void OnRecordIDChanging(int value);
    partial void OnRecordIDChanged();
    partial void OnChangeCtrChanging(Binary value);
    partial void OnChangeCtrChanged();
    partial void OnAmountChanging(System.Nullable<decimal> value);
    partial void OnAmountChanged();
    partial void OnUnitsChanging(System.Nullable<decimal> value);
    partial void OnUnitsChanged();
    partial void OnCostOfSaleChanging(System.Nullable<decimal> value);
    partial void OnCostOfSaleChanged();
    partial void OnPaidToEmployeeAmountChanging(decimal value);
    partial void OnPaidToEmployeeAmountChanged();
    partial void OnActivitySlipTransactionIdChanging(System.Nullable<int> value);
    partial void OnActivitySlipTransactionIdChanged();
    partial void OnActivitySlipIdChanging(int value);
    partial void OnActivitySlipIdChanged();
    #endregion
		
		/// <summary>
		/// Both references start empty and are filled only by assignment or lazy loading.
		/// </summary>
		public PFActivitySlipTransactionLine()
		{
			this._ActivitySlipTransaction = default(EntityRef<PFActivitySlipTransaction>);
			this._ActivitySlip = default(EntityRef<PFActivitySlip>);
			OnCreated();
		}
		
		/// <summary>
		/// Identity key that the database generates; it is copied back after the insert.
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
		/// Rowversion used as this table's only concurrency check, re-read after every insert and
		/// update.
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
          
          // Null skips the check and is stored directly.
          if ((value.HasValue ))
          {
            try
            {
              // The conversion only decides whether to throw; its result is not used, so the field
              // receives value unchanged. Precision 19 with scale 6 leaves 13 digits before the
              // point, so 12345678901234 (14 digits) fails here.
              SqlDecimal Amount = SqlDecimal.ConvertToPrecScale(new SqlDecimal(value.Value), 19, 6);
            }
            catch(Exception ex)
            {
              // Any conversion error is wrapped with the integration-failure code, keeping the
              // original exception as its cause.
              throw new HuxleyDataException(VALNEVIK.Huxley.API.ExceptionCodes.E10012_Integration_Failure, ex);           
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
          
          if ((value.HasValue ))
          {
            try
            {
              // Same Decimal(19,6) fit check as Amount; only the possible exception matters.
              SqlDecimal units = SqlDecimal.ConvertToPrecScale(new SqlDecimal(value.Value), 19, 6);
            }
            catch(Exception ex)
            {
              throw new HuxleyDataException(VALNEVIK.Huxley.API.ExceptionCodes.E10012_Integration_Failure, ex);              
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
          
          if ((value.HasValue ))
          {
            try
            {
              // Same Decimal(19,6) fit check as Amount, applied to the cost of sale.
              SqlDecimal costOfSale = SqlDecimal.ConvertToPrecScale(new SqlDecimal(value.Value), 19, 6); 
            }
            catch(Exception ex)
            {
              throw new HuxleyDataException(VALNEVIK.Huxley.API.ExceptionCodes.E10012_Integration_Failure, ex);              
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
          // The check runs before the Changing hook and before any event, so a value that does not
          // fit leaves the field and the listeners untouched.
          try 
          {
            SqlDecimal paidEmpAmount = SqlDecimal.ConvertToPrecScale(new SqlDecimal(value), 19, 6);
          }
          catch(Exception ex)
          {
            throw new HuxleyDataException(VALNEVIK.Huxley.API.ExceptionCodes.E10012_Integration_Failure, ex);          
          }
          this.OnPaidToEmployeeAmountChanging(value);
					this.SendPropertyChanging();
					this._PaidToEmployeeAmount = value;
					this.SendPropertyChanged("PaidToEmployeeAmount");
					this.OnPaidToEmployeeAmountChanged();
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
					// While the transaction reference is loaded or assigned, the key can only
					// change through the ActivitySlipTransaction setter, which keeps the key and
					// the reference in agreement.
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
					// The same rule as for the transaction key: change the slip through the
					// ActivitySlip setter once that reference is loaded or assigned.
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
		
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="FK_ActivitySlipTransactionLine_ActivitySlipTransaction", Storage="_ActivitySlipTransaction", ThisKey="ActivitySlipTransactionId", OtherKey="RecordID", IsForeignKey=true)]
		public PFActivitySlipTransaction ActivitySlipTransaction
		{
			get
			{
				return this._ActivitySlipTransaction.Entity;
			}
			set
			{
				PFActivitySlipTransaction previousValue = this._ActivitySlipTransaction.Entity;
				// The body also runs on a first assignment, even of null, so the reference becomes
				// marked as assigned.
				if (((previousValue != value) 
							|| (this._ActivitySlipTransaction.HasLoadedOrAssignedValue == false)))
				{
					this.SendPropertyChanging();
					if ((previousValue != null))
					{
						// Clearing the reference before Remove means the transaction's detach
						// callback, which sets this property to null, finds null already stored
						// and does nothing further.
						this._ActivitySlipTransaction.Entity = null;
						previousValue.ActivitySlipTransactionLine.Remove(this);
					}
					this._ActivitySlipTransaction.Entity = value;
					if ((value != null))
					{
						// Add calls the transaction's attach callback, which sets this property to
						// value again; because value is already stored, that nested call is a
						// no-op. The key then takes the parent's RecordID, for example 7 gives
						// ActivitySlipTransactionId 7.
						value.ActivitySlipTransactionLine.Add(this);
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
		
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="FK_ActivitySlipTransactionLine_ActivitySlip", Storage="_ActivitySlip", ThisKey="ActivitySlipId", OtherKey="RecordID", IsForeignKey=true)]
		public PFActivitySlip ActivitySlip
		{
			get
			{
				return this._ActivitySlip.Entity;
			}
			set
			{
				PFActivitySlip previousValue = this._ActivitySlip.Entity;
				// The same reference-swap order as ActivitySlipTransaction: clear, remove from the
				// old slip, store, then add to the new slip.
				if (((previousValue != value) 
							|| (this._ActivitySlip.HasLoadedOrAssignedValue == false)))
				{
					this.SendPropertyChanging();
					if ((previousValue != null))
					{
						this._ActivitySlip.Entity = null;
						previousValue.ActivitySlipTransactionLine.Remove(this);
					}
					this._ActivitySlip.Entity = value;
					if ((value != null))
					{
						value.ActivitySlipTransactionLine.Add(this);
						this._ActivitySlipId = value.RecordID;
					}
					else
					{
						// The int key cannot be null, so detaching writes 0, which names no slip
						// if slip RecordIDs come from the identity seed.
						this._ActivitySlipId = default(int);
					}
					this.SendPropertyChanged("ActivitySlip");
				}
			}
		}
		
		/// <summary>
		/// Subscribers are not serialized with the line.
		/// </summary>
		[field: NonSerialized]
		public event PropertyChangingEventHandler PropertyChanging;
		
		[field: NonSerialized]
		public event PropertyChangedEventHandler PropertyChanged;
		
		/// <summary>
		/// Raised before each change; the args do not name a property.
		/// </summary>
		protected virtual void SendPropertyChanging()
		{
			if ((this.PropertyChanging != null))
			{
				this.PropertyChanging(this, emptyChangingEventArgs);
			}
		}
		
		/// <summary>
		/// Sends the name of the property that has just changed.
		/// </summary>
		protected virtual void SendPropertyChanged(String propertyName)
		{
			if ((this.PropertyChanged != null))
			{
				this.PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
			}
		}
	}
}
