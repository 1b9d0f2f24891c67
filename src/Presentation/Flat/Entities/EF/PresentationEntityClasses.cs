/*
 * Four Entity Framework Core entity classes, each mapped to a database table through data
 * annotations, follow one change-notification pattern. Each setter ignores an unchanged value.
 * Otherwise it raises PropertyChanging, stores the value, raises PropertyChanged with the property
 * name, and then asks an injected IForceDetectChanges service to run. The three per-instance
 * services arrive through the two-argument constructor or through IEntityServices.SetServices, and
 * ClearServices drops them. The fields holding them are NonSerialized, so a deserialized copy has
 * none until SetServices runs again. PFPayLiabilityDetails adds a precision check on its decimal
 * and three navigation properties that keep their integer id fields and the related entity's
 * PayLiabilityDetails collection in step.
 */
namespace VALNEVIK.Huxley.Presentation.Flat.Entities.EF
{
    /// <summary>
    /// Entity for the OscProperty table: one row with an integer key, a string value, the RecordID
    /// primary key and a ChangeCtr timestamp. Marked Serializable, but its events and service
    /// fields are excluded from serialization.
    /// </summary>
    [global::System.Serializable]
    [global::System.ComponentModel.DataAnnotations.Schema.Table("OscProperty")]
    public class PFOscProperty : global::VALNEVIK.Huxley.Utilities.Context.IEFFlatPresentationEntity, global::VALNEVIK.Huxley.Utilities.Context.IEntity, global::System.ComponentModel.INotifyPropertyChanging, global::System.ComponentModel.INotifyPropertyChanged, global::VALNEVIK.Huxley.Utilities.Context.IEntityServices
    {
        /// <summary>
        /// Backing field for the primary key, also returned by the explicit RealId property;
        /// ResetEntityId writes it directly, which raises no events.
        /// </summary>
        private int _RecordID;
        /// <summary>
        /// Backing field for the timestamp column; the database supplies its content, and this
        /// class never builds or compares its bytes.
        /// </summary>
        private byte[] _ChangeCtr;
        private int _PropertyKey;
        private string _PropertyValue;

        /// <summary>
        /// Lazy loader injected through the constructor or SetServices; this class has no
        /// navigation properties that read it.
        /// </summary>
        [global::System.NonSerialized]
        protected global::Microsoft.EntityFrameworkCore.Infrastructure.ILazyLoader _LazyLoader;

        /// <summary>
        /// Second loader service, stored alongside the lazy loader and replaced or cleared with it.
        /// </summary>
        [global::System.NonSerialized]
        protected global::VALNEVIK.Huxley.Utilities.Context.ILoadInvoker _LoadInvoker;

        /// <summary>
        /// Service run after every effective property change; while it is null,
        /// IEntityServices.ForceDetectChanges does nothing.
        /// </summary>
        [global::System.NonSerialized]
        protected global::VALNEVIK.Huxley.Utilities.Context.IForceDetectChanges _ForceDetectChanges;

        /// <summary>
        /// Leaves all three services null; an instance built this way raises its events on change,
        /// but detection is skipped until SetServices supplies the service.
        /// </summary>
        public PFOscProperty() { }

        /// <summary>
        /// Sets two of the three services directly. _ForceDetectChanges still stays null until
        /// SetServices fills it.
        /// </summary>
        public PFOscProperty(global::Microsoft.EntityFrameworkCore.Infrastructure.ILazyLoader lazyLoader, global::VALNEVIK.Huxley.Utilities.Context.ILoadInvoker loadInvoker)
            : this()
        {
            this._LazyLoader = lazyLoader;
            this._LoadInvoker = loadInvoker;
        }

        /// <summary>
        /// Primary key column; the Key attribute makes RecordID the identity Entity Framework Core
        /// uses to track this row.
        /// </summary>
        [Mapped()]
        [global::System.ComponentModel.DataAnnotations.Key()]
        [global::System.ComponentModel.DataAnnotations.Schema.Column(@"RecordID")]
        public int RecordID
        {
            get
            {
                return this._RecordID;
            }
            set
            {
                // Guard against no-op writes: setting the value already held raises no events and
                // triggers no detection.
                if (this._RecordID != value)
                {
                    // Order matters: listeners see the old value during PropertyChanging and the
                    // new one during PropertyChanged, and detection runs only after both events.
                    this.SendPropertyChanging();
                    this._RecordID = value;
                    this.SendPropertyChanged("RecordID");
                    ((global::VALNEVIK.Huxley.Utilities.Context.IEntityServices)this).ForceDetectChanges();
                }
            }
        }

        /// <summary>
        /// The Timestamp attribute makes this byte array a database-generated concurrency token:
        /// Entity Framework Core includes its loaded value when it updates the row.
        /// </summary>
        [Mapped()]
        [global::System.ComponentModel.DataAnnotations.Timestamp()]
        [global::System.ComponentModel.DataAnnotations.Schema.Column(@"ChangeCtr")]
        public byte[] ChangeCtr
        {
            get
            {
                return this._ChangeCtr;
            }
            set
            {
                // Arrays compare by reference here, so a new array with the same bytes still
                // counts as a change and raises both events.
                if (this._ChangeCtr != value)
                {
                    this.SendPropertyChanging();
                    this._ChangeCtr = value;
                    this.SendPropertyChanged("ChangeCtr");
                    ((global::VALNEVIK.Huxley.Utilities.Context.IEntityServices)this).ForceDetectChanges();
                }
            }
        }

