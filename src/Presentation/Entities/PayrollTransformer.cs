/*
 * Defines LINQ to SQL entity classes for pay-bill lines linked to purchase orders, pay-liability
 * events with their lines and detail rows, and pay-refund events. Every mapped setter raises a
 * changing notification before writing and a changed notification after, which is what lets a
 * DataContext track edits. Each foreign key is held twice: as a raw id column and as an EntityRef
 * object reference. Parent classes keep EntitySet collections whose attach and detach callbacks
 * set the child's reference, and the reference setter then rewrites the id, so both ends of an
 * association stay in step.
 */
namespace VALNEVIK.Huxley.Presentation.Entities
{
    using System.Data.Linq; using System.Data.Linq.Mapping;
    using System;
    using System.Collections.Generic;
    using System.ComponentModel;
    using VALNEVIK.Huxley.API;

    /// <summary>
    /// Pay-bill line that may point at one purchase order through the nullable PurchaseOrderId
    /// column and the PurchaseOrder reference; a null id means the line has no order.
    /// </summary>
    [global::System.Serializable()]
    public class PPayBillToPurchaseOrderLine : PPayBillEventLineBase
    {
        /// <summary>
        /// Raw foreign-key value; the PurchaseOrder setter writes this field directly, so it
        /// changes without raising a PurchaseOrderId notification of its own.
        /// </summary>
        private System.Nullable<int> _PurchaseOrderId;
        private EntityRef<PPurchaseOrder> _PurchaseOrder;

        public PPayBillToPurchaseOrderLine()
        {
            // A default EntityRef is neither loaded nor assigned, so HasLoadedOrAssignedValue is
            // false and PurchaseOrderId can still be set directly on a new object.
            this._PurchaseOrder = default(EntityRef<PPurchaseOrder>);
        }

        [Column(Storage = "_PurchaseOrderId", DbType = "Int")]
        public System.Nullable<int> PurchaseOrderId
        {
            get
            {
                return this._PurchaseOrderId;
            }
            set
            {
                // Lifted nullable comparison: null against 5 counts as a change and notifies,
                // while null against null does nothing.
                if ((this._PurchaseOrderId != value))
                {
                    // Once the reference holds an object, the id must follow that object; writing
                    // the id alone would let the two disagree, so the code throws and callers must
                    // assign PurchaseOrder instead.
                    if (this._PurchaseOrder.HasLoadedOrAssignedValue)
                    {
                        throw new System.Data.Linq.ForeignKeyReferenceAlreadyHasValueException();
                    }
                    // The changing notification goes out before the write so a change tracker can
                    // capture the old value first; the changed notification follows the write.
                    this.SendPropertyChanging();
                    this._PurchaseOrderId = value;
                    this.SendPropertyChanged("PurchaseOrderId");
                }
            }
        }

        [Association(Name = "FK_BusinessEventLine_PurchaseOrder", Storage = "_PurchaseOrder", ThisKey = "PurchaseOrderId", OtherKey = "RecordID", IsForeignKey = true)]
        public PPurchaseOrder PurchaseOrder
        {
            get
            {
                return this._PurchaseOrder.Entity;
            }
            set
            {
                PPurchaseOrder previousValue = this._PurchaseOrder.Entity;
                // The second test makes the first assignment run even when the value matches the
                // current one. Example: on a fresh line, setting null finds previousValue null and
                // equal, but HasLoadedOrAssignedValue is false, so the body runs, marks the
                // reference assigned and resets the id; after that, writing PurchaseOrderId
                // directly throws.
                if (((previousValue != value)
                            || (this._PurchaseOrder.HasLoadedOrAssignedValue == false)))
                {
                    this.SendPropertyChanging();
                    if ((previousValue != null))
                    {
                        // The reference is cleared before Remove so that, if the removal callback
                        // sets this property back to null, that nested call sees no change and
                        // returns at once.
                        this._PurchaseOrder.Entity = null;
                        previousValue.PayBillToPurchaseOrderLine.Remove(this);
                    }
                    // The new entity is stored before Add for the same reason: a callback that
                    // assigns this property back to value finds it already equal and does nothing.
                    this._PurchaseOrder.Entity = value;
                    if ((value != null))
                    {
                        value.PayBillToPurchaseOrderLine.Add(this);
                        // The id is copied from the referenced order's RecordID at assignment
                        // time, so it reflects whatever key that object holds at that moment.
                        this._PurchaseOrderId = value.RecordID;
                    }
                    else
                    {
                        // Clearing the reference also clears the id, so the row is saved with no
                        // purchase order.
                        this._PurchaseOrderId = default(Nullable<int>);
                    }
                    this.SendPropertyChanged("PurchaseOrder");
                }
            }
        }
    }

    /// <summary>
    /// Row of the PayLiabilityDetails table tying an Amount to an employee payment event, one line
    /// of that event, and a parent pay-liability line. It implements the change-notification
    /// interfaces itself rather than inheriting them.
    /// </summary>
    [global::System.Serializable()]
    [Table(Name = "PayLiabilityDetails")]
    public class PPayLiabilityDetails : INotifyPropertyChanging, INotifyPropertyChanged
    {

