/*
 * LINQ to SQL entity classes for the kinds of employee payment event line: each subclass adds its
 * own mapped columns and associations to an hourly or financial base line, and one class maps its
 * own job allocation table. Every foreign key column is paired with an EntityRef. Assigning the
 * reference copies the related RecordID into the key. Assigning the key directly throws once the
 * reference has been loaded or assigned. Some association setters also keep the related entity's
 * collection in step, while the PayrollCategory setters of the entitlement, expense, hourly wages
 * and plain lines touch only this side. Decimal and date setters check that the value fits its SQL
 * column before raising change notifications and storing it.
 */
using System.Data.Linq.Mapping;
using System.Data.Linq;



namespace VALNEVIK.Huxley.Presentation.Entities
{
	/// <summary>
	/// Hourly line that also carries a required payroll category, held as a NOT NULL key plus its
	/// reference.
	/// </summary>
	[System.Serializable]
	public class PEmployeePaymentEventEntitlementLine : PEmployeePaymentEventHourlyLine
	{	
		private int _PayrollCategoryId;
		private EntityRef<PPayrollCategory> _PayrollCategory;
		public PEmployeePaymentEventEntitlementLine()
		{
			// A default EntityRef starts neither loaded nor assigned, which is what lets
			// PayrollCategoryId be set freely until a category is attached or loaded.
			this._PayrollCategory = default(EntityRef<PPayrollCategory>);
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
				// Assigning the current number returns early and raises no events; a different
				// number is refused once the reference holds an entity, so that key and entity
				// cannot disagree, and the category must then be changed through PayrollCategory.
				if ((this._PayrollCategoryId != value))
				{
					if (this._PayrollCategory.HasLoadedOrAssignedValue)
					{
						throw new System.Data.Linq.ForeignKeyReferenceAlreadyHasValueException();
					}
					// Changing is raised before the field is written and Changed after, so a
					// listener on the changing event still sees the old key.
					this.SendPropertyChanging();
					this._PayrollCategoryId = value;
					this.SendPropertyChanged("PayrollCategoryId");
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
				// PayrollCategoryId follows the new entity; the category's collections are not
				// touched.
				if ((this._PayrollCategory.Entity != value))
				{
					this.SendPropertyChanging();
					this._PayrollCategory.Entity = value;
					if ((value != null))
					{
						// E.g. a category with RecordID 12 makes PayrollCategoryId 12; assigning
						// null sets the key to 0. If Entity already returns null, assigning null
						// is a no-op, and a key set directly stays as it was.
						this._PayrollCategoryId = value.RecordID;
					}
					else
					{
						this._PayrollCategoryId = default(int);
					}
					this.SendPropertyChanged("PayrollCategory");
				}
			}
		}
	}