        /// <summary>
        /// Integer key of the property row; the setter accepts any int with no range check.
        /// </summary>
        [Mapped()]
        [global::System.ComponentModel.DataAnnotations.Schema.Column(@"PropertyKey")]
        public int PropertyKey
        {
            get
            {
                return this._PropertyKey;
            }
            set
            {
                if (this._PropertyKey != value)
                {
                    this.SendPropertyChanging();
                    this._PropertyKey = value;
                    this.SendPropertyChanged("PropertyKey");
                    ((global::VALNEVIK.Huxley.Utilities.Context.IEntityServices)this).ForceDetectChanges();
                }
            }
        }

        /// <summary>
        /// Free-text value with no length attribute; the setter stores whatever string it receives,
        /// including null.
        /// </summary>
        [Mapped()]
        [global::System.ComponentModel.DataAnnotations.Schema.Column(@"PropertyValue")]
        public string PropertyValue
        {
            get
            {
                return this._PropertyValue;
            }
            set
            {
                // String inequality compares content, so assigning an equal copy is ignored, while
                // switching between null and an empty string counts as a change.
                if (this._PropertyValue != value)
                {
                    this.SendPropertyChanging();
                    this._PropertyValue = value;
                    this.SendPropertyChanged("PropertyValue");
                    ((global::VALNEVIK.Huxley.Utilities.Context.IEntityServices)this).ForceDetectChanges();
                }
            }
        }

        /// <summary>
        /// Explicit interface member that exposes the raw key without notification; callers must
        /// cast to IEntityServices to read it.
        /// </summary>
        int global::VALNEVIK.Huxley.Utilities.Context.IEntityServices.RealId
        {
            get
            {
                return this._RecordID;
            }
        }

        #region INotifyPropertyChanging Members

        /// <summary>
        /// The field: target puts NonSerialized on the compiler-generated delegate field, so
        /// subscribers are not serialized with the entity.
        /// </summary>
        [field: global::System.NonSerialized]
        public event global::System.ComponentModel.PropertyChangingEventHandler PropertyChanging;

        #endregion INotifyPropertyChanging Members

        #region INotifyPropertyChanged Members

        [field: global::System.NonSerialized]
        public event global::System.ComponentModel.PropertyChangedEventHandler PropertyChanged;

        #endregion

        /// <summary>
        /// Passes the shared args object with an empty property name on every change, so
        /// PropertyChanging handlers cannot tell which property is about to change.
        /// </summary>
        protected virtual void SendPropertyChanging()
        {
            if (PropertyChanging != null)
            {
                PropertyChanging.Invoke(this, __PropertyChangingEventArgsEmpty);
            }
        }


        /// <summary>
        /// Builds a fresh args object carrying the caller's property name for each notification;
        /// nothing is raised when there are no subscribers.
        /// </summary>
        protected virtual void SendPropertyChanged(string propertyName)
        {
            if (PropertyChanged != null)
            {
                PropertyChanged.Invoke(this, new global::System.ComponentModel.PropertyChangedEventArgs(propertyName));
            }
        }

        #region IEntityServices Members

        /// <summary>
        /// Fills only the slots that are still null, so services already set by the constructor or
        /// an earlier call are kept and their factories are not invoked. A null factory for an
        /// empty slot would throw NullReferenceException.
        /// </summary>
        void global::VALNEVIK.Huxley.Utilities.Context.IEntityServices.SetServices(global::System.Func<global::Microsoft.EntityFrameworkCore.Infrastructure.ILazyLoader> lazyLoader, global::System.Func<global::VALNEVIK.Huxley.Utilities.Context.ILoadInvoker> loadInvoker, global::System.Func<global::VALNEVIK.Huxley.Utilities.Context.IForceDetectChanges> forceDetectChanges)
        {
            if (this._LazyLoader == null)
            {
                this._LazyLoader = lazyLoader();
            }
            if (this._LoadInvoker == null)
            {
                this._LoadInvoker = loadInvoker();
            }
            if (this._ForceDetectChanges == null)
            {
                this._ForceDetectChanges = forceDetectChanges();
            }
        }

        /// <summary>
        /// Drops all three services at once; afterwards setters still raise events but no longer
        /// trigger detection, until SetServices runs again.
        /// </summary>
        void global::VALNEVIK.Huxley.Utilities.Context.IEntityServices.ClearServices()
        {
            this._LazyLoader = null;
            this._LoadInvoker = null;
            this._ForceDetectChanges = null;
        }



        /// <summary>
        /// Forwards to the injected service when one is present; each property setter calls this
        /// after raising PropertyChanged.
        /// </summary>
        void global::VALNEVIK.Huxley.Utilities.Context.IEntityServices.ForceDetectChanges()
        {
            if (this._ForceDetectChanges != null)
            {
                this._ForceDetectChanges.ForceDetectChanges();
            }
        }

        /// <summary>
        /// Zeroes the key through the backing field, bypassing the RecordID setter: no events fire,
        /// no detection runs, and ChangeCtr keeps its value.
        /// </summary>
        void global::VALNEVIK.Huxley.Utilities.Context.IEntityServices.ResetEntityId()
        {
            this._RecordID = 0;
        }

        #endregion

