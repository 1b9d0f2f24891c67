namespace VALNEVIK.Huxley.Presentation.Flat.Entities.EF
{
    using System;
    using System.Collections.Generic;
    using System.ComponentModel;
    using System.ComponentModel.DataAnnotations;
    using System.ComponentModel.DataAnnotations.Schema;
    using System.Data.SqlTypes;
    using Microsoft.EntityFrameworkCore;
    using Microsoft.EntityFrameworkCore.Infrastructure;
    using Microsoft.EntityFrameworkCore.ChangeTracking;
    using VALNEVIK.Huxley.Utilities.Context;
    using VALNEVIK.Huxley.API;
    
    /// <summary>
    /// Represents the entity 'PFPurchaseOrderPropertyEntity'.<br/><br/>
    /// </summary>
    [Serializable]
    [System.ComponentModel.DataAnnotations.Schema.Table("PurchaseOrderProperty")]
    public class PFPurchaseOrderProperty
     : IEFFlatPresentationEntity, INotifyPropertyChanged, INotifyPropertyChanging, IEntityServices
    {
        	                

        #region Class Member Declarations
        /// <summary>
        /// Of the value fields, the code does not require that only one is set. Type is stored as
        /// given and never checked against them.
        /// </summary>
        private int _RecordID;
        private byte[] _ChangeCtr;
        private int _Type;
        private string _Name;
        private Nullable<long> _ValueLong;
        private Nullable<bool> _ValueBool;
        private Nullable<System.DateTime> _ValueDateTime;
        private Nullable<double> _ValueFloat;
        private Nullable<int> _ValueInt;
        private string _ValueString;
        private int _PurchaseOrderId;
        private PFPurchaseOrder _PurchaseOrder;
        /// <summary>
        /// This value (but not the same reference) is passed to INotifyPropertyChanging.PropertyChanging
        /// if an instance of PropertyChangingEventArgs is required.
        /// </summary>
        private static readonly PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs(String.Empty);
        /// <summary>The lazy loading proxy to use for this instance, or null if no proxies are required.
        /// This instance is created by the DataContext class when changed tracking
        /// is initializing and the given entity type supports it.</summary>
        [NonSerialized]
        protected ILazyLoader _LazyLoader;
        /// <summary>
        /// The service fields are not serialized. A deserialized instance has no loader, invoker or
        /// change detection until SetServices runs again.
        /// </summary>
        [NonSerialized]
        protected ILoadInvoker _LoadInvoker;
        [NonSerialized]
        protected IForceDetectChanges _ForceDetectChanges;
        #endregion

        /// <summary>
        /// Initializes a new instance of the <see cref="PFPurchaseOrderProperty"/> class.
        /// </summary>
        /// <remarks>
        /// For Entity Framework support.
        /// </remarks>
        public PFPurchaseOrderProperty()
        {
            // The order reference starts as null, so the first assignment of PurchaseOrder always
            // counts as a change unless it is null.
            _PurchaseOrder = null;
        }
        
        /// <summary>
        /// Initializes a new instance of the <see cref="PFPurchaseOrderProperty"/> class using lazy loading.
        /// </summary>
        /// <param name="lazyLoader">The lazy loader to use.</param>
        public PFPurchaseOrderProperty(ILazyLoader lazyLoader, ILoadInvoker loadInvoker) : this()
        {
            // This constructor sets the loader and invoker up front. A later SetServices call
            // keeps them and fills in only change detection.
            this._LazyLoader = lazyLoader;
            this._LoadInvoker = loadInvoker;
        }
        
        #region Class Property Declarations
        /// <summary>Gets or sets the RecordID field. </summary>
        /// <remarks>Mapped on  table field: "PurchaseOrderProperty"."RecordID".<br/>Table field type characteristics (type, precision, scale, length): int, 10, 0, 0.</remarks>
        [Mapped]
        [System.ComponentModel.DataAnnotations.Schema.Column("RecordID")]
        [System.ComponentModel.DataAnnotations.Key]
        public int RecordID
        {
            get { return _RecordID; }
            set
			{
				// Setting an equal value raises no events and forces no change detection.
				if(_RecordID != value) 
				{
					// The order is always the same: Changing, then assignment, then Changed, then
					// change detection. Changed handlers therefore read the new value.
					SendPropertyChanging();
					_RecordID = value;
					SendPropertyChanged("RecordID");
					(this as IEntityServices).ForceDetectChanges();
				}
			}
        }

        /// <summary>Gets or sets the ChangeCtr field. </summary>
        /// <remarks>Mapped on  table field: "PurchaseOrderProperty"."ChangeCtr".<br/>Table field type characteristics (type, precision, scale, length): binary, 0, 0, 8.</remarks>
        [Mapped]
        [System.ComponentModel.DataAnnotations.Schema.Column("ChangeCtr")]
        [System.ComponentModel.DataAnnotations.Timestamp]
        public byte[] ChangeCtr
        {
            get { return _ChangeCtr; }
            set
			{
				// Byte arrays are compared by reference, so any different array instance counts as
				// a change, even with the same bytes.
				if(_ChangeCtr != value) 
				{
					SendPropertyChanging();
					_ChangeCtr = value;
					SendPropertyChanged("ChangeCtr");
					(this as IEntityServices).ForceDetectChanges();
				}
			}
        }

        /// <summary>Gets or sets the Type field. </summary>
        /// <remarks>Mapped on  table field: "PurchaseOrderProperty"."Type".<br/>Table field type characteristics (type, precision, scale, length): int, 10, 0, 0.</remarks>
        [Mapped]
        [System.ComponentModel.DataAnnotations.Schema.Column("Type")]
        public int Type
        {
            get { return _Type; }
            set
			{
				if(_Type != value) 
				{
					SendPropertyChanging();
					_Type = value;
					SendPropertyChanged("Type");
					(this as IEntityServices).ForceDetectChanges();
				}
			}
        }

        /// <summary>Gets or sets the Name field. </summary>
        /// <remarks>Mapped on  table field: "PurchaseOrderProperty"."Name".<br/>Table field type characteristics (type, precision, scale, length): varchar, 0, 0, 255.</remarks>
        [Mapped]
        [System.ComponentModel.DataAnnotations.StringLength(255)]
        [System.ComponentModel.DataAnnotations.Schema.Column("Name")]
        public string Name
        {
            get { return _Name; }
            set
			{
				// String inequality compares content, so assigning an equal string built elsewhere
				// is not a change.
				if(_Name != value) 
				{
					SendPropertyChanging();
					_Name = value;
					SendPropertyChanged("Name");
					(this as IEntityServices).ForceDetectChanges();
				}
			}
        }

        /// <summary>Gets or sets the ValueLong field. </summary>
        /// <remarks>Mapped on  table field: "PurchaseOrderProperty"."ValueLong".<br/>Table field type characteristics (type, precision, scale, length): bigint, 19, 0, 0.</remarks>
        [Mapped]
        [System.ComponentModel.DataAnnotations.Schema.Column("ValueLong")]
        public Nullable<long> ValueLong
        {
            get { return _ValueLong; }
            set
			{
				// Nullable comparison treats null versus a value as a change, and two nulls as
				// equal.
				if(_ValueLong != value) 
				{
					SendPropertyChanging();
					_ValueLong = value;
					SendPropertyChanged("ValueLong");
					(this as IEntityServices).ForceDetectChanges();
				}
			}
        }

        /// <summary>Gets or sets the ValueBool field. </summary>
        /// <remarks>Mapped on  table field: "PurchaseOrderProperty"."ValueBool".<br/>Table field type characteristics (type, precision, scale, length): bit, 0, 0, 0.</remarks>
        [Mapped]
        [System.ComponentModel.DataAnnotations.Schema.Column("ValueBool")]
        public Nullable<bool> ValueBool
        {
            get { return _ValueBool; }
            set
			{
				if(_ValueBool != value) 
				{
					SendPropertyChanging();
					_ValueBool = value;
					SendPropertyChanged("ValueBool");
					(this as IEntityServices).ForceDetectChanges();
				}
			}
        }

        /// <summary>Gets or sets the ValueDateTime field. </summary>
        /// <remarks>Mapped on  table field: "PurchaseOrderProperty"."ValueDateTime".<br/>Table field type characteristics (type, precision, scale, length): datetime, 23, 3, 0.</remarks>
        [Mapped]
        [System.ComponentModel.DataAnnotations.Schema.Column("ValueDateTime", TypeName="datetime")]
        public Nullable<System.DateTime> ValueDateTime
        {
            get { return _ValueDateTime; }
            set
			{
				if(_ValueDateTime != value) 
				{
					// Null is allowed. Only a set value has to fall inside the range that
					// SqlDateTime can hold.
					if(value.HasValue)
		            {
		                //Sql DateTime is a reference type, so we should validate the date entered in code as we cannot use the Model data annotation
		                if((value.Value < (System.DateTime)SqlDateTime.MinValue) || (value.Value > (System.DateTime)SqlDateTime.MaxValue))
		                {
		                    // The exception is thrown before any event or assignment, so a
		                    // rejected date leaves the old value in place and notifies no
		                    // listener.
		                    throw new HuxleyDataException(ExceptionCodes.UnanticipatedEvent, "Invalid Date", value);
		                }
		            }
					SendPropertyChanging();
					_ValueDateTime = value;
					SendPropertyChanged("ValueDateTime");
					(this as IEntityServices).ForceDetectChanges();
				}
			}
        }

        /// <summary>Gets or sets the ValueFloat field. </summary>
        /// <remarks>Mapped on  table field: "PurchaseOrderProperty"."ValueFloat".<br/>Table field type characteristics (type, precision, scale, length): float, 53, 0, 0.</remarks>
        [Mapped]
        [System.ComponentModel.DataAnnotations.Schema.Column("ValueFloat")]
        public Nullable<double> ValueFloat
        {
            get { return _ValueFloat; }
            set
			{
				if(_ValueFloat != value) 
				{
					SendPropertyChanging();
					_ValueFloat = value;
					SendPropertyChanged("ValueFloat");
					(this as IEntityServices).ForceDetectChanges();
				}
			}
        }

        /// <summary>Gets or sets the ValueInt field. </summary>
        /// <remarks>Mapped on  table field: "PurchaseOrderProperty"."ValueInt".<br/>Table field type characteristics (type, precision, scale, length): int, 10, 0, 0.</remarks>
        [Mapped]
        [System.ComponentModel.DataAnnotations.Schema.Column("ValueInt")]
        public Nullable<int> ValueInt
        {
            get { return _ValueInt; }
            set
			{
				if(_ValueInt != value) 
				{
					SendPropertyChanging();
					_ValueInt = value;
					SendPropertyChanged("ValueInt");
					(this as IEntityServices).ForceDetectChanges();
				}
			}
        }

        /// <summary>Gets or sets the ValueString field. </summary>
        /// <remarks>Mapped on  table field: "PurchaseOrderProperty"."ValueString".<br/>Table field type characteristics (type, precision, scale, length): nvarchar, 0, 0, 255.</remarks>
        [Mapped]
        [System.ComponentModel.DataAnnotations.StringLength(255)]
        [System.ComponentModel.DataAnnotations.Schema.Column("ValueString")]
        public string ValueString
        {
            get { return _ValueString; }
            set
			{
				if(_ValueString != value) 
				{
					SendPropertyChanging();
					_ValueString = value;
					SendPropertyChanged("ValueString");
					(this as IEntityServices).ForceDetectChanges();
				}
			}
        }

        /// <summary>Gets or sets the PurchaseOrderId field. </summary>
        /// <remarks>Mapped on  table field: "PurchaseOrderProperty"."PurchaseOrderId".<br/>Table field type characteristics (type, precision, scale, length): int, 10, 0, 0.<br/>FK of the Entity this field is contained in.</remarks>
        [Mapped]
        [System.ComponentModel.DataAnnotations.Schema.Column("PurchaseOrderId")]
        public int PurchaseOrderId
        {
            get { return _PurchaseOrderId; }
            set
			{
				if(_PurchaseOrderId != value) 
				{
					SendPropertyChanging();
					_PurchaseOrderId = value;
					SendPropertyChanged("PurchaseOrderId");
					(this as IEntityServices).ForceDetectChanges();
				}
			}
        }

        /// <summary>Gets or sets the PurchaseOrder property.<br/><br/>    
        /// </summary>
        /// <remarks>A PFPurchaseOrderProperty object, is related to one PFPurchaseOrder object. Mapped on target field: "PurchaseOrder"."ID".<br/>Foreign key on field(s): PurchaseOrderId.<br/>This is the many-to-one part</remarks>
        [Mapped()]
        public PFPurchaseOrder PurchaseOrder
        {
            get
            {
                // When the record is tracked, the related order is loaded before the field is
                // read. With no services set, both calls are skipped and the field is returned as
                // it is, which may be null.
                this._LazyLoader?.Load(this, nameof(PurchaseOrder));
                this._LoadInvoker?.Invoke(_PurchaseOrder);
                return _PurchaseOrder;
            }
            set
            {
                // The old order is kept in a local so it can be detached after the field is
                // overwritten. Both sides of the link are updated here, so callers should set only
                // this property, not edit the order's collection as well.
                PFPurchaseOrder previousValue = _PurchaseOrder;
                if(previousValue != value)
                {
                    // Changing fires before either side of the relationship is touched. Changed
                    // and change detection run only after the key and both collections are
                    // consistent.
                    SendPropertyChanging();
                    if(previousValue != null)
                    {
                        // The field is cleared before the old order's collection is changed. If
                        // that removal sets this property back to null, the setter sees null equal
                        // to null and returns, so the change does not run twice.
                        _PurchaseOrder = null;
                        previousValue.PurchaseOrderProperty.Remove(this);
                    }
                    _PurchaseOrder = value;
                    if(value != null)
                    {
                        // Send IDs of current Entity (this) to new related Entity
                        value.PurchaseOrderProperty.Add(this);
                        // The foreign key is copied from the new order's RealId, which is its
                        // RecordID. If that order has no identity yet, RealId is 0, so
                        // PurchaseOrderId becomes 0 until the key is set again.
                        _PurchaseOrderId = (value as IEntityServices).RealId;
                    }
                    else
                    {
                        // Detaching the order also resets the foreign key to 0, so the key and the
                        // navigation never disagree.
                        _PurchaseOrderId = default(int);
                    }
                    SendPropertyChanged("PurchaseOrder");
					(this as IEntityServices).ForceDetectChanges();
                }
            }
        }        

        /// <summary>
        /// Gets the real identity for this entity, should it have one.
        /// </summary>
        /// <returns>
        /// The RealId or 0 if none is set. 
        /// </returns>
        int IEntityServices.RealId => _RecordID;
        #endregion

        #region PropertyChanging/PropertyChanged event handling
        /// <summary>
        /// Occurs when a given property value is changing.
        /// </summary>
        [field: NonSerialized]
        public event PropertyChangingEventHandler PropertyChanging;

        /// <summary>
        /// Occurs when a given property value has changed.
        /// </summary>
        [field: NonSerialized]
        public event PropertyChangedEventHandler PropertyChanged;

        protected virtual void SendPropertyChanging()
        {
            if (this.PropertyChanging != null)
            {
                // One shared instance carries no property name, so Changing handlers cannot tell
                // which property is about to change.
                this.PropertyChanging(this, PFPurchaseOrderProperty.emptyChangingEventArgs);
            }
        }

        protected virtual void SendPropertyChanged(String propertyName)
        {
            if (this.PropertyChanged != null)
            {
                // Changed, unlike Changing, carries the name of the property that changed.
                this.PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
            }
        }
        #endregion

        #region IEntityServices Members
        /// <summary>
        /// Only services that are still missing are filled in, and each factory is called only for
        /// a null slot. Services already set, for example by the lazy-loading constructor, are
        /// kept.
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
        /// After clearing, the navigation getter no longer loads anything, and setters no longer
        /// force change detection.
        /// </summary>
        void IEntityServices.ClearServices()
        {
            this._LazyLoader = null;
            this._LoadInvoker = null;
            this._ForceDetectChanges = null;
        }

        /// <summary>
        /// With no detector set, this does nothing, so setters on an untracked record raise events
        /// only.
        /// </summary>
        void IEntityServices.ForceDetectChanges()
        {            
            (this._ForceDetectChanges as IForceDetectChanges)?.ForceDetectChanges();
        }

        /// <summary>
        /// Only the backing field is reset, with no events. RealId then reports 0, meaning no
        /// identity.
        /// </summary>
        void IEntityServices.ResetEntityId()
        {
            _RecordID = 0;
        }

        #endregion

    }
}