        private int _RecordID;

        /// <summary>
        /// Database row version, read back by the data layer and never meant to be set by callers.
        /// </summary>
        private Binary _ChangeCtr;

        /// <summary>
        /// NOT NULL column held as int; 0 stands for "no event" until a reference is assigned.
        /// </summary>
        private int _EmployeePaymentEventId;

        private int _EmployeePaymentEventLineId;

        private int _ParentBusinessEventLineId;

        private decimal _Amount;

        /// <summary>
        /// Each EntityRef below pairs with one of the int id fields above; the reference setters
        /// keep the pair consistent.
        /// </summary>
        private EntityRef<PEmployeePaymentEvent> _EmployeePaymentEvent;

        private EntityRef<PEmployeePaymentEventLineBase> _EmployeePaymentEventLine;

        private EntityRef<PPayLiabilityEventLineBase> _ParentBusinessEventLine;

        /// <summary>
        /// Subscribers are left out of serialization, so a deserialized copy starts with no
        /// listeners.
        /// </summary>
        [global::System.NonSerialized()]
        private System.ComponentModel.PropertyChangingEventHandler propertyChangingHandler;

        [global::System.NonSerialized()]
        private System.ComponentModel.PropertyChangedEventHandler propertyChangedHandler;

        public PPayLiabilityDetails()
        {
            this._EmployeePaymentEvent = default(EntityRef<PEmployeePaymentEvent>);
            this._EmployeePaymentEventLine = default(EntityRef<PEmployeePaymentEventLineBase>);
            this._ParentBusinessEventLine = default(EntityRef<PPayLiabilityEventLineBase>);
        }

        /// <summary>
        /// Identity primary key: the database generates it and AutoSync.OnInsert copies it back
        /// after insert, so on a new unsaved row it holds 0.
        /// </summary>
        [Column(Storage = "_RecordID", AutoSync = AutoSync.OnInsert, DbType = "Int NOT NULL IDENTITY", IsPrimaryKey = true, IsDbGenerated = true, UpdateCheck = UpdateCheck.Never)]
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
        /// IsVersion marks this rowversion as the concurrency token; AutoSync.Always refreshes it
        /// after each insert and update. Every other column uses UpdateCheck.Never, so conflict
        /// detection rests on this column alone.
        /// </summary>
        [Column(Storage = "_ChangeCtr", AutoSync = AutoSync.Always, DbType = "rowversion NOT NULL", IsVersion = true, IsDbGenerated = true, CanBeNull = false, UpdateCheck = UpdateCheck.Never)]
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
        /// UpdateCheck.Never keeps this column out of the update's WHERE clause, leaving
        /// concurrency to ChangeCtr.
        /// </summary>
        [Column(Storage = "_EmployeePaymentEventId", DbType = "Int NOT NULL", UpdateCheck = UpdateCheck.Never)]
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
                    // Same rule as the other id setters: once EmployeePaymentEvent is loaded or
                    // assigned, the id can only change through that reference.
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

        [Column(Storage = "_EmployeePaymentEventLineId", DbType = "Int NOT NULL", UpdateCheck = UpdateCheck.Never)]
        public int EmployeePaymentEventLineId
        {
            get
            {
                return this._EmployeePaymentEventLineId;
            }
            set
            {
                if ((this._EmployeePaymentEventLineId != value))
                {
                    if (this._EmployeePaymentEventLine.HasLoadedOrAssignedValue)
                    {
                        throw new System.Data.Linq.ForeignKeyReferenceAlreadyHasValueException();
                    }
                    this.SendPropertyChanging();
                    this._EmployeePaymentEventLineId = value;
                    this.SendPropertyChanged("EmployeePaymentEventLineId");
                }
            }
        }

        [Column(Storage = "_ParentBusinessEventLineId", DbType = "Int NOT NULL", UpdateCheck = UpdateCheck.Never)]
        public int ParentBusinessEventLineId
        {
            get
            {
                return this._ParentBusinessEventLineId;
            }
            set
            {
                if ((this._ParentBusinessEventLineId != value))
                {
                    if (this._ParentBusinessEventLine.HasLoadedOrAssignedValue)
                    {
                        throw new System.Data.Linq.ForeignKeyReferenceAlreadyHasValueException();
                    }
                    this.SendPropertyChanging();
                    this._ParentBusinessEventLineId = value;
                    this.SendPropertyChanged("ParentBusinessEventLineId");
                }
            }
        }

