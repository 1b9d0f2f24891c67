/*
 * Maps one row of the TaxTransactionComponent table for LINQ to SQL, holding a tax component's
 * amounts, thresholds, rate and links to its tax transaction, tax code, currency and account. Each
 * column setter does nothing when the value is unchanged. Otherwise it validates where needed,
 * raises PropertyChanging, stores the value and raises PropertyChanged, which lets a DataContext
 * track edits. Decimal setters check that the value fits SQL Decimal(19,6) before anything
 * changes. Key setters refuse edits once the related entity is loaded or assigned. Association
 * setters keep this row, the parent's TaxTransactionComponent collection and the stored key in
 * step, and both events are excluded from serialization.
 */
namespace VALNEVIK.Huxley.Presentation.Flat.Entities
{
    using System;
    using System.ComponentModel;
    using System.Data.Linq;
    using System.Data.Linq.Mapping;
    using System.Runtime.CompilerServices;
    using VALNEVIK.Huxley.API;

    /// <summary>
    /// Class to persist the data in to the data base.
    /// </summary>
    [System.Data.Linq.Mapping.TableAttribute(Name = "TaxTransactionComponent")]
    [Serializable]
    public class PFTaxTransactionComponent : INotifyPropertyChanging, INotifyPropertyChanged
    {
        /// <summary>
        /// Shared event arguments for property changing notifications.
        /// </summary>
        private static PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs(String.Empty);

        private int _RecordID;

        /// <summary>
        /// Holds the rowversion value. Because the column is marked IsVersion, LINQ to SQL compares
        /// it on update and delete for optimistic concurrency, and AutoSync.Always reloads it after
        /// every insert and update.
        /// </summary>
        private System.Data.Linq.Binary _ChangeCtr;

        private int _Type;

        private decimal _Amount;

        private decimal _AmountForeign;

        /// <summary>
        /// Stored as a double for the Float column, so unlike the decimal fields its setter applies
        /// no Decimal(19,6) range check.
        /// </summary>
        private double _Rate;

        private decimal _Threshold;

        private decimal _ThresholdForeign;

        private decimal _CalculatedTaxAmount;

        private decimal _TaxBasisAmount;

        private decimal _TaxBasisAmountForeign;

        private decimal _CalculatedTaxAmountForeign;

        private int _TaxTransactionId;

        private int _TaxCodeId;

        /// <summary>
        /// Nullable because the ForeignCurrencyId column allows NULL; a component can have no
        /// foreign currency.
        /// </summary>
        private System.Nullable<int> _ForeignCurrencyId;

        /// <summary>
        /// Nullable because the AccountId column allows NULL, and the Account setter resets it to
        /// null rather than 0.
        /// </summary>
        private System.Nullable<int> _AccountId;

        /// <summary>
        /// Wraps the related tax transaction; its HasLoadedOrAssignedValue flag is what the
        /// TaxTransactionId setter checks before allowing a raw key change.
        /// </summary>
        private EntityRef<PFTaxTransaction> _TaxTransaction;

        /// <summary>
        /// Related tax code row, kept in step with _TaxCodeId by the TaxCode setter.
        /// </summary>
        private EntityRef<PFTaxCode> _TaxCode;

        private EntityRef<PFCurrency> _Currency;

        /// <summary>
        /// Related account row, kept in step with _AccountId by the Account setter.
        /// </summary>
        private EntityRef<PFAccount> _Account;

        /// <summary>
        /// Gets or sets the Record Ids.
        /// </summary>
        [Column(UpdateCheck = UpdateCheck.Never, Storage = "_RecordID", DbType = "Int NOT NULL IDENTITY", AutoSync = AutoSync.OnInsert, IsPrimaryKey = true, IsDbGenerated = true)]
        public int RecordID
        {
            get
            {
                return this._RecordID;
            }

            // The database generates this identity value and AutoSync.OnInsert writes it back
            // after insert, so callers normally leave it unset on new rows.
            set
            {
                // Assigning the current value again returns early, so no events fire and the
                // change tracker sees no edit.
                if ((this._RecordID != value))
                {
                    // Raised before the write so a DataContext can capture the original values
                    // before the field is overwritten.
                    this.SendPropertyChanging();
                    this._RecordID = value;
                    this.SendPropertyChanged("RecordID");
                }
            }
        }