	/// <summary>
	/// Financial line for an expense: a required payroll category, an optional expense account kept
	/// in step with that account's collection, a liability-paid flag and the pay liability details
	/// that point back at this line.
	/// </summary>
	[global::System.Serializable]
	public class PEmployeePaymentEventExpenseLine : PEmployeePaymentEventFinancialLine
	{	
		private int _PayrollCategoryId;
		private System.Nullable<int> _ExpenseAccountId;
		private bool _IsLiabilityPaid;
		private EntityRef<PAccount> _ExpenseAccount;
		private EntityRef<PPayrollCategory> _PayrollCategory;
		private EntitySet<PPayLiabilityDetails> _PayLiabilityDetails;
		public PEmployeePaymentEventExpenseLine()
		{
			this._ExpenseAccount = default(EntityRef<PAccount>);
			this._PayrollCategory = default(EntityRef<PPayrollCategory>);
			// The set is built with attach and detach callbacks, so adding a detail to it or
			// removing one also sets or clears that detail's EmployeePaymentEventLine.
			this._PayLiabilityDetails = new EntitySet<PPayLiabilityDetails>(new System.Action<PPayLiabilityDetails>(this.attach_PayLiabilityDetails), new System.Action<PPayLiabilityDetails>(this.detach_PayLiabilityDetails));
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
					// Same rule as the other key setters: a direct key change is refused while a
					// category entity is loaded or assigned.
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
		
		/// <summary>
		/// The column allows NULL, and a line with no account holds null.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_ExpenseAccountId", DbType="Int")]
		public System.Nullable<int> ExpenseAccountId
		{
			get
			{
				return this._ExpenseAccountId;
			}
			set
			{
				// The lifted != on Nullable<int> treats null and 0 as different, so moving between
				// them raises events, while null to null does nothing.
				if ((this._ExpenseAccountId != value))
				{
					if (this._ExpenseAccount.HasLoadedOrAssignedValue)
					{
						throw new System.Data.Linq.ForeignKeyReferenceAlreadyHasValueException();
					}
					this.SendPropertyChanging();
					this._ExpenseAccountId = value;
					this.SendPropertyChanged("ExpenseAccountId");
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
		
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="FK_EmployeePaymentEventLine_Account1", Storage="_ExpenseAccount", ThisKey="ExpenseAccountId", OtherKey="RecordID", IsForeignKey=true)]
		public PAccount ExpenseAccount
		{
			get
			{
				return this._ExpenseAccount.Entity;
			}
			set
			{
				PAccount previousValue = this._ExpenseAccount.Entity;
				// The second condition makes the setter run even when the value matches what
				// Entity returned, provided the reference was never loaded or assigned; assigning
				// null to an untouched reference therefore still marks it assigned and resets
				// ExpenseAccountId to null.
				if (((previousValue != value) 
							|| (this._ExpenseAccount.HasLoadedOrAssignedValue == false)))
				{
					this.SendPropertyChanging();
					if ((previousValue != null))
					{
						// The reference is cleared before the old account's collection is updated,
						// so if that removal re-enters this setter with null, the previous-value
						// check finds nothing to change and the recursion stops.
						this._ExpenseAccount.Entity = null;
						previousValue.EmployeePaymentEventExpenseLineExpenseAccount.Remove(this);
					}
					this._ExpenseAccount.Entity = value;
					if ((value != null))
					{
						// The line joins the new account's collection before its key is updated,
						// so both sides point at each other when the Changed event fires.
						value.EmployeePaymentEventExpenseLineExpenseAccount.Add(this);
						// The key mirrors the account's RecordID; assigning null resets it to null.
						this._ExpenseAccountId = value.RecordID;
					}
					else
					{
						this._ExpenseAccountId = default(System.Nullable<int>);
					}
					this.SendPropertyChanged("ExpenseAccount");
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
				// Unlike ExpenseAccount, this compares only the entities and never updates the
				// category's collections; a reference that was never loaded or assigned is left
				// untouched when null is assigned and Entity already returns null.
				if ((this._PayrollCategory.Entity != value))
				{
					this.SendPropertyChanging();
					this._PayrollCategory.Entity = value;
					if ((value != null))
					{
						this._PayrollCategoryId = value.RecordID;
					}
					else
					{
						this._PayrollCategoryId = default(int);
					}
					this.SendPropertyChanged("PayrollCategory");
				}
			}
		}
		
		/// <summary>
		/// Details are matched by their EmployeePaymentEventLineId against this line's RecordID,
		/// with the delete rule recorded as NO ACTION.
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
				// Assign replaces the items in the existing set instead of swapping the EntitySet
				// instance, so the attach and detach callbacks wired in the constructor stay in
				// force.
				this._PayLiabilityDetails.Assign(value);
			}
		}
		
		private void attach_PayLiabilityDetails(PPayLiabilityDetails entity)
		{
			// A changing notice is raised on this line before the detail's back-reference is
			// pointed at it.
			this.SendPropertyChanging();
			entity.EmployeePaymentEventLine = this;
		}
		
		private void detach_PayLiabilityDetails(PPayLiabilityDetails entity)
		{
			this.SendPropertyChanging();
			// Clearing the back-reference is how removing a detail from the set leaves that detail
			// unlinked from this line.
			entity.EmployeePaymentEventLine = null;
		}
	}

	/// <summary>
	/// Financial line that also carries a number of hours and an optional start and end date, each
	/// checked against its SQL column type before it is stored.
	/// </summary>
	[global::System.Serializable]
	public class PEmployeePaymentEventFinancialAndHourlyLine : PEmployeePaymentEventFinancialLine
	{	
		private decimal _Hours;
		private System.Nullable<System.DateTime> _StartDate;	
		private System.Nullable<System.DateTime> _EndDate;	

