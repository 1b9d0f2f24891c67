/*
 * Holds one row of the Identifier table as an Entity Framework entity: a RecordID key, a ChangeCtr
 * row version and twenty-six nullable text columns, IdentifierA to IdentifierZ. When a mapped
 * setter gets a value that differs from the stored one, it raises PropertyChanging, stores the
 * field, raises PropertyChanged with the property name, and then asks the injected
 * change-detection service to run. The three service fields are filled by the two-argument
 * constructor or by IEntityServices.SetServices, and ClearServices empties them. While the
 * change-detection service is absent, setters still raise both events but trigger no detection.
 */
using System;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using System.ComponentModel;
using Microsoft.EntityFrameworkCore.Infrastructure;
using VALNEVIK.Huxley.Utilities.Context;

namespace VALNEVIK.Huxley.Presentation.Entities.EF
{
    
    /// <summary>
    /// The service fields and the event backing fields are excluded from serialization. A
    /// deserialized instance therefore has no services and no subscribers until SetServices runs
    /// and handlers subscribe again.
    /// </summary>
    [Serializable]
    [Table("Identifier")]
public class PIdentifier : IEFPresentationEntity, IEntity, INotifyPropertyChanging, INotifyPropertyChanged, IEntityServices
    {
        /// <summary>
        /// Backing fields for the mapped properties. The properties read and write them, and
        /// ResetEntityId writes _RecordID directly without going through its setter.
        /// </summary>
        private int _RecordID;
        /// <summary>
        /// Holds whatever array was last assigned; the setter compares array references, not
        /// contents.
        /// </summary>
        private byte[] _ChangeCtr;
        private string _IdentifierA;
        private string _IdentifierB;
        private string _IdentifierC;
        private string _IdentifierD;
        private string _IdentifierE;
        private string _IdentifierF;
        private string _IdentifierG;
        private string _IdentifierH;
        private string _IdentifierI;
        private string _IdentifierJ;
        private string _IdentifierK;
        private string _IdentifierL;
        private string _IdentifierM;
        private string _IdentifierN;
        private string _IdentifierO;
        private string _IdentifierP;
        private string _IdentifierQ;
        private string _IdentifierR;
        private string _IdentifierS;
        private string _IdentifierT;
        private string _IdentifierU;
        private string _IdentifierV;
        private string _IdentifierW;
        private string _IdentifierX;
        private string _IdentifierY;
        private string _IdentifierZ;

        /// <summary>
        /// Filled by the two-argument constructor or by SetServices, and nulled by ClearServices.
        /// </summary>
        [NonSerialized]
        protected ILazyLoader _LazyLoader;

        /// <summary>
        /// Filled and cleared the same way as _LazyLoader: by the two-argument constructor,
        /// SetServices or ClearServices.
        /// </summary>
        [NonSerialized]
        protected ILoadInvoker _LoadInvoker;

        /// <summary>
        /// Only SetServices fills this; the constructors do not. Every mapped setter reaches it
        /// through IEntityServices.ForceDetectChanges, which does nothing while it is null.
        /// </summary>
        [NonSerialized]
        protected IForceDetectChanges _ForceDetectChanges;
        

        /// <summary>
        /// Leaves every field at its default: RecordID 0, ChangeCtr and all identifiers null, and
        /// no services.
        /// </summary>
        public PIdentifier()
        {
        }

        /// <summary>
        /// Takes the lazy loader and load invoker up front, but the change-detection service still
        /// has to come from SetServices. The null checks in SetServices keep these two rather than
        /// replacing them.
        /// </summary>
        public PIdentifier(ILazyLoader lazyLoader, ILoadInvoker loadInvoker)
            : this()
        {
            _LazyLoader = lazyLoader;
            _LoadInvoker = loadInvoker;
        }