        /// <summary>
        /// Gets or sets the change control id.
        /// </summary>
        [Column(UpdateCheck = UpdateCheck.Never, Storage = "_ChangeCtr", AutoSync = AutoSync.Always, DbType = "rowversion NOT NULL", CanBeNull = false, IsDbGenerated = true, IsVersion = true)]
        public System.Data.Linq.Binary ChangeCtr
        {
            get
            {
                return this._ChangeCtr;
            }

            set
            {
                // Same guard-and-notify pattern as the other columns; the database normally
                // supplies this value, so application code rarely sets it.
                if ((this._ChangeCtr != value))
                {
                    this.SendPropertyChanging();
                    this._ChangeCtr = value;
                    this.SendPropertyChanged("ChangeCtr");
                }
            }
        }

        /// <summary>
        /// Gets or sets the component type id.
        /// </summary>
        [Column(UpdateCheck = UpdateCheck.Never, Storage = "_Type", DbType = "Int NOT NULL")]
        public int Type
        {
            get
            {
                return this._Type;
            }

            set
            {
                // An unchanged component type raises no notifications.
                if ((this._Type != value))
                {
                    this.SendPropertyChanging();
                    this._Type = value;
                    this.SendPropertyChanged("Type");
                }
            }
        }

        /// <summary>
        /// Gets or sets the Amount in functional Currency.
        /// </summary>
        [Column(UpdateCheck = UpdateCheck.Never, Storage = "_Amount", DbType = "Decimal(19,6) NOT NULL")]
        public decimal Amount
        {
            get
            {
                return this._Amount;
            }

            set
            {
                // Validation runs inside this branch but before SendPropertyChanging, so a
                // rejected value leaves the field untouched and raises no events.
                if ((this._Amount != value))
                {
                    // Decimal Range Validation
                    try
                    { 
                        // The converted result is thrown away; the call exists only to throw when
                        // the value cannot fit 19 digits with 6 after the point. That leaves at
                        // most 13 integer digits, so 12345678901234 (14 digits) fails, while the
                        // original unconverted value is what gets stored.
                        System.Data.SqlTypes.SqlDecimal.ConvertToPrecScale(new System.Data.SqlTypes.SqlDecimal(value), 19, 6);
                    }
                    catch (Exception ex)
                    {
                        // Any conversion failure is rethrown as HuxleyDataException with code
                        // HUXTOTALEXCEEDED, keeping the original exception as its inner exception.
                        throw new HuxleyDataException(ExceptionCodes.HUXTOTALEXCEEDED, ex);
                    }

                    this.SendPropertyChanging();
                    this._Amount = value;
                    this.SendPropertyChanged("Amount");
                }
            }
        }

        /// <summary>
        /// Gets or sets the amount in foreign currency.
        /// </summary>
        [Column(UpdateCheck = UpdateCheck.Never, Storage = "_AmountForeign", DbType = "Decimal(19,6) NOT NULL")]
        public decimal AmountForeign
        {
            get
            {
                return this._AmountForeign;
            }

            set
            {
                if ((this._AmountForeign != value))
                {
                    // Decimal Range Validation
                    try
                    {
                        // Same Decimal(19,6) check as Amount, applied to the foreign-currency
                        // figure before it can change.
                        System.Data.SqlTypes.SqlDecimal.ConvertToPrecScale(new System.Data.SqlTypes.SqlDecimal(value), 19, 6);
                    }
                    catch (Exception ex)
                    {
                        // Overflow of the foreign amount reports the same HUXTOTALEXCEEDED code as
                        // the functional amount, so callers cannot tell from the code alone which
                        // field failed.
                        throw new HuxleyDataException(ExceptionCodes.HUXTOTALEXCEEDED, ex);
                    }

                    this.SendPropertyChanging();
                    this._AmountForeign = value;
                    this.SendPropertyChanged("AmountForeign");
                }
            }
        }

        /// <summary>
        /// Gets or sets Rate.
        /// </summary>
        [Column(UpdateCheck = UpdateCheck.Never, Storage = "_Rate", DbType = "Float NOT NULL")]
        public double Rate
        {
            get
            {
                return this._Rate;
            }

            set
            {
                // Compared with != on doubles, so NaN never equals itself and assigning NaN always
                // raises notifications.
                if ((this._Rate != value))
                {
                    this.SendPropertyChanging();
                    this._Rate = value;
                    this.SendPropertyChanged("Rate");
                }
            }
        }