		public PEmployeePaymentEventFinancialAndHourlyLine()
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
                // Validation runs only when the value differs, so reassigning the stored value
                // never throws.
                if ((this._Hours != value))
                {
                    try
                    {
                        // The converted result is discarded; the call serves only as a test that
                        // the value fits Decimal(19,6), which leaves 13 digits before the point.
                        // The stored value is the original decimal.
                        global::System.Data.SqlTypes.SqlDecimal.ConvertToPrecScale(new global::System.Data.SqlTypes.SqlDecimal(value), 19, 6);
                    }
                    catch (global::System.Exception ex)
                    {
                        // Any failure of the conversion is rethrown as a HuxleyDataException
                        // carrying the invalid-decimal code, with the original exception as its
                        // inner exception.
                        throw new API.HuxleyDataException(API.ExceptionCodes.E_MYOBXA_HX_INVALID_DECIMAL, ex);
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
					// A null date skips the check; otherwise the value must lie within the range
					// of the SQL Server datetime type, so DateTime.MinValue, for example, is
					// rejected as an invalid date.
					if (value.HasValue && (value.Value < (global::System.DateTime)global::System.Data.SqlTypes.SqlDateTime.MinValue || value.Value > (global::System.DateTime)global::System.Data.SqlTypes.SqlDateTime.MaxValue))
						throw new API.HuxleyDataException(API.ExceptionCodes.E_MYOBXA_HX_INVALID_DATE, "Invalid Date", new object[] { value });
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
					// Same range check as StartDate. No ordering between StartDate and EndDate is
					// enforced here.
					if (value.HasValue && (value.Value < (global::System.DateTime)global::System.Data.SqlTypes.SqlDateTime.MinValue || value.Value > (global::System.DateTime)global::System.Data.SqlTypes.SqlDateTime.MaxValue))
						throw new API.HuxleyDataException(API.ExceptionCodes.E_MYOBXA_HX_INVALID_DATE, "Invalid Date", new object[]{value});
					this.SendPropertyChanging();
					this._EndDate = value;
					this.SendPropertyChanged("EndDate");
				}
			}
		}
	}

	/// <summary>
	/// Maps one row of the job allocation table: an optional amount of a financial line assigned to
	/// a job, with its reimbursed flag. It raises its own change notifications and keeps both
	/// parents' collections in step.
	/// </summary>
	[global::System.Serializable]
	[global::System.Data.Linq.Mapping.TableAttribute(Name="EmployeePaymentEventFinancialLineJobAllocation")]
	public class PEmployeePaymentEventFinancialLineJobAllocation : global::System.ComponentModel.INotifyPropertyChanging, global::System.ComponentModel.INotifyPropertyChanged
	{
		[global::System.NonSerialized()]
		private static global::System.ComponentModel.PropertyChangingEventArgs emptyChangingEventArgs = new global::System.ComponentModel.PropertyChangingEventArgs(string.Empty);
		
		private int _RecordID;
		private Binary _ChangeCtr;
		private int _EmployeePaymentLineId;
		private int _JobId;
		private System.Nullable<decimal> _Amount;
		private bool _IsReimbursed;
		private EntityRef<PEmployeePaymentEventFinancialLine> _EmployeePaymentEventLine;
		private EntityRef<PJob> _Job;
        /// <summary>
        /// The handler fields are not serialized, so a deserialized copy starts with no
        /// subscribers.
        /// </summary>
        [global::System.NonSerialized()]
        private global::System.ComponentModel.PropertyChangingEventHandler propertyChangingHandler;
        [global::System.NonSerialized()]
        private global::System.ComponentModel.PropertyChangedEventHandler propertyChangedHandler;
		public PEmployeePaymentEventFinancialLineJobAllocation()
		{
			this._EmployeePaymentEventLine = default(EntityRef<PEmployeePaymentEventFinancialLine>);
			this._Job = default(EntityRef<PJob>);
		}
		