        /// <summary>
        /// One static instance shared by every PFOscProperty; the empty name is reused for all
        /// PropertyChanging notifications.
        /// </summary>
        private static global::System.ComponentModel.PropertyChangingEventArgs __PropertyChangingEventArgsEmpty = new global::System.ComponentModel.PropertyChangingEventArgs(string.Empty);
    }

}
namespace VALNEVIK.Huxley.Presentation.Flat.Entities.EF
{
    /// <summary>
    /// Entity for the OscSignatory table: name and identifier text, an integer status and a
    /// remaining-attempts counter, with the same key, timestamp, event and service members as
    /// PFOscProperty.
    /// </summary>
    [global::System.Serializable]
    [global::System.ComponentModel.DataAnnotations.Schema.Table("OscSignatory")]
    public class PFOscSignatory : global::VALNEVIK.Huxley.Utilities.Context.IEFFlatPresentationEntity, global::VALNEVIK.Huxley.Utilities.Context.IEntity, global::System.ComponentModel.INotifyPropertyChanging, global::System.ComponentModel.INotifyPropertyChanged, global::VALNEVIK.Huxley.Utilities.Context.IEntityServices
    {
        private int _RecordID;
        private byte[] _ChangeCtr;
        private string _Name;
        private string _Identifier;
        /// <summary>
        /// Plain int with no enumeration or range applied in this class; any value can be stored.
        /// </summary>
        private int _Status;
        /// <summary>
        /// Counter stored as given; nothing here decrements it or stops it going below zero.
        /// </summary>
        private int _AttemptsRemaining;

        [global::System.NonSerialized]
        protected global::Microsoft.EntityFrameworkCore.Infrastructure.ILazyLoader _LazyLoader;

        [global::System.NonSerialized]
        protected global::VALNEVIK.Huxley.Utilities.Context.ILoadInvoker _LoadInvoker;

        [global::System.NonSerialized]
        protected global::VALNEVIK.Huxley.Utilities.Context.IForceDetectChanges _ForceDetectChanges;

        /// <summary>
        /// No fields are initialised, so both strings start null and both integers start at zero.
        /// </summary>
        public PFOscSignatory() { }

        /// <summary>
        /// Stores the lazy loader and load invoker; detection stays off until SetServices supplies
        /// _ForceDetectChanges.
        /// </summary>
        public PFOscSignatory(global::Microsoft.EntityFrameworkCore.Infrastructure.ILazyLoader lazyLoader, global::VALNEVIK.Huxley.Utilities.Context.ILoadInvoker loadInvoker)
            : this()
        {
            this._LazyLoader = lazyLoader;
            this._LoadInvoker = loadInvoker;
        }

        [Mapped()]
        [global::System.ComponentModel.DataAnnotations.Key()]
        [global::System.ComponentModel.DataAnnotations.Schema.Column(@"RecordID")]
        public int RecordID
        {
            get
            {
                return this._RecordID;
            }
            set
            {
                // As in every setter here, an equal value returns early without events or
                // detection.
                if (this._RecordID != value)
                {
                    this.SendPropertyChanging();
                    this._RecordID = value;
                    this.SendPropertyChanged("RecordID");
                    ((global::VALNEVIK.Huxley.Utilities.Context.IEntityServices)this).ForceDetectChanges();
                }
            }
        }

        [Mapped()]
        [global::System.ComponentModel.DataAnnotations.Timestamp()]
        [global::System.ComponentModel.DataAnnotations.Schema.Column(@"ChangeCtr")]
        public byte[] ChangeCtr
        {
            get
            {
                return this._ChangeCtr;
            }
            set
            {
                // Reference comparison again: only a different array instance triggers the change
                // sequence.
                if (this._ChangeCtr != value)
                {
                    this.SendPropertyChanging();
                    this._ChangeCtr = value;
                    this.SendPropertyChanged("ChangeCtr");
                    ((global::VALNEVIK.Huxley.Utilities.Context.IEntityServices)this).ForceDetectChanges();
                }
            }
        }

        /// <summary>
        /// StringLength(255) describes the column for Entity Framework Core and validators; the
        /// setter itself accepts longer strings without complaint.
        /// </summary>
        [Mapped()]
        [global::System.ComponentModel.DataAnnotations.StringLength(255)]
        [global::System.ComponentModel.DataAnnotations.Schema.Column(@"Name")]
        public string Name
        {
            get
            {
                return this._Name;
            }
            set
            {
                // Content comparison for strings, so setting an identical name is a no-op.
                if (this._Name != value)
                {
                    this.SendPropertyChanging();
                    this._Name = value;
                    this.SendPropertyChanged("Name");
                    ((global::VALNEVIK.Huxley.Utilities.Context.IEntityServices)this).ForceDetectChanges();
                }
            }
        }

        /// <summary>
        /// Same 255-character column limit as Name, also not checked in the setter.
        /// </summary>
        [Mapped()]
        [global::System.ComponentModel.DataAnnotations.StringLength(255)]
        [global::System.ComponentModel.DataAnnotations.Schema.Column(@"Identifier")]
        public string Identifier
        {
            get
            {
                return this._Identifier;
            }
            set
            {
                if (this._Identifier != value)
                {
                    this.SendPropertyChanging();
                    this._Identifier = value;
                    this.SendPropertyChanged("Identifier");
                    ((global::VALNEVIK.Huxley.Utilities.Context.IEntityServices)this).ForceDetectChanges();
                }
            }
        }

        [Mapped()]
        [global::System.ComponentModel.DataAnnotations.Schema.Column(@"Status")]
        public int Status
        {
            get
            {
                return this._Status;
            }
            set
            {
                // Status changes pass straight through; there is no validation of allowed status
                // values here.
                if (this._Status != value)
                {
                    this.SendPropertyChanging();
                    this._Status = value;
                    this.SendPropertyChanged("Status");
                    ((global::VALNEVIK.Huxley.Utilities.Context.IEntityServices)this).ForceDetectChanges();
                }
            }
        }

        [Mapped()]
        [global::System.ComponentModel.DataAnnotations.Schema.Column(@"AttemptsRemaining")]
        public int AttemptsRemaining
        {
            get
            {
                return this._AttemptsRemaining;
            }
            set
            {
                // A change of the counter, for example from 3 to 2, raises PropertyChanging,
                // stores 2, raises PropertyChanged for "AttemptsRemaining", then runs detection.
                if (this._AttemptsRemaining != value)
                {
                    this.SendPropertyChanging();
                    this._AttemptsRemaining = value;
                    this.SendPropertyChanged("AttemptsRemaining");
                    ((global::VALNEVIK.Huxley.Utilities.Context.IEntityServices)this).ForceDetectChanges();
                }
            }
        }