        #region Persistent Properties
        /// <summary>
        /// Primary key mapped to RecordID, and also returned by RealId. Assigning a different value
        /// raises the events and change detection like any other column; ResetEntityId instead
        /// zeroes it silently.
        /// </summary>
        [Mapped]
        [Key]
        [Column("RecordID")]
        public  int RecordID
        { 
            get
            {
                return _RecordID;
            }
            set
            {
                // Assigning the key it already has is a no-op: no events and no detection.
                if (_RecordID != value)
                {
                    SendPropertyChanging();
                    _RecordID = value;
                    SendPropertyChanged("RecordID");
                    ((IEntityServices)this).ForceDetectChanges();
                }
            }
        }

        /// <summary>
        /// Marked with Timestamp, which EF Core treats as a concurrency token whose value the
        /// database generates.
        /// </summary>
        [Mapped]
        [Timestamp]
        [Column("ChangeCtr")]
        public  byte[] ChangeCtr
        { 
            get
            {
                return _ChangeCtr;
            }
            set
            {
                // On byte[] this != compares references. A fresh array with identical bytes
                // therefore counts as a change and raises both events, while the same array
                // instance does not.
                if (_ChangeCtr != value)
                {
                    SendPropertyChanging();
                    _ChangeCtr = value;
                    SendPropertyChanged("ChangeCtr");
                    ((IEntityServices)this).ForceDetectChanges();
                }
            }
        }

        /// <summary>
        /// First of twenty-six string columns built on the same pattern, each limited to 255
        /// characters by StringLength. Between them only the field, the column name and the name
        /// passed to SendPropertyChanged differ.
        /// </summary>
        [Mapped]
        [StringLength(255)]
        [Column("IdentifierA")]
        public  string IdentifierA
        { 
            get
            {
                return _IdentifierA;
            }
            set
            {
                // String != compares text, so reassigning equal text raises nothing. Null and the
                // empty string are different values, so switching between them counts as a change.
                if (_IdentifierA != value)
                {
                    // Changing is raised before the field is written, so its handlers can still
                    // read the old value; its arguments carry an empty property name.
                    SendPropertyChanging();
                    _IdentifierA = value;
                    // Changed is raised after the write, with the property name as a string
                    // literal, and change detection runs after that. If the property is renamed,
                    // this literal has to be updated by hand.
                    SendPropertyChanged("IdentifierA");
                    ((IEntityServices)this).ForceDetectChanges();
                }
            }
        }

        /// <summary>
        /// IdentifierB and the columns after it repeat IdentifierA's order: Changing, store,
        /// Changed, then ForceDetectChanges. A column added by copying one of these must change the
        /// field, the column attribute and the literal passed to SendPropertyChanged.
        /// </summary>
        [Mapped]
        [StringLength(255)]
        [Column("IdentifierB")]
        public  string IdentifierB
        { 
            get
            {
                return _IdentifierB;
            }
            set
            {
                if (_IdentifierB != value)
                {
                    SendPropertyChanging();
                    _IdentifierB = value;
                    SendPropertyChanged("IdentifierB");
                    ((IEntityServices)this).ForceDetectChanges();
                }
            }
        }

        [Mapped]
        [StringLength(255)]
        [Column("IdentifierC")]
        public  string IdentifierC
        { 
            get
            {
                return _IdentifierC;
            }
            set
            {
                if (_IdentifierC != value)
                {
                    SendPropertyChanging();
                    _IdentifierC = value;
                    SendPropertyChanged("IdentifierC");
                    ((IEntityServices)this).ForceDetectChanges();
                }
            }
        }

        [Mapped]
        [StringLength(255)]
        [Column("IdentifierD")]
        public  string IdentifierD
        { 
            get
            {
                return _IdentifierD;
            }
            set
            {
                if (_IdentifierD != value)
                {
                    SendPropertyChanging();
                    _IdentifierD = value;
                    SendPropertyChanged("IdentifierD");
                    ((IEntityServices)this).ForceDetectChanges();
                }
            }
        }

        [Mapped]
        [StringLength(255)]
        [Column("IdentifierE")]
        public  string IdentifierE
        { 
            get
            {
                return _IdentifierE;
            }
            set
            {
                if (_IdentifierE != value)
                {
                    SendPropertyChanging();
                    _IdentifierE = value;
                    SendPropertyChanged("IdentifierE");
                    ((IEntityServices)this).ForceDetectChanges();
                }
            }
        }

