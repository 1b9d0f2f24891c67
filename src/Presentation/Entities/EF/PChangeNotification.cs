/*
 * Represents a ChangeNotification row as an Entity Framework Core entity. Each row records a
 * change type, the affected table name and record id, a change source, a datetime and a rowversion
 * counter. Setters return early on equal values; otherwise they raise PropertyChanging, store the
 * value, raise PropertyChanged and force change detection through the injected service. There are
 * no navigations, so lazy loading has nothing to load here.
 */
namespace VALNEVIK.Huxley.Presentation.Entities.EF
{
    using System;
    using System.ComponentModel;
    using System.ComponentModel.DataAnnotations;
    using System.ComponentModel.DataAnnotations.Schema;
    using System.Data.Common;
    using System.Data.SqlTypes;
    using Microsoft.EntityFrameworkCore;
    using Microsoft.EntityFrameworkCore.Infrastructure;
    using VALNEVIK.Huxley.Utilities.Context;

    [Serializable]
    [Table("ChangeNotification")]
    public class PChangeNotification : IEFPresentationEntity, IEntityServices
    {
        /// <summary>
        /// One shared args object with an empty name is passed to every PropertyChanging handler.
        /// </summary>
        static readonly PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs(String.Empty);
        int _CID;
        System.DateTime _Timestamp;
        string _ChangeType;
        string _TableName;
        int _RecID;
        byte[] _ChgCtr;
        string _ChangeSource;

        /// <summary>
        /// These services are not serialized. They come from the constructor or SetServices, and
        /// each use is null-conditional.
        /// </summary>
        [NonSerialized]
        protected ILazyLoader _LazyLoader;
        [NonSerialized]
        protected ILoadInvoker _LoadInvoker;
        [NonSerialized]
        protected IForceDetectChanges _ForceDetectChanges;

        public PChangeNotification()
        {
        }

        public PChangeNotification(ILazyLoader lazyLoader, ILoadInvoker loadInvoker) : this()
        {
            this._LazyLoader = lazyLoader;
            this._LoadInvoker = loadInvoker;
        }

		/// <summary>
		/// CID is the key, and RealId reports it. The setter skips equal values and fires Changing,
		/// then Changed, then forced detection.
		/// </summary>
		[Mapped]
        [Key]
        [Column("CID")]
        public int CID
        {
            get
            {
                return this._CID;		    
            }
            set
            {
                if (this._CID != value)
                {
                    this.SendPropertyChanging();
                    this._CID = value;   
                    this.SendPropertyChanged("CID");
                    ((IEntityServices)this).ForceDetectChanges();
                }
            }
        }

        /// <summary>
        /// Values outside the SQL datetime range, for example default(DateTime), throw an "Invalid
        /// Date" DataValidationError before any event fires or the field changes.
        /// </summary>
        [Mapped]
        [Column("Timestamp", TypeName="datetime")]
        public System.DateTime Timestamp
        {
            get
            {
                return this._Timestamp;		    
            }
            set
            {
                if (this._Timestamp != value)
                {
                    if (value < (DateTime)SqlDateTime.MinValue || value > (DateTime)SqlDateTime.MaxValue) throw new global::VALNEVIK.Huxley.API.HuxleyDataException(global::VALNEVIK.Huxley.API.ExceptionCodes.DataValidationError, "Invalid Date", value);	
                    this.SendPropertyChanging();
                    this._Timestamp = value;   
                    this.SendPropertyChanged("Timestamp");
                    ((IEntityServices)this).ForceDetectChanges();
                }
            }
        }
        
		/// <summary>
		/// StringLength(50) is mapping and validation metadata only. The setter itself accepts a
		/// string of any length, and also accepts null.
		/// </summary>
		[Mapped]
        [Column("ChangeType")]
        [StringLength(50)]
        public string ChangeType
        {
            get
            {
                return this._ChangeType;		    
            }
            set
            {
                if (this._ChangeType != value)
                {
                    this.SendPropertyChanging();
                    this._ChangeType = value;   
                    this.SendPropertyChanged("ChangeType");
                    ((IEntityServices)this).ForceDetectChanges();
                }
            }
        }
        