        /// <summary>
        /// Returns the backing key field directly, so it reflects ResetEntityId immediately without
        /// any notification.
        /// </summary>
        int global::VALNEVIK.Huxley.Utilities.Context.IEntityServices.RealId
        {
            get
            {
                return this._RecordID;
            }
        }

        #region INotifyPropertyChanging Members

        [field: global::System.NonSerialized]
        public event global::System.ComponentModel.PropertyChangingEventHandler PropertyChanging;

        #endregion INotifyPropertyChanging Members

        #region INotifyPropertyChanged Members

        [field: global::System.NonSerialized]
        public event global::System.ComponentModel.PropertyChangedEventHandler PropertyChanged;

        #endregion

        /// <summary>
        /// Handlers receive the empty-named shared args, never the name of the property being
        /// changed.
        /// </summary>
        protected virtual void SendPropertyChanging()
        {
            if (PropertyChanging != null)
            {
                PropertyChanging.Invoke(this, __PropertyChangingEventArgsEmpty);
            }
        }


        protected virtual void SendPropertyChanged(string propertyName)
        {
            if (PropertyChanged != null)
            {
                PropertyChanged.Invoke(this, new global::System.ComponentModel.PropertyChangedEventArgs(propertyName));
            }
        }

        #region IEntityServices Members

        /// <summary>
        /// Same fill-only-if-null rule as the other entities: repeated calls do not overwrite
        /// existing services.
        /// </summary>
        void global::VALNEVIK.Huxley.Utilities.Context.IEntityServices.SetServices(global::System.Func<global::Microsoft.EntityFrameworkCore.Infrastructure.ILazyLoader> lazyLoader, global::System.Func<global::VALNEVIK.Huxley.Utilities.Context.ILoadInvoker> loadInvoker, global::System.Func<global::VALNEVIK.Huxley.Utilities.Context.IForceDetectChanges> forceDetectChanges)
        {
            if (this._LazyLoader == null)
            {
                this._LazyLoader = lazyLoader();
            }
            if (this._LoadInvoker == null)
            {
                this._LoadInvoker = loadInvoker();
            }
            if (this._ForceDetectChanges == null)
            {
                this._ForceDetectChanges = forceDetectChanges();
            }
        }

        /// <summary>
        /// After this call, property setters keep notifying listeners but no detection request is
        /// sent.
        /// </summary>
        void global::VALNEVIK.Huxley.Utilities.Context.IEntityServices.ClearServices()
        {
            this._LazyLoader = null;
            this._LoadInvoker = null;
            this._ForceDetectChanges = null;
        }



        void global::VALNEVIK.Huxley.Utilities.Context.IEntityServices.ForceDetectChanges()
        {
            if (this._ForceDetectChanges != null)
            {
                this._ForceDetectChanges.ForceDetectChanges();
            }
        }

        /// <summary>
        /// Silent reset of the key: no PropertyChanging or PropertyChanged events and no detection.
        /// </summary>
        void global::VALNEVIK.Huxley.Utilities.Context.IEntityServices.ResetEntityId()
        {
            this._RecordID = 0;
        }

        #endregion

        private static global::System.ComponentModel.PropertyChangingEventArgs __PropertyChangingEventArgsEmpty = new global::System.ComponentModel.PropertyChangingEventArgs(string.Empty);
    }

}
namespace VALNEVIK.Huxley.Presentation.Flat.Entities.EF
{
    /// <summary>
    /// Entity for the OscSingleUserControl table holding only the RecordID key and the ChangeCtr
    /// timestamp; its rows carry no other mapped columns.
    /// </summary>
    [global::System.Serializable]
    [global::System.ComponentModel.DataAnnotations.Schema.Table("OscSingleUserControl")]
    public class PFOscSingleUserControl : global::VALNEVIK.Huxley.Utilities.Context.IEFFlatPresentationEntity, global::VALNEVIK.Huxley.Utilities.Context.IEntity, global::System.ComponentModel.INotifyPropertyChanging, global::System.ComponentModel.INotifyPropertyChanged, global::VALNEVIK.Huxley.Utilities.Context.IEntityServices
    {
        private int _RecordID;
        private byte[] _ChangeCtr;

        [global::System.NonSerialized]
        protected global::Microsoft.EntityFrameworkCore.Infrastructure.ILazyLoader _LazyLoader;

        [global::System.NonSerialized]
        protected global::VALNEVIK.Huxley.Utilities.Context.ILoadInvoker _LoadInvoker;

        [global::System.NonSerialized]
        protected global::VALNEVIK.Huxley.Utilities.Context.IForceDetectChanges _ForceDetectChanges;

        /// <summary>
        /// Parameterless constructor; services stay null until assigned.
        /// </summary>
        public PFOscSingleUserControl() { }

        public PFOscSingleUserControl(global::Microsoft.EntityFrameworkCore.Infrastructure.ILazyLoader lazyLoader, global::VALNEVIK.Huxley.Utilities.Context.ILoadInvoker loadInvoker)
            : this()
        {
            this._LazyLoader = lazyLoader;
            this._LoadInvoker = loadInvoker;
        }

