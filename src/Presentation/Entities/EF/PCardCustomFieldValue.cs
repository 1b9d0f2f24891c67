/*
 * Maps one CardCustomFieldValue row for Entity Framework Core: the text stored in one custom field
 * slot of a card. Every setter acts only on a real change and then raises PropertyChanging, stores
 * the value, raises PropertyChanged and forces change detection through the injected service. The
 * Card navigation moves this row between cards' CardCustomFieldValue collections and copies the
 * card's RealId into CardRecordId. The lazy loader, load invoker and change-detection service are
 * set by the constructor or SetServices and removed by ClearServices.
 */
namespace VALNEVIK.Huxley.Presentation.Entities.EF
{
	using System;
	using System.Collections.Generic;
    using System.ComponentModel;
    using System.Linq.Expressions;
    using VALNEVIK.Huxley.API;
    using VALNEVIK.Huxley.Utilities.Context;
    using HuxDM = VALNEVIK.Huxley.Presentation.Entities.EF;
    using EComponent = System.ComponentModel.Component;
    using System.ComponentModel.DataAnnotations.Schema;
    using System.ComponentModel.DataAnnotations;
    using System.Data.SqlTypes;
    using Microsoft.EntityFrameworkCore;
    using Microsoft.EntityFrameworkCore.Infrastructure;
    /// <summary>
    /// Generated entity class for the enitity defined in the database. 
    /// </summary>
    [System.Serializable]
    [Table("CardCustomFieldValue")]
    public class PCardCustomFieldValue : IEFPresentationEntity, IEntity, INotifyPropertyChanging, INotifyPropertyChanged, IEntityServices
	{
		/// <summary>
		/// Key field; 0 until assigned and reset to 0 by ResetEntityId.
		/// </summary>
		private int _RecordID = default(int);
		private byte[] _ChangeCtr = default(byte[]);
		private int _CardRecordId= default(int);
		/// <summary>
		/// The setter below stores any int; no range check is made on the slot number.
		/// </summary>
		private int _FieldIndex= default(int);
		/// <summary>
		/// May be null; the 4000-character length is declared by attribute only and is not checked
		/// or truncated in the setter.
		/// </summary>
		private string _Value= default(string);
		/// <summary>
		/// Read directly by the Card setter, which therefore never triggers lazy loading of the
		/// card it replaces.
		/// </summary>
		private HuxDM.PCard _Card = null;
		#region Private Static Fields
		/// <summary>
		/// Shared empty-name arguments for every PropertyChanging raise.
		/// </summary>
		private static PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs(String.Empty);
		#endregion
		#region EFProperties
		#region Public Service Properties

		/// <summary>
		/// Not serialized, so a deserialized instance has no services until SetServices is called.
		/// </summary>
		[System.NonSerialized]
		protected ILazyLoader _LazyLoader;

		[System.NonSerialized]
		protected ILoadInvoker _LoadInvoker;

		[System.NonSerialized]
		protected IForceDetectChanges _ForceDetectChanges;

		#endregion


		#endregion
		#region Constructors
		/// <summary>
		/// Constructor.
		/// </summary>
		public PCardCustomFieldValue() : base()
		{
			_Card = null;
		}

		/// <summary>
		/// Supplies the lazy loader and load invoker up front; the change-detection service still
		/// has to come from SetServices.
		/// </summary>
		public PCardCustomFieldValue(ILazyLoader lazyLoader, ILoadInvoker loadInvoker) : this()
		{
			_LazyLoader = lazyLoader;
			_LoadInvoker = loadInvoker;
		}

