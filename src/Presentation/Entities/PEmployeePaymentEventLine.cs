/*
 * Maps the EmployeePaymentEventLine table as a LINQ to SQL inheritance hierarchy whose Type column
 * picks each row's class. The base holds the key, the row version, the discriminator, the parent
 * payment event link and the superannuation lines that point at the line. The financial line adds
 * an account, an amount and job allocations; the deduction line extends it with a payroll
 * category, a liability-paid flag and liability details; the hourly line adds hours and an
 * optional date range. Scalar setters skip unchanged values, check decimals and dates against SQL
 * Server ranges and raise events around each write, while collection callbacks keep child
 * back-references in step.
 */
using System;
using System.Xml.Serialization;
using System.ComponentModel;
using System.Data.Linq;
using System.Data.Linq.Mapping;
using VALNEVIK.Huxley.API;

namespace VALNEVIK.Huxley.Presentation.Entities
{
    /// <summary>
    /// Each code in the Type column selects the class built for a row; for example, a row with Type
    /// 6 becomes PEmployeePaymentEventHourlyWagesLine. Code 1 is also the default, used for rows
    /// whose code matches none of these mappings.
    /// </summary>
    [global::System.Serializable()]
    [global::System.Data.Linq.Mapping.TableAttribute(Name="EmployeePaymentEventLine")]
    [global::System.Data.Linq.Mapping.InheritanceMappingAttribute(Code="1", Type=typeof(PEmployeePaymentEventLine), IsDefault=true)]
    [global::System.Data.Linq.Mapping.InheritanceMappingAttribute(Code="2", Type=typeof(PEmployeePaymentEventTaxLine))]
    [global::System.Data.Linq.Mapping.InheritanceMappingAttribute(Code="3", Type=typeof(PEmployeePaymentEventDeductionLine))]
    [global::System.Data.Linq.Mapping.InheritanceMappingAttribute(Code="4", Type=typeof(PEmployeePaymentEventEntitlementLine))]
    [global::System.Data.Linq.Mapping.InheritanceMappingAttribute(Code="5", Type=typeof(PEmployeePaymentEventExpenseLine))]
    [global::System.Data.Linq.Mapping.InheritanceMappingAttribute(Code="6", Type=typeof(PEmployeePaymentEventHourlyWagesLine))]
    [global::System.Data.Linq.Mapping.InheritanceMappingAttribute(Code="7", Type=typeof(PEmployeePaymentEventSuperannuationDeductionBeforeTaxLine))]
    [global::System.Data.Linq.Mapping.InheritanceMappingAttribute(Code="8", Type=typeof(PEmployeePaymentEventSuperannuationDeductionAfterTaxLine))]
    [global::System.Data.Linq.Mapping.InheritanceMappingAttribute(Code="9", Type=typeof(PEmployeePaymentEventSuperannuationExpenseLine))]
    public class PEmployeePaymentEventLineBase : INotifyPropertyChanging, INotifyPropertyChanged
    {

        protected int _RecordID;

        private Binary _ChangeCtr;

        private int _Type;

        private int _EmployeePaymentEventId;

        /// <summary>
        /// Reference to the owning payment event, and the set of superannuation event lines whose
        /// EmployeePaymentEventLineId points at this line's RecordID.
        /// </summary>
        private EntityRef<PEmployeePaymentEvent> _EmployeePaymentEvent;

        private EntitySet<PPaySuperannuationEventLine> _PaySuperannuationEventLine;

        public PEmployeePaymentEventLineBase()
        {
            this._EmployeePaymentEvent = default(EntityRef<PEmployeePaymentEvent>);
            // The set is created with attach and detach callbacks, so adding or removing a
            // superannuation line through it also sets or clears that line's back-reference to
            // this line.
            this._PaySuperannuationEventLine = new EntitySet<PPaySuperannuationEventLine>(new Action<PPaySuperannuationEventLine>(this.attach_PaySuperannuationEventLine), new Action<PPaySuperannuationEventLine>(this.detach_PaySuperannuationEventLine));
        }