        [Mapped()]
        [global::System.ComponentModel.DataAnnotations.Key()]
        [global::System.ComponentModel.DataAnnotations.Schema.Column(@"RecordID")]
        public int RecordID
        {
            get
            {
                return this._RecordID;
            }
            set
            {
                // Assigning the current key value is ignored; any other value runs the full
                // notification sequence.
                if (this._RecordID != value)
                {
                    this.SendPropertyChanging();
                    this._RecordID = value;
                    this.SendPropertyChanged("RecordID");
                    ((global::VALNEVIK.Huxley.Utilities.Context.IEntityServices)this).ForceDetectChanges();
                }
            }
        }

        [Mapped()]
        [global::System.ComponentModel.DataAnnotations.Timestamp()]
        [global::System.ComponentModel.DataAnnotations.Schema.Column(@"ChangeCtr")]
        public byte[] ChangeCtr
        {
            get
            {
                return this._ChangeCtr;
            }
            set
            {
                // A freshly loaded array from the database differs by reference from the previous
                // one, so reassigning it always notifies.
                if (this._ChangeCtr != value)
                {
                    this.SendPropertyChanging();
                    this._ChangeCtr = value;
                    this.SendPropertyChanged("ChangeCtr");
                    ((global::VALNEVIK.Huxley.Utilities.Context.IEntityServices)this).ForceDetectChanges();
                }
            }
        }

        int global::VALNEVIK.Huxley.Utilities.Context.IEntityServices.RealId
        {
            get
            {
                return this._RecordID;
            }
        }

        #region INotifyPropertyChanging Members

        [field: global::System.NonSerialized]
        public event global::System.ComponentModel.PropertyChangingEventHandler PropertyChanging;

        #endregion INotifyPropertyChanging Members

        #region INotifyPropertyChanged Members

        [field: global::System.NonSerialized]
        public event global::System.ComponentModel.PropertyChangedEventHandler PropertyChanged;

        #endregion

        protected virtual void SendPropertyChanging()
        {
            if (PropertyChanging != null)
            {
                PropertyChanging.Invoke(this, __PropertyChangingEventArgsEmpty);
            }
        }


        protected virtual void SendPropertyChanged(string propertyName)
        {
            if (PropertyChanged != null)
            {
                PropertyChanged.Invoke(this, new global::System.ComponentModel.PropertyChangedEventArgs(propertyName));
            }
        }

        #region IEntityServices Members

        /// <summary>
        /// Fill-only-if-null service assignment, identical to the other entities in this namespace.
        /// </summary>
        void global::VALNEVIK.Huxley.Utilities.Context.IEntityServices.SetServices(global::System.Func<global::Microsoft.EntityFrameworkCore.Infrastructure.ILazyLoader> lazyLoader, global::System.Func<global::VALNEVIK.Huxley.Utilities.Context.ILoadInvoker> loadInvoker, global::System.Func<global::VALNEVIK.Huxley.Utilities.Context.IForceDetectChanges> forceDetectChanges)
        {
            if (this._LazyLoader == null)
            {
                this._LazyLoader = lazyLoader();
            }
            if (this._LoadInvoker == null)
            {
                this._LoadInvoker = loadInvoker();
            }
            if (this._ForceDetectChanges == null)
            {
                this._ForceDetectChanges = forceDetectChanges();
            }
        }

        /// <summary>
        /// Clears all three services, turning the detection call in the setters into a no-op.
        /// </summary>
        void global::VALNEVIK.Huxley.Utilities.Context.IEntityServices.ClearServices()
        {
            this._LazyLoader = null;
            this._LoadInvoker = null;
            this._ForceDetectChanges = null;
        }



        /// <summary>
        /// Does nothing while no detection service is attached.
        /// </summary>
        void global::VALNEVIK.Huxley.Utilities.Context.IEntityServices.ForceDetectChanges()
        {
            if (this._ForceDetectChanges != null)
            {
                this._ForceDetectChanges.ForceDetectChanges();
            }
        }

        /// <summary>
        /// Sets the key back to zero directly, with no change notification.
        /// </summary>
        void global::VALNEVIK.Huxley.Utilities.Context.IEntityServices.ResetEntityId()
        {
            this._RecordID = 0;
        }

        #endregion

        private static global::System.ComponentModel.PropertyChangingEventArgs __PropertyChangingEventArgsEmpty = new global::System.ComponentModel.PropertyChangingEventArgs(string.Empty);
    }

}
namespace VALNEVIK.Huxley.Presentation.Flat.Entities.EF
{
    /// <summary>
    /// Entity for the PayLiabilityDetails table: a decimal amount linked through integer id columns
    /// and navigation properties to a business event, an employee payment event line and a business
    /// event line. The navigation setters also update the related entity's PayLiabilityDetails
    /// collection.
    /// </summary>
    [global::System.Serializable]
    [global::System.ComponentModel.DataAnnotations.Schema.Table("PayLiabilityDetails")]
    public class PFPayLiabilityDetails : global::VALNEVIK.Huxley.Utilities.Context.IEFFlatPresentationEntity, global::VALNEVIK.Huxley.Utilities.Context.IEntity, global::System.ComponentModel.INotifyPropertyChanging, global::System.ComponentModel.INotifyPropertyChanged, global::VALNEVIK.Huxley.Utilities.Context.IEntityServices
    {
        private int _RecordID;
        private byte[] _ChangeCtr;
        /// <summary>
        /// Stored only after it passes the precision 19, scale 6 check in the Amount setter.
        /// </summary>
        private decimal _Amount;
        /// <summary>
        /// Id column that the BusinessEvent navigation setter writes directly, besides its own
        /// property setter.
        /// </summary>
        private int _EmployeePaymentEventId;
        /// <summary>
        /// Id column written directly by the EmployeePaymentEventLine navigation setter.
        /// </summary>
        private int _EmployeePaymentEventLineId;
        /// <summary>
        /// Id column written directly by the BusinessEventLine navigation setter.
        /// </summary>
        private int _ParentBusinessEventLineId;
        /// <summary>
        /// Navigation backing fields. The getters may fill them through the lazy loader, and the
        /// setters keep them in step with the related collections.
        /// </summary>
        private global::VALNEVIK.Huxley.Presentation.Flat.Entities.EF.PFBusinessEvent _BusinessEvent;
 