		#endregion
		#region Public Properties
		/// <summary>
		/// Unique id for each transaction of this type
		/// </summary>
		[Mapped]
		[Key]
		[Column("RecordID")]
		public int RecordID
		{
			get
			{
				return _RecordID;
			}
			set
			{
				if (_RecordID != value)
				{
					this.SendPropertyChanging();
					_RecordID = value;
					this.SendPropertyChanged("RecordID");
                    ((IEntityServices)this).ForceDetectChanges();

                }
			}
		}
		[Mapped]
		[Timestamp]
		[Column("ChangeCtr")]
		public byte[] ChangeCtr
		{
			get
			{
				return _ChangeCtr;
			}
			set
			{
				// Reference comparison: a fresh array with the same bytes is treated as a change.
				if (_ChangeCtr != value)
				{
					this.SendPropertyChanging();
					_ChangeCtr = value;
					this.SendPropertyChanged("ChangeCtr");
                    ((IEntityServices)this).ForceDetectChanges();

                }
			}
		}
		/// <summary>
		/// The reference to the CardRecordID that this CustomField belongs to. MYOWNER=Card/MYASSOC=CardCustomFieldValue
		/// </summary>
		[Mapped]
		[Column("CardRecordId")]
		public int CardRecordId
		{
			get
			{
				return _CardRecordId;
			}
			set
			{
				if (_CardRecordId != value)
				{
					this.SendPropertyChanging();
					_CardRecordId = value;
					this.SendPropertyChanged("CardRecordId");
                    ((IEntityServices)this).ForceDetectChanges();

                }
			}
		}
		/// <summary>
		/// The index of the CardCustomField on the CardCustomFieldValue (1-9)
		/// </summary>
		[Mapped]
		[Column("FieldIndex")]
		public int FieldIndex
		{
			get
			{
				return _FieldIndex;
			}
			set
			{
				if (_FieldIndex != value)
				{
					this.SendPropertyChanging();
					_FieldIndex = value;
					this.SendPropertyChanged("FieldIndex");
                    ((IEntityServices)this).ForceDetectChanges();

                }
			}
		}
		/// <summary>
		/// The value Assign to this custom field. May be truncated to fit in distribution to
		/// interfaces.
		/// </summary>
		[Mapped]
		[StringLength(4000)]
		[Column("Value")]
		public string Value
		{
			get
			{
				return _Value;
			}
			set
			{
				// Ordinal string equality; null to empty string counts as a change.
				if (_Value != value)
				{
					this.SendPropertyChanging();
					_Value = value;
					this.SendPropertyChanged("Value");
                    ((IEntityServices)this).ForceDetectChanges();

                }
			}
		}
		/// <summary>
		/// The Card this relates to.
		/// </summary>
		[Mapped]
		public HuxDM.PCard Card
		{
			get
			{
				// Loads the navigation through the EF Core lazy loader when one is set, then hands
				// the reference to the load invoker, and returns the field.
				_LazyLoader?.Load(this, nameof(Card));
				_LoadInvoker?.Invoke(_Card);
				return _Card;
			}
			set
			{
				HuxDM.PCard previousValue = _Card;
				if (previousValue != value)
				{
				    this.SendPropertyChanging();
				    if( previousValue != null )
				    {
		    			// The field is nulled before removal from the old card's collection, so
		    			// during that removal this row no longer refers to the old card.
		    			_Card = null;
				        previousValue.CardCustomFieldValue.Remove(this);
				    }
			    
				    _Card = value;
				    if( value != null )
				    {
					    value.CardCustomFieldValue.Add(this);
						// CardRecordId is set on the field itself, so no CardRecordId events fire;
						// a card whose RealId is still 0 gives 0 here, as does clearing Card.
						_CardRecordId = ((IEntityServices)value).RealId;
				    }
				    else
				    {
						_CardRecordId = default(int);
				    }
				    this.SendPropertyChanged("Card");
                    ((IEntityServices)this).ForceDetectChanges();
                }
			}
		}
		#endregion  // END - Public Properties

		#region IEntityServices Members

		/// <summary>
		/// Exposes the stored key; Card setters elsewhere in this document copy a RealId like this
		/// into their foreign key.
		/// </summary>
		int IEntityServices.RealId => _RecordID;

		#endregion

		#region INotifyPropertyChanging Members

		[field: System.NonSerialized]
		public event PropertyChangingEventHandler PropertyChanging;
        [field: System.NonSerialized]
        public event PropertyChangedEventHandler PropertyChanged;

		/// <summary>
		/// Raises the PropertyChanging event.
		/// </summary>
		protected virtual void SendPropertyChanging()
		{		
			if (PropertyChanging != null)
			{
				PropertyChanging(this, emptyChangingEventArgs);
			}
		}

        /// <summary>
        /// Raises the PropertyChanged event.
        /// </summary>
        protected virtual void SendPropertyChanged(string propertyName)
        {
            PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(propertyName));
        }

        #endregion // END - INotifyPropertyChanging Members
        #region IEntityServices
        void IEntityServices.SetServices(Func<ILazyLoader> lazyLoader, Func<ILoadInvoker> loadInvoker,
            Func<IForceDetectChanges> forceDetectChanges)
        {
            // Only empty slots are filled, so a service handed to the constructor is kept and its
            // factory is not called.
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
        /// Drops all three services; lazy loading and forced change detection stop until
        /// SetServices runs again.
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

        void IEntityServices.ResetEntityId()
        {
            // Resets the key without raising events or forcing change detection.
            _RecordID = default(int);
        }
        #endregion
    }

}