		/// <summary>
		/// The database generates the identity, and AutoSync.OnInsert copies it back into this
		/// property after an insert.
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
		/// A rowversion column marked IsVersion is what LINQ to SQL checks for optimistic
		/// concurrency; it is refreshed after every insert and update, and is why each other column
		/// uses UpdateCheck.Never.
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
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_EmployeePaymentLineId", DbType="Int NOT NULL", UpdateCheck=UpdateCheck.Never)]
		public int EmployeePaymentLineId
		{
			get
			{
				return this._EmployeePaymentLineId;
			}
			set
			{
				if ((this._EmployeePaymentLineId != value))
				{
					// A direct key change is refused while the line reference is loaded or
					// assigned; use EmployeePaymentEventLine to move the allocation to another
					// line.
					if (this._EmployeePaymentEventLine.HasLoadedOrAssignedValue)
					{
						throw new System.Data.Linq.ForeignKeyReferenceAlreadyHasValueException();
					}
					this.SendPropertyChanging();
					this._EmployeePaymentLineId = value;
					this.SendPropertyChanged("EmployeePaymentLineId");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_JobId", DbType="Int NOT NULL", UpdateCheck=UpdateCheck.Never)]
		public int JobId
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
					this.SendPropertyChanging();
					this._JobId = value;
					this.SendPropertyChanged("JobId");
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
				System.Nullable<decimal> decimalValue = this._Amount;
				// GetValueOrDefault alone would count null and 0 as equal, so HasValue is compared
				// too: null to 0 is a change, while 5 to 5 and null to null are not.
				if (((decimalValue.GetValueOrDefault() == value.GetValueOrDefault()) 
							&& (decimalValue.HasValue == value.HasValue)) == false)
				{
                    // Null skips the precision check; otherwise the value must fit Decimal(19,6),
                    // and the converted result is discarded.
                    if (value.HasValue)
                    {
                        try
                        {
                            global::System.Data.SqlTypes.SqlDecimal.ConvertToPrecScale(new global::System.Data.SqlTypes.SqlDecimal(value.Value), 19, 6);
                        }
                        catch (global::System.Exception ex)
                        {
                            throw new API.HuxleyDataException(API.ExceptionCodes.E_MYOBXA_HX_INVALID_DECIMAL, ex);
                        }
                    }
					this.SendPropertyChanging();
					this._Amount = value;
					this.SendPropertyChanged("Amount");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_IsReimbursed", DbType="Bit NOT NULL", UpdateCheck=UpdateCheck.Never)]
		public bool IsReimbursed
		{
			get
			{
				return this._IsReimbursed;
			}
			set
			{
				if ((this._IsReimbursed != value))
				{
					this.SendPropertyChanging();
					this._IsReimbursed = value;
					this.SendPropertyChanged("IsReimbursed");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="FK_EmployeePaymentLineJobAllocation_EmployeePaymentEventLine", Storage="_EmployeePaymentEventLine", ThisKey="EmployeePaymentLineId", OtherKey="RecordID", IsForeignKey=true)]
		public PEmployeePaymentEventFinancialLine EmployeePaymentEventLine
		{
			get
			{
				return this._EmployeePaymentEventLine.Entity;
			}
			set
			{
				PEmployeePaymentEventFinancialLine previousValue = this._EmployeePaymentEventLine.Entity;
				// Same synchronised pattern as the expense account: the old line drops this
				// allocation from its collection, the new line adds it, and EmployeePaymentLineId
				// follows the new RecordID or becomes 0 for null.
				if (((previousValue != value) 
							|| (this._EmployeePaymentEventLine.HasLoadedOrAssignedValue == false)))
				{
					this.SendPropertyChanging();
					if ((previousValue != null))
					{
						this._EmployeePaymentEventLine.Entity = null;
						previousValue.EmployeePaymentEventFinancialLineJobAllocation.Remove(this);
					}
					this._EmployeePaymentEventLine.Entity = value;
					if ((value != null))
					{
						value.EmployeePaymentEventFinancialLineJobAllocation.Add(this);
						this._EmployeePaymentLineId = value.RecordID;
					}
					else
					{
						this._EmployeePaymentLineId = default(int);
					}
					this.SendPropertyChanged("EmployeePaymentEventLine");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="FK_EmployeePaymentLineJobAllocation_Job", Storage="_Job", ThisKey="JobId", OtherKey="RecordID", IsForeignKey=true)]
		public PJob Job
		{
			get
			{
				return this._Job.Entity;
			}
			set
			{
				PJob previousValue = this._Job.Entity;
				// The job side follows the same steps, so an allocation always appears in the
				// allocation collection of the job it points at, and JobId becomes 0 when the job
				// is cleared.
				if (((previousValue != value) 
							|| (this._Job.HasLoadedOrAssignedValue == false)))
				{
					this.SendPropertyChanging();
					if ((previousValue != null))
					{
						this._Job.Entity = null;
						previousValue.EmployeePaymentEventFinancialLineJobAllocation.Remove(this);
					}
					this._Job.Entity = value;
					if ((value != null))
					{
						value.EmployeePaymentEventFinancialLineJobAllocation.Add(this);
						this._JobId = value.RecordID;
					}
					else
					{
						this._JobId = default(int);
					}
					this.SendPropertyChanged("Job");
				}
            }
		}

        #region INotifyPropertyChanging/Changed Members

        public event global::System.ComponentModel.PropertyChangingEventHandler PropertyChanging
        {
            add
            {
                global::System.ComponentModel.PropertyChangingEventHandler h = this.propertyChangingHandler;
                global::System.ComponentModel.PropertyChangingEventHandler eNew;
                global::System.ComponentModel.PropertyChangingEventHandler eOld;
                // Lock-free subscribe: the combined delegate is published only if the field still
                // holds the delegate it was built from; otherwise the loop retries with the newer
                // value.
                do
                {
                    eOld = h;
                    eNew = global::System.Delegate.Combine(eOld, value) as global::System.ComponentModel.PropertyChangingEventHandler;
                    // CompareExchange returns the field's value before the exchange. If another
                    // thread subscribed in between, that value differs from eOld, nothing is
                    // written and the loop rebuilds from it, so neither subscription is lost.
                    h = global::System.Threading.Interlocked.CompareExchange(ref this.propertyChangingHandler, eNew, eOld);
                } while ((object)h != (object)eOld);
            }
            remove
            {
                global::System.ComponentModel.PropertyChangingEventHandler h = this.propertyChangingHandler;
                global::System.ComponentModel.PropertyChangingEventHandler eNew;
                global::System.ComponentModel.PropertyChangingEventHandler eOld;
                do
                {
                    eOld = h;
                    // Unsubscribe uses the same retry loop; removing a handler that was never
                    // added leaves the delegate unchanged.
                    eNew = global::System.Delegate.Remove(eOld, value) as global::System.ComponentModel.PropertyChangingEventHandler;
                    h = global::System.Threading.Interlocked.CompareExchange(ref this.propertyChangingHandler, eNew, eOld);
                } while ((object)h != (object)eOld);
            }
        }

        public event global::System.ComponentModel.PropertyChangedEventHandler PropertyChanged
        {
            add
            {
                global::System.ComponentModel.PropertyChangedEventHandler h = this.propertyChangedHandler;
                global::System.ComponentModel.PropertyChangedEventHandler eNew;
                global::System.ComponentModel.PropertyChangedEventHandler eOld;
                do
                {
                    eOld = h;
                    eNew = global::System.Delegate.Combine(eOld, value) as global::System.ComponentModel.PropertyChangedEventHandler;
                    h = global::System.Threading.Interlocked.CompareExchange(ref this.propertyChangedHandler, eNew, eOld);
                } while ((object)h != (object)eOld);
            }
            remove
            {
                global::System.ComponentModel.PropertyChangedEventHandler h = this.propertyChangedHandler;
                global::System.ComponentModel.PropertyChangedEventHandler eNew;
                global::System.ComponentModel.PropertyChangedEventHandler eOld;
                do
                {
                    eOld = h;
                    eNew = global::System.Delegate.Remove(eOld, value) as global::System.ComponentModel.PropertyChangedEventHandler;
                    h = global::System.Threading.Interlocked.CompareExchange(ref this.propertyChangedHandler, eNew, eOld);
                } while ((object)h != (object)eOld);
            }
        }

		/// <summary>
		/// Raised by every setter before it writes a field, using the shared args with an empty
		/// property name.
		/// </summary>
		protected virtual void SendPropertyChanging()
		{
			if ((this.propertyChangingHandler != null))
			{
				this.propertyChangingHandler(this, emptyChangingEventArgs);
			}
		}
		
		/// <summary>
		/// Unlike the changing notice, each changed notice carries the name of the property that
		/// was written, in new event args.
		/// </summary>
		protected virtual void SendPropertyChanged(string propertyName)
		{
			if ((this.propertyChangedHandler != null))
			{
				this.propertyChangedHandler(this, new global::System.ComponentModel.PropertyChangedEventArgs(propertyName));
			}
		}

        #endregion
	}

	/// <summary>
	/// Financial and hourly line for hourly wages, with a required payroll category, optional notes
	/// and an optional second category reference for entitlements, both categories pointing at the
	/// same payroll category table.
	/// </summary>
	[global::System.Serializable]
	public class PEmployeePaymentEventHourlyWagesLine : PEmployeePaymentEventFinancialAndHourlyLine
	{	
		private int _PayrollCategoryId;
		private string _Notes;
		private System.Nullable<int> _EntitlementPayrollCategoryId;	
		private EntityRef<PPayrollCategory> _PayrollCategory;
		private EntityRef<PPayrollCategory> _EntitlementPayrollCategory;
		public PEmployeePaymentEventHourlyWagesLine()
		{
			this._PayrollCategory = default(EntityRef<PPayrollCategory>);
			this._EntitlementPayrollCategory = default(EntityRef<PPayrollCategory>);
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
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Notes", DbType="NVarChar(255)")]
		public string Notes
		{
			get
			{
				return this._Notes;
			}
			set
			{
				// String != compares by value, so assigning an equal string raises no events; the
				// 255-character limit of the column is not checked here.
				if ((this._Notes != value))
				{
					this.SendPropertyChanging();
					this._Notes = value;
					this.SendPropertyChanged("Notes");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_EntitlementPayrollCategoryId", DbType="Int")]
		public System.Nullable<int> EntitlementPayrollCategoryId
		{
			get
			{
				return this._EntitlementPayrollCategoryId;
			}
			set
			{
				System.Nullable<int> intValue = this._EntitlementPayrollCategoryId;
				// Nullable comparison as for Amount: null and 0 count as different values.
				if (((intValue.GetValueOrDefault() == value.GetValueOrDefault()) 
							&& (intValue.HasValue == value.HasValue)) == false)
				{
					// The rule here looks only at the entitlement reference; the PayrollCategory
					// reference does not block this key.
					if (this._EntitlementPayrollCategory.HasLoadedOrAssignedValue)
					{
						throw new System.Data.Linq.ForeignKeyReferenceAlreadyHasValueException();
					}
					this.SendPropertyChanging();
					this._EntitlementPayrollCategoryId = value;
					this.SendPropertyChanged("EntitlementPayrollCategoryId");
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
				// Updates only this line's key and reference; the category's collections are not
				// touched.
				if ((this._PayrollCategory.Entity != value))
				{
					this.SendPropertyChanging();
					this._PayrollCategory.Entity = value;
					if ((value != null))
					{
						this._PayrollCategoryId = value.RecordID;
					}
					else
					{
						this._PayrollCategoryId = default(int);
					}
					this.SendPropertyChanged("PayrollCategory");
				}
			}
		}
		
		/// <summary>
		/// A second association to payroll categories through a separate foreign key; it can point
		/// at the same category as PayrollCategory or at a different one.
		/// </summary>
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="FK_EmployeePaymentEventLine_PayrollCategory1", Storage="_EntitlementPayrollCategory", ThisKey="EntitlementPayrollCategoryId", OtherKey="RecordID", IsForeignKey=true)]
		public PPayrollCategory EntitlementPayrollCategory
		{
			get
			{
				return this._EntitlementPayrollCategory.Entity;
			}
			set
			{
				// EntitlementPayrollCategoryId follows the new entity.
				if ((this._EntitlementPayrollCategory.Entity != value))
				{
					this.SendPropertyChanging();
					this._EntitlementPayrollCategory.Entity = value;
					if ((value != null))
					{
						this._EntitlementPayrollCategoryId = value.RecordID;
					}
					else
					{
						this._EntitlementPayrollCategoryId = default(System.Nullable<int>);
					}
					this.SendPropertyChanged("EntitlementPayrollCategory");
				}
			}
		}
	}

	/// <summary>
	/// Financial line that adds only a required payroll category, with the same key and reference
	/// pairing as the entitlement line.
	/// </summary>
	[global::System.Serializable]
	public class PEmployeePaymentEventLine : PEmployeePaymentEventFinancialLine
	{	
		private int _PayrollCategoryId;
		private EntityRef<PPayrollCategory> _PayrollCategory;
		public PEmployeePaymentEventLine()
		{
			this._PayrollCategory = default(EntityRef<PPayrollCategory>);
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
		
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="FK_EmployeePaymentEventLine_PayrollCategory", Storage="_PayrollCategory", ThisKey="PayrollCategoryId", OtherKey="RecordID", IsForeignKey=true)]
		public PPayrollCategory PayrollCategory
		{
			get
			{
				return this._PayrollCategory.Entity;
			}
			set
			{
				// Only this side changes: the key becomes the category's RecordID, or 0 when null
				// is assigned.
				if ((this._PayrollCategory.Entity != value))
				{
					this.SendPropertyChanging();
					this._PayrollCategory.Entity = value;
					if ((value != null))
					{
						this._PayrollCategoryId = value.RecordID;
					}
					else
					{
						this._PayrollCategoryId = default(int);
					}
					this.SendPropertyChanged("PayrollCategory");
				}
			}
		}
	}
	
	/// <summary>
	/// Financial line for an after-tax superannuation deduction, with a liability-paid flag and pay
	/// liability details. Its category reference is typed to the superannuation deduction category
	/// and is kept in step with that category's line collection.
	/// </summary>
	[global::System.Serializable]
	public class PEmployeePaymentEventSuperannuationDeductionAfterTaxLine : PEmployeePaymentEventFinancialLine
	{	
		private int _PayrollCategoryId;
		private bool _IsLiabilityPaid;
		/// <summary>
		/// The reference is typed to the superannuation deduction subtype, so only a category of
		/// that type can be assigned here, although it uses the same foreign key name as the other
		/// lines.
		/// </summary>
		private EntityRef<PSuperannuationDeductionAfterTaxPayrollCategory> _PayrollCategory;
		private EntitySet<PPayLiabilityDetails> _PayLiabilityDetails;
		public PEmployeePaymentEventSuperannuationDeductionAfterTaxLine()
		{
			this._PayrollCategory = default(EntityRef<PSuperannuationDeductionAfterTaxPayrollCategory>);
			this._PayLiabilityDetails = new EntitySet<PPayLiabilityDetails>(new System.Action<PPayLiabilityDetails>(this.attach_PayLiabilityDetails), new System.Action<PPayLiabilityDetails>(this.detach_PayLiabilityDetails));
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
		public PSuperannuationDeductionAfterTaxPayrollCategory PayrollCategory
		{
			get
			{
				return this._PayrollCategory.Entity;
			}
			set
			{
				PSuperannuationDeductionAfterTaxPayrollCategory previousValue = this._PayrollCategory.Entity;
				// Unlike the plain PayrollCategory setters above, this one also runs on an
				// untouched reference and keeps the category's collection in step.
				if (((previousValue != value) 
							|| (this._PayrollCategory.HasLoadedOrAssignedValue == false)))
				{
					this.SendPropertyChanging();
					if ((previousValue != null))
					{
						this._PayrollCategory.Entity = null;
						// The reference is cleared before the removal, so a re-entrant set with
						// null finds nothing to change.
						previousValue.EmployeePaymentEventSuperannuationDeductionAfterTaxLine.Remove(this);
					}
					this._PayrollCategory.Entity = value;
					if ((value != null))
					{
						// The line is added to the new category's collection before
						// PayrollCategoryId takes its RecordID; assigning null leaves the key at
						// 0.
						value.EmployeePaymentEventSuperannuationDeductionAfterTaxLine.Add(this);
						this._PayrollCategoryId = value.RecordID;
					}
					else
					{
						this._PayrollCategoryId = default(int);
					}
					this.SendPropertyChanged("PayrollCategory");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="FK_PayLiabilityDetails_EmployeeEventLine", Storage="_PayLiabilityDetails", ThisKey="RecordID", OtherKey="EmployeePaymentEventLineId", DeleteRule="NO ACTION")]
		public EntitySet<PPayLiabilityDetails> PayLiabilityDetails
		{
			get
			{
				return this._PayLiabilityDetails;
			}
			set
			{
				// Assign keeps the constructor-wired EntitySet, so detach runs for details that
				// leave and attach for details that join.
				this._PayLiabilityDetails.Assign(value);
			}
		}
		
		private void attach_PayLiabilityDetails(PPayLiabilityDetails entity)
		{
			this.SendPropertyChanging();
			// Pointing the detail back at this line is what gives it this line's RecordID as its
			// EmployeePaymentEventLineId.
			entity.EmployeePaymentEventLine = this;
		}
		
		private void detach_PayLiabilityDetails(PPayLiabilityDetails entity)
		{
			this.SendPropertyChanging();
			entity.EmployeePaymentEventLine = null;
		}
	}
}