        /// <summary>
        /// Gets or sets Threshold amount in Functional currency.
        /// </summary>
        [Column(UpdateCheck = UpdateCheck.Never, Storage = "_Threshold", DbType = "Decimal(19,6) NOT NULL")]
        public decimal Threshold
        {
            get
            {
                return this._Threshold;
            }

            set
            {
                if ((this._Threshold != value))
                {
                    // Decimal Range Validation
                    try
                    {
                        // The threshold must also fit Decimal(19,6); a 14-digit integer part such
                        // as 10000000000000 is rejected here.
                        System.Data.SqlTypes.SqlDecimal.ConvertToPrecScale(new System.Data.SqlTypes.SqlDecimal(value), 19, 6);
                    }
                    catch (Exception ex)
                    {
                        throw new HuxleyDataException(ExceptionCodes.HUXTOTALEXCEEDED, ex);
                    }

                    this.SendPropertyChanging();
                    this._Threshold = value;
                    this.SendPropertyChanged("Threshold");
                }
            }
        }

        /// <summary>
        /// Gets or sets threshold amaount in foriegn currency.
        /// </summary>
        [Column(UpdateCheck = UpdateCheck.Never, Storage = "_ThresholdForeign", DbType = "Decimal(19,6) NOT NULL")]
        public decimal ThresholdForeign
        {
            get
            {
                return this._ThresholdForeign;
            }

            set
            {
                if ((this._ThresholdForeign != value))
                {
                    // Decimal Range Validation
                    try
                    {
                        // Foreign threshold gets the identical range check, done before any event
                        // is raised.
                        System.Data.SqlTypes.SqlDecimal.ConvertToPrecScale(new System.Data.SqlTypes.SqlDecimal(value), 19, 6);
                    }
                    catch (Exception ex)
                    {
                        throw new HuxleyDataException(ExceptionCodes.HUXTOTALEXCEEDED, ex);
                    }

                    this.SendPropertyChanging();
                    this._ThresholdForeign = value;
                    this.SendPropertyChanged("ThresholdForeign");
                }
            }
        }

        /// <summary>
        /// Gets or sets Calculated tax amount in Functional currency.
        /// </summary>
        [Column(UpdateCheck = UpdateCheck.Never, Storage = "_CalculatedTaxAmount", DbType = "Decimal(19,6) NOT NULL")]
        public decimal CalculatedTaxAmount
        {
            get
            {
                return this._CalculatedTaxAmount;
            }

            set
            {
                if ((this._CalculatedTaxAmount != value))
                {
                    // Decimal Range Validation
                    try
                    {
                        // Calculated tax is range-checked the same way, so a result too large for
                        // the column fails at assignment time rather than at SubmitChanges.
                        System.Data.SqlTypes.SqlDecimal.ConvertToPrecScale(new System.Data.SqlTypes.SqlDecimal(value), 19, 6);
                    }
                    catch (Exception ex)
                    {
                        throw new HuxleyDataException(ExceptionCodes.HUXTOTALEXCEEDED, ex);
                    }

                    this.SendPropertyChanging();
                    this._CalculatedTaxAmount = value;
                    this.SendPropertyChanged("CalculatedTaxAmount");
                }
            }
        }

        /// <summary>
        /// Gets or sets tax base amount in functional currency.
        /// </summary>
        [Column(UpdateCheck = UpdateCheck.Never, Storage = "_TaxBasisAmount", DbType = "Decimal(19,6) NOT NULL")]
        public decimal TaxBasisAmount
        {
            get
            {
                return this._TaxBasisAmount;
            }

            set
            {
                if ((this._TaxBasisAmount != value))
                {
                    // Decimal Range Validation
                    try
                    {
                        // Range check for the functional-currency tax base before it is stored.
                        System.Data.SqlTypes.SqlDecimal.ConvertToPrecScale(new System.Data.SqlTypes.SqlDecimal(value), 19, 6);
                    }
                    catch (Exception ex)
                    {
                        throw new HuxleyDataException(ExceptionCodes.HUXTOTALEXCEEDED, ex);
                    }

                    this.SendPropertyChanging();
                    this._TaxBasisAmount = value;
                    this.SendPropertyChanged("TaxBasisAmount");
                }
            }
        }