        /// <summary>
        /// Decimal(19,6) allows 13 digits before the point and 6 after.
        /// </summary>
        [Column(Storage = "_Amount", DbType = "Decimal(19,6) NOT NULL", UpdateCheck = UpdateCheck.Never)]
        public decimal Amount
        {
            get
            {
                return this._Amount;
            }
            set
            {
                // Validation runs only when the value differs, so reassigning an equal amount
                // skips the check and raises no notifications.
                if ((this._Amount != value))
                {
                    try
                    {
                        // The check's result is discarded; it exists only for its exception.
                        // Example: 12345678901234.5 has 14 integer digits, more than the 13 the
                        // column allows, so the call fails.
                        System.Data.SqlTypes.SqlDecimal.ConvertToPrecScale(value, /*precision*/19, /*scale*/6); //This raises an exception if the precision or scale are wrong.
                    }
                    catch (System.Exception ex)
                    {
                        // Any failure is wrapped with the original as inner exception; the field
                        // keeps its old value and no notifications fire.
                        throw new HuxleyDataException(ExceptionCodes.InsufficientNumericDigits, ex);
                    }
                    this.SendPropertyChanging();
                    this._Amount = value;
                    this.SendPropertyChanged("Amount");
                }
            }
        }

        /// <summary>
        /// The association Name matches a collection on PEmployeePaymentEvent, which the setter
        /// below keeps in sync through PayLiabilityDetails.
        /// </summary>
        [Association(Name = "FK_PayLiabilityDetails_BusinessEvent", Storage = "_EmployeePaymentEvent", ThisKey = "EmployeePaymentEventId", OtherKey = "RecordID", IsForeignKey = true)]
        public PEmployeePaymentEvent EmployeePaymentEvent
        {
            get
            {
                return this._EmployeePaymentEvent.Entity;
            }
            set
            {
                PEmployeePaymentEvent previousValue = this._EmployeePaymentEvent.Entity;
                // Same entry test and reference-first ordering as the other reference setters, so
                // nested callback calls become no-ops.
                if (((previousValue != value)
                            || (this._EmployeePaymentEvent.HasLoadedOrAssignedValue == false)))
                {
                    this.SendPropertyChanging();
                    if ((previousValue != null))
                    {
                        this._EmployeePaymentEvent.Entity = null;
                        previousValue.PayLiabilityDetails.Remove(this);
                    }
                    this._EmployeePaymentEvent.Entity = value;
                    if ((value != null))
                    {
                        value.PayLiabilityDetails.Add(this);
                        this._EmployeePaymentEventId = value.RecordID;
                    }
                    else
                    {
                        // The id is a non-nullable int, so clearing the reference writes 0 rather
                        // than null.
                        this._EmployeePaymentEventId = default(int);
                    }
                    this.SendPropertyChanged("EmployeePaymentEvent");
                }
            }
        }

        /// <summary>
        /// Only this reference's name is paired with the EmployeePaymentEventLineId key.
        /// </summary>
        [Association(Name = "FK_PayLiabilityDetails_EmployeeEventLine", Storage = "_EmployeePaymentEventLine", ThisKey = "EmployeePaymentEventLineId", OtherKey = "RecordID", IsForeignKey = true)]
        public PEmployeePaymentEventLineBase EmployeePaymentEventLine
        {
            get
            {
                return this._EmployeePaymentEventLine.Entity;
            }
            set
            {
                // This setter only swaps the referenced entity and raises notifications; it writes
                // neither EmployeePaymentEventLineId nor any collection on the line.
                if ((this._EmployeePaymentEventLine.Entity != value))
                {
                    this.SendPropertyChanging();
                    this._EmployeePaymentEventLine.Entity = value;
                    this.SendPropertyChanged("EmployeePaymentEventLine");
                }
            }
        }

        /// <summary>
        /// Paired by association Name with PPayLiabilityEventLineBase.Record, so this reference and
        /// that collection are two views of one foreign key.
        /// </summary>
        [Association(Name = "FK_PayLiabilityDetails_BusinessEventLine1", Storage = "_ParentBusinessEventLine", ThisKey = "ParentBusinessEventLineId", OtherKey = "RecordID", IsForeignKey = true)]
        public PPayLiabilityEventLineBase ParentBusinessEventLine
        {
            get
            {
                return this._ParentBusinessEventLine.Entity;
            }
            set
            {
                PPayLiabilityEventLineBase previousValue = this._ParentBusinessEventLine.Entity;
                if (((previousValue != value)
                            || (this._ParentBusinessEventLine.HasLoadedOrAssignedValue == false)))
                {
                    this.SendPropertyChanging();
                    if ((previousValue != null))
                    {
                        this._ParentBusinessEventLine.Entity = null;
                        // Removing from the old line's Record fires its detach_Record, which sets
                        // this property to null; the reference is already null, so that nested
                        // call does nothing.
                        previousValue.Record.Remove(this);
                    }
                    this._ParentBusinessEventLine.Entity = value;
                    if ((value != null))
                    {
                        // Adding fires attach_Record on the line, which assigns this same line
                        // back; the equality check makes it a no-op, and the id is then copied
                        // from the line's RecordID.
                        value.Record.Add(this);
                        this._ParentBusinessEventLineId = value.RecordID;
                    }
                    else
                    {
                        this._ParentBusinessEventLineId = default(int);
                    }
                    this.SendPropertyChanged("ParentBusinessEventLine");
                }
            }
        }

