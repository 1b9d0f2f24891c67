/*
 * Maps rows of the AuditHistory table to an entity that raises change events whenever a property's
 * value actually changes. Each setter skips an equal value, raises PropertyChanging, stores the
 * value, raises PropertyChanged with the property name, and then triggers the attached
 * change-detection service if one is set. DateCreated also rejects dates outside the SQL Server
 * datetime range by throwing HuxleyDataException before anything changes. The three services sit
 * in non-serialized fields that SetServices fills and ClearServices empties. A new instance has no
 * services until one of these supplies them.
 */
namespace VALNEVIK.Huxley.Presentation.Flat.Entities.EF
{
    using VALNEVIK.Huxley.API;
    using VALNEVIK.Huxley.Utilities.Context;
    using Microsoft.EntityFrameworkCore.Infrastructure;
    using System;
    using System.Collections.Generic;
    using System.ComponentModel.DataAnnotations;
    using System.ComponentModel.DataAnnotations.Schema;
    using System.ComponentModel;
    
    /// <summary>
    /// Serialization covers the data fields only. The service fields and event handlers are
    /// excluded, so a deserialized copy needs SetServices again before setters trigger change
    /// detection.
    /// </summary>
    [Serializable()]
    [Table("AuditHistory")]
    public class PFAuditHistory : IEFFlatPresentationEntity, IEntity, INotifyPropertyChanging, INotifyPropertyChanged, IEntityServices
    {
    
        /// <summary>
        /// A single shared instance with an empty property name serves every PropertyChanging
        /// event, so listeners cannot tell from it which property is changing.
        /// </summary>
        private static PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs(String.Empty);

        private int _RecordID;

        private byte[] _ChangeCtr;

        private int _ResourceId;

        private string _ResourceName;

        private Guid _CorrelationId;

        private string _EntityType;

        private string _ResourceType;

        private string _OldValue;

        private string _NewValue;

        private string _Operation;

        /// <summary>
        /// Starts at DateTime.MinValue, which lies below SqlDateTime.MinValue and so would be
        /// rejected by the DateCreated setter if assigned after another value.
        /// </summary>
        private DateTime _DateCreated;

        private string _Metadata;

        private Guid? _AuthenticationUserId;

        private string _LoggedInUserEmail;

        private Guid? _SessionId;

        private string _FileLevelUserName;

        private string _ProductOrigin;
    
    
        /// <summary>
        /// Null until the two-argument constructor or SetServices supplies it.
        /// </summary>
        [NonSerialized]
        protected ILazyLoader _LazyLoader;
    
        [NonSerialized]
        protected ILoadInvoker _LoadInvoker;

        /// <summary>
        /// Filled only by SetServices; until then every setter skips change detection.
        /// </summary>
        [NonSerialized]
        protected IForceDetectChanges _ForceDetectChanges;
    
        /// <summary>
        /// Leaves every field at its default, including a DateCreated of DateTime.MinValue.
        /// Assigning that same value later returns early, so the range check never sees it.
        /// </summary>
        public PFAuditHistory()
        {
        }
    
