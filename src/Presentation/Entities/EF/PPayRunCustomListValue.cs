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
    [Table("PayRunCustomListValue")]
    public partial class PPayRunCustomListValue : IEFPresentationEntity, INotifyPropertyChanging, INotifyPropertyChanged, IEntityServices
    {
        #region Private Fields
        private int _RecordID;
        private byte[] _ChangeCtr;
        private int _FieldIndex;
        private int _ProcessPayrollEmployeeFilterId;
        private int _CustomListValueId;
        private PCustomListValue _CustomListValue;
        private PProcessPayrollEmployeeFilter _ProcessPayrollEmployeeFilter;
        #endregion
    
        #region Construction/initialisation
    
    #if EF
        [NonSerialized] protected Microsoft.EntityFrameworkCore.Infrastructure.ILazyLoader _LazyLoader;
        [NonSerialized] protected ILoadInvoker _LoadInvoker;
        [NonSerialized] protected IForceDetectChanges _ForceDetectChanges;
    #endif
    
        public PPayRunCustomListValue()
        {
            _CustomListValue = null;
            _ProcessPayrollEmployeeFilter = null;
            OnCreated();
        }
    
    #if EF
        public PPayRunCustomListValue(Microsoft.EntityFrameworkCore.Infrastructure.ILazyLoader lazyLoader, ILoadInvoker loadInvoker) : this()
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
        
        [Column("FieldIndex")]
        [Mapped]
    	public int FieldIndex
        {
            get { return _FieldIndex; }
            set
            {
                if (_FieldIndex != value)
                {
                    SendPropertyChanging();
                    _FieldIndex = value;
                    SendPropertyChanged("FieldIndex");
                    ((IEntityServices)this).ForceDetectChanges();
                }
            }
        }
        
        [Column("ProcessPayrollEmployeeFilterId")]
        [Mapped]
    	public int ProcessPayrollEmployeeFilterId
        {
            get { return _ProcessPayrollEmployeeFilterId; }
            set
            {
                if (_ProcessPayrollEmployeeFilterId != value)
                {
                    SendPropertyChanging();
                    _ProcessPayrollEmployeeFilterId = value;
                    SendPropertyChanged("ProcessPayrollEmployeeFilterId");
                    ((IEntityServices)this).ForceDetectChanges();
                }
            }
        }
        
        [Column("CustomListValueId")]
        [Mapped]
    	public int CustomListValueId
        {
            get { return _CustomListValueId; }
            set
            {
                if (_CustomListValueId != value)
                {
                    SendPropertyChanging();
                    _CustomListValueId = value;
                    SendPropertyChanged("CustomListValueId");
                    ((IEntityServices)this).ForceDetectChanges();
                }
            }
        }
        #endregion Persistent properties
    
        #region Object Model relationship properties
    
    
    	[Mapped]
        public PCustomListValue CustomListValue
        {
            get
            {
    #if EF
				_LazyLoader?.Load(this, "CustomListValue");
				_LoadInvoker?.Invoke(_CustomListValue);
    #endif
                return _CustomListValue;
            }
            set
            {
                PCustomListValue previousValue = _CustomListValue;
                if (previousValue != value)
                {
                    SendPropertyChanging();
                    if (previousValue != null)
                    {
                        _CustomListValue = null;
                        previousValue.PayRunCustomListValue.Remove(this);
                    }
    
                    _CustomListValue = value;
                    if (value != null)
                    {
                        value.PayRunCustomListValue.Add(this);
                        _CustomListValueId = ((IEntityServices)value).RealId;
                    }
                    else
                    {
                        _CustomListValueId = 0;
                    }
                        
                    SendPropertyChanged("CustomListValue");
                    ((IEntityServices)this).ForceDetectChanges();
                }
            }
        }
    
    	[Mapped]
        public PProcessPayrollEmployeeFilter ProcessPayrollEmployeeFilter
        {
            get
            {
    #if EF
				_LazyLoader?.Load(this, "ProcessPayrollEmployeeFilter");
				_LoadInvoker?.Invoke(_ProcessPayrollEmployeeFilter);
    #endif
                return _ProcessPayrollEmployeeFilter;
            }
            set
            {
                PProcessPayrollEmployeeFilter previousValue = _ProcessPayrollEmployeeFilter;
                if (previousValue != value)
                {
                    SendPropertyChanging();
                    if (previousValue != null)
                    {
                        _ProcessPayrollEmployeeFilter = null;
                        previousValue.PayRunCustomListValue.Remove(this);
                    }
    
                    _ProcessPayrollEmployeeFilter = value;
                    if (value != null)
                    {
                        value.PayRunCustomListValue.Add(this);
                        _ProcessPayrollEmployeeFilterId = ((IEntityServices)value).RealId;
                    }
                    else
                    {
                        _ProcessPayrollEmployeeFilterId = 0;
                    }
                        
                    SendPropertyChanged("ProcessPayrollEmployeeFilter");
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