        /// <summary>
        /// Identity key filled in by the database after insert; superannuation lines, job
        /// allocations and liability details all join on it.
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
        /// Row version refreshed after every insert and update, and used as the concurrency token
        /// in place of per-column checks.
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
                    this.SendPropertyChanging();
                    this._ChangeCtr = value;
                    this.SendPropertyChanged("ChangeCtr");
                }
            }
        }

        /// <summary>
        /// Discriminator column: its value decides which subclass LINQ to SQL creates when it reads
        /// the row, so changing it on a loaded instance does not change that instance's own class.
        /// </summary>
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Type", DbType="Int NOT NULL", IsDiscriminator=true, UpdateCheck=UpdateCheck.Never)]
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
                    this.SendPropertyChanging();
                    this._Type = value;
                    this.SendPropertyChanged("Type");
                }
            }
        }

        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_EmployeePaymentEventId", DbType="Int NOT NULL", UpdateCheck=UpdateCheck.Never)]
        public int EmployeePaymentEventId
        {
            get
            {
                return this._EmployeePaymentEventId;
            }
            set
            {
                if ((this._EmployeePaymentEventId != value))
                {
                    // After EmployeePaymentEvent is loaded or assigned, the raw key can only
                    // change through that reference, so a direct change throws.
                    if (this._EmployeePaymentEvent.HasLoadedOrAssignedValue)
                    {
                        throw new System.Data.Linq.ForeignKeyReferenceAlreadyHasValueException();
                    }
                    this.SendPropertyChanging();
                    this._EmployeePaymentEventId = value;
                    this.SendPropertyChanged("EmployeePaymentEventId");
                }
            }
        }

        [global::System.Data.Linq.Mapping.AssociationAttribute(Name="FK_EmployeePaymentEventLine_BusinessEvent", Storage="_EmployeePaymentEvent", ThisKey="EmployeePaymentEventId", OtherKey="RecordID", IsForeignKey=true)]
        public PEmployeePaymentEvent EmployeePaymentEvent
        {
            get
            {
                return this._EmployeePaymentEvent.Entity;
            }
            set
            {
                PEmployeePaymentEvent previousValue = this._EmployeePaymentEvent.Entity;
                // Moves this line from the old event's EmployeePaymentEventLine collection to the
                // new one, running the body even for the same entity when the reference was never
                // loaded.
                if (((previousValue != value) 
                            || (this._EmployeePaymentEvent.HasLoadedOrAssignedValue == false)))
                {
                    this.SendPropertyChanging();
                    if ((previousValue != null))
                    {
                        // Clearing the reference before removing from the old collection means a
                        // call back into this setter sees null equal to null on an assigned
                        // reference and returns.
                        this._EmployeePaymentEvent.Entity = null;
                        previousValue.EmployeePaymentEventLine.Remove(this);
                    }
                    this._EmployeePaymentEvent.Entity = value;
                    if ((value != null))
                    {
                        value.EmployeePaymentEventLine.Add(this);
                        // Written straight to the field because the EmployeePaymentEventId setter
                        // would throw now that the reference is assigned.
                        this._EmployeePaymentEventId = value.RecordID;
                    }
                    else
                    {
                        // A missing event leaves the NOT NULL key at 0.
                        this._EmployeePaymentEventId = default(int);
                    }
                    this.SendPropertyChanged("EmployeePaymentEvent");
                }
            }
        }
        
        /// <summary>
        /// Superannuation event lines keyed on this line's RecordID through their
        /// EmployeePaymentEventLineId. The NO ACTION delete rule gives the foreign key no cascade,
        /// so those lines are not removed along with this one.
        /// </summary>
        [global::System.Data.Linq.Mapping.AssociationAttribute(Name="FK_BusinessEventLine_EmployeePaymentEventLine", Storage="_PaySuperannuationEventLine", ThisKey="RecordID", OtherKey="EmployeePaymentEventLineId", DeleteRule="NO ACTION")]
        public EntitySet<PPaySuperannuationEventLine> PaySuperannuationEventLine
        {
            get
            {
                return this._PaySuperannuationEventLine;
            }
            set
            {
                // Assign replaces the set's contents with the given lines rather than swapping in
                // the passed collection object.
                this._PaySuperannuationEventLine.Assign(value);
            }
        }

		#region INotifyPropertyChanged Members
		[field: NonSerialized]
		public event PropertyChangingEventHandler PropertyChanging;

		[field: NonSerialized]
		public event PropertyChangedEventHandler PropertyChanged;

		/// <summary>
		/// Raised before each field change, and by the attach and detach callbacks, with one shared
		/// args object instead of a property name.
		/// </summary>
		protected virtual void SendPropertyChanging()
		{
			if ((this.PropertyChanging != null))
			{
				this.PropertyChanging(this, emptyChangingEventArgs);
			}
		}

		protected virtual void SendPropertyChanged(string propertyName)
		{
			if ((this.PropertyChanged != null))
			{
				this.PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
			}
		}
		#endregion

        /// <summary>
        /// Called by the set when a superannuation line is added: it raises changing for this line,
        /// then points the child's EmployeePaymentEventLine property back at this line.
        /// </summary>
        private void attach_PaySuperannuationEventLine(PPaySuperannuationEventLine entity)
        {
            this.SendPropertyChanging();
            entity.EmployeePaymentEventLine = this;
        }

        /// <summary>
        /// Called by the set on removal; clears the child's back-reference so it no longer names
        /// this line.
        /// </summary>
        private void detach_PaySuperannuationEventLine(PPaySuperannuationEventLine entity)
        {
            this.SendPropertyChanging();
            entity.EmployeePaymentEventLine = null;
        }

		/// <summary>
		/// One static args object serves every PropertyChanging raise in the hierarchy, so no
		/// allocation is made per change.
		/// </summary>
		private static PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs(String.Empty);
	}
    /// <summary>
    /// Line that posts an amount to an account and can carry job allocations. It has no inheritance
    /// code of its own in the mapping above, so rows become this type only through a mapped
    /// subclass such as the deduction line, code 3.
    /// </summary>
    [global::System.Serializable()]
    public class PEmployeePaymentEventFinancialLine : PEmployeePaymentEventLineBase
    {

        private int _AccountId;

        private decimal _Amount;

        private EntityRef<PAccount> _Account;

        private EntitySet<PEmployeePaymentEventFinancialLineJobAllocation> _EmployeePaymentEventFinancialLineJobAllocation;

		public PEmployeePaymentEventFinancialLine() : base()
		{
            this._Account = default(EntityRef<PAccount>);
            // As with the superannuation set, the callbacks keep each job allocation's
            // EmployeePaymentEventLine in step with membership of this set.
            this._EmployeePaymentEventFinancialLineJobAllocation = new EntitySet<PEmployeePaymentEventFinancialLineJobAllocation>(new Action<PEmployeePaymentEventFinancialLineJobAllocation>(this.attach_EmployeePaymentEventFinancialLineJobAllocation), new Action<PEmployeePaymentEventFinancialLineJobAllocation>(this.detach_EmployeePaymentEventFinancialLineJobAllocation));
		}

		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_AccountId", DbType="Int")]
		public int AccountId
        {
			get
			{
				return this._AccountId;
			}
			set
			{
				if ((this._AccountId != value))
				{
					// Once Account is loaded or assigned, a direct key change throws; change the
					// account through the Account property instead.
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

		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Amount", DbType="Decimal(19,6)")]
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
					// Same decimal(19,6) check as the other amounts: a value with more than 13
					// digits before the point raises the invalid-precision data exception, with
					// the original as inner exception.
					try {
						System.Data.SqlTypes.SqlDecimal test = new System.Data.SqlTypes.SqlDecimal(value);
						System.Data.SqlTypes.SqlDecimal.ConvertToPrecScale(test, 19, 6);
					}
					catch (Exception ex) {
						throw new HuxleyDataException(API.ExceptionCodes.HE_DATA_NUMBER_INVALID_PRECISION, ex);
					}
					this.SendPropertyChanging();
					this._Amount = value;
					this.SendPropertyChanged("Amount");
				}
			}
		}

		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="FK_EmployeePaymentEventLine_Account", Storage="_Account", ThisKey="AccountId", OtherKey="RecordID", IsForeignKey=true)]
		public PAccount Account
        {
			get
			{
				return this._Account.Entity;
			}
			set
			{
				PAccount previousValue = this._Account.Entity;
				// Moves this line between the old and new accounts' EmployeePaymentEventLine
				// collections, clearing the reference before removal and setting it before the
				// add, so that call backs stop at the equality check.
				if (((previousValue != value) 
							|| (this._Account.HasLoadedOrAssignedValue == false)))
				{
					this.SendPropertyChanging();
					if ((previousValue != null))
					{
						this._Account.Entity = null;
						previousValue.EmployeePaymentEventLine.Remove(this);
					}
					this._Account.Entity = value;
					if ((value != null))
					{
						value.EmployeePaymentEventLine.Add(this);
						// Synced through the field, because the AccountId setter would throw once
						// the reference is assigned; a null account leaves 0.
						this._AccountId = value.RecordID;
					}
					else
					{
						this._AccountId = default(int);
					}
					this.SendPropertyChanged("Account");
				}
			}
		}
        
        [global::System.Data.Linq.Mapping.AssociationAttribute(Name="FK_EmployeePaymentLineJobAllocation_EmployeePaymentEventLine", Storage="_EmployeePaymentEventFinancialLineJobAllocation", ThisKey="RecordID", OtherKey="EmployeePaymentLineId", DeleteRule="NO ACTION")]
        public EntitySet<PEmployeePaymentEventFinancialLineJobAllocation> EmployeePaymentEventFinancialLineJobAllocation
        {
            get
            {
                return this._EmployeePaymentEventFinancialLineJobAllocation;
            }
            set
            {
                // Assign replaces the contents of the job allocation set instead of storing the
                // passed collection.
                this._EmployeePaymentEventFinancialLineJobAllocation.Assign(value);
            }
        }

        /// <summary>
        /// Attach and detach point an added job allocation's EmployeePaymentEventLine at this line
        /// and clear it on removal, raising changing on this line first.
        /// </summary>
        private void attach_EmployeePaymentEventFinancialLineJobAllocation(PEmployeePaymentEventFinancialLineJobAllocation entity)
        {
            this.SendPropertyChanging();
            entity.EmployeePaymentEventLine = this;
        }

        private void detach_EmployeePaymentEventFinancialLineJobAllocation(PEmployeePaymentEventFinancialLineJobAllocation entity)
        {
            this.SendPropertyChanging();
            entity.EmployeePaymentEventLine = null;
        }
	}
    /// <summary>
    /// Deduction rows, Type code 3, add a payroll category, a liability-paid flag and liability
    /// details on top of the account and amount.
    /// </summary>
    [global::System.Serializable()]
    public class PEmployeePaymentEventDeductionLine : PEmployeePaymentEventFinancialLine
    {
        private int _PayrollCategoryId;

        private bool _IsLiabilityPaid;

        private EntityRef<PPayrollCategory> _PayrollCategory;

        private EntitySet<PPayLiabilityDetails> _PayLiabilityDetails;

		public PEmployeePaymentEventDeductionLine() : base()
		{
            this._PayrollCategory = default(EntityRef<PPayrollCategory>);
            // The liability details set is built with callbacks that keep each detail's
            // back-reference to this line in step.
            this._PayLiabilityDetails = new EntitySet<PPayLiabilityDetails>(new Action<PPayLiabilityDetails>(this.attach_PayLiabilityDetails), new Action<PPayLiabilityDetails>(this.detach_PayLiabilityDetails));
		}

		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_PayrollCategoryId", DbType="Int NOT NULL")]
		public int PayrollCategoryId
		{
			get
			{
				return this._PayrollCategoryId;
			}
			set
			{
				if ((this._PayrollCategoryId != value))
				{
					// Same rule as the other keys: once PayrollCategory has been loaded or
					// assigned, a direct change to PayrollCategoryId throws.
					if (this._PayrollCategory.HasLoadedOrAssignedValue)
					{
						throw new System.Data.Linq.ForeignKeyReferenceAlreadyHasValueException();
					}
					this.SendPropertyChanging();
					this._PayrollCategoryId = value;
					this.SendPropertyChanged("PayrollCategoryId");
				}
			}
		}

		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_IsLiabilityPaid", DbType="Bit")]
		public bool IsLiabilityPaid
		{
			get
			{
				return this._IsLiabilityPaid;
			}
			set
			{
				if ((this._IsLiabilityPaid != value))
				{
					this.SendPropertyChanging();
					this._IsLiabilityPaid = value;
					this.SendPropertyChanged("IsLiabilityPaid");
				}
			}
		}

		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="FK_EmployeePaymentEventLine_PayrollCategory", Storage="_PayrollCategory", ThisKey="PayrollCategoryId", OtherKey="RecordID", IsForeignKey=true)]
		public PPayrollCategory PayrollCategory
		{
			get
			{
				return this._PayrollCategory.Entity;
			}
			set
			{
				PPayrollCategory previousValue = this._PayrollCategory.Entity;
				if ((previousValue != value))
				{
					this.SendPropertyChanging();
					this._PayrollCategory.Entity = value;
					this.SendPropertyChanged("PayrollCategory");
				}
			}
		}
        
        /// <summary>
        /// Liability details keyed on this line's RecordID through their
        /// EmployeePaymentEventLineId, with no cascade on delete.
        /// </summary>
        [global::System.Data.Linq.Mapping.AssociationAttribute(Name="FK_PayLiabilityDetails_EmployeeEventLine", Storage="_PayLiabilityDetails", ThisKey="RecordID", OtherKey="EmployeePaymentEventLineId", DeleteRule="NO ACTION")]
        public EntitySet<PPayLiabilityDetails> PayLiabilityDetails
        {
            get
            {
                return this._PayLiabilityDetails;
            }
            set
            {
                this._PayLiabilityDetails.Assign(value);
            }
        }

        /// <summary>
        /// Adding a liability detail raises changing for this line, then sets the detail's
        /// EmployeePaymentEventLine to this line; removal clears it.
        /// </summary>
        private void attach_PayLiabilityDetails(PPayLiabilityDetails entity)
        {
            this.SendPropertyChanging();
            entity.EmployeePaymentEventLine = this;
        }

        private void detach_PayLiabilityDetails(PPayLiabilityDetails entity)
        {
            this.SendPropertyChanging();
            entity.EmployeePaymentEventLine = null;
        }
	}
    /// <summary>
    /// Adds hours and an optional start and end date to the base line; it has no inheritance code
    /// of its own in the mapping above.
    /// </summary>
    [global::System.Serializable()]
    public class PEmployeePaymentEventHourlyLine : PEmployeePaymentEventLineBase
    {

        private decimal _Hours;

        private System.Nullable<System.DateTime> _StartDate;

        private System.Nullable<System.DateTime> _EndDate;

		public PEmployeePaymentEventHourlyLine() : base()
		{
		}

		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Hours", DbType="Decimal(19,6)")]
		public decimal Hours
		{
			get
			{
				return this._Hours;
			}
			set
			{
				if ((this._Hours != value))
				{
					// Hours use the same decimal(19,6) test, so 8.5 passes and only values with
					// more than 13 digits before the point are refused.
					try {
						System.Data.SqlTypes.SqlDecimal test = new System.Data.SqlTypes.SqlDecimal(value);
						System.Data.SqlTypes.SqlDecimal.ConvertToPrecScale(test, 19, 6);
					}
					catch (Exception ex) {
						throw new HuxleyDataException(API.ExceptionCodes.HE_DATA_NUMBER_INVALID_PRECISION, ex);
					}
					this.SendPropertyChanging();
					this._Hours = value;
					this.SendPropertyChanged("Hours");
				}
			}
		}

		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_StartDate", DbType="DateTime")]
		public System.Nullable<System.DateTime> StartDate
		{
			get
			{
				return this._StartDate;
			}
			set
			{
				if ((this._StartDate != value))
				{
					// Null skips the check. A value outside the SQL Server datetime range, such as
					// default(DateTime), which lies below SqlDateTime.MinValue, is refused with
					// the invalid-precision code, the message Invalid Date and the rejected value.
					if(value.HasValue && (value.Value < (DateTime) System.Data.SqlTypes.SqlDateTime.MinValue || value.Value > (DateTime) System.Data.SqlTypes.SqlDateTime.MaxValue)) {
						throw new HuxleyDataException(API.ExceptionCodes.HE_DATA_NUMBER_INVALID_PRECISION, "Invalid Date", value);
					}
					this.SendPropertyChanging();
					this._StartDate = value;
					this.SendPropertyChanged("StartDate");
				}
			}
		}

		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_EndDate", DbType="DateTime")]
		public System.Nullable<System.DateTime> EndDate
		{
			get
			{
				return this._EndDate;
			}
			set
			{
				if ((this._EndDate != value))
				{
					// Checked against the same SQL Server datetime range as StartDate, with null
					// allowed and left unchecked.
					if(value.HasValue && (value.Value < (DateTime) System.Data.SqlTypes.SqlDateTime.MinValue || value.Value > (DateTime) System.Data.SqlTypes.SqlDateTime.MaxValue)) {
						throw new HuxleyDataException(API.ExceptionCodes.HE_DATA_NUMBER_INVALID_PRECISION, "Invalid Date", value);
					}
					this.SendPropertyChanging();
					this._EndDate = value;
					this.SendPropertyChanged("EndDate");
				}
			}
		}
	}
}
