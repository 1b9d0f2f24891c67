namespace VALNEVIK.Huxley.Presentation.Flat.Entities
{
    using System;
    using System.Collections.Generic;
    using System.ComponentModel;
    using System.Data;
    using System.Data.Linq;
    using System.Data.Linq.Mapping;
    using System.Data.SqlTypes;
    using System.Linq;
    using System.Threading;
    using VALNEVIK.Huxley.API;

    /// <summary>
    ///   Class to represent an Entity Class, which will be mapped by linq to a certain table in the database. <br/><br/>
    /// Mapped on      : Table 'ActivityTransaction'.
    /// </summary>
    [global::System.Serializable]
    [global::System.Data.Linq.Mapping.Table(Name="ActivityTransaction")]
    public class PFActivityTransaction : INotifyPropertyChanging, INotifyPropertyChanged
    {
        /// <summary>
        ///   Static instance of emptyChangingEventArgs, for better performance and less memory usage. We obviously create only one instance of the PropertyChangingEventArgs.
        /// </summary>
        private static global::System.ComponentModel.PropertyChangingEventArgs emptyChangingEventArgs = new global::System.ComponentModel.PropertyChangingEventArgs(string.Empty);

        /// <summary>
        ///   Stores the value of RecordID property.
        /// </summary>
        private int _RecordID;

        /// <summary>
        ///   Stores the value of ChangeCtr property.
        /// </summary>
        private global::System.Data.Linq.Binary _ChangeCtr;

        /// <summary>
        ///   Stores the value of ActivityTransactionDate property.
        /// </summary>
        private global::System.Nullable<System.DateTime> _ActivityTransactionDate;

        /// <summary>
        ///   Stores the value of ActivityTransactionLine, the related entities.
        /// </summary>
        private EntitySet<PFActivityTransactionLine> _ActivityTransactionLine;

        /// <summary>
        ///   Stores the value of BusinessEvent, the related entities.
        /// </summary>
        private EntitySet<PFBusinessEvent> _BusinessEvent;

        /// <summary>
        ///   This event is raised when a property value is changing.
        /// </summary>
        [global::System.NonSerialized]
        private global::System.ComponentModel.PropertyChangingEventHandler onPropertyChanging;

        /// <summary>
        ///   This event is raised when a property value has been changed.
        /// </summary>
        [global::System.NonSerialized]
        private global::System.ComponentModel.PropertyChangedEventHandler onPropertyChanged;

        /// <summary>
        ///   Default constructor.
        /// </summary>
        public PFActivityTransaction()
        {
            // The callbacks keep both sides of each link in step: adding a line or event to these
            // sets makes this transaction its parent, and removing one clears that parent. Without
            // them, a child added here would keep a null ActivityTransactionId and be stored
            // without its parent.
            this._ActivityTransactionLine = new EntitySet<PFActivityTransactionLine>(this.attach_ActivityTransactionLine, this.detach_ActivityTransactionLine);
            this._BusinessEvent = new EntitySet<PFBusinessEvent>(this.attach_BusinessEvent, this.detach_BusinessEvent);
        }

        /// <summary>
        ///   Gets or sets the value of the RecordID field of the PFActivityTransaction entity. 
        /// Mapped on table field: "ActivityTransaction"."RecordID".
        /// </summary>
        /// <remarks>
        ///   This value will not be checked when updating.
        /// </remarks>
        [global::System.Data.Linq.Mapping.Column(Storage="_RecordID", AutoSync=AutoSync.OnInsert, DbType="Int NOT NULL IDENTITY", IsPrimaryKey=true, IsDbGenerated=true, UpdateCheck=UpdateCheck.Never)]
        public int RecordID
        {
            get
            {
                return _RecordID;
            }

            set
            {
                if (_RecordID != value)
                {
                    this.SendPropertyChanging();
                    this._RecordID = value;
                    this.SendPropertyChanged("RecordID");
                }
            }
        }

        /// <summary>
        ///   Gets or sets the value of the ChangeCtr field of the PFActivityTransaction entity. 
        /// Mapped on table field: "ActivityTransaction"."ChangeCtr".
        /// </summary>
        /// <remarks>
        ///   This value will not be checked when updating.
        /// </remarks>
        [global::System.Data.Linq.Mapping.Column(Storage="_ChangeCtr", AutoSync=AutoSync.Always, DbType="rowversion NOT NULL", CanBeNull=false, IsDbGenerated=true, IsVersion=true, UpdateCheck=UpdateCheck.Never)]
        public global::System.Data.Linq.Binary ChangeCtr
        {
            get
            {
                return _ChangeCtr;
            }

            set
            {
                if (_ChangeCtr != value)
                {
                    this.SendPropertyChanging();
                    this._ChangeCtr = value;
                    this.SendPropertyChanged("ChangeCtr");
                }
            }
        }

        /// <summary>
        ///   Gets or sets the value of the ActivityTransactionDate field of the PFActivityTransaction entity. 
        /// Mapped on table field: "ActivityTransaction"."ActivityTransactionDate".
        /// </summary>
        /// <remarks>
        ///   This value will not be checked when updating.
        /// </remarks>
        [global::System.Data.Linq.Mapping.Column(Storage="_ActivityTransactionDate", DbType="DateTime", UpdateCheck=UpdateCheck.Never)]
        public global::System.Nullable<System.DateTime> ActivityTransactionDate
        {
            get
            {
                return _ActivityTransactionDate;
            }

            set
            {
                // An equal value returns before validation and events, so reassigning the current
                // date neither throws nor marks the entity as changed.
                if (_ActivityTransactionDate != value)
                {
                    // Null is allowed and stored as-is. A non-null date must lie in the SQL Server
                    // datetime range, 1753-01-01 to 9999-12-31. For example, DateTime.MinValue
                    // (0001-01-01) is rejected here rather than failing later on insert. The check
                    // runs before any change event, so a rejected value leaves the entity and its
                    // listeners untouched.
                    if ((value != null) && ((value.Value < SqlDateTime.MinValue.Value) || (value.Value > SqlDateTime.MaxValue.Value)))
                    {
                        throw new HuxleyDataException(ExceptionCodes.DataError_InvalidFieldValue, "Invalid Date", value);
                    }

                    this.SendPropertyChanging();
                    this._ActivityTransactionDate = value;
                    this.SendPropertyChanged("ActivityTransactionDate");
                }
            }
        }

        /// <summary>
        ///   Gets the related entities where related entity field FK_ActivityTransactionLine_ActivityTransaction__ActivityTransactionLine__ActivityTransaction matches this entity's primary key field. 
        /// </summary>
        [global::System.Data.Linq.Mapping.Association(Name="FK_ActivityTransactionLine_ActivityTransaction", Storage="_ActivityTransactionLine", ThisKey="RecordID", OtherKey="ActivityTransactionId", DeleteRule="NO ACTION")]
        public EntitySet<PFActivityTransactionLine> ActivityTransactionLine
        {
            get
            {
                return this._ActivityTransactionLine;
            }

            set
            {
                // Assign replaces the whole contents of the set. Removed lines run the detach
                // callback and added lines run the attach callback, so every foreign key follows.
                this._ActivityTransactionLine.Assign(value);
            }
        }

        /// <summary>
        ///   Gets the related entities where related entity field FK_BusinessEvent_ActivityTransaction__BusinessEvent__ActivityTransaction matches this entity's primary key field. 
        /// </summary>
        [global::System.Data.Linq.Mapping.Association(Name="FK_BusinessEvent_ActivityTransaction", Storage="_BusinessEvent", ThisKey="RecordID", OtherKey="ActivityTransactionId", DeleteRule="NO ACTION")]
        public EntitySet<PFBusinessEvent> BusinessEvent
        {
            get
            {
                return this._BusinessEvent;
            }

            set
            {
                // Assigning a new collection detaches the current events and attaches the new
                // ones, so each event's parent reference follows.
                this._BusinessEvent.Assign(value);
            }
        }

        /// <summary>
        ///   Occurs when a property value is changing.
        /// </summary>
        public event global::System.ComponentModel.PropertyChangingEventHandler PropertyChanging
        {
            add
            {
                PropertyChangingEventHandler handler2;
                PropertyChangingEventHandler onPropertyChanging = this.onPropertyChanging;
                do
                {
                    handler2 = onPropertyChanging;
                    PropertyChangingEventHandler handler3 = (PropertyChangingEventHandler)Delegate.Combine(handler2, value);
                    // This loop adds a handler without a lock. CompareExchange installs the
                    // combined delegate only if the field still holds the delegate read at the
                    // start of the pass. If another thread changed it in between, the loop retries
                    // with the newer value, so no concurrent subscription is lost.
                    onPropertyChanging = Interlocked.CompareExchange<PropertyChangingEventHandler>(ref this.onPropertyChanging, handler3, handler2);
                }
                while ((object)onPropertyChanging != (object)handler2);
            }

            remove
            {
                PropertyChangingEventHandler handler2;
                PropertyChangingEventHandler onPropertyChanging = this.onPropertyChanging;
                do
                {
                    handler2 = onPropertyChanging;
                    PropertyChangingEventHandler handler3 = (PropertyChangingEventHandler)Delegate.Remove(handler2, value);
                    // This is the same retry loop for removal. Removing a handler that was never
                    // added leaves the list as it was and still ends the loop after one pass.
                    onPropertyChanging = Interlocked.CompareExchange<PropertyChangingEventHandler>(ref this.onPropertyChanging, handler3, handler2);
                }
                while ((object)onPropertyChanging != (object)handler2);
            }
        }

        /// <summary>
        ///   Occurs when a property value is changed.
        /// </summary>
        public event global::System.ComponentModel.PropertyChangedEventHandler PropertyChanged
        {
            add
            {
                PropertyChangedEventHandler handler2;
                PropertyChangedEventHandler onPropertyChanged = this.onPropertyChanged;
                do
                {
                    handler2 = onPropertyChanged;
                    PropertyChangedEventHandler handler3 = (PropertyChangedEventHandler)Delegate.Combine(handler2, value);
                    // This is the same lock-free retry pattern as the PropertyChanging accessors,
                    // here for the changed event.
                    onPropertyChanged = Interlocked.CompareExchange<PropertyChangedEventHandler>(ref this.onPropertyChanged, handler3, handler2);
                }
                while ((object)onPropertyChanged != (object)handler2);
            }

            remove
            {
                PropertyChangedEventHandler handler2;
                PropertyChangedEventHandler onPropertyChanged = this.onPropertyChanged;
                do
                {
                    handler2 = onPropertyChanged;
                    PropertyChangedEventHandler handler3 = (PropertyChangedEventHandler)Delegate.Remove(handler2, value);
                    // Removal also retries until no other thread has replaced the delegate between
                    // the read and the swap.
                    onPropertyChanged = Interlocked.CompareExchange<PropertyChangedEventHandler>(ref this.onPropertyChanged, handler3, handler2);
                }
                while ((object)onPropertyChanged != (object)handler2);
            }
        }

        /// <summary>
        ///   Sends the value changing event.
        /// </summary>
        protected virtual void SendPropertyChanging()
        {
            if ((this.onPropertyChanging != null))
            {
                // One shared args object with an empty property name is used for every property.
                // Listeners learn only that some value on this entity is about to change, not
                // which one, so a listener that needs the name must subscribe to PropertyChanged
                // instead.
                this.onPropertyChanging(this, emptyChangingEventArgs);
            }
        }

        /// <summary>
        ///   Sends the value changed event.
        /// </summary>
        /// <param name="propertyName">
        /// Name of the property.
        /// </param>
        protected virtual void SendPropertyChanged(String propertyName)
        {
            if ((this.onPropertyChanged != null))
            {
                this.onPropertyChanged(this, new PropertyChangedEventArgs(propertyName));
            }
        }

        /// <summary>
        ///   Fired when ActivityTransactionLine is added to the EntitySet. Will set foreign key.
        /// </summary>
        /// <param name="entity">
        /// The related entity to attach.
        /// </param>
        private void attach_ActivityTransactionLine(PFActivityTransactionLine entity)
        {
            // The changing notification is raised on this parent before the child is re-pointed,
            // so change tracking records this entity as touched.
            this.SendPropertyChanging();
            // The child's navigation setter also copies this RecordID into the child's foreign
            // key. The setter sees this entity as its current parent and does not add itself to
            // this set a second time.
            entity.ActivityTransaction = this;
        }

        /// <summary>
        ///   Fired when ActivityTransactionLine is removed from the EntitySet. Will nullify foreign key.
        /// </summary>
        /// <param name="entity">
        /// The related entity to detach.
        /// </param>
        private void detach_ActivityTransactionLine(PFActivityTransactionLine entity)
        {
            this.SendPropertyChanging();
            // Setting the child's parent to null also clears its ActivityTransactionId. The child
            // becomes orphaned but is not deleted. The association uses NO ACTION, so the database
            // will not remove it either.
            entity.ActivityTransaction = null;
        }

        /// <summary>
        ///   Fired when BusinessEvent is added to the EntitySet. Will set foreign key.
        /// </summary>
        /// <param name="entity">
        /// The related entity to attach.
        /// </param>
        private void attach_BusinessEvent(PFBusinessEvent entity)
        {
            this.SendPropertyChanging();
            // The business event gets this entity as its parent, which also gives it the parent's
            // key.
            entity.ActivityTransaction = this;
        }

        /// <summary>
        ///   Fired when BusinessEvent is removed from the EntitySet. Will nullify foreign key.
        /// </summary>
        /// <param name="entity">
        /// The related entity to detach.
        /// </param>
        private void detach_BusinessEvent(PFBusinessEvent entity)
        {
            this.SendPropertyChanging();
            // The business event's link to this transaction is cleared. Its row remains and is
            // only re-pointed when the change is submitted.
            entity.ActivityTransaction = null;
        }
    }
}