        private global::VALNEVIK.Huxley.Presentation.Flat.Entities.EF.PFEmployeePaymentEventLine _EmployeePaymentEventLine;
 
        private global::VALNEVIK.Huxley.Presentation.Flat.Entities.EF.PFBusinessEventLine _BusinessEventLine;

        [global::System.NonSerialized]
        protected global::Microsoft.EntityFrameworkCore.Infrastructure.ILazyLoader _LazyLoader;

        [global::System.NonSerialized]
        protected global::VALNEVIK.Huxley.Utilities.Context.ILoadInvoker _LoadInvoker;

        [global::System.NonSerialized]
        protected global::VALNEVIK.Huxley.Utilities.Context.IForceDetectChanges _ForceDetectChanges;

        /// <summary>
        /// Explicitly starts all three navigation fields at null; the matching id fields remain
        /// zero.
        /// </summary>
        public PFPayLiabilityDetails()
        {
            _BusinessEvent = null;
            _EmployeePaymentEventLine = null;
            _BusinessEventLine = null;
        }

        /// <summary>
        /// Chains to the parameterless constructor so the navigation fields are initialised before
        /// the services are stored.
        /// </summary>
        public PFPayLiabilityDetails(global::Microsoft.EntityFrameworkCore.Infrastructure.ILazyLoader lazyLoader, global::VALNEVIK.Huxley.Utilities.Context.ILoadInvoker loadInvoker)
            : this()
        {
            this._LazyLoader = lazyLoader;
            this._LoadInvoker = loadInvoker;
        }

        [Mapped()]
        [global::System.ComponentModel.DataAnnotations.Key()]
        [global::System.ComponentModel.DataAnnotations.Schema.Column(@"RecordID")]
        public int RecordID
        {
            get
            {
                return this._RecordID;
            }
            set
            {
                if (this._RecordID != value)
                {
                    this.SendPropertyChanging();
                    this._RecordID = value;
                    this.SendPropertyChanged("RecordID");
                    ((global::VALNEVIK.Huxley.Utilities.Context.IEntityServices)this).ForceDetectChanges();
                }
            }
        }

        [Mapped()]
        [global::System.ComponentModel.DataAnnotations.Timestamp()]
        [global::System.ComponentModel.DataAnnotations.Schema.Column(@"ChangeCtr")]
        public byte[] ChangeCtr
        {
            get
            {
                return this._ChangeCtr;
            }
            set
            {
                if (this._ChangeCtr != value)
                {
                    this.SendPropertyChanging();
                    this._ChangeCtr = value;
                    this.SendPropertyChanged("ChangeCtr");
                    ((global::VALNEVIK.Huxley.Utilities.Context.IEntityServices)this).ForceDetectChanges();
                }
            }
        }

        [Mapped()]
        [global::System.ComponentModel.DataAnnotations.Schema.Column(@"Amount")]
        public decimal Amount
        {
            get
            {
                return this._Amount;
            }
            set
            {
                // A value equal to the current amount skips both the range check and the
                // notifications.
                if (this._Amount != value)
                {

                    // The check runs before any event fires, so a rejected value leaves the field
                    // and its listeners untouched.
                    try
                    {
                        var bar = new global::System.Data.SqlTypes.SqlDecimal(value);
                        // Precision 19 with scale 6 leaves 13 digits before the decimal point; for
                        // example, a value with 14 integer digits would need 20 digits, more than
                        // 19.
                        var precision = 19;
                        var scale = 6;

                        // The converted result is discarded; the call serves only as a check, and
                        // the original unconverted value is what gets stored.
                        global::System.Data.SqlTypes.SqlDecimal.ConvertToPrecScale(bar, precision, scale);
                    }
                    catch (System.Exception precedingException)
                    {
                        // Any failure of the conversion is rethrown as HuxleyDataException with
                        // the numeric-overflow code, keeping the original exception as the inner
                        // one.
                        throw new global::VALNEVIK.Huxley.API.HuxleyDataException(global::VALNEVIK.Huxley.API.ExceptionCodes.HuxleyDataException_NumericOverflow, precedingException);
                    }

                    // Reached only after the value passed the check; from here the usual changing,
                    // store, changed and detect sequence runs.
                    this.SendPropertyChanging();
                    this._Amount = value;
                    this.SendPropertyChanged("Amount");
                    ((global::VALNEVIK.Huxley.Utilities.Context.IEntityServices)this).ForceDetectChanges();
                }
            }
        }

        [Mapped()]
        [global::System.ComponentModel.DataAnnotations.Schema.Column(@"EmployeePaymentEventId")]
        public int EmployeePaymentEventId
        {
            get
            {
                return this._EmployeePaymentEventId;
            }
            set
            {
                // Changing this id directly does not touch the BusinessEvent navigation field or
                // any collection.
                if (this._EmployeePaymentEventId != value)
                {
                    this.SendPropertyChanging();
                    this._EmployeePaymentEventId = value;
                    this.SendPropertyChanged("EmployeePaymentEventId");
                    ((global::VALNEVIK.Huxley.Utilities.Context.IEntityServices)this).ForceDetectChanges();
                }
            }
        }