        /// <summary>
        /// Subscribe and unsubscribe without a lock: each attempt combines against a snapshot of
        /// the field and retries if another thread changed the field in between.
        /// </summary>
        public event System.ComponentModel.PropertyChangingEventHandler PropertyChanging
        {
            add
            {
                System.ComponentModel.PropertyChangingEventHandler h = propertyChangingHandler;
                System.ComponentModel.PropertyChangingEventHandler eh;
                do {
                    eh = h;
                    System.ComponentModel.PropertyChangingEventHandler xh = (System.ComponentModel.PropertyChangingEventHandler)global::System.Delegate.Combine(eh, value);
                    // CompareExchange writes xh only if the field still holds eh, and returns what
                    // it found; a different result means a concurrent change, so the loop rebuilds
                    // from that newer delegate.
                    h = global::System.Threading.Interlocked.CompareExchange(ref propertyChangingHandler, xh, eh);
                } while ((object)h != (object)eh);
            }
            // Delegate.Remove on a handler that was never added returns the list unchanged, so the
            // swap leaves the field as it was.
            remove
            {
                System.ComponentModel.PropertyChangingEventHandler h = propertyChangingHandler;
                System.ComponentModel.PropertyChangingEventHandler eh;
                do {
                    eh = h;
                    System.ComponentModel.PropertyChangingEventHandler xh = (System.ComponentModel.PropertyChangingEventHandler)global::System.Delegate.Remove(eh, value);
                    h = global::System.Threading.Interlocked.CompareExchange(ref propertyChangingHandler, xh, eh);
                } while ((object)h != (object)eh);
            }
        }

        /// <summary>
        /// Same retry loop as PropertyChanging, over the changed handler field.
        /// </summary>
        public event System.ComponentModel.PropertyChangedEventHandler PropertyChanged
        {
            add
            {
                System.ComponentModel.PropertyChangedEventHandler h = propertyChangedHandler;
                System.ComponentModel.PropertyChangedEventHandler eh;
                do {
                    eh = h;
                    System.ComponentModel.PropertyChangedEventHandler xh = (PropertyChangedEventHandler)global::System.Delegate.Combine(eh, value);
                    h = global::System.Threading.Interlocked.CompareExchange(ref propertyChangedHandler, xh, eh);
                } while ((object)h != (object)eh);
            }
            remove
            {
                System.ComponentModel.PropertyChangedEventHandler h = propertyChangedHandler;
                System.ComponentModel.PropertyChangedEventHandler eh;
                do {
                    eh = h;
                    System.ComponentModel.PropertyChangedEventHandler xh = (System.ComponentModel.PropertyChangedEventHandler)global::System.Delegate.Remove(eh, value);
                    h = global::System.Threading.Interlocked.CompareExchange(ref propertyChangedHandler, xh, eh);
                } while ((object)h != (object)eh);
            }
        }

        /// <summary>
        /// Passes one shared argument object with an empty property name, so listeners learn only
        /// that something on this row is about to change, not what.
        /// </summary>
        protected virtual void SendPropertyChanging()
        {
            if ((propertyChangingHandler != null))
            {
                propertyChangingHandler(this, emptyChangingEventArgs);
            }
        }

        /// <summary>
        /// A new argument object is built for each call because, unlike the changing notification,
        /// this one carries the property's name.
        /// </summary>
        protected virtual void SendPropertyChanged(string propertyName)
        {
            if ((propertyChangedHandler != null))
            {
                propertyChangedHandler(this, new System.ComponentModel.PropertyChangedEventArgs(propertyName));
            }
        }

        /// <summary>
        /// One static instance reused by every row and every changing notification; it carries no
        /// per-call data, so sharing it is sound.
        /// </summary>
        private static System.ComponentModel.PropertyChangingEventArgs emptyChangingEventArgs = new System.ComponentModel.PropertyChangingEventArgs(String.Empty);
    }

    /// <summary>
    /// Pay-liability event holding its lines in BusinessEventLine and the electronic-payment
    /// records that name it as their original event in ElectronicRecord.
    /// </summary>
    [global::System.Serializable()]
    public class PPayLiabilityEvent : PBaseTransferEvent
    {

        /// <summary>
        /// Mapped to a Bit column but held as a plain bool, so a new event starts as false.
        /// </summary>
        private bool _ChequeAlreadyPrinted;

        private string _Address;

        private string _CardFirstName;

        private string _CardLastName;

        private string _CardCompanyName;

        /// <summary>
        /// Three states: null, true and false. Lifted comparison makes null to false a change that
        /// notifies.
        /// </summary>
        private System.Nullable<bool> _IsElectronicallyProcessed;

        private EntitySet<PPayLiabilityEventLineBase> _BusinessEventLine;

        private EntitySet<PCashPaymentEventElectronicPaymentFromPayLiabilityLine> _ElectronicRecord;

