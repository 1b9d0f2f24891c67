/*
 * Maps rows of the SaleOrderProperty table, a named value attached to a sale order, and serves as
 * the base for the typed value classes. Most mapped setters skip unchanged values, then raise
 * PropertyChanging, write the field, raise PropertyChanged and call the injected detect-changes
 * service. The Type discriminator is 6 here, and each subclass overwrites it in its own
 * constructor. The SaleOrder navigation keeps SaleOrderId and the parent's SaleOrderProperty
 * collection in step. Loading services come from the constructor or SetServices and are not
 * serialized.
 */
namespace VALNEVIK.Huxley.Presentation.Entities.EF
{
	using System;
	using System.Collections.Generic;
	using System.ComponentModel;
	using System.Data.SqlTypes;

	using VALNEVIK.Huxley.Utilities.Context;

	using ExceptionCodes = VALNEVIK.Huxley.API.ExceptionCodes;

	using HuxleyDataException = VALNEVIK.Huxley.API.HuxleyDataException;

	using System.ComponentModel.DataAnnotations;
	using System.ComponentModel.DataAnnotations.Schema;
	
    [Table("SaleOrderProperty")]
    [Serializable]
    public class PSaleOrderProperty : IEFPresentationEntity, IEntity, INotifyPropertyChanging, INotifyPropertyChanged, IEntityServices
    {
		protected Int32 _RecordID;
		/// <summary>
		/// Primary key, exposed again through RealId for child entities that copy it.
		/// </summary>
		[Key]
		[Column("RecordID")]
		[Mapped]
		public Int32 RecordID
		{
			get {  return _RecordID; }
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

		/// <summary>
		/// Reachable only through an IEntityServices cast; it returns the key even when it is still
		/// 0 before a save.
		/// </summary>
		Int32 IEntityServices.RealId
		{
			get { return _RecordID; }
		}

		private byte[]  _ChangeCtr;
		/// <summary>
		/// Row-version concurrency token; the setter compares array references, so a new array with
		/// equal bytes counts as a change.
		/// </summary>
		[Timestamp]
		[Column("ChangeCtr")]
		[Mapped]
		public byte[]  ChangeCtr
		{
			get {  return _ChangeCtr; }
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

		/// <summary>
		/// Protected so subclass constructors can set the discriminator directly; the public setter
		/// refuses changes.
		/// </summary>
		protected Int32  _Type;
		[Column("Type")]
		[Mapped]
		public Int32  Type
		{
			get {  return _Type; }
			// Writing the value already held does nothing, and anything else throws. A
			// PSaleOrderPropertyString holds 2, so Type = 2 is ignored and Type = 5 raises
			// SP_INVALID_DISCRIMINATOR_VALUE.
			set
			{
				  if (_Type != value)
				  {
				    throw new HuxleyDataException(ExceptionCodes.SP_INVALID_DISCRIMINATOR_VALUE, "Invalid Discriminator Value", new Object[] { value });
				  }
			}
		}

		/// <summary>
		/// Discriminator values for this hierarchy: this class uses 6 and its five subclasses in
		/// these files use 1 to 5.
		/// </summary>
		[NonSerialized]
		public static IEnumerable<int> PSaleOrderProperty_TypeIds = new List<int> { 1, 2, 3, 4, 5, 6 };

		private Int32  _SaleOrderId;
		/// <summary>
		/// Setting the key directly leaves the SaleOrder reference unchanged; the navigation setter
		/// writes this field without raising its events.
		/// </summary>
		[Column("SaleOrderId")]
		[Mapped]
		public Int32  SaleOrderId
		{
			get {  return _SaleOrderId; }
			set 
			{
				  if (_SaleOrderId != value)
				  {
				    SendPropertyChanging();
				    _SaleOrderId = value;
				    SendPropertyChanged("SaleOrderId");
				    ((IEntityServices)this).ForceDetectChanges();
				  }
			}
		}

		private String  _Name;
		[Column("Name")]
		[Mapped]
		[StringLength(255)]
		public String  Name
		{
			get {  return _Name; }
			set 
			{
				  if (_Name != value)
				  {
				    SendPropertyChanging();
				    _Name = value;
				    SendPropertyChanged("Name");
				    ((IEntityServices)this).ForceDetectChanges();
				  }
			}
		}

		private Nullable<Int64> _ValueLong;
		[Column("ValueLong")]
		[Mapped]
		public Nullable<Int64> ValueLong
		{
			get	{  return _ValueLong; }
			// Compares both the default-filled values and HasValue, so a change between null and 0
			// is caught. Null to 0: both defaults are 0 but HasValue differs, so events fire. 5 to
			// 5: no events.
			set
			{
				if (!(_ValueLong.GetValueOrDefault() == value.GetValueOrDefault()) || (_ValueLong.HasValue != value.HasValue))
				{
					SendPropertyChanging();
					_ValueLong = value;
					SendPropertyChanged("ValueLong");
					((IEntityServices)this).ForceDetectChanges();
				}
			}
		}


		private PSaleOrder  _SaleOrder = null;
		[Mapped]
		public PSaleOrder SaleOrder
		{
			// Loads the SaleOrder navigation through the EF lazy loader, then passes the result to
			// the load invoker; without services it just returns the field.
			get 
			{
				_LazyLoader?.Load(this, "SaleOrder"); 
			    _LoadInvoker?.Invoke(_SaleOrder);
			    return _SaleOrder; 
			}
			// The field is cleared before the old order's collection removes this property and set
			// before the new order's collection adds it, so a collection that calls back into this
			// setter sees a match and returns. A parent with RecordID 7 gives SaleOrderId 7, and
			// null gives 0.
			set 
			{
			  PSaleOrder previousValue = this._SaleOrder;
			  if (ReferenceEquals(previousValue, value) == false)
			  {
			    SendPropertyChanging();
			
			    if (previousValue != null)
			    {
			      _SaleOrder = null;
			      previousValue.SaleOrderProperty.Remove(this);
			    }
			
			    this._SaleOrder = value;
			    if (value != null)
			    {
			      value.SaleOrderProperty.Add(this);
			      _SaleOrderId = ((IEntityServices)value).RealId;
			    }
			    else
			    {
			      _SaleOrderId = 0;
			    }
			
			    SendPropertyChanged("SaleOrder");
			    ((IEntityServices)this).ForceDetectChanges();
			  }
			}
		}

        #region DataContextSupportCode
        #region Constructor

		public PSaleOrderProperty()
		{
	        this._SaleOrder = null;
            // Base discriminator; a subclass constructor runs after this line and replaces it.
            _Type = 6;
		}

		/// <summary>
		/// Injecting constructor; this() runs first, so the discriminator default is set before the
		/// services are stored.
		/// </summary>
		public PSaleOrderProperty(Microsoft.EntityFrameworkCore.Infrastructure.ILazyLoader lazyLoader, ILoadInvoker loadInvoker) : this()
		{
			_LazyLoader = lazyLoader;
			_LoadInvoker = loadInvoker;
		}
        #endregion

        #region Property Change Notification

		/// <summary>
		/// A single empty-named args object shared by all instances avoids an allocation, but
		/// listeners cannot tell which property is about to change.
		/// </summary>
		private static PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs(String.Empty);
		
		[field: NonSerialized]
		public event PropertyChangingEventHandler PropertyChanging;
		
		[field: NonSerialized]
		public event PropertyChangedEventHandler PropertyChanged;
		

	    protected virtual void SendPropertyChanging()
	    {
	      if (PropertyChanging != null)
	      {
	        PropertyChanging(this, emptyChangingEventArgs);
	      }
	    }
	    
	    protected virtual void SendPropertyChanged(String propertyName)
	    {
	      if (PropertyChanged != null)
	      {
	        PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
	      }
	    }
        #endregion
        #region Load/Invoker/Detect Changes Instances

        /// <summary>
        /// Not serialized; a deserialized instance has no loader or detect-changes service until
        /// SetServices runs.
        /// </summary>
        [NonSerialized]
        protected Microsoft.EntityFrameworkCore.Infrastructure.ILazyLoader _LazyLoader;
        [NonSerialized]
        protected ILoadInvoker _LoadInvoker;
        [NonSerialized]
        protected IForceDetectChanges _ForceDetectChanges;

        /// <summary>
        /// Only null slots are filled, so services given through the constructor survive and
        /// unneeded factories are never called.
        /// </summary>
        void IEntityServices.SetServices(Func<Microsoft.EntityFrameworkCore.Infrastructure.ILazyLoader> lazyLoader, Func<ILoadInvoker> loadInvoker, Func<IForceDetectChanges> forceDetectChanges)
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
        /// Detaches all three services; later getters no longer lazy-load and setters no longer
        /// force detect-changes.
        /// </summary>
        void IEntityServices.ClearServices()
        {
            this._LazyLoader = null;
            this._LoadInvoker = null;
            this._ForceDetectChanges = null;
        }

        void IEntityServices.ForceDetectChanges()
        {
            if (this._ForceDetectChanges != null)
            {
                this._ForceDetectChanges.ForceDetectChanges();
            }
        }

        /// <summary>
        /// Direct field write: no change events and no detect-changes call.
        /// </summary>
        void IEntityServices.ResetEntityId()
        {
            this._RecordID = 0;
        }
        #endregion
        #endregion
    }
}