        /// <summary>
        /// Gets or sets tax base amount in foreign currency.
        /// </summary>
        [Column(UpdateCheck = UpdateCheck.Never, Storage = "_TaxBasisAmountForeign", DbType = "Decimal(19,6) NOT NULL")]
        public decimal TaxBasisAmountForeign
        {
            get
            {
                return this._TaxBasisAmountForeign;
            }

            set
            {
                if ((this._TaxBasisAmountForeign != value))
                {
                    // Decimal Range Validation
                    try
                    {
                        // Range check for the foreign-currency tax base; failures surface as
                        // HUXTOTALEXCEEDED.
                        System.Data.SqlTypes.SqlDecimal.ConvertToPrecScale(new System.Data.SqlTypes.SqlDecimal(value), 19, 6);
                    }
                    catch (Exception ex)
                    {
                        throw new HuxleyDataException(ExceptionCodes.HUXTOTALEXCEEDED, ex);
                    }

                    this.SendPropertyChanging();
                    this._TaxBasisAmountForeign = value;
                    this.SendPropertyChanged("TaxBasisAmountForeign");
                }
            }
        }

        /// <summary>
        /// Gets or sets calculated tax amount in foreign currency.
        /// </summary>
        [Column(UpdateCheck = UpdateCheck.Never, Storage = "_CalculatedTaxAmountForeign", DbType = "Decimal(19,6) NOT NULL")]
        public decimal CalculatedTaxAmountForeign
        {
            get
            {
                return this._CalculatedTaxAmountForeign;
            }

            set
            {
                if ((this._CalculatedTaxAmountForeign != value))
                {
                    // Decimal Range Validation
                    try
                    {
                        // Last of the decimal range checks; like the others it rejects values with
                        // more than 13 integer digits.
                        System.Data.SqlTypes.SqlDecimal.ConvertToPrecScale(new System.Data.SqlTypes.SqlDecimal(value), 19, 6);
                    }
                    catch (Exception ex)
                    {
                        throw new HuxleyDataException(ExceptionCodes.HUXTOTALEXCEEDED, ex);
                    }

                    this.SendPropertyChanging();
                    this._CalculatedTaxAmountForeign = value;
                    this.SendPropertyChanged("CalculatedTaxAmountForeign");
                }
            }
        }

        /// <summary>
        /// Gets or sets the value of taxtransactionid.
        /// </summary>
        [Column(UpdateCheck = UpdateCheck.Never, Storage = "_TaxTransactionId", DbType = "Int NOT NULL")]
        public int TaxTransactionId
        {
            get
            {
                return this._TaxTransactionId;
            }

            set
            {
                if ((this._TaxTransactionId != value))
                {
                    // Once the TaxTransaction reference has been loaded or assigned, the raw key
                    // cannot be edited on its own. Changing the parent must go through the
                    // TaxTransaction property, which updates this key itself.
                    if (this._TaxTransaction.HasLoadedOrAssignedValue)
                    {
                        throw new System.Data.Linq.ForeignKeyReferenceAlreadyHasValueException();
                    }
                    this.SendPropertyChanging();
                    this._TaxTransactionId = value;
                    this.SendPropertyChanged("TaxTransactionId");
                }
            }
        }

        /// <summary>
        /// Gets or sets tax code identifier.
        /// </summary>
        [Column(UpdateCheck = UpdateCheck.Never, Storage = "_TaxCodeId", DbType = "Int NOT NULL")]
        public int TaxCodeId
        {
            get
            {
                return this._TaxCodeId;
            }

            set
            {
                if ((this._TaxCodeId != value))
                {
                    // Same rule for the tax code: with TaxCode loaded or assigned, change the link
                    // through that property instead of this key.
                    if (this._TaxCode.HasLoadedOrAssignedValue)
                    {
                        throw new System.Data.Linq.ForeignKeyReferenceAlreadyHasValueException();
                    }
                    this.SendPropertyChanging();
                    this._TaxCodeId = value;
                    this.SendPropertyChanged("TaxCodeId");
                }
            }
        }