        public PPayLiabilityEvent()
        {
            // Both sets are built with attach and detach callbacks, so adding or removing a child
            // rewires that child's back reference and, through its setter, its foreign key.
            this._BusinessEventLine = new EntitySet<PPayLiabilityEventLineBase>(new Action<PPayLiabilityEventLineBase>(this.attach_BusinessEventLine), new Action<PPayLiabilityEventLineBase>(this.detach_BusinessEventLine));
            this._ElectronicRecord = new EntitySet<PCashPaymentEventElectronicPaymentFromPayLiabilityLine>(new Action<PCashPaymentEventElectronicPaymentFromPayLiabilityLine>(this.attach_ElectronicRecord), new Action<PCashPaymentEventElectronicPaymentFromPayLiabilityLine>(this.detach_ElectronicRecord));
        }

        [Column(Storage = "_ChequeAlreadyPrinted", DbType = "Bit")]
        public bool ChequeAlreadyPrinted
        {
            get
            {
                return this._ChequeAlreadyPrinted;
            }
            set
            {
                if ((this._ChequeAlreadyPrinted != value))
                {
                    this.SendPropertyChanging();
                    this._ChequeAlreadyPrinted = value;
                    this.SendPropertyChanged("ChequeAlreadyPrinted");
                }
            }
        }

        [Column(Storage = "_Address", DbType = "NVarChar(4000)")]
        public string Address
        {
            get
            {
                return this._Address;
            }
            set
            {
                // String != compares content, so assigning an equal string that is a different
                // object raises no notifications.
                if ((this._Address != value))
                {
                    this.SendPropertyChanging();
                    this._Address = value;
                    this.SendPropertyChanged("Address");
                }
            }
        }

        [Column(Storage = "_CardFirstName", DbType = "NVarChar(255)")]
        public string CardFirstName
        {
            get
            {
                return this._CardFirstName;
            }
            set
            {
                if ((this._CardFirstName != value))
                {
                    this.SendPropertyChanging();
                    this._CardFirstName = value;
                    this.SendPropertyChanged("CardFirstName");
                }
            }
        }

        [Column(Storage = "_CardLastName", DbType = "NVarChar(255)")]
        public string CardLastName
        {
            get
            {
                return this._CardLastName;
            }
            set
            {
                if ((this._CardLastName != value))
                {
                    this.SendPropertyChanging();
                    this._CardLastName = value;
                    this.SendPropertyChanged("CardLastName");
                }
            }
        }

        [Column(Storage = "_CardCompanyName", DbType = "NVarChar(255)")]
        public string CardCompanyName
        {
            get
            {
                return this._CardCompanyName;
            }
            set
            {
                if ((this._CardCompanyName != value))
                {
                    this.SendPropertyChanging();
                    this._CardCompanyName = value;
                    this.SendPropertyChanged("CardCompanyName");
                }
            }
        }

        [Column(Storage = "_IsElectronicallyProcessed", DbType = "Bit")]
        public System.Nullable<bool> IsElectronicallyProcessed
        {
            get
            {
                return this._IsElectronicallyProcessed;
            }
            set
            {
                if ((this._IsElectronicallyProcessed != value))
                {
                    this.SendPropertyChanging();
                    this._IsElectronicallyProcessed = value;
                    this.SendPropertyChanged("IsElectronicallyProcessed");
                }
            }
        }

        /// <summary>
        /// The association Name matches PPayLiabilityEventLineBase.BusinessEvent, pairing this
        /// collection with each line's reference over ParentBusinessEventId.
        /// </summary>
        [Association(Name = "FK_BusinessEventLine_BusinessEvent", Storage = "_BusinessEventLine", ThisKey = "RecordID", OtherKey = "ParentBusinessEventId", DeleteRule = "NO ACTION")]
        public EntitySet<PPayLiabilityEventLineBase> BusinessEventLine
        {
            get
            {
                return this._BusinessEventLine;
            }
            set
            {
                // Assign replaces the set's contents rather than the set object, so the callbacks
                // wired in the constructor stay in force.
                this._BusinessEventLine.Assign(value);
            }
        }

        /// <summary>
        /// Children here are matched on their OriginalEventId, not their ParentBusinessEventId.
        /// </summary>
        [Association(Name = "FK_BusinessEventLine_BusinessEventOriginal", Storage = "_ElectronicRecord", ThisKey = "RecordID", OtherKey = "OriginalEventId", DeleteRule = "NO ACTION")]
        public EntitySet<PCashPaymentEventElectronicPaymentFromPayLiabilityLine> ElectronicRecord
        {
            get
            {
                return this._ElectronicRecord;
            }
            set
            {
                this._ElectronicRecord.Assign(value);
            }
        }

        /// <summary>
        /// Runs when a line is added to BusinessEventLine; setting the line's BusinessEvent makes
        /// it write its ParentBusinessEventId from this event's RecordID.
        /// </summary>
        private void attach_BusinessEventLine(PPayLiabilityEventLineBase entity)
        {
            this.SendPropertyChanging();
            entity.BusinessEvent = this;
        }

        /// <summary>
        /// Runs when a line is removed; clearing its BusinessEvent also resets its
        /// ParentBusinessEventId to null.
        /// </summary>
        private void detach_BusinessEventLine(PPayLiabilityEventLineBase entity)
        {
            this.SendPropertyChanging();
            entity.BusinessEvent = null;
        }

