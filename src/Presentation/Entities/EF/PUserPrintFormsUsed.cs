/*
 * Maps one row of the UserPrintFormsUsed table as a change-tracked entity holding a user record
 * id, an OS index, a print form index and a used value. Each property setter first compares the
 * new value with its field. Only when they differ does it raise PropertyChanging, store the value,
 * raise PropertyChanged with the property name, and then ask the injected change detector to run.
 * The lazy loader, load invoker and change detector live in non-serialized fields that the
 * explicit IEntityServices members fill, clear and call.
 */
using Microsoft.EntityFrameworkCore.Infrastructure;
using VALNEVIK.Huxley.Utilities.Context;
using System;
using System.ComponentModel;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace VALNEVIK.Huxley.Presentation.Entities.EF
{
    /// <summary>
    /// Serializable, but the service fields and both events are excluded, so a deserialized copy
    /// starts with no services and no subscribers until SetServices is called again.
    /// </summary>
    [Serializable]
    [Table("UserPrintFormsUsed")]
    public class PUserPrintFormsUsed : IEFPresentationEntity, IEntity, INotifyPropertyChanging, INotifyPropertyChanged
    {
        int _RecordID;
        byte[] _ChangeCtr;
        int _UserRecordId;
        short _OSIndex;
        short _PrintFormIndex;
        short _PrintFormUsed;

        // Variable to store reference to Navigation Properties' Lazy Loader.
        [NonSerialized]
        protected ILazyLoader _LazyLoader;

        // Variable to store reference to Navigation Properties' Load Invoker.
        [NonSerialized]
        protected ILoadInvoker _LoadInvoker;

        /// <summary>
        /// Neither constructor sets this field; it stays null until IEntityServices.SetServices
        /// supplies it, and until then each setter's ForceDetectChanges call does nothing.
        /// </summary>
        [NonSerialized]
        protected IForceDetectChanges _ForceDetectChanges;

        /// <summary>
        /// Empty constructor required for OData
        /// </summary>
        public PUserPrintFormsUsed()
        {

        }

        /// <summary>
        /// Constructor with Navigation Property dependencies
        /// </summary>
        /// <param name="lazyLoader">Class injected at time of instantiation by Virtual Property Microsoft Dependency Injection</param>
        /// <param name="loadInvoker">Class injected at time of instantiation by the context.Instantiate() service</param>
        public PUserPrintFormsUsed(ILazyLoader lazyLoader, ILoadInvoker loadInvoker) : this()
        {
            // Services injected here are kept later, because SetServices only fills slots that are
            // still null.
            this._LazyLoader = lazyLoader;
            this._LoadInvoker = loadInvoker;
        }

        /// <summary>
        /// Primary key. Setting the value already held, e.g. 5 over 5, raises no event and does not
        /// force change detection.
        /// </summary>
        [Mapped]
        [Key]
        [Column("RecordID")]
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
                    // PropertyChanging is raised before the write so listeners can still read the
                    // old value; PropertyChanged follows the write, and change detection runs
                    // last, after the field holds the new value.
                    SendPropertyChanging();
                    this._RecordID = value;
                    SendPropertyChanged("RecordID");
                    ((IEntityServices) this).ForceDetectChanges();
                }
            }
        }

        /// <summary>
        /// Timestamp marks ChangeCtr as the row version concurrency token. The != check compares
        /// array references, so assigning a new array with identical bytes still counts as a change
        /// and raises both events.
        /// </summary>
        [Mapped]
        [Timestamp]
        [Column("ChangeCtr")]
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
                    SendPropertyChanging();
                    this._ChangeCtr = value;
                    SendPropertyChanged("ChangeCtr");
                    ((IEntityServices)this).ForceDetectChanges();
                }
            }
        }

        [Mapped]
        [Column("UserRecordId")]
        public int UserRecordId
        {
            get
            {
                return this._UserRecordId;
            }
            set
            {
                if (this._UserRecordId != value)
                {
                    SendPropertyChanging();
                    this._UserRecordId = value;
                    SendPropertyChanged("UserRecordId");
                    ((IEntityServices)this).ForceDetectChanges();
                }
            }
        }

        [Mapped]
        [Column("OSIndex")]
        public short OSIndex
        {
            get
            {
                return this._OSIndex;
            }
            set
            {
                if (this._OSIndex != value)
                {
                    SendPropertyChanging();
                    this._OSIndex = value;
                    SendPropertyChanged("OSIndex");
                    ((IEntityServices)this).ForceDetectChanges();
                }
            }
        }

        [Mapped]
        [Column("PrintFormIndex")]
        public short PrintFormIndex
        {
            get
            {
                return this._PrintFormIndex;
            }
            set
            {
                if (this._PrintFormIndex != value)
                {
                    SendPropertyChanging();
                    this._PrintFormIndex = value;
                    SendPropertyChanged("PrintFormIndex");
                    ((IEntityServices)this).ForceDetectChanges();
                }
            }
        }

        [Mapped]
        [Column("PrintFormUsed")]
        public short PrintFormUsed
        {
            get
            {
                return this._PrintFormUsed;
            }
            set
            {
                if (this._PrintFormUsed != value)
                {
                    SendPropertyChanging();
                    this._PrintFormUsed = value;
                    SendPropertyChanged("PrintFormUsed");
                    ((IEntityServices)this).ForceDetectChanges();
                }
            }
        }

        /// <summary>
        /// Identity reported to other entities through IEntityServices, read straight from the key
        /// field, so it is 0 until a key is assigned.
        /// </summary>
        int IEntityServices.RealId => this._RecordID;

        #region Notify Property Changing/Changed

        /// <summary>
        /// Event fired when any property is about to change its value
        /// </summary>
        [field: NonSerialized]
        public event PropertyChangingEventHandler PropertyChanging;

        /// <summary>
        /// Event fired when any property has changed its value
        /// </summary>
        [field: NonSerialized]
        public event PropertyChangedEventHandler PropertyChanged;

        /// <summary>
        /// One shared instance with an empty property name is reused for every PropertyChanging
        /// event, so changing notifications do not say which property is about to change, while
        /// PropertyChanged does.
        /// </summary>
        static PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs(String.Empty);

        /// <summary>
        /// Method called when any property is about to change its value
        /// </summary>
        protected virtual void SendPropertyChanging()
        {
            PropertyChanging?.Invoke(
                this,
                PUserPrintFormsUsed.emptyChangingEventArgs);
        }

        /// <summary>
        /// Method called when any property has changed its value
        /// </summary>
        /// <param name="propertyName">Name of the property which has just changed its value</param>
        protected virtual void SendPropertyChanged(String propertyName)
        {
            // A new args object is created on each call, carrying the name the setter passes in.
            PropertyChanged?.Invoke(
                this,
                new PropertyChangedEventArgs(propertyName));
        }

        #endregion

        /// <summary>
        /// Each slot is filled only while it is null, and its factory is invoked only then; a
        /// service already set, for example by the constructor, is kept.
        /// </summary>
        void IEntityServices.SetServices(Func<ILazyLoader> lazyLoader, Func<ILoadInvoker> loadInvoker, Func<IForceDetectChanges> forceDetectChanges)
        {
            if (this._LazyLoader == null)
            {
                this._LazyLoader = lazyLoader.Invoke();
            }
            if (this._LoadInvoker == null)
            {
                this._LoadInvoker = loadInvoker.Invoke();
            }
            if (this._ForceDetectChanges == null)
            {
                this._ForceDetectChanges = forceDetectChanges.Invoke();
            }
        }

        /// <summary>
        /// After clearing, setters still raise their events but no longer force change detection,
        /// and a later SetServices can supply fresh services.
        /// </summary>
        void IEntityServices.ClearServices()
        {
            this._LazyLoader = null;
            this._LoadInvoker = null;
            this._ForceDetectChanges = null;
        }

        void IEntityServices.ForceDetectChanges()
        {
            this._ForceDetectChanges?.ForceDetectChanges();
        }

        /// <summary>
        /// Writes the key field directly, so unlike the RecordID setter it raises no
        /// PropertyChanging or PropertyChanged event and does not force change detection.
        /// </summary>
        void IEntityServices.ResetEntityId()
        {
            _RecordID = 0;
        }
    }
}