        [Mapped]
        [StringLength(255)]
        [Column("IdentifierF")]
        public  string IdentifierF
        { 
            get
            {
                return _IdentifierF;
            }
            set
            {
                if (_IdentifierF != value)
                {
                    SendPropertyChanging();
                    _IdentifierF = value;
                    SendPropertyChanged("IdentifierF");
                    ((IEntityServices)this).ForceDetectChanges();
                }
            }
        }

        [Mapped]
        [StringLength(255)]
        [Column("IdentifierG")]
        public  string IdentifierG
        { 
            get
            {
                return _IdentifierG;
            }
            set
            {
                if (_IdentifierG != value)
                {
                    SendPropertyChanging();
                    _IdentifierG = value;
                    SendPropertyChanged("IdentifierG");
                    ((IEntityServices)this).ForceDetectChanges();
                }
            }
        }

        [Mapped]
        [StringLength(255)]
        [Column("IdentifierH")]
        public  string IdentifierH
        { 
            get
            {
                return _IdentifierH;
            }
            set
            {
                if (_IdentifierH != value)
                {
                    SendPropertyChanging();
                    _IdentifierH = value;
                    SendPropertyChanged("IdentifierH");
                    ((IEntityServices)this).ForceDetectChanges();
                }
            }
        }

        [Mapped]
        [StringLength(255)]
        [Column("IdentifierI")]
        public  string IdentifierI
        { 
            get
            {
                return _IdentifierI;
            }
            set
            {
                if (_IdentifierI != value)
                {
                    SendPropertyChanging();
                    _IdentifierI = value;
                    SendPropertyChanged("IdentifierI");
                    ((IEntityServices)this).ForceDetectChanges();
                }
            }
        }

        [Mapped]
        [StringLength(255)]
        [Column("IdentifierJ")]
        public  string IdentifierJ
        { 
            get
            {
                return _IdentifierJ;
            }
            set
            {
                if (_IdentifierJ != value)
                {
                    SendPropertyChanging();
                    _IdentifierJ = value;
                    SendPropertyChanged("IdentifierJ");
                    ((IEntityServices)this).ForceDetectChanges();
                }
            }
        }

        [Mapped]
        [StringLength(255)]
        [Column("IdentifierK")]
        public  string IdentifierK
        { 
            get
            {
                return _IdentifierK;
            }
            set
            {
                if (_IdentifierK != value)
                {
                    SendPropertyChanging();
                    _IdentifierK = value;
                    SendPropertyChanged("IdentifierK");
                    ((IEntityServices)this).ForceDetectChanges();
                }
            }
        }

        [Mapped]
        [StringLength(255)]
        [Column("IdentifierL")]
        public  string IdentifierL
        { 
            get
            {
                return _IdentifierL;
            }
            set
            {
                if (_IdentifierL != value)
                {
                    SendPropertyChanging();
                    _IdentifierL = value;
                    SendPropertyChanged("IdentifierL");
                    ((IEntityServices)this).ForceDetectChanges();
                }
            }
        }

        [Mapped]
        [StringLength(255)]
        [Column("IdentifierM")]
        public  string IdentifierM
        { 
            get
            {
                return _IdentifierM;
            }
            set
            {
                if (_IdentifierM != value)
                {
                    SendPropertyChanging();
                    _IdentifierM = value;
                    SendPropertyChanged("IdentifierM");
                    ((IEntityServices)this).ForceDetectChanges();
                }
            }
        }

        [Mapped]
        [StringLength(255)]
        [Column("IdentifierN")]
        public  string IdentifierN
        { 
            get
            {
                return _IdentifierN;
            }
            set
            {
                if (_IdentifierN != value)
                {
                    SendPropertyChanging();
                    _IdentifierN = value;
                    SendPropertyChanged("IdentifierN");
                    ((IEntityServices)this).ForceDetectChanges();
                }
            }
        }

        [Mapped]
        [StringLength(255)]
        [Column("IdentifierO")]
        public  string IdentifierO
        { 
            get
            {
                return _IdentifierO;
            }
            set
            {
                if (_IdentifierO != value)
                {
                    SendPropertyChanging();
                    _IdentifierO = value;
                    SendPropertyChanged("IdentifierO");
                    ((IEntityServices)this).ForceDetectChanges();
                }
            }
        }