        [Mapped()]
        [global::System.ComponentModel.DataAnnotations.Schema.Column(@"EmployeePaymentEventLineId")]
        public int EmployeePaymentEventLineId
        {
            get
            {
                return this._EmployeePaymentEventLineId;
            }
            set
            {
                // Setting the id alone leaves the EmployeePaymentEventLine navigation field and
                // its collection membership unchanged.
                if (this._EmployeePaymentEventLineId != value)
                {
                    this.SendPropertyChanging();
                    this._EmployeePaymentEventLineId = value;
                    this.SendPropertyChanged("EmployeePaymentEventLineId");
                    ((global::VALNEVIK.Huxley.Utilities.Context.IEntityServices)this).ForceDetectChanges();
                }
            }
        }

        [Mapped()]
        [global::System.ComponentModel.DataAnnotations.Schema.Column(@"ParentBusinessEventLineId")]
        public int ParentBusinessEventLineId
        {
            get
            {
                return this._ParentBusinessEventLineId;
            }
            set
            {
                // The id changes independently of the BusinessEventLine navigation; the two agree
                // only when the navigation setter writes both.
                if (this._ParentBusinessEventLineId != value)
                {
                    this.SendPropertyChanging();
                    this._ParentBusinessEventLineId = value;
                    this.SendPropertyChanged("ParentBusinessEventLineId");
                    ((global::VALNEVIK.Huxley.Utilities.Context.IEntityServices)this).ForceDetectChanges();
                }
            }
        }

        /// <summary>
        /// Navigation to a business event. Every read goes through the two loaders, and every
        /// effective write moves this entity between PayLiabilityDetails collections.
        /// </summary>
        [Mapped()]
        public global::VALNEVIK.Huxley.Presentation.Flat.Entities.EF.PFBusinessEvent BusinessEvent
        {
            get
            {
                // Entity Framework Core's lazy loader fills the navigation from the database when
                // it has not been loaded yet; without a loader the field is returned as it stands.
                if (this._LazyLoader != null)
                {
                    this._LazyLoader.Load(this, "BusinessEvent");
                }
                // Reads the service field once into a local, so the null check and the call use
                // the same instance.
                var loadInvoker = this._LoadInvoker;
                if (loadInvoker != null)
                {
                    // Passes the current field value, which may still be null, to the load invoker
                    // before returning it.
                    loadInvoker.Invoke(this._BusinessEvent);
                }
                return this._BusinessEvent;
            }
            set
            {
                global::VALNEVIK.Huxley.Presentation.Flat.Entities.EF.PFBusinessEvent previousValue = this._BusinessEvent;
                // Reference comparison: assigning the same parent object raises nothing and leaves
                // the collections alone.
                if ((previousValue != value))
                {
                    this.SendPropertyChanging();
                    // Detaching from the old parent clears this field first, so during Remove this
                    // entity no longer points at the previous parent.
                    if ((previousValue != null))
                    {
                        this._BusinessEvent = null;
                        previousValue.PayLiabilityDetails.Remove(this);
                    }
                    this._BusinessEvent = value;
                    // Attaching adds this entity to the new parent's collection and copies the
                    // parent's RealId into an id field through the backing field, so that id
                    // raises no events of its own.
                    if ((value != null))
                    {
                        value.PayLiabilityDetails.Add(this);
                        this._EmployeePaymentEventId = ((global::VALNEVIK.Huxley.Utilities.Context.IEntityServices)value).RealId;
                    }
                    else
                    {
                        // Clearing the navigation sets the id field it writes to zero, so a
                        // detached row carries 0 rather than the old parent's key.
                        this._EmployeePaymentEventId = 0;
                    }
                    // A single PropertyChanged for "BusinessEvent" covers both the navigation and
                    // the id field written above.
                    this.SendPropertyChanged("BusinessEvent");
                    ((global::VALNEVIK.Huxley.Utilities.Context.IEntityServices)this).ForceDetectChanges();
                }
            }
        }

        /// <summary>
        /// Navigation to an employee payment event line, loaded and synchronised in the same way as
        /// BusinessEvent.
        /// </summary>
        [Mapped()]
        public global::VALNEVIK.Huxley.Presentation.Flat.Entities.EF.PFEmployeePaymentEventLine EmployeePaymentEventLine
        {
            get
            {
                if (this._LazyLoader != null)
                {
                    this._LazyLoader.Load(this, "EmployeePaymentEventLine");
                }
                var loadInvoker = this._LoadInvoker;
                if (loadInvoker != null)
                {
                    loadInvoker.Invoke(this._EmployeePaymentEventLine);
                }
                return this._EmployeePaymentEventLine;
            }
            set
            {
                global::VALNEVIK.Huxley.Presentation.Flat.Entities.EF.PFEmployeePaymentEventLine previousValue = this._EmployeePaymentEventLine;
                // Reassigning the same line object is ignored; a different object or null runs the
                // detach and attach steps.
                if ((previousValue != value))
                {
                    this.SendPropertyChanging();
                    if ((previousValue != null))
                    {
                        // Field nulled before the old line's collection is updated, as in the
                        // BusinessEvent setter.
                        this._EmployeePaymentEventLine = null;
                        previousValue.PayLiabilityDetails.Remove(this);
                    }
                    this._EmployeePaymentEventLine = value;
                    if ((value != null))
                    {
                        value.PayLiabilityDetails.Add(this);
                        // The id is copied from the line's RealId at assignment time; a later
                        // change of that line's key is not copied here by this setter.
                        this._EmployeePaymentEventLineId = ((global::VALNEVIK.Huxley.Utilities.Context.IEntityServices)value).RealId;
                    }
                    else
                    {
                        // Null navigation means an id of zero for EmployeePaymentEventLineId.
                        this._EmployeePaymentEventLineId = 0;
                    }
                    this.SendPropertyChanged("EmployeePaymentEventLine");
                    ((global::VALNEVIK.Huxley.Utilities.Context.IEntityServices)this).ForceDetectChanges();
                }
            }
        }

