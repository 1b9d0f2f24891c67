/*
 * Maps one row of the EmployeePaymentEventTimeAllocation table for LINQ to SQL, linking an
 * employee payment event to the hours paid and optionally to a timesheet entry and an activity
 * slip. Scalar properties hold the column values, and three association properties hold parent
 * objects in EntityRef fields whose keys mirror the foreign-key columns. Each setter acts only on
 * a real change and raises PropertyChanging before the write and PropertyChanged after it, so a
 * change tracker can snapshot the row before its first edit. Once a parent reference has been
 * loaded or assigned, its key can change only through the association property, which also moves
 * this row between the parents' child collections.
 */
using System;
using VALNEVIK.Huxley.API;

namespace VALNEVIK.Huxley.Presentation.Flat.Entities
{
 [global::System.Data.Linq.Mapping.TableAttribute(Name="EmployeePaymentEventTimeAllocation")]
 [global::System.SerializableAttribute()]
 public class PFEmployeePaymentEventTimeAllocation : global::System.ComponentModel.INotifyPropertyChanging, global::System.ComponentModel.INotifyPropertyChanged
    {
        /// <summary>
        /// One static instance is reused for every PropertyChanging notification. Its property name
        /// is empty, so listeners learn that the object is about to change but not which property.
        /// </summary>
        private static global::System.ComponentModel.PropertyChangingEventArgs emptyChangingEventArgs = new global::System.ComponentModel.PropertyChangingEventArgs(string.Empty);

        private int _RecordID;
        private global::System.Data.Linq.Binary _ChangeCtr;
        private decimal _HoursPaid;
        private int _EmployeePaymentEventId;
        private global::System.Nullable<int> _TimeSheetId;
        private global::System.Nullable<int> _ActivitySlipId;

        /// <summary>
        /// These parent references are filled by lazy loading or by the association setters, and
        /// HasLoadedOrAssignedValue on each decides whether the matching key property may still be
        /// written directly.
        /// </summary>
        private global::System.Data.Linq.EntityRef<PFBusinessEvent> _BusinessEvent;
        private global::System.Data.Linq.EntityRef<PFTimesheetEntry> _TimesheetEntry;
        private global::System.Data.Linq.EntityRef<PFActivitySlip> _ActivitySlip;

        public PFEmployeePaymentEventTimeAllocation()
        {
            // Default EntityRefs start empty and neither loaded nor assigned, which keeps the
            // three key properties writable until a parent is loaded or set.
            this._BusinessEvent = default(global::System.Data.Linq.EntityRef<PFBusinessEvent>);
            this._TimesheetEntry = default(global::System.Data.Linq.EntityRef<PFTimesheetEntry>);
            this._ActivitySlip = default(global::System.Data.Linq.EntityRef<PFActivitySlip>);
        }

