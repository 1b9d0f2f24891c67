/*
 * Defines LINQ to SQL entity classes for purchase-order lines and purchase-order line templates,
 * each property mapped to a database column or to a foreign-key association. Each column setter
 * follows one order: skip if the value is unchanged, validate it, call the Changing hook, raise
 * PropertyChanging, store it, raise PropertyChanged, then call the Changed hook. Each foreign-key
 * id is paired with an EntityRef association. The association setter keeps the id and the related
 * entity's back collection in step, and the id setter refuses a change once that association holds
 * a value. Template rows share the PurchaseOrderLineTemplate table, and the integer Type column
 * selects which template class a row becomes.
 */
namespace VALNEVIK.Huxley.Presentation.Entities
{
    using System;
    using System.Collections.Generic;
    using System.ComponentModel;
    using System.Data.Linq;
    using System.Diagnostics;

    using System.Data.Linq.Mapping;
    using System.Data.SqlTypes;

    using VALNEVIK.Huxley.API;


    using VALNEVIK.Huxley.PresentationDomain;


    /// <summary>
    /// Declares no members of its own, so every column, validation rule and association comes from
    /// PPurchaseOrderFinancialLine; it differs from that class only by its runtime type.
    /// </summary>
    [Serializable]
    public class PPurchaseOrderFreightLine : PPurchaseOrderFinancialLine
    {

        public PPurchaseOrderFreightLine()
        {
        }
    }

    [Serializable]
	public partial class PPurchaseOrderFinancialLine : PPurchaseOrderLineBase
    {		

		/// <summary>
		/// Nullable foreign-key ids. Null means the line has no account, job or tax transaction,
		/// and each id is kept in step with its EntityRef field below.
		/// </summary>
		private System.Nullable<int> _AccountId;
		/// <summary>
		/// Both amounts map to Decimal(19,6) columns, and their setters reject any value that
		/// cannot fit that precision and scale.
		/// </summary>
		private decimal _Amount;
		private decimal _AmountForeign;
		private System.Nullable<int> _JobId;
		private System.Nullable<int> _TaxTransactionId;
        
        /// <summary>
        /// Nullable, so a line may carry no date. A non-null value must fall within the SQL Server
        /// datetime range checked in the setter.
        /// </summary>
        private System.Nullable<System.DateTime> _Date;

        /// <summary>
        /// Holds the related PAccount once it is loaded or assigned. While it has a value,
        /// AccountId can only be changed through the Account property.
        /// </summary>
        private System.Data.Linq.EntityRef<PAccount> _Account;

        private System.Data.Linq.EntityRef<PJob> _Job;

        private System.Data.Linq.EntityRef<PTaxTransaction> _TaxTransaction;

        #region Extensibility Method Definitions
        /// <summary>
        /// Extension hooks for other parts of this partial class. Where no part implements one,
        /// calling it does nothing, so the setters below work without them.
        /// </summary>
        partial void OnCreated();
        partial void OnAccountIdChanging(System.Nullable<int> value);
        partial void OnAccountIdChanged();
        partial void OnAmountChanging(decimal value);
        partial void OnAmountChanged();
        partial void OnAmountForeignChanging(decimal value);
        partial void OnAmountForeignChanged();
        partial void OnJobIdChanging(System.Nullable<int> value);
        partial void OnJobIdChanged();
        partial void OnTaxTransactionIdChanging(System.Nullable<int> value);
        partial void OnTaxTransactionIdChanged();
        partial void OnDateChanging(System.Nullable<System.DateTime> value);
        partial void OnDateChanged();
        partial void OnAccountChanging(PAccount value);
        partial void OnAccountChanged();
        partial void OnJobChanging(PJob value);
        partial void OnJobChanged();
        partial void OnTaxTransactionChanging(PTaxTransaction value);
        partial void OnTaxTransactionChanged();
        #endregion

		public PPurchaseOrderFinancialLine()
		{
            // A default EntityRef has no loaded or assigned value, so the id setters accept
            // changes freely until an association is assigned or loaded.
            this._Account = default(EntityRef<PAccount>);
            this._Job = default(EntityRef<PJob>);
            this._TaxTransaction = default(EntityRef<PTaxTransaction>);
			// Runs after the references are reset, so an OnCreated implementation sees empty
			// associations.
			OnCreated();
		}