        [Mapped]
        [StringLength(255)]
        [Column("IdentifierP")]
        public  string IdentifierP
        { 
            get
            {
                return _IdentifierP;
            }
            set
            {
                if (_IdentifierP != value)
                {
                    SendPropertyChanging();
                    _IdentifierP = value;
                    SendPropertyChanged("IdentifierP");
                    ((IEntityServices)this).ForceDetectChanges();
                }
            }
        }

        [Mapped]
        [StringLength(255)]
        [Column("IdentifierQ")]
        public  string IdentifierQ
        { 
            get
            {
                return _IdentifierQ;
            }
            set
            {
                if (_IdentifierQ != value)
                {
                    SendPropertyChanging();
                    _IdentifierQ = value;
                    SendPropertyChanged("IdentifierQ");
                    ((IEntityServices)this).ForceDetectChanges();
                }
            }
        }

        [Mapped]
        [StringLength(255)]
        [Column("IdentifierR")]
        public  string IdentifierR
        { 
            get
            {
                return _IdentifierR;
            }
            set
            {
                if (_IdentifierR != value)
                {
                    SendPropertyChanging();
                    _IdentifierR = value;
                    SendPropertyChanged("IdentifierR");
                    ((IEntityServices)this).ForceDetectChanges();
                }
            }
        }

        [Mapped]
        [StringLength(255)]
        [Column("IdentifierS")]
        public  string IdentifierS
        { 
            get
            {
                return _IdentifierS;
            }
            set
            {
                if (_IdentifierS != value)
                {
                    SendPropertyChanging();
                    _IdentifierS = value;
                    SendPropertyChanged("IdentifierS");
                    ((IEntityServices)this).ForceDetectChanges();
                }
            }
        }

        [Mapped]
        [StringLength(255)]
        [Column("IdentifierT")]
        public  string IdentifierT
        { 
            get
            {
                return _IdentifierT;
            }
            set
            {
                if (_IdentifierT != value)
                {
                    SendPropertyChanging();
                    _IdentifierT = value;
                    SendPropertyChanged("IdentifierT");
                    ((IEntityServices)this).ForceDetectChanges();
                }
            }
        }

        [Mapped]
        [StringLength(255)]
        [Column("IdentifierU")]
        public  string IdentifierU
        { 
            get
            {
                return _IdentifierU;
            }
            set
            {
                if (_IdentifierU != value)
                {
                    SendPropertyChanging();
                    _IdentifierU = value;
                    SendPropertyChanged("IdentifierU");
                    ((IEntityServices)this).ForceDetectChanges();
                }
            }
        }

        [Mapped]
        [StringLength(255)]
        [Column("IdentifierV")]
        public  string IdentifierV
        { 
            get
            {
                return _IdentifierV;
            }
            set
            {
                if (_IdentifierV != value)
                {
                    SendPropertyChanging();
                    _IdentifierV = value;
                    SendPropertyChanged("IdentifierV");
                    ((IEntityServices)this).ForceDetectChanges();
                }
            }
        }

        [Mapped]
        [StringLength(255)]
        [Column("IdentifierW")]
        public  string IdentifierW
        { 
            get
            {
                return _IdentifierW;
            }
            set
            {
                if (_IdentifierW != value)
                {
                    SendPropertyChanging();
                    _IdentifierW = value;
                    SendPropertyChanged("IdentifierW");
                    ((IEntityServices)this).ForceDetectChanges();
                }
            }
        }

        [Mapped]
        [StringLength(255)]
        [Column("IdentifierX")]
        public  string IdentifierX
        { 
            get
            {
                return _IdentifierX;
            }
            set
            {
                if (_IdentifierX != value)
                {
                    SendPropertyChanging();
                    _IdentifierX = value;
                    SendPropertyChanged("IdentifierX");
                    ((IEntityServices)this).ForceDetectChanges();
                }
            }
        }