        /// <summary>
        /// Identity primary key generated by the database; AutoSync.OnInsert writes the generated
        /// value back after insert, so a new object holds 0 until then unless it is set.
        /// </summary>
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_RecordID", AutoSync=global::System.Data.Linq.Mapping.AutoSync.OnInsert, DbType="Int NOT NULL IDENTITY", IsPrimaryKey=true, IsDbGenerated=true, UpdateCheck=global::System.Data.Linq.Mapping.UpdateCheck.Never)]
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
        /// A rowversion column that the database changes on every write. IsVersion makes it the
        /// optimistic-concurrency check for updates and deletes, and AutoSync.Always refreshes it
        /// after each insert and update.
        /// </summary>
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_ChangeCtr", AutoSync=global::System.Data.Linq.Mapping.AutoSync.Always, DbType="rowversion NOT NULL", CanBeNull=false, IsDbGenerated=true, IsVersion=true, UpdateCheck=global::System.Data.Linq.Mapping.UpdateCheck.Never)]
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

        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_HoursPaid", DbType="Decimal(19,6) NOT NULL", UpdateCheck=global::System.Data.Linq.Mapping.UpdateCheck.Never)]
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
                        // The converted result is discarded, so the call serves only as a fit test
                        // against Decimal(19,6). That type leaves 13 digits before the point, so
                        // 10000000000000 (14 digits) fails here, and the field and its listeners
                        // are left untouched.
                        global::System.Data.SqlTypes.SqlDecimal.ConvertToPrecScale(new global::System.Data.SqlTypes.SqlDecimal(value), 19, 6);
                    }
                    catch(Exception ex)
                    {
                        // Any conversion failure is rethrown as HuxleyDataException with the
                        // precision code and the original exception attached, so callers see a
                        // single error type for out-of-range hours.
                        throw new HuxleyDataException(ExceptionCodes.NUMBER_DOESNT_FIT_PRECISION, ex);
                    }
                    this.SendPropertyChanging();
                    this._HoursPaid = value;
                    this.SendPropertyChanged("HoursPaid");
                }
            }
        }

        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_EmployeePaymentEventId", DbType="Int NOT NULL", UpdateCheck=global::System.Data.Linq.Mapping.UpdateCheck.Never)]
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
                    // While a parent business event is loaded or assigned, the key must follow
                    // that object, so a direct change is refused. Example: after BusinessEvent =
                    // null on a new object, setting EmployeePaymentEventId = 5 throws.
                    if (this._BusinessEvent.HasLoadedOrAssignedValue)
                    {
                        throw new global::System.Data.Linq.ForeignKeyReferenceAlreadyHasValueException();
                    }
                    this.SendPropertyChanging();
                    this._EmployeePaymentEventId = value;
                    this.SendPropertyChanged("EmployeePaymentEventId");
                }
            }
        }

        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_TimeSheetId", DbType="Int", UpdateCheck=global::System.Data.Linq.Mapping.UpdateCheck.Never)]
        public global::System.Nullable<int> TimeSheetId
        {
            get
            {
                return this._TimeSheetId;
            }
            set
            {
                if ((this._TimeSheetId != value))
                {
                    // The same rule applies to the nullable timesheet key: it stays writable only
                    // while TimesheetEntry has never been loaded or assigned.
                    if (this._TimesheetEntry.HasLoadedOrAssignedValue)
                    {
                        throw new global::System.Data.Linq.ForeignKeyReferenceAlreadyHasValueException();
                    }
                    this.SendPropertyChanging();
                    this._TimeSheetId = value;
                    this.SendPropertyChanged("TimeSheetId");
                }
            }
        }

        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_ActivitySlipId", DbType="Int", UpdateCheck=global::System.Data.Linq.Mapping.UpdateCheck.Never)]
        public global::System.Nullable<int> ActivitySlipId
        {
            get
            {
                return this._ActivitySlipId;
            }
            set
            {
                if ((this._ActivitySlipId != value))
                {
                    // The activity slip key is locked in the same way once ActivitySlip is loaded
                    // or assigned.
                    if (this._ActivitySlip.HasLoadedOrAssignedValue)
                    {
                        throw new global::System.Data.Linq.ForeignKeyReferenceAlreadyHasValueException();
                    }
                    this.SendPropertyChanging();
                    this._ActivitySlipId = value;
                    this.SendPropertyChanged("ActivitySlipId");
                }
            }
        }

        [global::System.Data.Linq.Mapping.AssociationAttribute(Name="FK_EmployeePaymentEventTimeAllocation_BusinessEvent", Storage="_BusinessEvent", ThisKey="EmployeePaymentEventId", OtherKey="RecordID", IsForeignKey=true)]
        public PFBusinessEvent BusinessEvent
        {
            get
            {
                return this._BusinessEvent.Entity;
            }
            set
            {
                var previousValue = this._BusinessEvent.Entity;
                // The second test lets a first assignment through even when it equals the current
                // value. On a new object, assigning null still runs, marks the reference as
                // assigned, and sets the key to 0.
                if (((previousValue != value) 
                            || (this._BusinessEvent.HasLoadedOrAssignedValue == false)))
                {
                    this.SendPropertyChanging();
                    if ((previousValue != null))
                    {
                        // The reference is cleared before Remove. If removal re-enters this setter
                        // with null, previousValue and value are then both null and the reference
                        // is already assigned, so the guard skips it instead of recursing.
                        this._BusinessEvent.Entity = null;
                        previousValue.EmployeePaymentEventTimeAllocation.Remove(this);
                    }
                    this._BusinessEvent.Entity = value;
                    if ((value != null))
                    {
                        // Adding this row to the new parent's collection keeps both sides of the
                        // link in step. The key field is written directly because the
                        // EmployeePaymentEventId setter would now throw, since the reference has
                        // just been assigned.
                        value.EmployeePaymentEventTimeAllocation.Add(this);
                        // The key copies the parent's RecordID at this moment, so a parent not yet
                        // inserted contributes whatever its RecordID currently holds.
                        this._EmployeePaymentEventId = value.RecordID;
                    }
                    else
                    {
                        // The column is NOT NULL, so clearing the parent leaves the key at 0
                        // rather than null.
                        this._EmployeePaymentEventId = 0;
                    }
                    this.SendPropertyChanged("BusinessEvent");
                }
            }
        }

        [global::System.Data.Linq.Mapping.AssociationAttribute(Name="FK_EmployeePaymentEventTimeAllocation_TimesheetEntry", Storage="_TimesheetEntry", ThisKey="TimeSheetId", OtherKey="RecordID", IsForeignKey=true)]
        public PFTimesheetEntry TimesheetEntry
        {
            get
            {
                return this._TimesheetEntry.Entity;
            }
            set
            {
                var previousValue = this._TimesheetEntry.Entity;
                if (((previousValue != value) 
                            || (this._TimesheetEntry.HasLoadedOrAssignedValue == false)))
                {
                    this.SendPropertyChanging();
                    if ((previousValue != null))
                    {
                        this._TimesheetEntry.Entity = null;
                        // The reference is emptied before leaving the old timesheet entry's
                        // collection, for the same re-entry reason as the business event.
                        previousValue.EmployeePaymentEventTimeAllocation.Remove(this);
                    }
                    this._TimesheetEntry.Entity = value;
                    if ((value != null))
                    {
                        value.EmployeePaymentEventTimeAllocation.Add(this);
                        this._TimeSheetId = value.RecordID;
                    }
                    else
                    {
                        // This key is nullable, so clearing the timesheet entry sets it to null
                        // instead of 0.
                        this._TimeSheetId = default(global::System.Nullable<int>);
                    }
                    this.SendPropertyChanged("TimesheetEntry");
                }
            }
        }

        [global::System.Data.Linq.Mapping.AssociationAttribute(Name="FK_EmployeePaymentEventTimeAllocation_ActivitySlip", Storage="_ActivitySlip", ThisKey="ActivitySlipId", OtherKey="RecordID", IsForeignKey=true)]
        public PFActivitySlip ActivitySlip
        {
            get
            {
                return this._ActivitySlip.Entity;
            }
            set
            {
                var previousValue = this._ActivitySlip.Entity;
                // This follows the same pattern as the other two associations: run on a real
                // change or on first assignment, detach from the old slip, attach to the new one,
                // and copy its RecordID.
                if (((previousValue != value) 
                            || (this._ActivitySlip.HasLoadedOrAssignedValue == false)))
                {
                    this.SendPropertyChanging();
                    if ((previousValue != null))
                    {
                        this._ActivitySlip.Entity = null;
                        previousValue.EmployeePaymentEventTimeAllocation.Remove(this);
                    }
                    this._ActivitySlip.Entity = value;
                    if ((value != null))
                    {
                        value.EmployeePaymentEventTimeAllocation.Add(this);
                        this._ActivitySlipId = value.RecordID;
                    }
                    else
                    {
                        // With no activity slip, the nullable key becomes null.
                        this._ActivitySlipId = default(global::System.Nullable<int>);
                    }
                    this.SendPropertyChanged("ActivitySlip");
                }
            }
        }

        /// <summary>
        /// NonSerialized on the backing delegate fields keeps subscribers out of the serialized
        /// graph, so a deserialized object starts with no listeners.
        /// </summary>
        [field: global::System.NonSerializedAttribute()]
        public event global::System.ComponentModel.PropertyChangingEventHandler PropertyChanging;

        [field: global::System.NonSerializedAttribute()]
        public event global::System.ComponentModel.PropertyChangedEventHandler PropertyChanged;

        /// <summary>
        /// Raises the event only when someone is subscribed, reusing the shared empty-name
        /// arguments instead of allocating new ones.
        /// </summary>
        protected virtual void SendPropertyChanging()
        {
            if ((this.PropertyChanging != null))
            {
                this.PropertyChanging(this, emptyChangingEventArgs);
            }
        }

        /// <summary>
        /// Unlike the changing event, this one allocates fresh arguments on each call because it
        /// carries the name of the changed property.
        /// </summary>
        protected virtual void SendPropertyChanged(string propertyName)
        {
            if ((this.PropertyChanged != null))
            {
                this.PropertyChanged(this, new global::System.ComponentModel.PropertyChangedEventArgs(propertyName));
            }
        }
    }
}
