/*
 * Maps a PayRunCustomListValue row for LINQ to SQL: a link between an employee filter and a custom
 * list value, tagged with a FieldIndex. Both foreign keys are non-nullable ints, each paired with
 * an EntityRef. Each reference setter writes the key and updates the parent's
 * PayRunCustomListValue collection, and the key setters throw once the matching reference is
 * loaded or assigned. Column setters skip unchanged values and otherwise call the Changing hook,
 * raise PropertyChanging, store the value, raise PropertyChanged and call the Changed hook.
 */
namespace VALNEVIK.Huxley.Presentation.Entities
{
    using System;
    using System.Data;
    using System.ComponentModel;
    using System.Data.Linq;
    using System.Data.Linq.Mapping;

    [Serializable]
    [Table(Name="PayRunCustomListValue")]
    public partial class PPayRunCustomListValue : INotifyPropertyChanging, INotifyPropertyChanged
    {
        private int _RecordID;
        private System.Data.Linq.Binary _ChangeCtr;
        private int _FieldIndex;
        /// <summary>
        /// Non-nullable keys: clearing a reference writes 0 here rather than null, because the
        /// columns are Int NOT NULL.
        /// </summary>
        private int _ProcessPayrollEmployeeFilterId;
        private int _CustomListValueId;
        private EntityRef<PCustomListValue> _CustomListValue;
        private EntityRef<PProcessPayrollEmployeeFilter> _ProcessPayrollEmployeeFilter;
        /// <summary>
        /// The handler fields are NonSerialized, so subscribers do not travel with a serialized
        /// copy, and a deserialized instance starts with no listeners.
        /// </summary>
        [NonSerialized()]
        private PropertyChangingEventHandler PropertyChangingEvent;
        [NonSerialized()]
        private PropertyChangedEventHandler PropertyChangedEvent;
        /// <summary>
        /// A single shared args instance with an empty name, so PropertyChanging does not say which
        /// property is about to change.
        /// </summary>
        private static PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs(String.Empty);
        public PPayRunCustomListValue()
        {
            // Both references start unloaded and unassigned, so the key setters are allowed until
            // a reference is loaded or set.
            this._CustomListValue = default(EntityRef<PCustomListValue>);
            this._ProcessPayrollEmployeeFilter = default(EntityRef<PProcessPayrollEmployeeFilter>);
        }

