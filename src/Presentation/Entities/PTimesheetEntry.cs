/*
 * Maps one timesheet entry row for LINQ to SQL. It holds scalar columns with change notification,
 * four foreign-key references (a customer card, an employee card, a job and a payroll category)
 * and three child sets that point back at the entry. Every setter that alters a value raises
 * PropertyChanging before the write and PropertyChanged after it, which is how a DataContext
 * tracking this object notices edits. Key columns and their references are coupled: once a
 * reference is loaded or assigned, its key can only change through the reference setter, which
 * writes the key field directly. Child sets call the private attach and detach handlers, so adding
 * or removing a child also sets or clears that child's TimesheetEntry.
 */
namespace VALNEVIK.Huxley.Presentation.Entities
{
    using System.Data.Linq;
    using System.Data.Linq.Mapping;
    using System.Data.SqlTypes;
    using System;
    using System.Collections.Generic;
    using System.ComponentModel;


    /// <summary>
    /// Mapped to the TimesheetEntry table. The two event-handler fields are marked NonSerialized,
    /// so a deserialized instance starts with no PropertyChanging or PropertyChanged subscribers.
    /// </summary>
    [global::System.Data.Linq.Mapping.TableAttribute(Name="TimesheetEntry")]
    [global::System.SerializableAttribute()]
    public class PTimesheetEntry : INotifyPropertyChanging, INotifyPropertyChanged
    {
        
        /// <summary>
        /// One args instance is shared by every entity and every property. Its property name is
        /// empty, so PropertyChanging listeners learn that the object is about to change but not
        /// which property.
        /// </summary>
        private static PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs(string.Empty);
        
        private int _RecordID;
        
        private Binary _ChangeCtr;
        
        private decimal _Hours;
        
        private System.DateTime _Date;
        
        private decimal _HoursPaid;
        
        private string _Notes;
        
        private string _StartStopDescription;
        
        private int _EmployeeId;
        
        private int _HourlyWagesPayrollCategoryId;
        
        private System.Nullable<int> _CustomerId;
        
        private System.Nullable<int> _JobId;
        
        private System.Nullable<System.Guid> _UID;
        
        private System.DateTime _LastModified;
        
        /// <summary>
        /// _Card and _Employee both hold a PCard. _Card backs the nullable CustomerId key and the
        /// card's TimesheetEntry collection, while _Employee backs the required EmployeeId key and
        /// the card's TimesheetEntry_Employee collection.
        /// </summary>
        private EntityRef<PCard> _Card;
        
        private EntityRef<PCard> _Employee;
        
        private EntityRef<PJob> _Job;
        
        private EntityRef<PPayrollCategory> _PayrollCategory;

        private EntitySet<PEmployeePaymentEventTimeAllocation> _EmployeePaymentEventTimeAllocation;

        private EntitySet<PEmployeePaymentTemplateTimeAllocation> _EmployeePaymentTemplateTimeAllocation;

        private EntitySet<PTimeSheetEntryTransactionLine> _TimeSheetEntryTransactionLine;
        
        [global::System.NonSerializedAttribute()]
        private PropertyChangingEventHandler propertyChangingHandler;
        
        [global::System.NonSerializedAttribute()]
        private PropertyChangedEventHandler propertyChangedHandler;
        
