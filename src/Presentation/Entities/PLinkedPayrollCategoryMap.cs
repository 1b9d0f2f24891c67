/*
 * Maps a LinkedPayrollCategoryMap row for LINQ to SQL, tying a parent payroll category to a linked
 * hourly-wages payroll category. Each link is held both as an int foreign-key id and as an
 * EntityRef to the related object. Scalar setters use the same order: unchanged check,
 * PropertyChanging, write, PropertyChanged. An id setter refuses changes once its EntityRef holds
 * a loaded or assigned object. The PayrollCategory setter keeps the parent's
 * LinkedPayrollCategoryMap collection and ParentPayrollCategoryId in step with the reference.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Data.Linq;
using System.Data.Linq.Mapping;

namespace VALNEVIK.Huxley.Presentation.Entities
{
    [Table(Name="LinkedPayrollCategoryMap")]
    [global::System.Serializable()]
    public class PLinkedPayrollCategoryMap : INotifyPropertyChanging, INotifyPropertyChanged
    {
        private int _RecordID;

        private Binary _ChangeCtr;

        private int _ParentPayrollCategoryId;

        private int _LinkedHourlyWagesPayrollCategoryId;

        /// <summary>
        /// The EntityRef tracks whether the related object has been loaded or assigned yet, and
        /// HasLoadedOrAssignedValue reports that state.
        /// </summary>
        private EntityRef<PEntitlementPayrollCategory> _PayrollCategory;

        private EntityRef<PPayrollCategory> _LinkedHourlyWagesPayrollCategory;

        [global::System.NonSerialized()]
        private PropertyChangingEventHandler PropertyChangingEvent;

        [global::System.NonSerialized()]
        private PropertyChangedEventHandler PropertyChangedEvent;

        /// <summary>
        /// Resetting both EntityRefs to default leaves them unloaded and unassigned, which is the
        /// only state in which the id setters accept a new value.
        /// </summary>
        public PLinkedPayrollCategoryMap()
        {
            this._PayrollCategory = default(EntityRef<PEntitlementPayrollCategory>);
            this._LinkedHourlyWagesPayrollCategory = default(EntityRef<PPayrollCategory>);
        }

        /// <summary>
        /// This is the identity key, filled in from the database on insert and 0 before then.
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
        /// This is the row version used for optimistic concurrency, and it is refreshed after every
        /// insert and update.
        /// </summary>
        [Column(Storage = "_ChangeCtr", AutoSync = AutoSync.Always, DbType = "rowversion NOT NULL", CanBeNull = false, IsDbGenerated = true, IsVersion = true, UpdateCheck = UpdateCheck.Never)]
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

        [Column(Storage = "_ParentPayrollCategoryId", DbType = "Int NOT NULL", UpdateCheck = UpdateCheck.Never)]
        public int ParentPayrollCategoryId
        {
            get
            {
                return this._ParentPayrollCategoryId;
            }
            set
            {
                if ((this._ParentPayrollCategoryId != value))
                {
                    // Once the related object is loaded or assigned, the setter throws
                    // ForeignKeyReferenceAlreadyHasValueException before any event fires, so the
                    // raw id cannot drift from the object reference.
                    if (this._PayrollCategory.HasLoadedOrAssignedValue)
                    {
                        throw new System.Data.Linq.ForeignKeyReferenceAlreadyHasValueException();
                    }
                    this.SendPropertyChanging();
                    this._ParentPayrollCategoryId = value;
                    this.SendPropertyChanged("ParentPayrollCategoryId");
                }
            }
        }

        [Column(Storage = "_LinkedHourlyWagesPayrollCategoryId", DbType = "Int NOT NULL", UpdateCheck = UpdateCheck.Never)]
        public int LinkedHourlyWagesPayrollCategoryId
        {
            get
            {
                return this._LinkedHourlyWagesPayrollCategoryId;
            }
            set
            {
                if ((this._LinkedHourlyWagesPayrollCategoryId != value))
                {
                    // Applies the same guard, here tied to the hourly-wages EntityRef.
                    if (this._LinkedHourlyWagesPayrollCategory.HasLoadedOrAssignedValue)
                    {
                        throw new System.Data.Linq.ForeignKeyReferenceAlreadyHasValueException();
                    }
                    this.SendPropertyChanging();
                    this._LinkedHourlyWagesPayrollCategoryId = value;
                    this.SendPropertyChanged("LinkedHourlyWagesPayrollCategoryId");
                }
            }
        }

        /// <summary>
        /// ThisKey and OtherKey join ParentPayrollCategoryId here to RecordID on the parent.
        /// IsForeignKey marks this side as the one holding the key.
        /// </summary>
        [Association(Name = "FK_LinkedPayrollCategoryMap_PayrollCategory", Storage = "_PayrollCategory", ThisKey = "ParentPayrollCategoryId", OtherKey = "RecordID", IsForeignKey = true)]
        public PEntitlementPayrollCategory PayrollCategory
        {
            get
            {
                return this._PayrollCategory.Entity;
            }
            set
            {
                PEntitlementPayrollCategory previousValue = this._PayrollCategory.Entity;
                // The body also runs when the reference was never loaded or assigned, even if the
                // value equals the current one. Assigning null to an unloaded reference therefore
                // still marks it assigned and zeroes the key.
                if (((previousValue != value)
                            || (this._PayrollCategory.HasLoadedOrAssignedValue == false)))
                {
                    this.SendPropertyChanging();
                    // The reference is cleared before Remove runs, so while the old parent's
                    // collection is updated, this object already reports no parent.
                    if ((previousValue != null))
                    {
                        this._PayrollCategory.Entity = null;
                        previousValue.LinkedPayrollCategoryMap.Remove(this);
                    }
                    this._PayrollCategory.Entity = value;
                    // Adds this map to the new parent's collection and copies the key straight
                    // into the field, bypassing the guarded id setter. For example, a parent with
                    // RecordID 12 sets ParentPayrollCategoryId to 12, and null sets it to 0. No
                    // separate ParentPayrollCategoryId event is raised.
                    if ((value != null))
                    {
                        value.LinkedPayrollCategoryMap.Add(this);
                        this._ParentPayrollCategoryId = value.RecordID;
                    }
                    else
                    {
                        this._ParentPayrollCategoryId = default(int);
                    }
                    this.SendPropertyChanged("PayrollCategory");
                }
            }
        }

        /// <summary>
        /// Joins LinkedHourlyWagesPayrollCategoryId to RecordID on the linked PPayrollCategory.
        /// </summary>
        [Association(Name = "FK_LinkedPayrollCategoryMap_PayrollCategory1", Storage = "_LinkedHourlyWagesPayrollCategory", ThisKey = "LinkedHourlyWagesPayrollCategoryId", OtherKey = "RecordID", IsForeignKey = true)]
        public PPayrollCategory LinkedHourlyWagesPayrollCategory
        {
            get
            {
                return this._LinkedHourlyWagesPayrollCategory.Entity;
            }
            set
            {
                if ((this._LinkedHourlyWagesPayrollCategory.Entity != value))
                {
                    this.SendPropertyChanging();
                    this._LinkedHourlyWagesPayrollCategory.Entity = value;
                    this.SendPropertyChanged("LinkedHourlyWagesPayrollCategory");
                }
            }
        }

        /// <summary>
        /// The accessors add and remove handlers with a lock-free retry loop. Each pass combines or
        /// removes against a snapshot and publishes the result with CompareExchange, retrying when
        /// another thread has swapped the field first.
        /// </summary>
        public event PropertyChangingEventHandler PropertyChanging
        {
            add
            {
                PropertyChangingEventHandler h1 = this.PropertyChangingEvent;
                PropertyChangingEventHandler h2;
                do
                {
                    h2 = h1;
                    PropertyChangingEventHandler h3 = ((PropertyChangingEventHandler)(System.Delegate.Combine(h2, value)));
                    h1 = System.Threading.Interlocked.CompareExchange(ref this.PropertyChangingEvent, h3, h2);
                }
                while ((h1 != h2));
            }
            remove
            {
                PropertyChangingEventHandler h1 = this.PropertyChangingEvent;
                PropertyChangingEventHandler h2;
                do
                {
                    h2 = h1;
                    PropertyChangingEventHandler h3 = ((PropertyChangingEventHandler)(System.Delegate.Remove(h2, value)));
                    h1 = System.Threading.Interlocked.CompareExchange(ref this.PropertyChangingEvent, h3, h2);
                }
                while ((h1 != h2));
            }
        }

        /// <summary>
        /// Uses the same compare-and-swap loop, here for the notification raised after a write.
        /// </summary>
        public event PropertyChangedEventHandler PropertyChanged
        {
            add
            {
                PropertyChangedEventHandler h1 = this.PropertyChangedEvent;
                PropertyChangedEventHandler h2;
                do
                {
                    h2 = h1;
                    PropertyChangedEventHandler h3 = ((PropertyChangedEventHandler)(System.Delegate.Combine(h2, value)));
                    h1 = System.Threading.Interlocked.CompareExchange(ref this.PropertyChangedEvent, h3, h2);
                }
                while ((h1 != h2));
            }
            remove
            {
                PropertyChangedEventHandler h1 = this.PropertyChangedEvent;
                PropertyChangedEventHandler h2;
                do
                {
                    h2 = h1;
                    PropertyChangedEventHandler h3 = ((PropertyChangedEventHandler)(System.Delegate.Remove(h2, value)));
                    h1 = System.Threading.Interlocked.CompareExchange(ref this.PropertyChangedEvent, h3, h2);
                }
                while ((h1 != h2));
            }
        }

        /// <summary>
        /// Sends shared args with an empty property name, and only when at least one handler is
        /// attached.
        /// </summary>
        protected virtual void SendPropertyChanging()
        {
            if ((this.PropertyChangingEvent != null))
            {
                this.PropertyChangingEvent(this, emptyChangingEventArgs);
            }
        }

        /// <summary>
        /// Creates args carrying the property name, so listeners can tell which property or
        /// association changed.
        /// </summary>
        protected virtual void SendPropertyChanged(string propertyName)
        {
            if ((this.PropertyChangedEvent != null))
            {
                this.PropertyChangedEvent(this, new PropertyChangedEventArgs(propertyName));
            }
        }

        /// <summary>
        /// One instance is shared by all instances of this class, so PropertyChanging calls
        /// allocate nothing.
        /// </summary>
        private static PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs(String.Empty);
    }
}