        /// <summary>
        /// Identity key filled by the database; AutoSync OnInsert reads it back after insert, and a
        /// new instance holds 0 until then.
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
                    // PropertyChanging is raised before the field is written, so a listening
                    // change tracker sees the old value; PropertyChanged follows after the write.
                    this.OnRecordIDChanging(value);
                    this.SendPropertyChanging();
                    this._RecordID = value;
                    this.SendPropertyChanged("RecordID");
                    this.OnRecordIDChanged();
                }
            }
        }
        #region Partial Methods
        partial void OnRecordIDChanging(System.Int32 value);
        partial void OnRecordIDChanged();
        #endregion

        /// <summary>
        /// A rowversion column used by LINQ to SQL as the concurrency version, which is why the
        /// other columns are marked UpdateCheck.Never. AutoSync Always refreshes it after each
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
                    this.OnChangeCtrChanging(value);
                    this.SendPropertyChanging();
                    this._ChangeCtr = value;
                    this.SendPropertyChanged("ChangeCtr");
                    this.OnChangeCtrChanged();
                }
            }
        }
        #region Partial Methods
        partial void OnChangeCtrChanging(Binary value);
        partial void OnChangeCtrChanged();
        #endregion

        /// <summary>
        /// A plain int column with no range check, so any value, including negative ones, is stored
        /// as given.
        /// </summary>
        [Column(Storage="_FieldIndex", DbType="Int NOT NULL", UpdateCheck=UpdateCheck.Never)]
        public int FieldIndex
        {
            get
            {
                return this._FieldIndex;
            }
            set
            {
                if ((this._FieldIndex != value))
                {
                    this.OnFieldIndexChanging(value);
                    this.SendPropertyChanging();
                    this._FieldIndex = value;
                    this.SendPropertyChanged("FieldIndex");
                    this.OnFieldIndexChanged();
                }
            }
        }
        #region Partial Methods
        partial void OnFieldIndexChanging(System.Int32 value);
        partial void OnFieldIndexChanged();
        #endregion

        [Column(Storage="_ProcessPayrollEmployeeFilterId", DbType="Int NOT NULL", UpdateCheck=UpdateCheck.Never)]
        public int ProcessPayrollEmployeeFilterId
        {
            get
            {
                return this._ProcessPayrollEmployeeFilterId;
            }
            set
            {
                if ((this._ProcessPayrollEmployeeFilterId != value))
                {
					// Once ProcessPayrollEmployeeFilter is loaded or assigned, this key can only
					// change through that property; a direct set throws, keeping the key and the
					// reference consistent.
					if (this._ProcessPayrollEmployeeFilter.HasLoadedOrAssignedValue)
					{
						throw new System.Data.Linq.ForeignKeyReferenceAlreadyHasValueException();
					}

                    this.OnProcessPayrollEmployeeFilterIdChanging(value);
                    this.SendPropertyChanging();
                    this._ProcessPayrollEmployeeFilterId = value;
                    this.SendPropertyChanged("ProcessPayrollEmployeeFilterId");
                    this.OnProcessPayrollEmployeeFilterIdChanged();
                }
            }
        }
        #region Partial Methods
        partial void OnProcessPayrollEmployeeFilterIdChanging(System.Int32 value);
        partial void OnProcessPayrollEmployeeFilterIdChanged();
        #endregion

        [Column(Storage="_CustomListValueId", DbType="Int NOT NULL", UpdateCheck=UpdateCheck.Never)]
        public int CustomListValueId
        {
            get
            {
                return this._CustomListValueId;
            }
            set
            {
                if ((this._CustomListValueId != value))
                {
					// Same rule for CustomListValueId: after the reference is loaded or assigned,
					// change it through CustomListValue.
					if (this._CustomListValue.HasLoadedOrAssignedValue)
					{
						throw new System.Data.Linq.ForeignKeyReferenceAlreadyHasValueException();
					}

                    this.OnCustomListValueIdChanging(value);
                    this.SendPropertyChanging();
                    this._CustomListValueId = value;
                    this.SendPropertyChanged("CustomListValueId");
                    this.OnCustomListValueIdChanged();
                }
            }
        }
        #region Partial Methods
        partial void OnCustomListValueIdChanging(System.Int32 value);
        partial void OnCustomListValueIdChanged();
        #endregion

        [Association(Name="FK_PayRunCustomListValue_CustomListValue", Storage="_CustomListValue", ThisKey="CustomListValueId", OtherKey="RecordID", IsForeignKey=true)]
        public PCustomListValue CustomListValue
        {
            get
            {
                return this._CustomListValue.Entity;
            }
            set
            {
                PCustomListValue previousValue = this._CustomListValue.Entity;
                // Runs when the value differs, or when the reference was never touched. Assigning
                // null to an untouched reference marks it assigned and sets the key to 0.
                if (((previousValue != value) 
                            || (this._CustomListValue.HasLoadedOrAssignedValue == false)))
                {
                    this.SendPropertyChanging();
                    if ((previousValue != null))
                    {
                        // The field is cleared before Remove, so a callback from the old parent's
                        // collection that sets this property to null finds no previous value and
                        // does nothing.
                        this._CustomListValue.Entity = null;
                        previousValue.PayRunCustomListValue.Remove(this);
                    }
                    this._CustomListValue.Entity = value;
                    if ((value != null))
                    {
                        value.PayRunCustomListValue.Add(this);
                        // The key is copied from the parent's RecordID by writing the field,
                        // skipping the CustomListValueId setter and its throw.
                        this._CustomListValueId = value.RecordID;
                    }
                    else
                    {
                        // The column cannot hold null, so removing the value leaves the key at 0,
                        // the int default.
                        this._CustomListValueId = default(int);
                    }
                    this.SendPropertyChanged("CustomListValue");
                }
            }
        }

        [Association(Name="FK_PayRunCustomListValue_ProcessPayrollEmployeeFilter", Storage="_ProcessPayrollEmployeeFilter", ThisKey="ProcessPayrollEmployeeFilterId", OtherKey="RecordID", IsForeignKey=true)]
        public PProcessPayrollEmployeeFilter ProcessPayrollEmployeeFilter
        {
            get
            {
                return this._ProcessPayrollEmployeeFilter.Entity;
            }
            set
            {
                PProcessPayrollEmployeeFilter previousValue = this._ProcessPayrollEmployeeFilter.Entity;
                // Same two-sided update as CustomListValue, applied to the employee filter and its
                // PayRunCustomListValue collection.
                if (((previousValue != value) 
                            || (this._ProcessPayrollEmployeeFilter.HasLoadedOrAssignedValue == false)))
                {
                    this.SendPropertyChanging();
                    if ((previousValue != null))
                    {
                        this._ProcessPayrollEmployeeFilter.Entity = null;
                        previousValue.PayRunCustomListValue.Remove(this);
                    }
                    this._ProcessPayrollEmployeeFilter.Entity = value;
                    if ((value != null))
                    {
                        value.PayRunCustomListValue.Add(this);
                        this._ProcessPayrollEmployeeFilterId = value.RecordID;
                    }
                    else
                    {
                        // As with CustomListValue, a null filter leaves the non-nullable key at 0.
                        this._ProcessPayrollEmployeeFilterId = default(int);
                    }
                    this.SendPropertyChanged("ProcessPayrollEmployeeFilter");
                }
            }
        }
        
        /// <summary>
        /// Lock-free subscription: the handler is combined with the value read earlier and
        /// published with CompareExchange only if the field is unchanged. Otherwise the loop
        /// retries with the newer value, so concurrent subscriptions are not lost.
        /// </summary>
        public event PropertyChangingEventHandler PropertyChanging
        {
            add
            {
                PropertyChangingEventHandler h = this.PropertyChangingEvent;
                PropertyChangingEventHandler ee;
                do
                {
                    ee = h;
                    PropertyChangingEventHandler h2 = (PropertyChangingEventHandler)System.Delegate.Combine(ee, value);
                    h = System.Threading.Interlocked.CompareExchange(ref this.PropertyChangingEvent, h2, ee);
                }
                while ((h != ee));
            }
            remove
            {
                PropertyChangingEventHandler h = this.PropertyChangingEvent;
                PropertyChangingEventHandler ee;
                do
                {
                    ee = h;
                    PropertyChangingEventHandler h2 = (PropertyChangingEventHandler)System.Delegate.Remove(ee, value);
                    h = System.Threading.Interlocked.CompareExchange(ref this.PropertyChangingEvent, h2, ee);
                }
                while ((h != ee));
            }
        }

        /// <summary>
        /// Same CompareExchange retry loop as PropertyChanging, used for both adding and removing
        /// PropertyChanged handlers.
        /// </summary>
        public event PropertyChangedEventHandler PropertyChanged
        {
            add
            {
                PropertyChangedEventHandler h = this.PropertyChangedEvent;
                PropertyChangedEventHandler ee;
                do
                {
                    ee = h;
                    PropertyChangedEventHandler h2 = (PropertyChangedEventHandler)System.Delegate.Combine(ee, value);
                    h = System.Threading.Interlocked.CompareExchange(ref this.PropertyChangedEvent, h2, ee);
                }
                while ((h != ee));
            }
            remove
            {
                PropertyChangedEventHandler h = this.PropertyChangedEvent;
                PropertyChangedEventHandler ee;
                do
                {
                    ee = h;
                    PropertyChangedEventHandler h2 = (PropertyChangedEventHandler)System.Delegate.Remove(ee, value);
                    h = System.Threading.Interlocked.CompareExchange(ref this.PropertyChangedEvent, h2, ee);
                }
                while ((h != ee));
            }
        }
        
        /// <summary>
        /// Sends the shared empty-name args to any PropertyChanging subscribers; with none
        /// attached, it does nothing.
        /// </summary>
        protected virtual void SendPropertyChanging()
        {
            if ((this.PropertyChangingEvent != null))
            {
                this.PropertyChangingEvent(this, emptyChangingEventArgs);
            }
        }
        
        /// <summary>
        /// Creates a fresh args object per call, naming the changed property; nothing is raised
        /// when no one is subscribed.
        /// </summary>
        protected virtual void SendPropertyChanged(String propertyName)
        {
            if ((this.PropertyChangedEvent != null))
            {
                this.PropertyChangedEvent(this, new PropertyChangedEventArgs(propertyName));
            }
        }
    }
}