        [Mapped]
        [StringLength(255)]
        [Column("IdentifierY")]
        public  string IdentifierY
        { 
            get
            {
                return _IdentifierY;
            }
            set
            {
                if (_IdentifierY != value)
                {
                    SendPropertyChanging();
                    _IdentifierY = value;
                    SendPropertyChanged("IdentifierY");
                    ((IEntityServices)this).ForceDetectChanges();
                }
            }
        }

        [Mapped]
        [StringLength(255)]
        [Column("IdentifierZ")]
        public  string IdentifierZ
        { 
            get
            {
                return _IdentifierZ;
            }
            set
            {
                if (_IdentifierZ != value)
                {
                    SendPropertyChanging();
                    _IdentifierZ = value;
                    SendPropertyChanged("IdentifierZ");
                    ((IEntityServices)this).ForceDetectChanges();
                }
            }
        }

        /// <summary>
        /// Explicit IEntityServices view of the key; it reads the field directly, so reading it
        /// raises nothing. PIdentifierSequence's navigation setter copies a related entity's RealId
        /// into its foreign-key field, which shows how this value is consumed.
        /// </summary>
        int IEntityServices.RealId
        {
            get { return _RecordID; }
        }
        #endregion

        #region INotifyPropertyChanging Members



        /// <summary>
        /// Keeps the event's backing delegate out of serialization, so subscribers are not
        /// serialized along with the entity.
        /// </summary>
        [field: NonSerialized]
        public event PropertyChangingEventHandler PropertyChanging;
        /// <summary>
        /// Raises only when there are subscribers, and always passes one shared arguments instance
        /// with an empty PropertyName, so handlers cannot tell which property is about to change.
        /// Being virtual, a subclass can change how it is raised.
        /// </summary>
        protected virtual void SendPropertyChanging()
        {
            if ((PropertyChanging != null))
            {
                PropertyChanging(this, emptyChangingEventArgs);
            }
        }

        /// <summary>
        /// Created once and shared by every instance, since its contents never vary.
        /// </summary>
        private static PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs(String.Empty);

        #endregion

        #region INotifyPropertyChanged Members

        [field: NonSerialized]
        public event PropertyChangedEventHandler PropertyChanged;
        /// <summary>
        /// Unlike the changing event, this allocates new arguments on every call so that each one
        /// carries the specific property name.
        /// </summary>
        protected virtual void SendPropertyChanged(String propertyName)
        {
            if ((PropertyChanged != null))
            {
                PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
            }
        }
        #endregion

        #region IEntityServices Members

        /// <summary>
        /// Each slot is filled only when it is null, and its factory is called only in that case.
        /// Services from the constructor or an earlier call are therefore kept, and ClearServices
        /// has to run first to replace them. Example: after the two-argument constructor, only
        /// forceDetectChanges() is invoked here.
        /// </summary>
        void IEntityServices.SetServices(Func<ILazyLoader> lazyLoader, Func<ILoadInvoker> loadInvoker, Func<IForceDetectChanges> forceDetectChanges)
        {
            if (_LazyLoader == null)
                _LazyLoader = lazyLoader();
            if (_LoadInvoker == null)
                _LoadInvoker = loadInvoker();
            if (_ForceDetectChanges == null)
                _ForceDetectChanges = forceDetectChanges();
        }

        /// <summary>
        /// Drops all three services. Afterwards setters still raise property events but no longer
        /// request change detection, until SetServices runs again.
        /// </summary>
        void IEntityServices.ClearServices()
        {
            _LazyLoader = null;
            _LoadInvoker = null;
            _ForceDetectChanges = null;
        }

        /// <summary>
        /// Every mapped setter calls this after raising PropertyChanged; it is a no-op when no
        /// service has been set.
        /// </summary>
        void IEntityServices.ForceDetectChanges()
        {
            if (_ForceDetectChanges != null)
                _ForceDetectChanges.ForceDetectChanges();
        }

        /// <summary>
        /// Writes the field rather than the property, so resetting the key to 0 raises no events
        /// and requests no change detection.
        /// </summary>
        void IEntityServices.ResetEntityId()
        {
            _RecordID = 0;
        }

        #endregion

    }
}
