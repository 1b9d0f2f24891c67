/*
 * Maps one row of SaleQuoteLineTemplate, and the Type column tells the row kinds apart: the
 * constructor writes 1, the protected _Type lets a derived class write its own value, and the Type
 * setter throws on any other value. When a scalar setter gets a new value, it raises
 * PropertyChanging, stores the value, raises PropertyChanged and then asks the injected detector
 * to run; an unchanged value does nothing. The SaleQuoteTemplate navigation moves the line between
 * templates' SaleQuoteLineTemplate collections and copies the template's RealId into
 * ParentSaleQuoteTemplateId. Services arrive through the second constructor or SetServices, and
 * every use checks them for null.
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
	
    /// <summary>
    /// Base entity for the SaleQuoteLineTemplate table. The Type column tells the kinds apart: each
    /// subclass constructor sets _Type, and the Type setter then refuses any other value.
    /// </summary>
    [Table("SaleQuoteLineTemplate")]
    [Serializable]
    public class PSaleQuoteLineTemplateBase : IEFPresentationEntity, IEntity, INotifyPropertyChanging, INotifyPropertyChanged, IEntityServices
    {
		/// <summary>
		/// Protected, like _Type, so derived classes can write the key without the notifications
		/// that the RecordID setter raises.
		/// </summary>
		protected Int32 _RecordID;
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
		/// Returns the raw key; the SaleQuoteTemplate setter reads the same member on the template
		/// to fill the parent id.
		/// </summary>
		Int32 IEntityServices.RealId
		{
			get { return _RecordID; }
		}

		private byte[]  _ChangeCtr;
		[Timestamp]
		[Column("ChangeCtr")]
		[Mapped]
		public byte[]  ChangeCtr
		{
			get {  return _ChangeCtr; }
			set 
			{
				  // The arrays are compared by reference, so a fresh array with identical bytes
				  // still raises both events.
				  if (_ChangeCtr != value)
				  {
				    SendPropertyChanging();
				    _ChangeCtr = value;
				    SendPropertyChanged("ChangeCtr");
				    ((IEntityServices)this).ForceDetectChanges();
				  }
			}
		}

		protected Int32  _Type;
		[Column("Type")]
		[Mapped]
		public Int32  Type
		{
			get {  return _Type; }
			set
			{
				  // The same value passes silently and any other value throws with
				  // SP_INVALID_DISCRIMINATOR_VALUE: a line holding _Type 1 accepts Type = 1 and
				  // rejects Type = 2. This setter never writes _Type.
				  if (_Type != value)
				  {
				    throw new HuxleyDataException(ExceptionCodes.SP_INVALID_DISCRIMINATOR_VALUE, "Invalid Discriminator Value", new Object[] { value });
				  }
			}
		}

		/// <summary>
		/// Holds the discriminators 1 through 10, which include the value 1 that the constructor
		/// writes.
		/// </summary>
		[NonSerialized]
		public static IEnumerable<int> PSaleQuoteLineTemplateBase_TypeIds = new List<int> { 1, 2, 3, 4, 5, 6, 7, 8, 9, 10 };

		private String  _Description;
		[Column("Description")]
		[Mapped]
		[StringLength(1000)]
		public String  Description
		{
			get {  return _Description; }
			set 
			{
				  if (_Description != value)
				  {
				    SendPropertyChanging();
				    _Description = value;
				    SendPropertyChanged("Description");
				    ((IEntityServices)this).ForceDetectChanges();
				  }
			}
		}

		private Int32  _ParentSaleQuoteTemplateId;
		[Column("ParentSaleQuoteTemplateId")]
		[Mapped]
		public Int32  ParentSaleQuoteTemplateId
		{
			get {  return _ParentSaleQuoteTemplateId; }
			set 
			{
				  // Changing the id alone leaves _SaleQuoteTemplate pointing at the old template,
				  // so the id and the navigation can disagree until a template is assigned again.
				  if (_ParentSaleQuoteTemplateId != value)
				  {
				    SendPropertyChanging();
				    _ParentSaleQuoteTemplateId = value;
				    SendPropertyChanged("ParentSaleQuoteTemplateId");
				    ((IEntityServices)this).ForceDetectChanges();
				  }
			}
		}

		private Int32  _LineNumber;
		[Column("LineNumber")]
		[Mapped]
		public Int32  LineNumber
		{
			get {  return _LineNumber; }
			set 
			{
				  if (_LineNumber != value)
				  {
				    SendPropertyChanging();
				    _LineNumber = value;
				    SendPropertyChanged("LineNumber");
				    ((IEntityServices)this).ForceDetectChanges();
				  }
			}
		}


		private PSaleQuoteTemplate  _SaleQuoteTemplate = null;
		[Mapped]
		public PSaleQuoteTemplate SaleQuoteTemplate
		{
			get 
			{
				_LazyLoader?.Load(this, "SaleQuoteTemplate"); 
			    _LoadInvoker?.Invoke(_SaleQuoteTemplate);
			    return _SaleQuoteTemplate; 
			}
			set 
			{
			  PSaleQuoteTemplate previousValue = this._SaleQuoteTemplate;
			  // ReferenceEquals compares identity regardless of any operators defined on
			  // PSaleQuoteTemplate, so a re-entrant assignment of the template already set stops
			  // here.
			  if (ReferenceEquals(previousValue, value) == false)
			  {
			    SendPropertyChanging();
			
			    if (previousValue != null)
			    {
			      // The field is nulled before Remove, so if the old collection calls back into
			      // this setter with null, the call finds no previous template and does not
			      // attempt a second removal.
			      _SaleQuoteTemplate = null;
			      previousValue.SaleQuoteLineTemplate.Remove(this);
			    }
			
			    this._SaleQuoteTemplate = value;
			    if (value != null)
			    {
			      value.SaleQuoteLineTemplate.Add(this);
			      // The id is taken from the template's RealId without raising
			      // ParentSaleQuoteTemplateId events; a template whose RealId is still 0 leaves
			      // the id at 0.
			      _ParentSaleQuoteTemplateId = ((IEntityServices)value).RealId;
			    }
			    else
			    {
			      // The column is a non-nullable Int32, so clearing the template writes 0.
			      _ParentSaleQuoteTemplateId = 0;
			    }
			
			    SendPropertyChanged("SaleQuoteTemplate");
			    ((IEntityServices)this).ForceDetectChanges();
			  }
			}
		}

        #region DataContextSupportCode
        #region Constructor

		/// <summary>
		/// Sets the discriminator to 1; a derived constructor body runs after this one and can
		/// overwrite _Type.
		/// </summary>
		public PSaleQuoteLineTemplateBase()
		{
	        this._SaleQuoteTemplate = null;
            _Type = 1;
		}

		/// <summary>
		/// Chains to the parameterless constructor first. The change detector is not taken here, so
		/// only SetServices can provide it.
		/// </summary>
		public PSaleQuoteLineTemplateBase(Microsoft.EntityFrameworkCore.Infrastructure.ILazyLoader lazyLoader, ILoadInvoker loadInvoker) : this()
		{
			_LazyLoader = lazyLoader;
			_LoadInvoker = loadInvoker;
		}
        #endregion

        #region Property Change Notification

		/// <summary>
		/// One shared event argument with an empty property name serves every PropertyChanging
		/// raise.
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

        [NonSerialized]
        protected Microsoft.EntityFrameworkCore.Infrastructure.ILazyLoader _LazyLoader;
        [NonSerialized]
        protected ILoadInvoker _LoadInvoker;
        [NonSerialized]
        protected IForceDetectChanges _ForceDetectChanges;

        /// <summary>
        /// Each factory runs only when its slot is empty, so services from the constructor survive
        /// a later call.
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
        /// Drops all three services; events still fire, but loading and forced detection stop.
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
        /// Writes 0 straight to the key field and bypasses events and detection.
        /// </summary>
        void IEntityServices.ResetEntityId()
        {
            this._RecordID = 0;
        }
        #endregion
        #endregion
    }
}
