/*
 * Maps one PayRunTimesheetSelection row, holding a start date and a Selected flag tied to a card
 * and a pay run, as an Entity Framework Core entity that raises its own change notifications. Each
 * setter ignores an unchanged value. Otherwise it raises PropertyChanging, stores the value,
 * raises PropertyChanged by name and forces change detection through the injected service. The
 * Card and PayRun links keep both ends consistent: they move this row between the parents'
 * PayRunTimesheetSelection collections and copy the parent's RealId into EmployeeId or PayRunId.
 * DateStart is the only value checked before it is stored, against the range SqlDateTime allows.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.ComponentModel.DataAnnotations.Schema;
using System.ComponentModel.DataAnnotations;
using System.Data.SqlTypes;
using Microsoft.EntityFrameworkCore.Infrastructure;
using Microsoft.EntityFrameworkCore;
using VALNEVIK.Huxley.Utilities.Context;
using VALNEVIK.Huxley.API;

namespace VALNEVIK.Huxley.Presentation.Flat.Entities.EF
{
    [Serializable]
    [Table("PayRunTimesheetSelection")]
    public class PFPayRunTimesheetSelection : IEFFlatPresentationEntity, IEntity, INotifyPropertyChanging, INotifyPropertyChanged, IEntityServices
    {
        /// <summary>
        /// One static instance serves every setter, so PropertyChanging listeners always receive an
        /// empty property name.
        /// </summary>
        private static PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs(String.Empty);
        
        private Int32 _RecordID;
        private Byte[] _ChangeCtr;
        private DateTime _DateStart;
        private Boolean _Selected;
        private Int32 _EmployeeId;
        private Int32 _PayRunId;
        private PFCard _Card;
        private PFPayRun _PayRun;
        
        /// <summary>
        /// NonSerialized means a deserialized copy has no loader, invoker or detect-changes service
        /// until SetServices supplies them.
        /// </summary>
        [NonSerialized]
        protected ILazyLoader _LazyLoader;
        [NonSerialized]
        protected ILoadInvoker _LoadInvoker;
        [NonSerialized]
        protected IForceDetectChanges _ForceDetectChanges;

        #region Constructors

        public PFPayRunTimesheetSelection()
        {
            this._Card = null;
            this._PayRun = null;
        }

        /// <summary>
        /// Only the loading services are passed here; the detect-changes service stays null, so
        /// setters force no detection until SetServices runs.
        /// </summary>
        public PFPayRunTimesheetSelection(ILazyLoader lazyLoader, ILoadInvoker loadInvoker) : this()
        {
            this._LazyLoader = lazyLoader;
            this._LoadInvoker = loadInvoker;
        }

        #endregion
        
        [Mapped]
        [Key()]
        [Column("RecordID")]
        public int RecordID
        { 
            get
            {
                return _RecordID;
            }
            set
            {
                // PropertyChanging fires before the field changes and PropertyChanged after it, so
                // handlers of the first still read the old value.
                if (_RecordID != value)
                {
                    SendPropertyChanging();
                    _RecordID = value;
                    SendPropertyChanged("RecordID");
                    ((IEntityServices)this).ForceDetectChanges();
                }
            }
        }
        
        [Mapped]
        [Timestamp()]
        [Column("ChangeCtr")]
        public Byte[] ChangeCtr
        { 
            get
            {
                return _ChangeCtr;
            }
            set
            {
                // Byte arrays compare by reference here, so a new array with identical contents
                // still counts as a change.
                if (_ChangeCtr != value)
                {
                    SendPropertyChanging();
                    _ChangeCtr = value;
                    SendPropertyChanged("ChangeCtr");
                    ((IEntityServices)this).ForceDetectChanges();
                }
            }
        }
        
        [Mapped]
        [Column("DateStart", TypeName="datetime")]
        public DateTime DateStart
        { 
            get
            {
                return _DateStart;
            }
            set
            {
                // A value equal to the current one skips validation entirely. On a new instance
                // the field starts at DateTime.MinValue, so assigning that same value is accepted
                // without the range check.
                if (_DateStart != value)
                {
                    // SqlDateTime covers a narrower span than DateTime, matching the datetime
                    // column type. DateTime.MinValue lies before SqlDateTime.MinValue, so on an
                    // instance whose date is already set it throws HuxleyDataException before any
                    // event fires, and the stored date stays as it was.
                    if (value < (DateTime)SqlDateTime.MinValue || value > (DateTime)SqlDateTime.MaxValue)
                        throw new HuxleyDataException(Huxley.API.ExceptionCodes.Validation_InvalidDate, "Invalid Date", value);
                    SendPropertyChanging();
                    _DateStart = value;
                    SendPropertyChanged("DateStart");
                    ((IEntityServices)this).ForceDetectChanges();
                }
            }
        }
        
        [Mapped]
        [Column("Selected")]
        public Boolean Selected
        { 
            get
            {
                return _Selected;
            }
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
        
        /// <summary>
        /// Setting EmployeeId directly leaves the Card link as it was; the Card setter is what
        /// keeps the two in step.
        /// </summary>
        [Mapped]
        [Column("EmployeeId")]
        public Int32 EmployeeId
        { 
            get
            {
                return _EmployeeId;
            }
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
        
        [Mapped]
        [Column("PayRunId")]
        public Int32 PayRunId
        { 
            get
            {
                return _PayRunId;
            }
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

        [Mapped]
        public PFCard Card
        {
            get
            {
                // The loader runs for this entity before the invoker sees the field, so the
                // invoker gets the freshly loaded card, or null if nothing is linked or no service
                // is set.
                _LazyLoader?.Load(this, "Card");
                _LoadInvoker?.Invoke(_Card);
                return _Card;
            }
            set
            {
                PFCard obj = this._Card;
                if (obj != value)
                {
                    SendPropertyChanging();
                    if (obj != null)
                    {
                        // The field is cleared before removal so that a callback setting this
                        // property to null during the removal finds an equal value and returns
                        // instead of re-entering this block.
                        this._Card = null;
                        obj.PayRunTimesheetSelection.Remove(this);
                    }
                    
                    // The field is assigned before joining the new card's collection, so a
                    // callback that points this row back at the card stops at the equality check.
                    this._Card = value;
                    PFCard newValue = value;

                    if (newValue != null)
                    {
                        newValue.PayRunTimesheetSelection.Add(this);
                        // The Card link drives EmployeeId. A card with RecordID 12 makes
                        // EmployeeId 12, and an unsaved card gives 0. The key is written to the
                        // field, so only Card is announced by name, not EmployeeId.
                        _EmployeeId = ((IEntityServices)newValue).RealId;
                    }
                    else
                    {
                        // Removing the card resets EmployeeId to 0.
                        _EmployeeId = 0;
                    }
                    SendPropertyChanged("Card");
                    ((IEntityServices)this).ForceDetectChanges();
                }
            }
        }
        
        [Mapped]
        public PFPayRun PayRun
        {
            get
            {
                _LazyLoader?.Load(this, "PayRun");
                _LoadInvoker?.Invoke(_PayRun);
                return _PayRun;
            }
            set
            {
                PFPayRun obj = this._PayRun;
                if (obj != value)
                {
                    SendPropertyChanging();
                    if (obj != null)
                    {
                        this._PayRun = null;
                        obj.PayRunTimesheetSelection.Remove(this);
                    }
                    
                    this._PayRun = value;
                    PFPayRun newValue = value;

                    if (newValue != null)
                    {
                        newValue.PayRunTimesheetSelection.Add(this);
                        // A pay run with RecordID 8 sets PayRunId to 8. As with Card, the key
                        // changes without its own PropertyChanged notification.
                        _PayRunId = ((IEntityServices)newValue).RealId;
                    }
                    else
                    {
                        // Clearing the pay run resets PayRunId to 0 rather than keeping the
                        // previous id.
                        _PayRunId = 0;
                    }
                    SendPropertyChanged("PayRun");
                    ((IEntityServices)this).ForceDetectChanges();
                }
            }
        }

        #region INotifyPropertyChanging, INotifyPropertyChanged

        /// <summary>
        /// Occurs when a property value changes.
        /// </summary>
        [field: NonSerialized]
        public event PropertyChangingEventHandler PropertyChanging;

        /// <summary>
        /// Occurs after a property value changes.
        /// </summary>
        [field: NonSerialized]
        public event PropertyChangedEventHandler PropertyChanged;

        /// <summary>
        /// Notifies that a property is about to change.
        /// </summary>
        protected virtual void SendPropertyChanging() 
        {
            // Uses the shared empty-name arguments, whichever property triggered it.
            PropertyChanging?.Invoke(this, emptyChangingEventArgs); 
        }
                
        /// <summary>
        /// Notifies that a property has changed.
        /// </summary>
        protected virtual void SendPropertyChanged(String propertyName) 
        {
            PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(propertyName));
        }

        #endregion
        #region IEntityServices Members
        
        /// <summary>
        /// Gets the actual ID for this entity.
        /// </summary>
        int IEntityServices.RealId
        {
            get
            {
                // Returns the raw RecordID field, which is 0 on a new or reset instance; the Card
                // and PayRun setters of other entities read parents the same way.
                return this._RecordID;
            }
        }
        
        /// <summary>
        /// Sets any services that this entity needs to load data on demand, if they are not already set. 
        /// If an entity loads on demand, these 'Load' methods must be sent to the entity before the entity is used by the application.
        /// </summary>
        /// <param name="lazyLoader">A method to return a lazyloader to load entity data on demand.</param>
        /// <param name="loadInvoker">A method to return an invoker to load relevant child collections on demand.</param>
        /// <param name="forceDetectChanges">A method to return a detect changes forcer to cause detect changes to happen on this entity.</param>
        void IEntityServices.SetServices(Func<ILazyLoader> lazyLoader, Func<ILoadInvoker> loadInvoker, Func<IForceDetectChanges> forceDetectChanges)
        {
            // Fills only empty slots and calls a factory only for a missing service, so repeated
            // calls never replace services already held.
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
        }
        
        /// <summary>
        /// Clears the services being used on this entity.
        /// </summary>
        void IEntityServices.ClearServices()
        {
            // Once cleared, getters stop loading and setters stop forcing detection until
            // SetServices runs again.
            _LazyLoader = null;
            _LoadInvoker = null;
            _ForceDetectChanges = null;
        }
        
        /// <summary>
        /// Marks this entity as potentially being changed, and as such calls DetectChanges() on the context.
        /// </summary>
        void IEntityServices.ForceDetectChanges()
        {
            // Silently skipped when no detect-changes service is set.
            _ForceDetectChanges?.ForceDetectChanges();
        }
        
        void IEntityServices.ResetEntityId()
        {
            // Bypasses the RecordID setter, so the reset raises no events and forces no change
            // detection; RealId reads 0 afterwards.
            this._RecordID = default(Int32);
        }
        
        #endregion
    }
}