        public PTimesheetEntry()
        {
            // The EntityRef fields start with no entity and nothing loaded, which is what lets the
            // key setters accept direct values on a new instance.
            this._Card = default(EntityRef<PCard>);
            this._Employee = default(EntityRef<PCard>);
            this._Job = default(EntityRef<PJob>);
            this._PayrollCategory = default(EntityRef<PPayrollCategory>);
            // Each EntitySet receives this entry's attach and detach handlers, which the set
            // invokes when a child is added or removed.
            this._EmployeePaymentEventTimeAllocation = new EntitySet<PEmployeePaymentEventTimeAllocation>(new Action<PEmployeePaymentEventTimeAllocation>(this.attach_EmployeePaymentEventTimeAllocation), new Action<PEmployeePaymentEventTimeAllocation>(this.detach_EmployeePaymentEventTimeAllocation));
            this._EmployeePaymentTemplateTimeAllocation = new EntitySet<PEmployeePaymentTemplateTimeAllocation>(new Action<PEmployeePaymentTemplateTimeAllocation>(this.attach_EmployeePaymentTemplateTimeAllocation), new Action<PEmployeePaymentTemplateTimeAllocation>(this.detach_EmployeePaymentTemplateTimeAllocation));
            this._TimeSheetEntryTransactionLine = new EntitySet<PTimeSheetEntryTransactionLine>(new Action<PTimeSheetEntryTransactionLine>(this.attach_TimeSheetEntryTransactionLine), new Action<PTimeSheetEntryTransactionLine>(this.detach_TimeSheetEntryTransactionLine));
        }
        
