#define EF
namespace VALNEVIK.Huxley.Presentation.Entities.EF
{
    using System;
    using System.Collections.Generic;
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
    [Table("PayRunTimesheetSelection")]
    public partial class PPayRunTimesheetSelection : IEFPresentationEntity, INotifyPropertyChanging, INotifyPropertyChanged, IEntityServices
    {
        #region Private Fields
        private int _RecordID;
        private byte[] _ChangeCtr;
        private int _EmployeeId;
        private DateTime _DateStart;
        private bool _Selected;
        private int _PayRunId;
        private PCard _Card;
        private PPayRun _PayRun;
        #endregion
    
        #region Construction/initialisation
    
    #if EF
        [NonSerialized] protected Microsoft.EntityFrameworkCore.Infrastructure.ILazyLoader _LazyLoader;
        [NonSerialized] protected ILoadInvoker _LoadInvoker;
        [NonSerialized] protected IForceDetectChanges _ForceDetectChanges;
    #endif
    
        public PPayRunTimesheetSelection()
        {
            _Card = null;
            _PayRun = null;
            OnCreated();
        }
    
    #if EF
        public PPayRunTimesheetSelection(Microsoft.EntityFrameworkCore.Infrastructure.ILazyLoader lazyLoader, ILoadInvoker loadInvoker) : this()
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
        
        [Column("EmployeeId")]
        [Mapped]
    	public int EmployeeId
        {
            get { return _EmployeeId; }
            set
            {
                if (_EmployeeId != value)
                {
                    SendPropertyChanging();
                    _EmployeeId = value;
                    SendPropertyChanged("EmployeeId");
                    ((IEntityServices)this).ForceDetectChanges();
                }
            }
        }
        
        [Column("DateStart", TypeName = "datetime")]
        [Mapped]
    	public DateTime DateStart
        {
            get { return _DateStart; }
            set
            {
                if (_DateStart != value)
                {
                    if (value < (DateTime)SqlDateTime.MinValue || value > (DateTime)SqlDateTime.MaxValue)
                    {
                        throw new HuxleyDataException(ExceptionCodes.HuxleyValidation_DataError_DateError, "Invalid Date", value);
                    }
                        
                    SendPropertyChanging();
                    _DateStart = value;
                    SendPropertyChanged("DateStart");
                    ((IEntityServices)this).ForceDetectChanges();
                }
            }
        }
        
        [Column("Selected")]
        [Mapped]
    	public bool Selected
        {
            get { return _Selected; }
            set
            {
                if (_Selected != value)
                {
                    SendPropertyChanging();
                    _Selected = value;
                    SendPropertyChanged("Selected");
                    ((IEntityServices)this).ForceDetectChanges();
                }
            }
        }
        
        [Column("PayRunId")]
        [Mapped]
    	public int PayRunId
        {
            get { return _PayRunId; }
            set
            {
                if (_PayRunId != value)
                {
                    SendPropertyChanging();
                    _PayRunId = value;
                    SendPropertyChanged("PayRunId");
                    ((IEntityServices)this).ForceDetectChanges();
                }
            }
        }
        #endregion Persistent properties
    
        #region Object Model relationship properties
    
    
    	[Mapped]
        public PCard Card
        {
            get
            {
    #if EF
				_LazyLoader?.Load(this, "Card");
				_LoadInvoker?.Invoke(_Card);
    #endif
                return _Card;
            }
            set
            {
                PCard previousValue = _Card;
                if (previousValue != value)
                {
                    SendPropertyChanging();
                    if (previousValue != null)
                    {
                        _Card = null;
                        previousValue.PayRunTimesheetSelection.Remove(this);
                    }
    
                    _Card = value;
                    if (value != null)
                    {
                        value.PayRunTimesheetSelection.Add(this);
                        _EmployeeId = ((IEntityServices)value).RealId;
                    }
                    else
                    {
                        _EmployeeId = 0;
                    }
                        
                    SendPropertyChanged("Card");
                    ((IEntityServices)this).ForceDetectChanges();
                }
            }
        }
    
    	[Mapped]
        public PPayRun PayRun
        {
            get
            {
    #if EF
				_LazyLoader?.Load(this, "PayRun");
				_LoadInvoker?.Invoke(_PayRun);
    #endif
                return _PayRun;
            }
            set
            {
                PPayRun previousValue = _PayRun;
                if (previousValue != value)
                {
                    SendPropertyChanging();
                    if (previousValue != null)
                    {
                        _PayRun = null;
                        previousValue.PayRunTimesheetSelection.Remove(this);
                    }
    
                    _PayRun = value;
                    if (value != null)
                    {
                        value.PayRunTimesheetSelection.Add(this);
                        _PayRunId = ((IEntityServices)value).RealId;
                    }
                    else
                    {
                        _PayRunId = 0;
                    }
                        
                    SendPropertyChanged("PayRun");
                    ((IEntityServices)this).ForceDetectChanges();
                }
            }
        }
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