        /// <summary>
        /// Stores two of the three services; _ForceDetectChanges stays null until SetServices runs.
        /// </summary>
        public PFAuditHistory(ILazyLoader lazyLoader, ILoadInvoker loadInvoker) : this()
        {
            this._LazyLoader = lazyLoader;
            this._LoadInvoker = loadInvoker;
        }
    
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
            // An equal key returns before any event or change detection.
            if (this._RecordID == value)
              return;
            // PropertyChanging fires before the store and PropertyChanged after it, with change
            // detection last, so listeners see the old value and then the new one.
            this.SendPropertyChanging();
            this._RecordID = value;
            this.SendPropertyChanged(nameof (RecordID));
            ((IEntityServices) this).ForceDetectChanges();
          }
        }
    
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
            // Byte arrays compare by reference, so a new array with identical bytes still counts
            // as a change.
            if (this._ChangeCtr == value)
              return;
            this.SendPropertyChanging();
            this._ChangeCtr = value;
            this.SendPropertyChanged(nameof (ChangeCtr));
            ((IEntityServices) this).ForceDetectChanges();
          }
        }
    
    	[Mapped]
    	[Column("ResourceId")]
        public int ResourceId
        {
          get
          {
            return this._ResourceId;
          }
          set
          {
            if (this._ResourceId == value)
              return;
            this.SendPropertyChanging();
            this._ResourceId = value;
            this.SendPropertyChanged(nameof (ResourceId));
            ((IEntityServices) this).ForceDetectChanges();
          }
        }
    
    	/// <summary>
    	/// StringLength sets the mapped column size; the setter does not check length.
    	/// </summary>
    	[Mapped]
    	[StringLength(255)]
    	[Column("ResourceName")]
        public string ResourceName
        {
          get
          {
            return this._ResourceName;
          }
          set
          {
            // String equality is by value. Null and the empty string differ, so moving between
            // them raises both events.
            if (!(this._ResourceName != value))
              return;
            this.SendPropertyChanging();
            this._ResourceName = value;
            this.SendPropertyChanged(nameof (ResourceName));
            ((IEntityServices) this).ForceDetectChanges();
          }
        }
    
    	[Mapped]
    	[Column("CorrelationId")]
        public Guid CorrelationId
        {
          get
          {
            return this._CorrelationId;
          }
          set
          {
            // Guid compares by value; assigning Guid.Empty to a new instance is a no-op because
            // the field already holds it.
            if (this._CorrelationId == value)
              return;
            this.SendPropertyChanging();
            this._CorrelationId = value;
            this.SendPropertyChanged(nameof (CorrelationId));
            ((IEntityServices) this).ForceDetectChanges();
          }
        }
    
    	[Mapped]
    	[StringLength(255)]
    	[Column("EntityType")]
        public string EntityType
        {
          get
          {
            return this._EntityType;
          }
          set
          {
            if (!(this._EntityType != value))
              return;
            this.SendPropertyChanging();
            this._EntityType = value;
            this.SendPropertyChanged(nameof (EntityType));
            ((IEntityServices) this).ForceDetectChanges();
          }
        }
    
    	[Mapped]
    	[StringLength(255)]
    	[Column("ResourceType")]
        public string ResourceType
        {
          get
          {
            return this._ResourceType;
          }
          set
          {
            if (!(this._ResourceType != value))
              return;
            this.SendPropertyChanging();
            this._ResourceType = value;
            this.SendPropertyChanged(nameof (ResourceType));
            ((IEntityServices) this).ForceDetectChanges();
          }
        }
    
    	[Mapped]
    	[StringLength(255)]
    	[Column("OldValue")]
        public string OldValue
        {
          get
          {
            return this._OldValue;
          }
          set
          {
            if (!(this._OldValue != value))
              return;
            this.SendPropertyChanging();
            this._OldValue = value;
            this.SendPropertyChanged(nameof (OldValue));
            ((IEntityServices) this).ForceDetectChanges();
          }
        }
    
    	[Mapped]
    	[StringLength(255)]
    	[Column("NewValue")]
        public string NewValue
        {
          get
          {
            return this._NewValue;
          }
          set
          {
            if (!(this._NewValue != value))
              return;
            this.SendPropertyChanging();
            this._NewValue = value;
            this.SendPropertyChanged(nameof (NewValue));
            ((IEntityServices) this).ForceDetectChanges();
          }
        }
    
    	[Mapped]
    	[StringLength(255)]
    	[Column("Operation")]
        public string Operation
        {
          get
          {
            return this._Operation;
          }
          set
          {
            if (!(this._Operation != value))
              return;
            this.SendPropertyChanging();
            this._Operation = value;
            this.SendPropertyChanged(nameof (Operation));
            ((IEntityServices) this).ForceDetectChanges();
          }
        }
    
    	/// <summary>
    	/// The datetime column type matches the SqlDateTime bounds the setter enforces.
    	/// </summary>
    	[Mapped]
    	[Column("DateCreated", TypeName="datetime")]
        public DateTime DateCreated
        {
          get
          {
            return this._DateCreated;
          }
          set
          {
            // The equality check runs before the range check, so assigning the value already held
            // never throws, even when it is out of range.
            if (this._DateCreated == value)
              return;
            // Rejects anything outside SqlDateTime.MinValue to SqlDateTime.MaxValue, the range a
            // SQL Server datetime column holds. For example, assigning default(DateTime) after a
            // valid date throws here. No event fires and the old value is kept.
            if (value < (DateTime)System.Data.SqlTypes.SqlDateTime.MinValue || value > (DateTime)System.Data.SqlTypes.SqlDateTime.MaxValue)
                throw new HuxleyDataException(ExceptionCodes.DatabaseErrorInvalidDate, "Invalid Date", value);
            this.SendPropertyChanging();
            this._DateCreated = value;
            this.SendPropertyChanged(nameof (DateCreated));
            ((IEntityServices) this).ForceDetectChanges();
          }
        }
    
    	[Mapped]
    	[StringLength(255)]
    	[Column("Metadata")]
        public string Metadata
        {
          get
          {
            return this._Metadata;
          }
          set
          {
            if (!(this._Metadata != value))
              return;
            this.SendPropertyChanging();
            this._Metadata = value;
            this.SendPropertyChanged(nameof (Metadata));
            ((IEntityServices) this).ForceDetectChanges();
          }
        }
    
    	[Mapped]
    	[Column("AuthenticationUserId")]
        public Guid? AuthenticationUserId
        {
          get
          {
            return this._AuthenticationUserId;
          }
          set
          {
            Guid? nullable = this._AuthenticationUserId;
            Guid? nullable2 = value;
            // null and Guid.Empty share the same GetValueOrDefault, so the HasValue check is what
            // makes null to Guid.Empty count as a change. Two nulls, or two equal Guids, return
            // early.
            if (nullable.GetValueOrDefault() == nullable2.GetValueOrDefault() && nullable.HasValue == nullable2.HasValue)
              return;
            this.SendPropertyChanging();
            this._AuthenticationUserId = value;
            this.SendPropertyChanged(nameof (AuthenticationUserId));
            ((IEntityServices) this).ForceDetectChanges();
          }
        }
    
    	/// <summary>
    	/// This column allows 320 characters, wider than the 255 of the other text columns; the
    	/// setter does not enforce either limit.
    	/// </summary>
    	[Mapped]
    	[StringLength(320)]
    	[Column("LoggedInUserEmail")]
        public string LoggedInUserEmail
        {
          get
          {
            return this._LoggedInUserEmail;
          }
          set
          {
            if (!(this._LoggedInUserEmail != value))
              return;
            this.SendPropertyChanging();
            this._LoggedInUserEmail = value;
            this.SendPropertyChanged(nameof (LoggedInUserEmail));
            ((IEntityServices) this).ForceDetectChanges();
          }
        }
    
    	[Mapped]
    	[Column("SessionId")]
        public Guid? SessionId
        {
          get
          {
            return this._SessionId;
          }
          set
          {
            Guid? nullable = this._SessionId;
            Guid? nullable2 = value;
            // Uses the same nullable comparison as AuthenticationUserId: null and Guid.Empty
            // differ, and two nulls are equal.
            if (nullable.GetValueOrDefault() == nullable2.GetValueOrDefault() && nullable.HasValue == nullable2.HasValue)
              return;
            this.SendPropertyChanging();
            this._SessionId = value;
            this.SendPropertyChanged(nameof (SessionId));
            ((IEntityServices) this).ForceDetectChanges();
          }
        }
    
    	[Mapped]
    	[StringLength(255)]
    	[Column("FileLevelUserName")]
        public string FileLevelUserName
        {
          get
          {
            return this._FileLevelUserName;
          }
          set
          {
            if (!(this._FileLevelUserName != value))
              return;
            this.SendPropertyChanging();
            this._FileLevelUserName = value;
            this.SendPropertyChanged(nameof (FileLevelUserName));
            ((IEntityServices) this).ForceDetectChanges();
          }
        }
    
    	[Mapped]
    	[StringLength(255)]
    	[Column("ProductOrigin")]
        public string ProductOrigin
        {
          get
          {
            return this._ProductOrigin;
          }
          set
          {
            if (!(this._ProductOrigin != value))
              return;
            this.SendPropertyChanging();
            this._ProductOrigin = value;
            this.SendPropertyChanged(nameof (ProductOrigin));
            ((IEntityServices) this).ForceDetectChanges();
          }
        }
    


        /// <summary>
        /// Reads the key field directly, so it is 0 when the key is unset or has been reset.
        /// </summary>
        int IEntityServices.RealId => this._RecordID;
    
        [field: NonSerialized]
        public event PropertyChangingEventHandler PropertyChanging;
        
        [field: NonSerialized]
        public event PropertyChangedEventHandler PropertyChanged;
    
        /// <summary>
        /// Called before every change, with the shared empty-name arguments.
        /// </summary>
        protected virtual void SendPropertyChanging()
        {
            if ((PropertyChanging != null))
            {
                PropertyChanging(this, emptyChangingEventArgs);
            }
        }
    
        /// <summary>
        /// Called after the field is stored, naming the property that changed.
        /// </summary>
        protected virtual void SendPropertyChanged(String propertyName)
        {
            if ((PropertyChanged != null))
            {
                PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
            }
        }

        /// <summary>
        /// Fills only empty slots and calls a factory only for those slots, so services given to
        /// the constructor and earlier calls are kept. Call ClearServices first to replace them.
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
        /// Drops all three services; afterwards setters still raise events but trigger no change
        /// detection.
        /// </summary>
        void IEntityServices.ClearServices()
        {
            this._LazyLoader = null;
            this._LoadInvoker = null;
            this._ForceDetectChanges = null;
        }

        /// <summary>
        /// Every setter ends here; with no service attached this does nothing.
        /// </summary>
        void IEntityServices.ForceDetectChanges()
        {
            if (this._ForceDetectChanges != null)
            {
                this._ForceDetectChanges.ForceDetectChanges();
            }
        }

        /// <summary>
        /// Writes the key field directly, so no property events fire and change detection is not
        /// triggered, unlike the RecordID setter.
        /// </summary>
        void IEntityServices.ResetEntityId()
        {
            this._RecordID = 0;
        }
    }
}