        /// <summary>
        /// The database assigns RecordID on insert, and AutoSync.OnInsert copies it back after the
        /// insert. The three child sets join on it.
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
                // The equality guard means assigning the value already held raises no events, so
                // the entity is not marked as changed.
                if ((this._RecordID != value))
                {
                    this.SendPropertyChanging();
                    this._RecordID = value;
                    this.SendPropertyChanged("RecordID");
                }
            }
        }
        
        /// <summary>
        /// This is a rowversion column marked IsVersion, so the server changes it on each write and
        /// AutoSync.Always reads it back after every insert and update. Every other column has
        /// UpdateCheck.Never, so this value alone decides whether an update is treated as a
        /// concurrency conflict.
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
        
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Hours", DbType="Decimal(19,6) NOT NULL", UpdateCheck=UpdateCheck.Never)]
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
                    try
                    {
                        // The converted result is discarded; the call only tests whether the value
                        // fits Decimal(19,6), which leaves 13 digits before the point. For
                        // example, 10,000,000,000,000 has 14 integer digits, so it throws. The
                        // check runs before SendPropertyChanging, so a rejected value leaves the
                        // field unchanged and notifies no listener.
                        SqlDecimal.ConvertToPrecScale(new SqlDecimal(value), 19, 6);
                    }
                    catch (Exception ex)
                    {
                        // The original exception is wrapped in HuxleyDataException with the
                        // SystemError code, so callers see one exception type for every column
                        // overflow.
                        throw new API.HuxleyDataException(API.ExceptionCodes.SystemError, ex);
                    }
                    this.SendPropertyChanging();
                    this._Hours = value;
                    this.SendPropertyChanged("Hours");
                }
            }
        }
        
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Date", DbType="DateTime NOT NULL", UpdateCheck=UpdateCheck.Never)]
        public System.DateTime Date
        {
            get
            {
                return this._Date;
            }
            set
            {
                if ((this._Date != value))
                {
                    // The value must fall within SqlDateTime's range; default(DateTime), for
                    // instance, lies below SqlDateTime.MinValue and is rejected. Because the check
                    // sits inside the change test, assigning the value already stored is never
                    // checked, and this includes the default value on a new instance.
                    if (value < (DateTime)SqlDateTime.MinValue || value > (DateTime)SqlDateTime.MaxValue)
                    {
                        throw new API.HuxleyDataException(API.ExceptionCodes.SystemError, "Invalid Date", value);
                    }
                    this.SendPropertyChanging();
                    this._Date = value;
                    this.SendPropertyChanged("Date");
                }
            }
        }
        
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_HoursPaid", DbType="Decimal(19,6) NOT NULL", UpdateCheck=UpdateCheck.Never)]
        public decimal HoursPaid
        {
            get
            {
                return this._HoursPaid;
            }
            set
            {
                if ((this._HoursPaid != value))
                {
                    try
                    {
                        // This applies the same Decimal(19,6) fit test as Hours, and it also runs
                        // before any notification.
                        SqlDecimal.ConvertToPrecScale(new SqlDecimal(value), 19, 6);
                    }
                    catch (Exception ex)
                    {
                        throw new API.HuxleyDataException(API.ExceptionCodes.SystemError, ex);
                    }
                    this.SendPropertyChanging();
                    this._HoursPaid = value;
                    this.SendPropertyChanged("HoursPaid");
                }
            }
        }
        
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Notes", DbType="NVarChar(255)", UpdateCheck=UpdateCheck.Never)]
        public string Notes
        {
            get
            {
                return this._Notes;
            }
            set
            {
                if ((this._Notes != value))
                {
                    this.SendPropertyChanging();
                    this._Notes = value;
                    this.SendPropertyChanged("Notes");
                }
            }
        }
        
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_StartStopDescription", DbType="NVarChar(255)", UpdateCheck=UpdateCheck.Never)]
        public string StartStopDescription
        {
            get
            {
                return this._StartStopDescription;
            }
            set
            {
                if ((this._StartStopDescription != value))
                {
                    this.SendPropertyChanging();
                    this._StartStopDescription = value;
                    this.SendPropertyChanged("StartStopDescription");
                }
            }
        }
        
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_EmployeeId", DbType="Int NOT NULL", UpdateCheck=UpdateCheck.Never)]
        public int EmployeeId
        {
            get
            {
                return this._EmployeeId;
            }
            set
            {
                if ((this._EmployeeId != value))
                {
                    // EmployeeId can be set directly only while the Employee reference is neither
                    // loaded nor assigned. After that point, change it by assigning Employee,
                    // which writes _EmployeeId itself.
                    if (this._Employee.HasLoadedOrAssignedValue)
                    {
                        throw new System.Data.Linq.ForeignKeyReferenceAlreadyHasValueException();
                    }
                    this.SendPropertyChanging();
                    this._EmployeeId = value;
                    this.SendPropertyChanged("EmployeeId");
                }
            }
        }
        
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_HourlyWagesPayrollCategoryId", DbType="Int NOT NULL", UpdateCheck=UpdateCheck.Never)]
        public int HourlyWagesPayrollCategoryId
        {
            get
            {
                return this._HourlyWagesPayrollCategoryId;
            }
            set
            {
                if ((this._HourlyWagesPayrollCategoryId != value))
                {
                    // The same rule applies here: once PayrollCategory is loaded or assigned, this
                    // key cannot be set directly.
                    if (this._PayrollCategory.HasLoadedOrAssignedValue)
                    {
                        throw new System.Data.Linq.ForeignKeyReferenceAlreadyHasValueException();
                    }
                    this.SendPropertyChanging();
                    this._HourlyWagesPayrollCategoryId = value;
                    this.SendPropertyChanged("HourlyWagesPayrollCategoryId");
                }
            }
        }
        
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_CustomerId", DbType="Int", UpdateCheck=UpdateCheck.Never)]
        public System.Nullable<int> CustomerId
        {
            get
            {
                return this._CustomerId;
            }
            set
            {
                if ((this._CustomerId != value))
                {
                    // CustomerId is guarded by _Card, the field behind the Card property, since
                    // that is the reference built on this key.
                    if (this._Card.HasLoadedOrAssignedValue)
                    {
                        throw new System.Data.Linq.ForeignKeyReferenceAlreadyHasValueException();
                    }
                    this.SendPropertyChanging();
                    this._CustomerId = value;
                    this.SendPropertyChanged("CustomerId");
                }
            }
        }
        
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_JobId", DbType="Int", UpdateCheck=UpdateCheck.Never)]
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
                    // JobId is guarded by the Job reference in the same way.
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
        

        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_UID", DbType="UniqueIdentifier", UpdateCheck=UpdateCheck.Never)]
        public System.Nullable<System.Guid> UID
        {
            get
            {
                return this._UID;
            }
            set
            {
                if ((this._UID != value))
                {
                    this.SendPropertyChanging();
                    this._UID = value;
                    this.SendPropertyChanged("UID");
                }
            }
        }
        
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_LastModified", DbType="DateTime NOT NULL", UpdateCheck=UpdateCheck.Never)]
        public System.DateTime LastModified
        {
            get
            {
                return this._LastModified;
            }
            set
            {
                if ((this._LastModified != value))
                {
                    // LastModified follows the same SqlDateTime range rule as Date, including
                    // skipping the check when the value is unchanged.
                    if (value < (DateTime)SqlDateTime.MinValue || value > (DateTime)SqlDateTime.MaxValue)
                    {
                        throw new API.HuxleyDataException(API.ExceptionCodes.SystemError, "Invalid Date", value);
                    }
                    this.SendPropertyChanging();
                    this._LastModified = value;
                    this.SendPropertyChanged("LastModified");
                }
            }
        }
        
        [global::System.Data.Linq.Mapping.AssociationAttribute(Name="FK_TimesheetEntry_Customer", Storage="_Card", ThisKey="CustomerId", OtherKey="RecordID", IsForeignKey=true)]
        public PCard Card
        {
            get
            {
                return this._Card.Entity;
            }
            set
            {
                PCard previousValue = this._Card.Entity;
                // The second condition lets the first assignment run even when it matches the
                // current entity, null included. That marks the reference as assigned, after which
                // CustomerId can no longer be set directly.
                if (((previousValue != value) 
                            || (this._Card.HasLoadedOrAssignedValue == false)))
                {
                    this.SendPropertyChanging();
                    if ((previousValue != null))
                    {
                        // The stored entity is cleared before Remove is called. If removing this
                        // entry from the old card's collection calls back into this setter with
                        // null, the nested call finds null already stored and the reference
                        // loaded, so it stops instead of recursing.
                        this._Card.Entity = null;
                        previousValue.TimesheetEntry.Remove(this);
                    }
                    this._Card.Entity = value;
                    if ((value != null))
                    {
                        // Adding this entry to the new card's collection comes first. The key is
                        // then copied straight into the field, bypassing the CustomerId setter,
                        // which would throw now that the reference is assigned. For example,
                        // assigning a card with RecordID 42 makes CustomerId 42, and assigning
                        // null makes it null; only "Card" is raised.
                        value.TimesheetEntry.Add(this);
                        this._CustomerId = value.RecordID;
                    }
                    else
                    {
                        this._CustomerId = default(Nullable<int>);
                    }
                    this.SendPropertyChanged("Card");
                }
            }
        }
        
        [global::System.Data.Linq.Mapping.AssociationAttribute(Name="FK_TimesheetEntry_Employee", Storage="_Employee", ThisKey="EmployeeId", OtherKey="RecordID", IsForeignKey=true)]
        public PCard Employee
        {
            get
            {
                return this._Employee.Entity;
            }
            set
            {
                PCard previousValue = this._Employee.Entity;
                // The Employee setter follows the same sequence as Card, but it updates the card's
                // TimesheetEntry_Employee collection and the EmployeeId key.
                if (((previousValue != value) 
                            || (this._Employee.HasLoadedOrAssignedValue == false)))
                {
                    this.SendPropertyChanging();
                    if ((previousValue != null))
                    {
                        this._Employee.Entity = null;
                        previousValue.TimesheetEntry_Employee.Remove(this);
                    }
                    this._Employee.Entity = value;
                    if ((value != null))
                    {
                        value.TimesheetEntry_Employee.Add(this);
                        this._EmployeeId = value.RecordID;
                    }
                    else
                    {
                        // EmployeeId is not nullable, so clearing the employee sets it to 0 rather
                        // than null.
                        this._EmployeeId = default(int);
                    }
                    this.SendPropertyChanged("Employee");
                }
            }
        }
        
        [global::System.Data.Linq.Mapping.AssociationAttribute(Name="FK_TimesheetEntry_Job", Storage="_Job", ThisKey="JobId", OtherKey="RecordID", IsForeignKey=true)]
        public PJob Job
        {
            get
            {
                return this._Job.Entity;
            }
            set
            {
                PJob previousValue = this._Job.Entity;
                // The Job setter follows the same sequence as Card, using the job's TimesheetEntry
                // collection. Clearing the job sets JobId to null.
                if (((previousValue != value) 
                            || (this._Job.HasLoadedOrAssignedValue == false)))
                {
                    this.SendPropertyChanging();
                    if ((previousValue != null))
                    {
                        this._Job.Entity = null;
                        previousValue.TimesheetEntry.Remove(this);
                    }
                    this._Job.Entity = value;
                    if ((value != null))
                    {
                        value.TimesheetEntry.Add(this);
                        this._JobId = value.RecordID;
                    }
                    else
                    {
                        this._JobId = default(Nullable<int>);
                    }
                    this.SendPropertyChanged("Job");
                }
            }
        }
        
        [global::System.Data.Linq.Mapping.AssociationAttribute(Name="FK_TimesheetEntry_PayrollCategory", Storage="_PayrollCategory", ThisKey="HourlyWagesPayrollCategoryId", OtherKey="RecordID", IsForeignKey=true)]
        public PPayrollCategory PayrollCategory
        {
            get
            {
                return this._PayrollCategory.Entity;
            }
            set
            {
                if ((this._PayrollCategory.Entity != value))
                {
                    this.SendPropertyChanging();
                    this._PayrollCategory.Entity = value;
                    this.SendPropertyChanged("PayrollCategory");
                }
            }
        }
        
        /// <summary>
        /// Children join on their TimeSheetId matching this RecordID. DeleteRule NO ACTION records
        /// that the database does not cascade deletes from an entry to these rows.
        /// </summary>
        [global::System.Data.Linq.Mapping.AssociationAttribute(Name="FK_EmployeePaymentEventTimeAllocation_TimesheetEntry", Storage="_EmployeePaymentEventTimeAllocation", OtherKey="TimeSheetId", ThisKey="RecordID", DeleteRule="NO ACTION")]
        public EntitySet<PEmployeePaymentEventTimeAllocation> EmployeePaymentEventTimeAllocation
        {
            get
            {
                return this._EmployeePaymentEventTimeAllocation;
            }
            set
            {
                // Assign replaces the contents of the existing set rather than swapping the set
                // object, so the attach and detach handlers wired in the constructor stay in
                // place.
                this._EmployeePaymentEventTimeAllocation.Assign(value);
            }
        }
        
        [global::System.Data.Linq.Mapping.AssociationAttribute(Name="FK_EmployeePaymentTemplateTimeAllocation_TimesheetEntry", Storage="_EmployeePaymentTemplateTimeAllocation", OtherKey="TimeSheetId", ThisKey="RecordID", DeleteRule="NO ACTION")]
        public EntitySet<PEmployeePaymentTemplateTimeAllocation> EmployeePaymentTemplateTimeAllocation
        {
            get
            {
                return this._EmployeePaymentTemplateTimeAllocation;
            }
            set
            {
                this._EmployeePaymentTemplateTimeAllocation.Assign(value);
            }
        }
        
        /// <summary>
        /// These lines join on their TimeSheetEntryId matching this RecordID.
        /// </summary>
        [global::System.Data.Linq.Mapping.AssociationAttribute(Name="FK_TimeSheetEntryTransactionLine_TimesheetEntry", Storage="_TimeSheetEntryTransactionLine", OtherKey="TimeSheetEntryId", ThisKey="RecordID", DeleteRule="NO ACTION")]
        public EntitySet<PTimeSheetEntryTransactionLine> TimeSheetEntryTransactionLine
        {
            get
            {
                return this._TimeSheetEntryTransactionLine;
            }
            set
            {
                this._TimeSheetEntryTransactionLine.Assign(value);
            }
        }
        
        public event PropertyChangingEventHandler PropertyChanging
        {
            add
            {
                // This is a lock-free subscribe. It reads the current delegate, builds the
                // combined delegate, and CompareExchange installs it only if the field still holds
                // what was read. If another thread changed the field in between, CompareExchange
                // returns the newer delegate, h1 differs from h2, and the loop retries with it.
                PropertyChangingEventHandler h1 = this.propertyChangingHandler;
                PropertyChangingEventHandler h2;
                do {
                            h2 = h1;
                            h1 = System.Threading.Interlocked.CompareExchange(ref this.propertyChangingHandler, ((PropertyChangingEventHandler)(global::System.Delegate.Combine(h2, value))), h2);
                        } while ((h1 != h2));
            }
            remove
            {
                // Unsubscribing uses the same retry loop with Delegate.Remove. Removing a handler
                // that was never added leaves the chain as it was.
                PropertyChangingEventHandler h1 = this.propertyChangingHandler;
                PropertyChangingEventHandler h2;
                do {
                            h2 = h1;
                            h1 = System.Threading.Interlocked.CompareExchange(ref this.propertyChangingHandler, ((PropertyChangingEventHandler)(global::System.Delegate.Remove(h2, value))), h2);
                        } while ((h1 != h2));
            }
        }
        
        public event PropertyChangedEventHandler PropertyChanged
        {
            add
            {
                // PropertyChanged uses the same compare-and-swap scheme for both adding and
                // removing handlers.
                PropertyChangedEventHandler h1 = this.propertyChangedHandler;
                PropertyChangedEventHandler h2;
                do {
                            h2 = h1;
                            h1 = System.Threading.Interlocked.CompareExchange(ref this.propertyChangedHandler, ((PropertyChangedEventHandler)(global::System.Delegate.Combine(h2, value))), h2);
                        } while ((h1 != h2));
            }
            remove
            {
                PropertyChangedEventHandler h1 = this.propertyChangedHandler;
                PropertyChangedEventHandler h2;
                do {
                            h2 = h1;
                            h1 = System.Threading.Interlocked.CompareExchange(ref this.propertyChangedHandler, ((PropertyChangedEventHandler)(global::System.Delegate.Remove(h2, value))), h2);
                        } while ((h1 != h2));
            }
        }
        
        protected virtual void SendPropertyChanging()
        {
            // The handler is copied to a local first, so a concurrent unsubscribe that nulls the
            // field after the test cannot cause a call through null. Every setter calls this
            // before writing, which gives a tracking DataContext the chance to capture original
            // values.
            PropertyChangingEventHandler ph = this.propertyChangingHandler;
            if ((ph != null))
            {
                ph(this, emptyChangingEventArgs);
            }
        }
        
        protected virtual void SendPropertyChanged(String propertyName)
        {
            PropertyChangedEventHandler ph = this.propertyChangedHandler;
            if ((ph != null))
            {
                // A new args object carries the property name. Association setters pass the
                // reference name, such as "Card", and never the key they also rewrite.
                ph(this, new PropertyChangedEventArgs(propertyName));
            }
        }

        private void attach_EmployeePaymentEventTimeAllocation(PEmployeePaymentEventTimeAllocation entity)
        {
            // Raising PropertyChanging on this entry first, then pointing the added child back at
            // it, keeps the child's reference consistent with its membership in the set.
            this.SendPropertyChanging();
            entity.TimesheetEntry = this;
        }
        
        private void detach_EmployeePaymentEventTimeAllocation(PEmployeePaymentEventTimeAllocation entity)
        {
            // The removed child's TimesheetEntry is cleared, so it no longer refers to this entry.
            this.SendPropertyChanging();
            entity.TimesheetEntry = null;
        }

        private void attach_EmployeePaymentTemplateTimeAllocation(PEmployeePaymentTemplateTimeAllocation entity)
        {
            this.SendPropertyChanging();
            entity.TimesheetEntry = this;
        }
        
        private void detach_EmployeePaymentTemplateTimeAllocation(PEmployeePaymentTemplateTimeAllocation entity)
        {
            this.SendPropertyChanging();
            entity.TimesheetEntry = null;
        }

        private void attach_TimeSheetEntryTransactionLine(PTimeSheetEntryTransactionLine entity)
        {
            this.SendPropertyChanging();
            entity.TimesheetEntry = this;
        }
        
        private void detach_TimeSheetEntryTransactionLine(PTimeSheetEntryTransactionLine entity)
        {
            this.SendPropertyChanging();
            entity.TimesheetEntry = null;
        }
    }
}