        /// <summary>
        /// Navigation to a business event line, paired with ParentBusinessEventLineId.
        /// </summary>
        [Mapped()]
        public global::VALNEVIK.Huxley.Presentation.Flat.Entities.EF.PFBusinessEventLine BusinessEventLine
        {
            get
            {
                if (this._LazyLoader != null)
                {
                    // Lazy loading is requested by navigation name, which must match this
                    // property's name exactly.
                    this._LazyLoader.Load(this, "BusinessEventLine");
                }
                var loadInvoker = this._LoadInvoker;
                if (loadInvoker != null)
                {
                    loadInvoker.Invoke(this._BusinessEventLine);
                }
                return this._BusinessEventLine;
            }
            set
            {
                global::VALNEVIK.Huxley.Presentation.Flat.Entities.EF.PFBusinessEventLine previousValue = this._BusinessEventLine;
                // Only a different reference or a switch to or from null continues past this
                // check.
                if ((previousValue != value))
                {
                    this.SendPropertyChanging();
                    if ((previousValue != null))
                    {
                        this._BusinessEventLine = null;
                        previousValue.PayLiabilityDetails.Remove(this);
                    }
                    this._BusinessEventLine = value;
                    if ((value != null))
                    {
                        // The new line's PayLiabilityDetails collection receives this entity
                        // before the id is copied.
                        value.PayLiabilityDetails.Add(this);
                        // For example, a line whose RealId is 42 sets ParentBusinessEventLineId to
                        // 42 without raising a change for that property.
                        this._ParentBusinessEventLineId = ((global::VALNEVIK.Huxley.Utilities.Context.IEntityServices)value).RealId;
                    }
                    else
                    {
                        // With no line attached, ParentBusinessEventLineId becomes 0.
                        this._ParentBusinessEventLineId = 0;
                    }
                    this.SendPropertyChanged("BusinessEventLine");
                    ((global::VALNEVIK.Huxley.Utilities.Context.IEntityServices)this).ForceDetectChanges();
                }
            }
        }

        /// <summary>
        /// Returns the raw primary key of this row, the same value ResetEntityId sets to zero.
        /// </summary>
        int global::VALNEVIK.Huxley.Utilities.Context.IEntityServices.RealId
        {
            get
            {
                return this._RecordID;
            }
        }

        #region INotifyPropertyChanging Members

        [field: global::System.NonSerialized]
        public event global::System.ComponentModel.PropertyChangingEventHandler PropertyChanging;

        #endregion INotifyPropertyChanging Members

        #region INotifyPropertyChanged Members

        [field: global::System.NonSerialized]
        public event global::System.ComponentModel.PropertyChangedEventHandler PropertyChanged;

        #endregion

        /// <summary>
        /// Raised once per effective change, including navigation changes, always with the
        /// empty-named shared args.
        /// </summary>
        protected virtual void SendPropertyChanging()
        {
            if (PropertyChanging != null)
            {
                PropertyChanging.Invoke(this, __PropertyChangingEventArgsEmpty);
            }
        }


        /// <summary>
        /// Navigation setters pass the navigation's name here, not the name of the id field they
        /// also write.
        /// </summary>
        protected virtual void SendPropertyChanged(string propertyName)
        {
            if (PropertyChanged != null)
            {
                PropertyChanged.Invoke(this, new global::System.ComponentModel.PropertyChangedEventArgs(propertyName));
            }
        }

        #region IEntityServices Members

        /// <summary>
        /// Services already present are kept; each factory is called only for a slot that is still
        /// null.
        /// </summary>
        void global::VALNEVIK.Huxley.Utilities.Context.IEntityServices.SetServices(global::System.Func<global::Microsoft.EntityFrameworkCore.Infrastructure.ILazyLoader> lazyLoader, global::System.Func<global::VALNEVIK.Huxley.Utilities.Context.ILoadInvoker> loadInvoker, global::System.Func<global::VALNEVIK.Huxley.Utilities.Context.IForceDetectChanges> forceDetectChanges)
        {
            if (this._LazyLoader == null)
            {
                this._LazyLoader = lazyLoader();
            }
            if (this._LoadInvoker == null)
            {
                this._LoadInvoker = loadInvoker();
            }
            if (this._ForceDetectChanges == null)
            {
                this._ForceDetectChanges = forceDetectChanges();
            }
        }

        /// <summary>
        /// Clearing the lazy loader means the navigation getters then return only what is already
        /// in the fields.
        /// </summary>
        void global::VALNEVIK.Huxley.Utilities.Context.IEntityServices.ClearServices()
        {
            this._LazyLoader = null;
            this._LoadInvoker = null;
            this._ForceDetectChanges = null;
        }



        /// <summary>
        /// Each navigation setter and scalar setter calls this after its PropertyChanged event.
        /// </summary>
        void global::VALNEVIK.Huxley.Utilities.Context.IEntityServices.ForceDetectChanges()
        {
            if (this._ForceDetectChanges != null)
            {
                this._ForceDetectChanges.ForceDetectChanges();
            }
        }

        /// <summary>
        /// Resets only the key; the three id fields and the navigation fields keep their values.
        /// </summary>
        void global::VALNEVIK.Huxley.Utilities.Context.IEntityServices.ResetEntityId()
        {
            this._RecordID = 0;
        }

        #endregion

        /// <summary>
        /// Shared empty-named args for all PFPayLiabilityDetails instances.
        /// </summary>
        private static global::System.ComponentModel.PropertyChangingEventArgs __PropertyChangingEventArgsEmpty = new global::System.ComponentModel.PropertyChangingEventArgs(string.Empty);
    }

}
