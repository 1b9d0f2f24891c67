/*
 * Holds one FormTemplateSettings row for Entity Framework: a theme, a template name, default and
 * editable flags, and a free-form configuration string. It has no navigation properties. Each
 * mapped setter skips unchanged values, then raises PropertyChanging, stores the value, raises
 * PropertyChanged with the property name and requests change detection. The three services come
 * from the two-argument constructor or from IEntityServices.SetServices and can be removed again
 * with ClearServices.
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
    /// Serialization carries only the data fields; services and event subscribers are marked
    /// NonSerialized and are absent on a deserialized copy.
    /// </summary>
    [Serializable()]
    [Table("FormTemplateSettings")]
    public class PFormTemplateSettings : IEFPresentationEntity
    {
        #region Private attributes and relationships

        private int _RecordID;
        private byte[] _ChangeCtr;
        private string _Theme;
        private string _TemplateName;
        private bool _IsDefault;
        private bool _IsEditable;
        /// <summary>
        /// Unlike Theme and TemplateName, Configuration has no StringLength annotation.
        /// </summary>
        private string _Configuration;
        #endregion
        #region Lazyloading notification implementation

        /// <summary>
        /// The loader services are stored here, but this class has no navigation property that
        /// reads them.
        /// </summary>
        [NonSerialized]
        protected ILazyLoader _LazyLoader;
        [NonSerialized]
        protected ILoadInvoker _LoadInvoker;
        /// <summary>
        /// Left null by both constructors; until SetServices fills it, setters request no change
        /// detection.
        /// </summary>
        [NonSerialized]
        protected IForceDetectChanges _ForceDetectChanges;
        #endregion
        #region Events for notifying property and collection changes

        #region Events

        [field: NonSerialized]
        public event PropertyChangingEventHandler PropertyChanging;
        [field: NonSerialized]
        public event PropertyChangedEventHandler PropertyChanged;

        #endregion Events
        #region Methods

        /// <summary>
        /// Listeners receive an empty property name, so they cannot tell which property is about to
        /// change.
        /// </summary>
        protected virtual void SendPropertyChanging()
        {
            if ((PropertyChanging != null))
            {
                PropertyChanging(this, emptyChangingEventArgs);
            }
        }
        /// <summary>
        /// One shared args instance serves every PropertyChanging raise.
        /// </summary>
        private static PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs(String.Empty);
        /// <summary>
        /// Allocates new args for each call so listeners receive the specific property name.
        /// </summary>
        protected virtual void SendPropertyChanged(String propertyName)
        {
            if ((PropertyChanged != null))
            {
                PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
            }
        }

        #endregion Methods
        #endregion
        /// <summary>
        /// Leaves every field at its default: the key is 0, the strings are null and both flags are
        /// false.
        /// </summary>
        public PFormTemplateSettings()
        {
        }
        /// <summary>
        /// Stores the loader services but not change detection, which only SetServices supplies.
        /// </summary>
        public PFormTemplateSettings(ILazyLoader lazyLoader, ILoadInvoker loadInvoker)
            : this()
        {
            this._LazyLoader = lazyLoader;
            this._LoadInvoker = loadInvoker;
        }

        [Mapped()]
        [Key()]
        [Column("RecordID")]
        public int RecordID
        {
            get
            {
                return this._RecordID;
            }
            set
            {
                // Assigning the current value again is silent: no events and no change-detection
                // request.
                if ((this._RecordID != value))
                {
                    this.SendPropertyChanging();
                    this._RecordID = value;
                    this.SendPropertyChanged("RecordID");
                    ((IEntityServices)this).ForceDetectChanges();
                }
            }
        }

        [Mapped()]
        [Timestamp()]
        [Column("ChangeCtr")]
        public byte[] ChangeCtr
        {
            get
            {
                return this._ChangeCtr;
            }
            set
            {
                // Reference comparison on byte[]: a new array with the same bytes still raises
                // both events.
                if ((this._ChangeCtr != value))
                {
                    this.SendPropertyChanging();
                    this._ChangeCtr = value;
                    this.SendPropertyChanged("ChangeCtr");
                    ((IEntityServices)this).ForceDetectChanges();
                }
            }
        }

        [Mapped()]
        [StringLength(255)]
        [Column("Theme")]
        public string Theme
        {
            get
            {
                return this._Theme;
            }
            set
            {
                // String inequality compares contents, so an equal string raises nothing; the 255
                // length annotation is not checked here.
                if ((this._Theme != value))
                {
                    this.SendPropertyChanging();
                    this._Theme = value;
                    this.SendPropertyChanged("Theme");
                    ((IEntityServices)this).ForceDetectChanges();
                }
            }
        }

        [Mapped()]
        [StringLength(255)]
        [Column("TemplateName")]
        public string TemplateName
        {
            get
            {
                return this._TemplateName;
            }
            set
            {
                if ((this._TemplateName != value))
                {
                    this.SendPropertyChanging();
                    this._TemplateName = value;
                    this.SendPropertyChanged("TemplateName");
                    ((IEntityServices)this).ForceDetectChanges();
                }
            }
        }

        [Mapped()]
        [Column("IsDefault")]
        public bool IsDefault
        {
            get
            {
                return this._IsDefault;
            }
            set
            {
                // IsDefault and IsEditable are independent flags; setting one never changes the
                // other.
                if ((this._IsDefault != value))
                {
                    this.SendPropertyChanging();
                    this._IsDefault = value;
                    this.SendPropertyChanged("IsDefault");
                    ((IEntityServices)this).ForceDetectChanges();
                }
            }
        }

        [Mapped()]
        [Column("IsEditable")]
        public bool IsEditable
        {
            get
            {
                return this._IsEditable;
            }
            set
            {
                if ((this._IsEditable != value))
                {
                    this.SendPropertyChanging();
                    this._IsEditable = value;
                    this.SendPropertyChanged("IsEditable");
                    ((IEntityServices)this).ForceDetectChanges();
                }
            }
        }

        [Mapped()]
        [Column("Configuration")]
        public string Configuration
        {
            get
            {
                return this._Configuration;
            }
            set
            {
                // Content comparison as for the other strings; there is no length annotation on
                // this property.
                if ((this._Configuration != value))
                {
                    this.SendPropertyChanging();
                    this._Configuration = value;
                    this.SendPropertyChanged("Configuration");
                    ((IEntityServices)this).ForceDetectChanges();
                }
            }
        }
        #region Infrastructure implementation

        /// <summary>
        /// Returns the raw key, which is 0 until the row has a key or after ResetEntityId.
        /// </summary>
        int IEntityServices.RealId
        {
            get
            {
                return this._RecordID;
            }
        }

        /// <summary>
        /// Fills only empty slots, so constructor-supplied services survive and each factory runs
        /// only when needed.
        /// </summary>
        void IEntityServices.SetServices(Func<ILazyLoader> lazyLoader, Func<ILoadInvoker> loadInvoker, Func<IForceDetectChanges> forceDetectChanges)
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
        /// Drops all three services; setters then stop requesting change detection.
        /// </summary>
        void IEntityServices.ClearServices()
        {
            this._LazyLoader = null;
            this._LoadInvoker = null;
            this._ForceDetectChanges = null;
        }
        /// <summary>
        /// A no-op when no service is set.
        /// </summary>
        void IEntityServices.ForceDetectChanges()
        {
            if (this._ForceDetectChanges != null)
            {
                this._ForceDetectChanges.ForceDetectChanges();
            }
        }

        /// <summary>
        /// Sets the key field to 0 without going through the RecordID setter, so no events fire.
        /// </summary>
        void IEntityServices.ResetEntityId()
        {
            this._RecordID = 0;
        }
        #endregion
    }
}