        /// <summary>
        /// Points the added record's OriginalEvent back at this event so both ends agree.
        /// </summary>
        private void attach_ElectronicRecord(PCashPaymentEventElectronicPaymentFromPayLiabilityLine entity)
        {
            this.SendPropertyChanging();
            entity.OriginalEvent = this;
        }
        /// <summary>
        /// Clears the removed record's OriginalEvent.
        /// </summary>
        private void detach_ElectronicRecord(PCashPaymentEventElectronicPaymentFromPayLiabilityLine entity)
        {
            this.SendPropertyChanging();
            entity.OriginalEvent = null;
        }
    }

    /// <summary>
    /// Shared base for every pay-liability line type: nullable links to a parent event and a
    /// payroll category, plus the PPayLiabilityDetails rows that name the line as their parent.
    /// </summary>
    [global::System.Serializable()]
    public class PPayLiabilityEventLineBase : PBusinessEventLine
    {

        /// <summary>
        /// Nullable, so a line can exist with no parent event; the BusinessEvent setter writes it
        /// directly.
        /// </summary>
        private System.Nullable<int> _ParentBusinessEventId;

        private System.Nullable<int> _PayrollCategoryId;

        private EntityRef<PPayrollCategory> _PayrollCategory;

        private EntityRef<PPayLiabilityEvent> _BusinessEvent;

        private EntitySet<PPayLiabilityDetails> _Record;

        public PPayLiabilityEventLineBase()
        {
            this._PayrollCategory = default(EntityRef<PPayrollCategory>);
            this._BusinessEvent = default(EntityRef<PPayLiabilityEvent>);
            // The callbacks make adding a detail row set that row's ParentBusinessEventLine, which
            // in turn copies this line's RecordID into its ParentBusinessEventLineId.
            this._Record = new EntitySet<PPayLiabilityDetails>(new Action<PPayLiabilityDetails>(this.attach_Record), new Action<PPayLiabilityDetails>(this.detach_Record));
        }

        [Column(Storage = "_ParentBusinessEventId", DbType = "Int")]
        public System.Nullable<int> ParentBusinessEventId
        {
            get
            {
                return this._ParentBusinessEventId;
            }
            set
            {
                if ((this._ParentBusinessEventId != value))
                {
                    // Once BusinessEvent is loaded or assigned, the parent id can only be changed
                    // through that reference.
                    if (this._BusinessEvent.HasLoadedOrAssignedValue)
                    {
                        throw new System.Data.Linq.ForeignKeyReferenceAlreadyHasValueException();
                    }
                    this.SendPropertyChanging();
                    this._ParentBusinessEventId = value;
                    this.SendPropertyChanged("ParentBusinessEventId");
                }
            }
        }