        /// <summary>
        /// Gets or sets Foreign currency identifier.
        /// </summary>
        [Column(UpdateCheck = UpdateCheck.Never, Storage = "_ForeignCurrencyId", DbType = "Int")]
        public System.Nullable<int> ForeignCurrencyId
        {
            get
            {
                return this._ForeignCurrencyId;
            }

            set
            {
                if ((this._ForeignCurrencyId != value))
                {
                    // Blocks editing the currency key while the Currency reference is loaded or
                    // assigned, even though the value may be null.
                    if (this._Currency.HasLoadedOrAssignedValue)
                    {
                        throw new System.Data.Linq.ForeignKeyReferenceAlreadyHasValueException();
                    }
                    this.SendPropertyChanging();
                    this._ForeignCurrencyId = value;
                    this.SendPropertyChanged("ForeignCurrencyId");
                }
            }
        }

        /// <summary>
        /// Gets or sets account Id.
        /// </summary>
        [Column(UpdateCheck = UpdateCheck.Never, Storage = "_AccountId", DbType = "Int")]
        public System.Nullable<int> AccountId
        {
            get
            {
                return this._AccountId;
            }

            set
            {
                if ((this._AccountId != value))
                {
                    // Blocks editing the account key while the Account reference is loaded or
                    // assigned; set Account instead.
                    if (this._Account.HasLoadedOrAssignedValue)
                    {
                        throw new System.Data.Linq.ForeignKeyReferenceAlreadyHasValueException();
                    }
                    this.SendPropertyChanging();
                    this._AccountId = value;
                    this.SendPropertyChanged("AccountId");
                }
            }
        }
        
        /// <summary>
        /// Gets or sets current Tax Trnasaction associated with PFTaxTransaction table.
        /// </summary>
        [Association(Name = "FK_TaxTransactionComponent_TaxTransaction", Storage = "_TaxTransaction", ThisKey = "TaxTransactionId", OtherKey = "RecordID", IsForeignKey = true)]
        public PFTaxTransaction TaxTransaction
        {
            get
            {
                return this._TaxTransaction.Entity;
            }

            set
            {
                // Reading Entity may trigger a deferred load of the parent when this object is
                // attached to a DataContext.
                PFTaxTransaction previousValue = this._TaxTransaction.Entity;
                // The second test lets the body run even when previous and new values match, as
                // long as nothing is loaded yet. For example, setting null on a fresh component
                // marks the reference as assigned and sets TaxTransactionId to 0.
                if (((previousValue != value) || (this._TaxTransaction.HasLoadedOrAssignedValue == false)))
                {
                    this.SendPropertyChanging();
                    if ((previousValue != null))
                    {
                        // The reference is cleared before the old parent's collection is told, so
                        // if Remove re-enters this setter it finds no previous parent and does not
                        // remove again.
                        this._TaxTransaction.Entity = null;
                        previousValue.TaxTransactionComponent.Remove(this);
                    }
                    // The reference is assigned before adding to the new parent, so the new
                    // parent's collection already sees this component linked to it.
                    this._TaxTransaction.Entity = value;
                    if ((value != null))
                    {
                        value.TaxTransactionComponent.Add(this);
                        // Copies the parent's current RecordID into the key so the stored foreign
                        // key matches the object link.
                        this._TaxTransactionId = value.RecordID;
                    }
                    else
                    {
                        // The key column is a non-null int, so detaching the parent leaves 0
                        // rather than null.
                        this._TaxTransactionId = default(int);
                    }

                    this.SendPropertyChanged("TaxTransaction");
                }
            }
        }

        /// <summary>
        /// Gets or sets current Tax code associated with PFTaxCode table.
        /// </summary>
        [Association(Name = "FK_TaxTransactionComponent_TaxCode", Storage = "_TaxCode", ThisKey = "TaxCodeId", OtherKey = "RecordID", IsForeignKey = true)]
        public PFTaxCode TaxCode
        {
            get
            {
                return this._TaxCode.Entity;
            }

            set
            {
                PFTaxCode previousValue = this._TaxCode.Entity;
                // Same two-part test as TaxTransaction: runs on a real change or on the first
                // assignment to an unloaded reference.
                if (((previousValue != value) || (this._TaxCode.HasLoadedOrAssignedValue == false)))
                {
                    this.SendPropertyChanging();
                    if ((previousValue != null))
                    {
                        this._TaxCode.Entity = null;
                        // Detaches this component from the previous tax code's
                        // TaxTransactionComponent collection after clearing the reference.
                        previousValue.TaxTransactionComponent.Remove(this);
                    }
                    this._TaxCode.Entity = value;
                    if ((value != null))
                    {
                        value.TaxTransactionComponent.Add(this);
                        // Keeps TaxCodeId equal to the assigned tax code's RecordID.
                        this._TaxCodeId = value.RecordID;
                    }
                    else
                    {
                        // The tax code key is non-nullable, so detaching resets it to 0.
                        this._TaxCodeId = default(int);
                    }

                    this.SendPropertyChanged("TaxCode");
                }
            }
        }
        
