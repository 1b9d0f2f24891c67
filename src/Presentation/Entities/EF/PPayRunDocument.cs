#define EF
namespace VALNEVIK.Huxley.Presentation.Entities.EF
{
    using System;
    using System.ComponentModel;
    using System.Data.SqlTypes;
    using System.Diagnostics.CodeAnalysis;
    using System.ComponentModel;
    using System.ComponentModel.DataAnnotations;
    using System.ComponentModel.DataAnnotations.Schema;
    using VALNEVIK.Huxley.API;
    using VALNEVIK.Huxley.DataAccessLayer;
    using Microsoft.EntityFrameworkCore;
    using VALNEVIK.Huxley.Utilities.Context;
    
    [Serializable]
    [Table("PayRunDocument")]
    public partial class PPayRunDocument : IEFPresentationEntity, INotifyPropertyChanging, INotifyPropertyChanged, IEntityServices
    {
        #region Private Fields
        private int _RecordID;
        private byte[] _ChangeCtr;
        private string _ActivePayRun;
        private string _ReferenceData;
        #endregion
    
        #region Construction/initialisation
    
    #if EF
        [NonSerialized] protected Microsoft.EntityFrameworkCore.Infrastructure.ILazyLoader _LazyLoader;
        [NonSerialized] protected ILoadInvoker _LoadInvoker;
        [NonSerialized] protected IForceDetectChanges _ForceDetectChanges;
    #endif
    
        public PPayRunDocument()
        {
            OnCreated();
        }
    
    #if EF
        public PPayRunDocument(Microsoft.EntityFrameworkCore.Infrastructure.ILazyLoader lazyLoader, ILoadInvoker loadInvoker) : this()
        {
            _LazyLoader = lazyLoader;
            _LoadInvoker = loadInvoker;
            OnCreated();
        }
    #endif
    
        #endregion Construction/initialisation
        
        #region Persistent properties
        
        [Column("RecordID")]
        [Key]
        [Mapped]
    	public int RecordID
        {
            get { return _RecordID; }
            set
            {
                if (_RecordID != value)
                {
                    SendPropertyChanging();
                    _RecordID = value;
                    SendPropertyChanged("RecordID");
                    ((IEntityServices)this).ForceDetectChanges();
                }
            }
        }
    
        [Column("ChangeCtr")]
        [Timestamp]
        [Mapped]
    	public byte[] ChangeCtr
        {
            get { return _ChangeCtr; }
            set
            {
                if (_ChangeCtr != value)
                {
                    SendPropertyChanging();
                    _ChangeCtr = value;
                    SendPropertyChanged("ChangeCtr");
                    ((IEntityServices)this).ForceDetectChanges();
                }
            }
        }
        
        [Column("ActivePayRun")]
        [Mapped]
    	public string ActivePayRun
        {
            get { return _ActivePayRun; }
            set
            {
                if (_ActivePayRun != value)
                {
                    SendPropertyChanging();
                    _ActivePayRun = value;
                    SendPropertyChanged("ActivePayRun");
                    ((IEntityServices)this).ForceDetectChanges();
                }
            }
        }
        
        [Column("ReferenceData")]
        [Mapped]
    	public string ReferenceData
        {
            get { return _ReferenceData; }
            set
            {
                if (_ReferenceData != value)
                {
                    SendPropertyChanging();
                    _ReferenceData = value;
                    SendPropertyChanged("ReferenceData");
                    ((IEntityServices)this).ForceDetectChanges();
                }
            }
        }
        #endregion Persistent properties
    
        #region Object Model relationship properties
    
    
    
        #endregion Object Model relationship properties
        
        #region Constants 
        #endregion Constants
        
        #region INotifyPropertyChanging and INotifyPropertyChanging implementation
    
        [field:NonSerialized()]
        public event PropertyChangingEventHandler PropertyChanging;
        [field:NonSerialized()]
        public event PropertyChangedEventHandler PropertyChanged;
        protected virtual void SendPropertyChanging()
        {
            if (PropertyChanging != null)
            {
                PropertyChanging(this, emptyChangingEventArgs);
            }
        }
        /// <summary>
        /// Raise the property changed event for binding
        /// </summary>
        /// <param name="propertyName"></param>
        protected virtual void SendPropertyChanged(string propertyName)
        {
            if (PropertyChanged != null)
            {
                PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
            }
        }
    
        void IEntityServices.SetServices(Func<Microsoft.EntityFrameworkCore.Infrastructure.ILazyLoader> lazyLoader, Func<ILoadInvoker> loadInvoker, Func<IForceDetectChanges> forceDetectChanges)
        {
    #if EF
            if (_LazyLoader == null)
            {
	            _LazyLoader = lazyLoader();
            }
            if (_LoadInvoker == null)
            {
	            _LoadInvoker = loadInvoker();
            }
            if (_ForceDetectChanges == null)
            {
	            _ForceDetectChanges = forceDetectChanges();
            }
            OnCreated();
    #endif
        }
        
        void IEntityServices.ClearServices()
        {
    #if EF
		    _LazyLoader = null;
		    _LoadInvoker = null;
		    _ForceDetectChanges = null;
    #endif
        }
        
        void IEntityServices.ForceDetectChanges()
        {
    #if EF
            if (_ForceDetectChanges != null)
            {
                _ForceDetectChanges.ForceDetectChanges();
            }
    #endif
        }
    
        void IEntityServices.ResetEntityId()
        {
            _RecordID = 0;
            OnCreated();
        }
    
        int IEntityServices.RealId
        {
            get { return _RecordID; }
        }
    
        private static PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs(String.Empty);
        #endregion INotifyPropertyChanging Members
    
    #if EF
        #region Extensibility Method Declarations
    
        /// <summary>
        /// Implement this method to execute custom initialization code when the object is created
        /// </summary>
        partial void OnCreated();
        #endregion Extensibility Method Declarations
    #endif
        
    }
}