        [Column(Storage = "_PayrollCategoryId", DbType = "Int")]
        public System.Nullable<int> PayrollCategoryId
        {
            get
            {
                return this._PayrollCategoryId;
            }
            set
            {
                if ((this._PayrollCategoryId != value))
                {
                    // Same guard for the category: after PayrollCategory is loaded or assigned,
                    // writing the id directly throws.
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

        [Association(Name = "FK_BusinessEventLine_PayrollCategory", Storage = "_PayrollCategory", ThisKey = "PayrollCategoryId", OtherKey = "RecordID", IsForeignKey = true)]
        public PPayrollCategory PayrollCategory
        {
            get
            {
                return this._PayrollCategory.Entity;
            }
            set
            {
                // This setter only swaps the referenced category and notifies; PayrollCategoryId
                // keeps its old value.
                if ((this._PayrollCategory.Entity != value))
                {
                    this.SendPropertyChanging();
                    this._PayrollCategory.Entity = value;
                    this.SendPropertyChanged("PayrollCategory");
                }
            }
        }

        [Association(Name = "FK_BusinessEventLine_BusinessEvent", Storage = "_BusinessEvent", ThisKey = "ParentBusinessEventId", OtherKey = "RecordID", IsForeignKey = true)]
        public PPayLiabilityEvent BusinessEvent
        {
            get
            {
                return this._BusinessEvent.Entity;
            }
            set
            {
                PPayLiabilityEvent previousValue = this._BusinessEvent.Entity;
                // Same entry test as the other reference setters: the first assignment runs even
                // when the value equals the current one, so the reference becomes marked as
                // assigned.
                if (((previousValue != value)
                            || (this._BusinessEvent.HasLoadedOrAssignedValue == false)))
                {
                    this.SendPropertyChanging();
                    if ((previousValue != null))
                    {
                        this._BusinessEvent.Entity = null;
                        // The reference is nulled first, so the detach_BusinessEventLine call this
                        // Remove sets off finds nothing to change.
                        previousValue.BusinessEventLine.Remove(this);
                    }
                    this._BusinessEvent.Entity = value;
                    if ((value != null))
                    {
                        // Entity is already set to value, so the attach_BusinessEventLine call
                        // this Add sets off is a no-op; then the parent id is copied from the
                        // event's RecordID.
                        value.BusinessEventLine.Add(this);
                        this._ParentBusinessEventId = value.RecordID;
                    }
                    else
                    {
                        this._ParentBusinessEventId = default(Nullable<int>);
                    }
                    this.SendPropertyChanged("BusinessEvent");
                }
            }
        }

        /// <summary>
        /// Detail rows whose ParentBusinessEventLineId equals this line's RecordID; paired with
        /// PPayLiabilityDetails.ParentBusinessEventLine by association Name.
        /// </summary>
        [Association(Name = "FK_PayLiabilityDetails_BusinessEventLine1", Storage = "_Record", ThisKey = "RecordID", OtherKey = "ParentBusinessEventLineId", DeleteRule = "NO ACTION")]
        public EntitySet<PPayLiabilityDetails> Record
        {
            get
            {
                return this._Record;
            }
            set
            {
                this._Record.Assign(value);
            }
        }

        /// <summary>
        /// Runs on Add to Record and points the detail row back at this line.
        /// </summary>
        private void attach_Record(PPayLiabilityDetails entity)
        {
            this.SendPropertyChanging();
            entity.ParentBusinessEventLine = this;
        }

        /// <summary>
        /// Runs on Remove and clears the detail row's reference, which sets its
        /// ParentBusinessEventLineId to 0 because that column is a non-nullable int.
        /// </summary>
        private void detach_Record(PPayLiabilityDetails entity)
        {
            this.SendPropertyChanging();
            entity.ParentBusinessEventLine = null;
        }
    }

    /// <summary>
    /// Adds no members; every column and association comes from PPayLiabilityEventLineBase, so the
    /// type itself is the only difference.
    /// </summary>
    [global::System.Serializable()]
    public class PPayLiabilityEventDeductionLine : PPayLiabilityEventLineBase
    {
        public PPayLiabilityEventDeductionLine()
        {
        }
    }

    /// <summary>
    /// Adds no members; behaviour is exactly that of PPayLiabilityEventLineBase.
    /// </summary>
    [global::System.Serializable()]
    public class PPayLiabilityEventExpenseLine : PPayLiabilityEventLineBase
    {
        public PPayLiabilityEventExpenseLine()
        {
        }
    }

    /// <summary>
    /// Adds no members; behaviour is exactly that of PPayLiabilityEventLineBase.
    /// </summary>
    [global::System.Serializable()]
    public class PPayLiabilityEventSuperannuationDeductionAfterTaxLine : PPayLiabilityEventLineBase
    {
        public PPayLiabilityEventSuperannuationDeductionAfterTaxLine()
        {
        }
    }

    /// <summary>
    /// Adds no members; behaviour is exactly that of PPayLiabilityEventLineBase.
    /// </summary>
    [global::System.Serializable()]
    public class PPayLiabilityEventSuperannuationDeductionBeforeTaxLine : PPayLiabilityEventLineBase
    {
        public PPayLiabilityEventSuperannuationDeductionBeforeTaxLine()
        {
        }
    }

    /// <summary>
    /// Adds no members; behaviour is exactly that of PPayLiabilityEventLineBase.
    /// </summary>
    [global::System.Serializable()]
    public class PPayLiabilityEventSuperannuationExpenseLine : PPayLiabilityEventLineBase
    {
        public PPayLiabilityEventSuperannuationExpenseLine()
        {
        }
    }

    /// <summary>
    /// Adds no members; behaviour is exactly that of PPayLiabilityEventLineBase.
    /// </summary>
    [global::System.Serializable()]
    public class PPayLiabilityEventTaxLine : PPayLiabilityEventLineBase
    {
        public PPayLiabilityEventTaxLine()
        {
        }
    }

    /// <summary>
    /// Pay-refund event holding its refund-for-sale lines and the bank-deposit receipt lines that
    /// name it as their original event; built like PPayLiabilityEvent.
    /// </summary>
    [global::System.Serializable()]
    public class PPayRefundEvent : PBaseTransferEvent
    {

        private bool _ChequeAlreadyPrinted;

        /// <summary>
        /// Plain int with no range check in the setter, so any value is stored; a new event starts
        /// at 0.
        /// </summary>
        private int _DeliveryIntention;

        private int _DeliveryAction;

        private string _Address;

        /// <summary>
        /// Nullable, so null, true and false are distinct; a change between null and false raises
        /// notifications.
        /// </summary>
        private System.Nullable<bool> _IsDeposited;

        private EntitySet<PPayRefundForSaleEventLine> _BusinessEventLine;

        private EntitySet<PCashReceiptEventBankDepositFromPayRefundLine> _CashReceiptEventBankDepositFromPayRefundLine;

        public PPayRefundEvent()
        {
            // As in PPayLiabilityEvent, each set's callbacks keep the child's back reference in
            // step when items are added or removed.
            this._BusinessEventLine = new EntitySet<PPayRefundForSaleEventLine>(new Action<PPayRefundForSaleEventLine>(this.attach_BusinessEventLine), new Action<PPayRefundForSaleEventLine>(this.detach_BusinessEventLine));
            this._CashReceiptEventBankDepositFromPayRefundLine = new EntitySet<PCashReceiptEventBankDepositFromPayRefundLine>(new Action<PCashReceiptEventBankDepositFromPayRefundLine>(this.attach_CashReceiptEventBankDepositFromPayRefundLine), new Action<PCashReceiptEventBankDepositFromPayRefundLine>(this.detach_CashReceiptEventBankDepositFromPayRefundLine));
        }

        [Column(Storage = "_ChequeAlreadyPrinted", DbType = "Bit")]
        public bool ChequeAlreadyPrinted
        {
            get
            {
                return this._ChequeAlreadyPrinted;
            }
            set
            {
                if ((this._ChequeAlreadyPrinted != value))
                {
                    this.SendPropertyChanging();
                    this._ChequeAlreadyPrinted = value;
                    this.SendPropertyChanged("ChequeAlreadyPrinted");
                }
            }
        }

        [Column(Storage = "_DeliveryIntention", DbType = "Int")]
        public int DeliveryIntention
        {
            get
            {
                return this._DeliveryIntention;
            }
            set
            {
                if ((this._DeliveryIntention != value))
                {
                    this.SendPropertyChanging();
                    this._DeliveryIntention = value;
                    this.SendPropertyChanged("DeliveryIntention");
                }
            }
        }

        [Column(Storage = "_DeliveryAction", DbType = "Int")]
        public int DeliveryAction
        {
            get
            {
                return this._DeliveryAction;
            }
            set
            {
                if ((this._DeliveryAction != value))
                {
                    this.SendPropertyChanging();
                    this._DeliveryAction = value;
                    this.SendPropertyChanged("DeliveryAction");
                }
            }
        }

        [Column(Storage = "_Address", DbType = "NVarChar(4000)")]
        public string Address
        {
            get
            {
                return this._Address;
            }
            set
            {
                if ((this._Address != value))
                {
                    this.SendPropertyChanging();
                    this._Address = value;
                    this.SendPropertyChanged("Address");
                }
            }
        }

        [Column(Storage = "_IsDeposited", DbType = "Bit")]
        public System.Nullable<bool> IsDeposited
        {
            get
            {
                return this._IsDeposited;
            }
            set
            {
                if ((this._IsDeposited != value))
                {
                    this.SendPropertyChanging();
                    this._IsDeposited = value;
                    this.SendPropertyChanged("IsDeposited");
                }
            }
        }

        /// <summary>
        /// Shares its association Name with the other event classes' line collections; this one
        /// holds only PPayRefundForSaleEventLine children keyed by ParentBusinessEventId.
        /// </summary>
        [Association(Name = "FK_BusinessEventLine_BusinessEvent", Storage = "_BusinessEventLine", ThisKey = "RecordID", OtherKey = "ParentBusinessEventId", DeleteRule = "NO ACTION")]
        public EntitySet<PPayRefundForSaleEventLine> BusinessEventLine
        {
            get
            {
                return this._BusinessEventLine;
            }
            set
            {
                this._BusinessEventLine.Assign(value);
            }
        }

        /// <summary>
        /// Receipt lines are matched on their OriginalEventId, so a line can refer to this event
        /// separately from any parent event it has.
        /// </summary>
        [Association(Name = "FK_BusinessEventLine_BusinessEventOriginal", Storage = "_CashReceiptEventBankDepositFromPayRefundLine", ThisKey = "RecordID", OtherKey = "OriginalEventId", DeleteRule = "NO ACTION")]
        public EntitySet<PCashReceiptEventBankDepositFromPayRefundLine> CashReceiptEventBankDepositFromPayRefundLine
        {
            get
            {
                return this._CashReceiptEventBankDepositFromPayRefundLine;
            }
            set
            {
                this._CashReceiptEventBankDepositFromPayRefundLine.Assign(value);
            }
        }

        /// <summary>
        /// Sets the added line's BusinessEvent to this event so its own setter updates its parent
        /// id.
        /// </summary>
        private void attach_BusinessEventLine(PPayRefundForSaleEventLine entity)
        {
            this.SendPropertyChanging();
            entity.BusinessEvent = this;
        }

        /// <summary>
        /// Clears the removed line's BusinessEvent, letting its setter reset the parent id.
        /// </summary>
        private void detach_BusinessEventLine(PPayRefundForSaleEventLine entity)
        {
            this.SendPropertyChanging();
            entity.BusinessEvent = null;
        }

        /// <summary>
        /// Points the added receipt line's OriginalEvent back at this event.
        /// </summary>
        private void attach_CashReceiptEventBankDepositFromPayRefundLine(PCashReceiptEventBankDepositFromPayRefundLine entity)
        {
            this.SendPropertyChanging();
            entity.OriginalEvent = this;
        }

        /// <summary>
        /// Clears the removed receipt line's OriginalEvent.
        /// </summary>
        private void detach_CashReceiptEventBankDepositFromPayRefundLine(PCashReceiptEventBankDepositFromPayRefundLine entity)
        {
            this.SendPropertyChanging();
            entity.OriginalEvent = null;
        }
    }

}