        /// <summary>
        /// Gets or sets foreign currency associated with PFCurrency table.
        /// </summary>
        [Association(Name = "FK_TaxTransactionComponent_ForeignCurrency", Storage = "_Currency", ThisKey = "ForeignCurrencyId", OtherKey = "RecordID", IsForeignKey = true)]
        public PFCurrency Currency
        {
            get
            {
                return this._Currency.Entity;
            }

            set
            {
                // Replaces the referenced currency only when it differs, raising both
                // notifications around the assignment.
                if ((this._Currency.Entity != value))
                {
                    this.SendPropertyChanging();
                    this._Currency.Entity = value;
                    this.SendPropertyChanged("Currency");
                }
            }
        }
       
        /// <summary>
        /// Gets or sets account associated with PFAccount table.
        /// </summary>
        [Association(Name = "FK_TaxTransactionComponent_Account", Storage = "_Account", ThisKey = "AccountId", OtherKey = "RecordID", IsForeignKey = true)]
        public PFAccount Account
        {
            get
            {
                return this._Account.Entity;
            }

            set
            {
                PFAccount previousValue = this._Account.Entity;
                // Same sync pattern as the other parents; an unloaded reference always lets the
                // body run.
                if (((previousValue != value) || (this._Account.HasLoadedOrAssignedValue == false)))
                {
                    this.SendPropertyChanging();
                    if ((previousValue != null))
                    {
                        this._Account.Entity = null;
                        // Removes this component from the previous account's
                        // TaxTransactionComponent collection.
                        previousValue.TaxTransactionComponent.Remove(this);
                    }
                    this._Account.Entity = value;
                    if ((value != null))
                    {
                        value.TaxTransactionComponent.Add(this);
                        // Keeps AccountId equal to the assigned account's RecordID.
                        this._AccountId = value.RecordID;
                    }
                    else
                    {
                        // AccountId is nullable, so detaching the account clears the key to null
                        // instead of 0.
                        this._AccountId = default(Nullable<int>);
                    }

                    this.SendPropertyChanged("Account");
                }
            }
        }

        /// <summary>
        /// Event which will be fired before a property value changes.
        /// </summary>
        [field: NonSerialized]
        public event PropertyChangingEventHandler PropertyChanging;

        /// <summary>
        /// Event which will be fired after a property value has changed.
        /// </summary>
        [field: NonSerialized]
        public event PropertyChangedEventHandler PropertyChanged;

        /// <summary>
        /// Initializes a new instance of the PFTaxTransactionComponent class.
        /// </summary>
        public PFTaxTransactionComponent()
        {
            // A default EntityRef reports no loaded or assigned value, so the key setters accept
            // changes until an association is set or loaded.
            this._TaxTransaction = default(EntityRef<PFTaxTransaction>);
            this._TaxCode = default(EntityRef<PFTaxCode>);
            this._Currency = default(EntityRef<PFCurrency>);
            this._Account = default(EntityRef<PFAccount>);
        }
        
        /// <summary>
        /// Sends a property changing event.
        /// </summary>
        protected virtual void SendPropertyChanging()
        {
            if ((this.PropertyChanging != null))
            {
                // Every changing notification uses the shared instance with an empty property
                // name, so handlers learn that something is about to change but not which
                // property.
                this.PropertyChanging(this, emptyChangingEventArgs);
            }
        }

        /// <summary>
        /// Sends a property changed event.
        /// </summary>
        /// <param name="propertyName">Name of property which changed</param>
        protected virtual void SendPropertyChanged(String propertyName)
        {
            // With no subscribers nothing is raised.
            if ((this.PropertyChanged != null))
            {
                // A fresh argument object carries the actual property name, unlike the changing
                // notification.
                this.PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
            }
        }
    }
}