		/// <summary>
		/// TableName carries the same 50-character StringLength metadata as ChangeType, and its
		/// setter enforces no length either.
		/// </summary>
		[Mapped]
        [Column("TableName")]
        [StringLength(50)]
        public string TableName
        {
            get
            {
                return this._TableName;		    
            }
            set
            {
                if (this._TableName != value)
                {
                    this.SendPropertyChanging();
                    this._TableName = value;   
                    this.SendPropertyChanged("TableName");
                    ((IEntityServices)this).ForceDetectChanges();
                }
            }
        }
        
		/// <summary>
		/// RecID is stored as a plain int.
		/// </summary>
		[Mapped]
        [Column("RecID")]
        public int RecID
        {
            get
            {
                return this._RecID;		    
            }
            set
            {
                if (this._RecID != value)
                {
                    this.SendPropertyChanging();
                    this._RecID = value;   
                    this.SendPropertyChanged("RecID");
                    ((IEntityServices)this).ForceDetectChanges();
                }
            }
        }
        
		/// <summary>
		/// This is the rowversion concurrency token. Arrays are compared by reference, so a new
		/// array with the same bytes still raises events.
		/// </summary>
		[Mapped]
        [Timestamp]
        [Column("ChgCtr")]
        public byte[] ChgCtr
        {
            get
            {
                return this._ChgCtr;		    
            }
            set
            {
                if (this._ChgCtr != value)
                {
                    this.SendPropertyChanging();
                    this._ChgCtr = value;   
                    this.SendPropertyChanged("ChgCtr");
                    ((IEntityServices)this).ForceDetectChanges();
                }
            }
        }
        
		/// <summary>
		/// The attribute declares a limit of 128 characters, but the setter does not check the
		/// length.
		/// </summary>
		[Mapped]
        [Column("ChangeSource")]
        [StringLength(128)]
        public string ChangeSource
        {
            get
            {
                return this._ChangeSource;		    
            }
            set
            {
                if (this._ChangeSource != value)
                {
                    this.SendPropertyChanging();
                    this._ChangeSource = value;   
                    this.SendPropertyChanged("ChangeSource");
                    ((IEntityServices)this).ForceDetectChanges();
                }
            }
        }
       

		int IEntityServices.RealId
		{
			get { return this._CID; }
		}

		[field: NonSerialized]
        public event PropertyChangingEventHandler PropertyChanging;
        [field: NonSerialized]
        public event PropertyChangedEventHandler PropertyChanged;

        protected virtual void SendPropertyChanging()
        {
            if (PropertyChanging != null)
                PropertyChanging.Invoke(this, emptyChangingEventArgs);
        }
    
        protected virtual void SendPropertyChanged(string propertyName)
        {
            if (PropertyChanged != null)
                PropertyChanged.Invoke(this, new PropertyChangedEventArgs(propertyName));
        }	

        /// <summary>
        /// Each service is filled only if it is still null, so constructor-supplied services are
        /// kept.
        /// </summary>
        void IEntityServices.SetServices(
            Func<ILazyLoader> lazyLoader,
            Func<ILoadInvoker> loadInvoker,
            Func<IForceDetectChanges> forceDetectChanges)
        {
            if (_LazyLoader == null) _LazyLoader = lazyLoader();
            if (_LoadInvoker == null) _LoadInvoker = loadInvoker();
            if (_ForceDetectChanges == null) _ForceDetectChanges = forceDetectChanges();
        }
        
        /// <summary>
        /// After clearing, setters still raise events but no longer force change detection.
        /// </summary>
        void IEntityServices.ClearServices()
        {
            _LazyLoader = null;
            _LoadInvoker = null;
            _ForceDetectChanges = null;
        }
        
        void IEntityServices.ForceDetectChanges()
        {
            _ForceDetectChanges?.ForceDetectChanges();
        }	

        /// <summary>
        /// This sets the key to 0 directly, without events or forced detection.
        /// </summary>
        void IEntityServices.ResetEntityId()
        {
            this._CID = 0;
        }
    }
}