        /// <summary>
        /// Setting the raw id is allowed only while Account is empty. Once an account entity is
        /// attached, change the line's account through the Account property instead.
        /// </summary>
        [Column(Storage="_AccountId", DbType="Int")]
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
                    // If the id could change while _Account still held an entity, the id and the
                    // entity would point at different records. LINQ to SQL therefore throws here.
                    if (this._Account.HasLoadedOrAssignedValue)
                    {
                        throw new System.Data.Linq.ForeignKeyReferenceAlreadyHasValueException();
                    }
                    this.OnAccountIdChanging(value);
                    this.SendPropertyChanging();
                    this._AccountId = value;
                    this.SendPropertyChanged("AccountId");
                    this.OnAccountIdChanged();
                }
            }
        }
        
        /// <summary>
        /// Setting an equal value returns early, so no validation runs and no change events fire.
        /// </summary>
        [Column(Storage="_Amount", DbType="Decimal(19,6)")]
        public decimal Amount
        {
            get
            {
                return this._Amount;
            }
            set
            {
                if ((this._Amount != value))
                {
                    try
                    {
                        // The converted result is discarded; the call only tests whether the value
                        // fits 19 digits with 6 after the point, which leaves 13 digits before it.
                        // A value such as 12345678901234, which has 14 integer digits, fails here.
                        SqlDecimal.ConvertToPrecScale(new SqlDecimal(value), 19, 6);
                    }
                    catch (Exception e)
                    {
                        // Any failure from the fit test is rethrown as a HuxleyDataException with
                        // code IncompatibleDataType, the original exception attached. The field is
                        // left unchanged and no change events are raised.
                        throw new HuxleyDataException(ExceptionCodes.IncompatibleDataType, e);
                    }
                    this.OnAmountChanging(value);
                    this.SendPropertyChanging();
                    this._Amount = value;
                    this.SendPropertyChanged("Amount");
                    this.OnAmountChanged();
                }
            }
        }
        
        /// <summary>
        /// Uses the same fit test as Amount, run on its own, so one amount can be rejected while
        /// the other is accepted.
        /// </summary>
        [Column(Storage="_AmountForeign", DbType="Decimal(19,6)")]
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
                	try
                	{
						SqlDecimal.ConvertToPrecScale(new SqlDecimal(value), 19, 6);
                	}
                	catch(Exception e)
                	{
						throw new HuxleyDataException(ExceptionCodes.IncompatibleDataType, e);
                	}                    
                    this.OnAmountForeignChanging(value);
                    this.SendPropertyChanging();
                    this._AmountForeign = value;
                    this.SendPropertyChanged("AmountForeign");
                    this.OnAmountForeignChanged();
                }
            }
        }
        
        /// <summary>
        /// Guarded like AccountId, but against the Job association.
        /// </summary>
        [Column(Storage="_JobId", DbType="Int")]
        public System.Nullable<int> JobId
        {
            get
            {
                return this._JobId;
            }
            set
            {
                if ((this._JobId != value))
                {
                    if (this._Job.HasLoadedOrAssignedValue)
                    {
                        throw new System.Data.Linq.ForeignKeyReferenceAlreadyHasValueException();
                    }
                    this.OnJobIdChanging(value);
                    this.SendPropertyChanging();
                    this._JobId = value;
                    this.SendPropertyChanged("JobId");
                    this.OnJobIdChanged();
                }
            }
        }
        
        /// <summary>
        /// Guarded like AccountId, but against the TaxTransaction association.
        /// </summary>
        [Column(Storage="_TaxTransactionId", DbType="Int")]
        public System.Nullable<int> TaxTransactionId
        {
            get
            {
                return this._TaxTransactionId;
            }
            set
            {
                if ((this._TaxTransactionId != value))
                {
                    if (_TaxTransaction.HasLoadedOrAssignedValue)
                    {
                        throw new System.Data.Linq.ForeignKeyReferenceAlreadyHasValueException();
                    }
                    this.OnTaxTransactionIdChanging(value);
                    this.SendPropertyChanging();
                    this._TaxTransactionId = value;
                    this.SendPropertyChanged("TaxTransactionId");
                    this.OnTaxTransactionIdChanged();
                }
            }
        }
        
        [Column(Storage="_Date", DbType="DateTime")]
        public System.Nullable<System.DateTime> Date
        {
            get
            {
                return this._Date;
            }
            set
            {
                if ((this._Date != value))
                {
					// Null skips the range check, so clearing the date always succeeds once the
					// value differs from the current one.
					if(value.HasValue)
					{
                        // SqlDateTime's range is narrower than DateTime's, so values the database
                        // column could not store are rejected before they are assigned. For
                        // example, default(DateTime) lies below SqlDateTime.MinValue and throws.
                        if (value.Value < (DateTime)SqlDateTime.MinValue || value.Value > (DateTime)SqlDateTime.MaxValue)
                        {
                            // The rejected value is passed in the argument array, presumably so
                            // the message can report it; the field keeps its previous value.
                            throw new HuxleyDataException(ExceptionCodes.IncompatibleDataType, "Invalid Date", new object[] {value});
                        }
					}
                    this.OnDateChanging(value);
                    this.SendPropertyChanging();
                    this._Date = value;
                    this.SendPropertyChanged("Date");
                    this.OnDateChanged();
                }
            }
        }

        /// <summary>
        /// Sets the Account entity and keeps AccountId and the account's PurchaseOrderLine
        /// collection consistent with it.
        /// </summary>
        [Association(Name="FK_PurchaseOrderLine_Account", Storage="_Account", ThisKey="AccountId", OtherKey="RecordID", IsForeignKey=true)]
        public PAccount Account
        {
            get
            {
                return this._Account.Entity;
            }
            set
            {
                PAccount previousValue = this._Account.Entity;
                // The second test lets the first assignment go through even when the value equals
                // the current entity (for example null), which marks the reference as assigned and
                // locks AccountId.
                if (((previousValue != value) 
                            || (this._Account.HasLoadedOrAssignedValue == false)))
                {
                    this.OnAccountChanging(value);
                    this.SendPropertyChanging();
                    if ((previousValue != null))
                    {
                        // Clearing the entity before removing this line from the old account's
                        // collection means that if the removal assigns this property back to null,
                        // the setter sees no change and does not loop.
                        this._Account.Entity = null;
                        previousValue.PurchaseOrderLine.Remove(this);
                    }
                    // The new entity is stored before it is added to the new account's collection,
                    // so any callback from that Add already sees this line pointing at the new
                    // account.
                    this._Account.Entity = value;
                    if ((value != null))
                    {
                        value.PurchaseOrderLine.Add(this);
                        // Copies the account's RecordID into the foreign key directly, bypassing
                        // the AccountId setter, which would throw now that the reference has a
                        // value.
                        this._AccountId = value.RecordID;
                    }
                    else
                    {
                        // Assigning null detaches the account and also clears the foreign key, so
                        // the line is saved with no account.
                        this._AccountId = default(Nullable<int>);
                    }
                    // Only the Account change is announced; the AccountId it wrote is not raised
                    // as a separate property change.
                    this.SendPropertyChanged("Account");
                    this.OnAccountChanged();
                }
            }
        }
        
        /// <summary>
        /// Same pattern as Account: updates the job's PurchaseOrderLine collection and writes JobId
        /// directly.
        /// </summary>
        [Association(Name="FK_PurchaseOrderLine_Job", Storage="_Job", ThisKey="JobId", OtherKey="RecordID", IsForeignKey=true)]
        public PJob Job
        {
            get
            {
                return this._Job.Entity;
            }
            set
            {
                PJob previousValue = this._Job.Entity;
                if (((previousValue != value) 
                            || (this._Job.HasLoadedOrAssignedValue == false)))
                {
                    this.OnJobChanging(value);
                    this.SendPropertyChanging();
                    if ((previousValue != null))
                    {
                        this._Job.Entity = null;
                        previousValue.PurchaseOrderLine.Remove(this);
                    }
                    this._Job.Entity = value;
                    if ((value != null))
                    {
                        value.PurchaseOrderLine.Add(this);
                        this._JobId = value.RecordID;
                    }
                    else
                    {
                        this._JobId = default(Nullable<int>);
                    }
                    this.SendPropertyChanged("Job");
                    this.OnJobChanged();
                }
            }
        }
        
        /// <summary>
        /// Same pattern as Account, but for the tax transaction and TaxTransactionId.
        /// </summary>
        [Association(Name="FK_PurchaseOrderLine_TaxTransaction", Storage="_TaxTransaction", ThisKey="TaxTransactionId", OtherKey="RecordID", IsForeignKey=true)]
        public PTaxTransaction TaxTransaction
        {
            get
            {
                return this._TaxTransaction.Entity;
            }
            set
            {
                PTaxTransaction previousValue = this._TaxTransaction.Entity;
                if (((previousValue != value) 
                            || (this._TaxTransaction.HasLoadedOrAssignedValue == false)))
                {
                    this.OnTaxTransactionChanging(value);
                    this.SendPropertyChanging();
                    if ((previousValue != null))
                    {
                        this._TaxTransaction.Entity = null;
                        previousValue.PurchaseOrderLine.Remove(this);
                    }
                    this._TaxTransaction.Entity = value;
                    if ((value != null))
                    {
                        value.PurchaseOrderLine.Add(this);
                        this._TaxTransactionId = value.RecordID;
                    }
                    else
                    {
                        this._TaxTransactionId = default(Nullable<int>);
                    }
                    this.SendPropertyChanged("TaxTransaction");
                    this.OnTaxTransactionChanged();
                }
            }
        }
    }

    /// <summary>
    /// Like the freight line, adds nothing to PPurchaseOrderFinancialLine and is told apart only by
    /// its type.
    /// </summary>
    [Serializable]
    public class PPurchaseOrderAdjustmentLine : PPurchaseOrderFinancialLine
    {

        public PPurchaseOrderAdjustmentLine()
        {
        }
    }

    [Table(Name="PurchaseOrderLineTemplate")]
    [InheritanceMapping(Code="3", Type=typeof(PPurchaseOrderSubTotalLineTemplate))]
    [InheritanceMapping(Code="2", Type=typeof(PPurchaseOrderHeaderLineTemplate))]
    [InheritanceMapping(Code="9", Type=typeof(PPurchaseOrderProfessionalLineTemplate))]
    [InheritanceMapping(Code="4", Type=typeof(PPurchaseOrderFinancialLineTemplate))]
    [InheritanceMapping(Code="1", Type=typeof(PPurchaseOrderLineTemplateBase), IsDefault=true)]
    [InheritanceMapping(Code="5", Type=typeof(PPurchaseOrderLineTemplate))]
    [InheritanceMapping(Code="6", Type=typeof(PPurchaseOrderFreightLineTemplate))]
    [InheritanceMapping(Code="7", Type=typeof(PPurchaseOrderItemLineTemplate))]
    [InheritanceMapping(Code="8", Type=typeof(PPurchaseOrderMiscellaneousLineTemplate))]
    [Serializable]
    public partial class PPurchaseOrderLineTemplateBase : INotifyPropertyChanging, INotifyPropertyChanged
    {
        /// <summary>
        /// One shared instance with an empty property name is reused for every PropertyChanging
        /// event, so handlers cannot learn from it which property is about to change.
        /// </summary>
        private static PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs(String.Empty);

        /// <summary>
        /// Protected rather than private, so derived template classes can read or set the key field
        /// without going through the property and its events.
        /// </summary>
        protected int _RecordID;

        /// <summary>
        /// Row-version value produced by the database. It is the column used to detect that a row
        /// changed since it was read.
        /// </summary>
        private System.Data.Linq.Binary _ChangeCtr;

        private int _Type;

        private string _Description;

        private int _ParentPurchaseOrderTemplateId;

        private System.Nullable<int> _ActivityId;
	    
	    private int _LineNumber;
        
        private System.Data.Linq.EntityRef<PPurchaseOrderTemplate> _PurchaseOrderTemplate;

        private System.Data.Linq.EntityRef<PActivity> _Activity;

        /// <summary>
        /// Resets both associations to empty, so the ParentPurchaseOrderTemplateId and ActivityId
        /// setters accept changes until a related entity is attached.
        /// </summary>
        public PPurchaseOrderLineTemplateBase()
        {
            this._PurchaseOrderTemplate = default(EntityRef<PPurchaseOrderTemplate>);
            this._Activity = default(EntityRef<PActivity>);
            this.OnCreated();
        }
        
        /// <summary>
        /// Database identity key: AutoSync.OnInsert copies the generated value back into _RecordID
        /// after an insert, so new templates read 0 until submitted.
        /// </summary>
        [Column(Storage="_RecordID", AutoSync=AutoSync.OnInsert, DbType="Int NOT NULL IDENTITY", IsPrimaryKey=true, IsDbGenerated=true, UpdateCheck=UpdateCheck.Never)]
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
        /// IsVersion marks this rowversion as the concurrency token, and AutoSync.Always refreshes
        /// it after every insert and update. Code should not set it.
        /// </summary>
        [Column(Storage="_ChangeCtr", AutoSync=AutoSync.Always, DbType="rowversion NOT NULL", CanBeNull=false, IsDbGenerated=true, IsVersion=true, UpdateCheck=UpdateCheck.Never)]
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

        /// <summary>
        /// Discriminator for the InheritanceMapping attributes on this class. When rows are read,
        /// Type picks the class, for example 6 gives PPurchaseOrderFreightLineTemplate and 4 gives
        /// PPurchaseOrderFinancialLineTemplate. Any unmapped value falls back to this base class,
        /// because code 1 is marked IsDefault.
        /// </summary>
        [Column(Storage="_Type", DbType="Int NOT NULL", UpdateCheck=UpdateCheck.Never, IsDiscriminator=true)]
        public int Type
        {
            get
            {
                return this._Type;
            }
            set
            {
                if ((this._Type != value))
                {
                    this.OnTypeChanging(value);
                    this.SendPropertyChanging();
                    this._Type = value;
                    this.SendPropertyChanged("Type");
                    this.OnTypeChanged();
                }
            }
        }
        
        /// <summary>
        /// The setter does not check the NVarChar(255) length, so an overlong description is not
        /// rejected here.
        /// </summary>
        [Column(Storage="_Description", DbType="NVarChar(255)", UpdateCheck=UpdateCheck.Never)]
        public string Description
        {
            get
            {
                return this._Description;
            }
            set
            {
                if ((this._Description != value))
                {
                    this.OnDescriptionChanging(value);
                    this.SendPropertyChanging();
                    this._Description = value;
                    this.SendPropertyChanged("Description");
                    this.OnDescriptionChanged();
                }
            }
        }

        /// <summary>
        /// A non-nullable foreign key to the owning template. It can be changed directly only while
        /// PurchaseOrderTemplate holds no entity.
        /// </summary>
        [Column(Storage="_ParentPurchaseOrderTemplateId", DbType="Int NOT NULL", UpdateCheck=UpdateCheck.Never)]
        public int ParentPurchaseOrderTemplateId
        {
            get
            {
                return this._ParentPurchaseOrderTemplateId;
            }
            set
            {
                if ((this._ParentPurchaseOrderTemplateId != value))
                {
                    // Keeps the raw id from drifting away from an attached PPurchaseOrderTemplate.
                    // Once the template is attached, reassign the PurchaseOrderTemplate property
                    // instead.
                    if (this._PurchaseOrderTemplate.HasLoadedOrAssignedValue)
                    {
                        throw new System.Data.Linq.ForeignKeyReferenceAlreadyHasValueException();
                    }
                    this.OnParentPurchaseOrderTemplateIdChanging(value);
                    this.SendPropertyChanging();
                    this._ParentPurchaseOrderTemplateId = value;
                    this.SendPropertyChanged("ParentPurchaseOrderTemplateId");
                    this.OnParentPurchaseOrderTemplateIdChanged();
                }
            }
        }

        /// <summary>
        /// Optional link to an activity. It is guarded by the Activity reference the same way the
        /// other foreign keys are guarded.
        /// </summary>
        [Column(Storage="_ActivityId", DbType="Int", UpdateCheck=UpdateCheck.Never)]
        public System.Nullable<int> ActivityId
        {
            get
            {
                return this._ActivityId;
            }
            set
            {
                if ((this._ActivityId != value))
                {
                    if (this._Activity.HasLoadedOrAssignedValue)
                    {
                        throw new System.Data.Linq.ForeignKeyReferenceAlreadyHasValueException();
                    }
                    this.OnActivityIdChanging(value);
                    this.SendPropertyChanging();
                    this._ActivityId = value;
                    this.SendPropertyChanged("ActivityId");
                    this.OnActivityIdChanged();
                }
            }
        }
        
        /// <summary>
        /// Plain integer with no range or uniqueness check in this setter.
        /// </summary>
        [Column(Storage="_LineNumber", DbType="Int NOT NULL", UpdateCheck=UpdateCheck.Never)]
        public int LineNumber
        {
            get
            {
                return this._LineNumber;
            }
            set
            {
                if ((this._LineNumber != value))
                {
                    this.OnLineNumberChanging(value);
                    this.SendPropertyChanging();
                    this._LineNumber = value;
                    this.SendPropertyChanged("LineNumber");
                    this.OnLineNumberChanged();
                }
            }
        }

        /// <summary>
        /// Moves the line template between parent templates, updating both parents'
        /// PurchaseOrderLineTemplate collections and the foreign key.
        /// </summary>
        [Association(Name="FK_PurchaseOrderLineTemplate_PurchaseOrderTemplate", Storage="_PurchaseOrderTemplate", ThisKey="ParentPurchaseOrderTemplateId", OtherKey="RecordID", IsForeignKey=true)]
        public PPurchaseOrderTemplate PurchaseOrderTemplate
        {
            get
            {
                return this._PurchaseOrderTemplate.Entity;
            }
            set
            {
                PPurchaseOrderTemplate previousValue = this._PurchaseOrderTemplate.Entity;
                // As in the other association setters, the HasLoadedOrAssignedValue test lets the
                // first assignment through even when the value is unchanged.
                if (((previousValue != value) 
                            || (this._PurchaseOrderTemplate.HasLoadedOrAssignedValue == false)))
                {
                    this.OnPurchaseOrderTemplateChanging(value);
                    this.SendPropertyChanging();
                    if ((previousValue != null))
                    {
                        // Clearing the entity first means a callback from Remove that sets this
                        // property to null finds nothing to change.
                        this._PurchaseOrderTemplate.Entity = null;
                        previousValue.PurchaseOrderLineTemplate.Remove(this);
                    }
                    this._PurchaseOrderTemplate.Entity = value;
                    if ((value != null))
                    {
                        value.PurchaseOrderLineTemplate.Add(this);
                        // Written to the field rather than through ParentPurchaseOrderTemplateId,
                        // whose setter would throw now that the reference holds an entity.
                        this._ParentPurchaseOrderTemplateId = value.RecordID;
                    }
                    else
                    {
                        // The column is a non-nullable int, so detaching the parent writes 0
                        // rather than null.
                        this._ParentPurchaseOrderTemplateId = default(int);
                    }
                    this.SendPropertyChanged("PurchaseOrderTemplate");
                    this.OnPurchaseOrderTemplateChanged();
                }
            }
        }

        /// <summary>
        /// Unlike the other association setters, this one does not touch ActivityId or any
        /// collection on PActivity. Assigning an activity here changes only the entity reference.
        /// </summary>
        [Association(Name="FK_PurchaseOrderLineTemplate_Activity", Storage="_Activity", ThisKey="ActivityId", OtherKey="RecordID", IsForeignKey=true)]
        public PActivity Activity
        {
            get
            {
                return this._Activity.Entity;
            }
            set
            {
                PActivity previousValue = this._Activity.Entity;
                // Only an actual change of entity is acted on, so a first assignment of null to an
                // empty reference is skipped and the reference stays unassigned.
                if ((previousValue != value))
                {
                    this.OnActivityChanging(value);
                    this.SendPropertyChanging();
                    this._Activity.Entity = value;
                    this.SendPropertyChanged("Activity");
                    this.OnActivityChanged();
                }
            }
        }
        
        /// <summary>
        /// The backing delegate fields are excluded from serialization, so subscribers are not
        /// carried along. After deserialization both events start out null, which the Send methods
        /// check for.
        /// </summary>
        [field: NonSerialized]
        public event PropertyChangingEventHandler PropertyChanging;

        [field: NonSerialized]
        public event PropertyChangedEventHandler PropertyChanged;

        /// <summary>
        /// Protected and virtual so derived template classes raise their own property changes
        /// through the same events.
        /// </summary>
        protected virtual void SendPropertyChanging()
        {
            if ((this.PropertyChanging != null))
            {
                // Always passes the shared empty-name arguments rather than the name of the
                // changing property.
                this.PropertyChanging(this, emptyChangingEventArgs);
            }
        }

        protected virtual void SendPropertyChanged(String propertyName)
        {
            if ((this.PropertyChanged != null))
            {
                // A new PropertyChangedEventArgs is allocated for each raise, carrying the
                // property name passed in by the setter.
                this.PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
            }
        }

        #region Extensibility Method Definitions

        /// <summary>
        /// Hooks for other parts of this partial class, called in the order the setters use.
        /// </summary>
        partial void OnCreated();

        partial void OnRecordIDChanging(int value);
        partial void OnRecordIDChanged();
        partial void OnChangeCtrChanging(System.Data.Linq.Binary value);
        partial void OnChangeCtrChanged();
        partial void OnTypeChanging(int value);
        partial void OnTypeChanged();
        partial void OnDescriptionChanging(string value);
        partial void OnDescriptionChanged();
        partial void OnParentPurchaseOrderTemplateIdChanging(int value);
        partial void OnParentPurchaseOrderTemplateIdChanged();
        partial void OnActivityIdChanging(System.Nullable<int> value);
        partial void OnActivityIdChanged();
        partial void OnLineNumberChanging(int value);
        partial void OnLineNumberChanged();
        partial void OnPurchaseOrderTemplateChanging(PPurchaseOrderTemplate value);
        partial void OnPurchaseOrderTemplateChanged();
        partial void OnActivityChanging(PActivity value);
        partial void OnActivityChanged();
        #endregion
    }

    [Serializable]
    public partial class PPurchaseOrderFinancialLineTemplate : PPurchaseOrderLineTemplateBase
    {

        /// <summary>
        /// Same columns as the financial line, except that the template links to a tax code where a
        /// line links to a tax transaction.
        /// </summary>
        private System.Nullable<int> _AccountId;
        private decimal _Amount;
        private decimal _AmountForeign;
        private System.Nullable<int> _JobId;
        
        /// <summary>
        /// Guarded against the TaxCode reference in the same way the other ids are guarded against
        /// their references.
        /// </summary>
        private System.Nullable<int> _TaxCodeId;
        
        private System.Nullable<System.DateTime> _Date;

        private System.Data.Linq.EntityRef<PAccount> _Account;

        private System.Data.Linq.EntityRef<PJob> _Job;

        private System.Data.Linq.EntityRef<PTaxCode> _TaxCode;
        #region Extensibility Method Definitions

        partial void OnCreated();

        partial void OnAccountIdChanging(System.Nullable<int> value);
        partial void OnAccountIdChanged();
        partial void OnAmountChanging(decimal value);
        partial void OnAmountChanged();
        partial void OnAmountForeignChanging(decimal value);
        partial void OnAmountForeignChanged();
        partial void OnJobIdChanging(System.Nullable<int> value);
        partial void OnJobIdChanged();
        partial void OnTaxCodeIdChanging(System.Nullable<int> value);
        partial void OnTaxCodeIdChanged();
        partial void OnDateChanging(System.Nullable<System.DateTime> value);
        partial void OnDateChanged();
        partial void OnAccountChanging(PAccount value);
        partial void OnAccountChanged();
        partial void OnJobChanging(PJob value);
        partial void OnJobChanged();
        partial void OnTaxCodeChanging(PTaxCode value);
        partial void OnTaxCodeChanged();

        #endregion

        /// <summary>
        /// Runs the base constructor first, so both this class and the base class call their own
        /// OnCreated hook.
        /// </summary>
        public PPurchaseOrderFinancialLineTemplate()
        {
            this._Account = default(EntityRef<PAccount>);
            this._Job = default(EntityRef<PJob>);
            this._TaxCode = default(EntityRef<PTaxCode>);
            this.OnCreated();
        }

        [Column(Storage="_AccountId", DbType="Int")]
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
                    if (this._Account.HasLoadedOrAssignedValue)
                    {
                        throw new System.Data.Linq.ForeignKeyReferenceAlreadyHasValueException();
                    }
                    this.OnAccountIdChanging(value);
                    this.SendPropertyChanging();
                    this._AccountId = value;
                    this.SendPropertyChanged("AccountId");
                    this.OnAccountIdChanged();
                }
            }
        }
        
        /// <summary>
        /// Fit test identical to the line class: a value must fit Decimal(19,6), with at most 13
        /// digits before the point, or it is rethrown as IncompatibleDataType.
        /// </summary>
        [Column(Storage="_Amount", DbType="Decimal(19,6)")]
        public decimal Amount
        {
            get
            {
                return this._Amount;
            }
            set
            {
                if ((this._Amount != value))
                {
                    try
                    {
                        SqlDecimal.ConvertToPrecScale(new SqlDecimal(value), 19, 6);
                    }
                    catch (Exception e)
                    {
                        throw new HuxleyDataException(ExceptionCodes.IncompatibleDataType, e);
                    }
                    this.OnAmountChanging(value);
                    this.SendPropertyChanging();
                    this._Amount = value;
                    this.SendPropertyChanged("Amount");
                    this.OnAmountChanged();
                }
            }
        }
        
        /// <summary>
        /// Checked independently of Amount, with the same 19,6 limits.
        /// </summary>
        [Column(Storage="_AmountForeign", DbType="Decimal(19,6)")]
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
                    try
                    {
                        SqlDecimal.ConvertToPrecScale(new SqlDecimal(value), 19, 6);
                    }
                    catch (Exception e)
                    {
                        throw new HuxleyDataException(ExceptionCodes.IncompatibleDataType, e);
                    }
                    this.OnAmountForeignChanging(value);
                    this.SendPropertyChanging();
                    this._AmountForeign = value;
                    this.SendPropertyChanged("AmountForeign");
                    this.OnAmountForeignChanged();
                }
            }
        }
        
        [Column(Storage="_JobId", DbType="Int")]
        public System.Nullable<int> JobId
        {
            get
            {
                return this._JobId;
            }
            set
            {
                if ((this._JobId != value))
                {
                    if (this._Job.HasLoadedOrAssignedValue)
                    {
                        throw new System.Data.Linq.ForeignKeyReferenceAlreadyHasValueException();
                    }
                    this.OnJobIdChanging(value);
                    this.SendPropertyChanging();
                    this._JobId = value;
                    this.SendPropertyChanged("JobId");
                    this.OnJobIdChanged();
                }
            }
        }
        
        /// <summary>
        /// TaxCodeId can be changed directly only while no PTaxCode is loaded or assigned.
        /// </summary>
        [Column(Storage="_TaxCodeId", DbType="Int")]
        public System.Nullable<int> TaxCodeId
        {
            get
            {
                return this._TaxCodeId;
            }
            set
            {
                if ((this._TaxCodeId != value))
                {
                    if (this._TaxCode.HasLoadedOrAssignedValue)
                    {
                        throw new System.Data.Linq.ForeignKeyReferenceAlreadyHasValueException();
                    }
                    this.OnTaxCodeIdChanging(value);
                    this.SendPropertyChanging();
                    this._TaxCodeId = value;
                    this.SendPropertyChanged("TaxCodeId");
                    this.OnTaxCodeIdChanged();
                }
            }
        }
        
                
        [Column(Storage="_Date", DbType="DateTime")]        
        public System.Nullable<System.DateTime> Date
        {
            get
            {
                return this._Date;
            }
            set
            {                
                if ((this._Date != value))
                {
					if(value.HasValue)
					{
                        // Non-null dates outside SqlDateTime's range are rejected before any hook
                        // or event runs; null always passes.
                        if (value.Value < (DateTime)SqlDateTime.MinValue || value.Value > (DateTime)SqlDateTime.MaxValue)
                        {
                            throw new HuxleyDataException(ExceptionCodes.IncompatibleDataType, "Invalid Date", new object[] {value});
                        }
					}
                    this.OnDateChanging(value);
                    this.SendPropertyChanging();
                    this._Date = value;
                    this.SendPropertyChanged("Date");
                    this.OnDateChanged();
                }
            }
        }

        /// <summary>
        /// Keeps the account's PurchaseOrderLineTemplate collection and AccountId consistent with
        /// the assigned account, following the same order as the line class.
        /// </summary>
        [Association(Name="FK_PurchaseOrderLineTemplate_Account", Storage="_Account", ThisKey="AccountId", OtherKey="RecordID", IsForeignKey=true)]
        public PAccount Account
        {
            get
            {
                return this._Account.Entity;
            }
            set
            {
                PAccount previousValue = this._Account.Entity;
                if (((previousValue != value) 
                            || (this._Account.HasLoadedOrAssignedValue == false)))
                {
                    this.OnAccountChanging(value);
                    this.SendPropertyChanging();
                    if ((previousValue != null))
                    {
                        this._Account.Entity = null;
                        // The entity is cleared before removal so that a callback reassigning this
                        // property to null finds no change.
                        previousValue.PurchaseOrderLineTemplate.Remove(this);
                    }
                    this._Account.Entity = value;
                    if ((value != null))
                    {
                        value.PurchaseOrderLineTemplate.Add(this);
                        this._AccountId = value.RecordID;
                    }
                    else
                    {
                        this._AccountId = default(Nullable<int>);
                    }
                    this.SendPropertyChanged("Account");
                    this.OnAccountChanged();
                }
            }
        }

        /// <summary>
        /// Same sequence as Account for the job and its PurchaseOrderLineTemplate collection.
        /// </summary>
        [Association(Name="FK_PurchaseOrderLineTemplate_Job", Storage="_Job", ThisKey="JobId", OtherKey="RecordID", IsForeignKey=true)]
        public PJob Job
        {
            get
            {
                return this._Job.Entity;
            }
            set
            {
                PJob previousValue = this._Job.Entity;
                if (((previousValue != value) 
                            || (this._Job.HasLoadedOrAssignedValue == false)))
                {
                    this.OnJobChanging(value);
                    this.SendPropertyChanging();
                    if ((previousValue != null))
                    {
                        this._Job.Entity = null;
                        previousValue.PurchaseOrderLineTemplate.Remove(this);
                    }
                    this._Job.Entity = value;
                    if ((value != null))
                    {
                        value.PurchaseOrderLineTemplate.Add(this);
                        this._JobId = value.RecordID;
                    }
                    else
                    {
                        this._JobId = default(Nullable<int>);
                    }
                    this.SendPropertyChanged("Job");
                    this.OnJobChanged();
                }
            }
        }

        /// <summary>
        /// Same sequence as Account for the tax code, writing TaxCodeId directly.
        /// </summary>
        [Association(Name="FK_PurchaseOrderLineTemplate_TaxCode", Storage="_TaxCode", ThisKey="TaxCodeId", OtherKey="RecordID", IsForeignKey=true)]
        public PTaxCode TaxCode
        {
            get
            {
                return this._TaxCode.Entity;
            }
            set
            {
                PTaxCode previousValue = this._TaxCode.Entity;
                if (((previousValue != value) 
                            || (this._TaxCode.HasLoadedOrAssignedValue == false)))
                {
                    this.OnTaxCodeChanging(value);
                    this.SendPropertyChanging();
                    if ((previousValue != null))
                    {
                        this._TaxCode.Entity = null;
                        previousValue.PurchaseOrderLineTemplate.Remove(this);
                    }
                    this._TaxCode.Entity = value;
                    if ((value != null))
                    {
                        value.PurchaseOrderLineTemplate.Add(this);
                        this._TaxCodeId = value.RecordID;
                    }
                    else
                    {
                        this._TaxCodeId = default(Nullable<int>);
                    }
                    this.SendPropertyChanged("TaxCode");
                    this.OnTaxCodeChanged();
                }
            }
        }
    }

    /// <summary>
    /// Selected for rows whose Type is 6. It adds nothing to the financial template.
    /// </summary>
    [Serializable]
    public class PPurchaseOrderFreightLineTemplate : PPurchaseOrderFinancialLineTemplate
    {

        public PPurchaseOrderFreightLineTemplate()
        {
        }
    }

    /// <summary>
    /// Derives from PPurchaseOrderLineBase directly, so it has none of the financial columns or
    /// associations.
    /// </summary>
    [Serializable]
    public class PPurchaseOrderHeaderLine : PPurchaseOrderLineBase
    {

        public PPurchaseOrderHeaderLine()
        {
        }
    }

    /// <summary>
    /// Selected for rows whose Type is 2. It has only the base template's columns and associations.
    /// </summary>
    [Serializable]
    public class PPurchaseOrderHeaderLineTemplate : PPurchaseOrderLineTemplateBase
    {

        public PPurchaseOrderHeaderLineTemplate()
        {
        }
    }

}
