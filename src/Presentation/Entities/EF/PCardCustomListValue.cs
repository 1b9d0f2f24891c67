/*
 * Maps one CardCustomListValue row for Entity Framework Core, linking a card to one custom list
 * value. It holds two foreign keys, each paired with a navigation whose setter moves this row
 * between the owners' CardCustomListValue collections and copies the owner's RealId into the key.
 * Every setter acts only when the value differs, raising PropertyChanging, storing the value,
 * raising PropertyChanged and forcing change detection through the injected service. Services
 * arrive through the constructor or SetServices and are removed by ClearServices.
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
    [Table("CardCustomListValue")]
    public class PCardCustomListValue : IEFPresentationEntity, IEntity, INotifyPropertyChanging, INotifyPropertyChanged, IEntityServices
	{
		/// <summary>
		/// Key field; 0 until assigned and set back to 0 by ResetEntityId.
		/// </summary>
		private int _RecordID = default(int);
		private byte[] _ChangeCtr = default(byte[]);
		/// <summary>
		/// Also written by the Card setter, which copies the card's RealId here without raising
		/// CardRecordId events.
		/// </summary>
		private int _CardRecordId= default(int);
		/// <summary>
		/// Also written by the CustomListValue setter in the same way, bypassing the
		/// CustomListValueId events.
		/// </summary>
		private int _CustomListValueId= default(int);
		private HuxDM.PCard _Card = null;
		private HuxDM.PCustomListValue _CustomListValue = null;
		#region Private Static Fields
		/// <summary>
		/// One shared empty-name argument object, so PropertyChanging never names the property.
		/// </summary>
		private static PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs(String.Empty);
		#endregion
		#region EFProperties
		#region Public Service Properties

		/// <summary>
		/// Not serialized; after deserialization these are null and the navigation getters simply
		/// return the stored references.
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
		public PCardCustomListValue() : base()
		{
			_Card = null;
			_CustomListValue = null;
		}

		/// <summary>
		/// Passes in the lazy loader and load invoker; the change-detection service is only set by
		/// SetServices.
		/// </summary>
		public PCardCustomListValue(ILazyLoader lazyLoader, ILoadInvoker loadInvoker) : this()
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
				// Equal value means no events and no change-detection call.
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
				// Arrays compare by reference, so new bytes in a new array always count as a
				// change.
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
		/// CONTAINER-MEMBER-RELATION: Card->CardCustomListValue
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
				// Setting the key directly leaves the Card reference and the cards' collections as
				// they are.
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
		/// MYOWNER=CustomListValue/MYASSOC=CardCustomListValue
		/// </summary>
		[Mapped]
		[Column("CustomListValueId")]
		public int CustomListValueId
		{
			get
			{
				return _CustomListValueId;
			}
			set
			{
				// Same as CardRecordId: the CustomListValue reference and its collection are not
				// updated by this setter.
				if (_CustomListValueId != value)
				{
					this.SendPropertyChanging();
					_CustomListValueId = value;
					this.SendPropertyChanged("CustomListValueId");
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
				// When services are set, the EF Core lazy loader loads Card for this entity first,
				// then the current reference goes to the load invoker.
				_LazyLoader?.Load(this, nameof(Card));
				_LoadInvoker?.Invoke(_Card);
				return _Card;
			}
			set
			{
				// Uses the field, so replacing the card never lazily loads the old one.
				HuxDM.PCard previousValue = _Card;
				if (previousValue != value)
				{
				    this.SendPropertyChanging();
				    if( previousValue != null )
				    {
		    			// Nulled before removal so that during the old card's collection update
		    			// this row already points nowhere.
		    			_Card = null;
				        previousValue.CardCustomListValue.Remove(this);
				    }
			    
				    _Card = value;
				    if( value != null )
				    {
					    value.CardCustomListValue.Add(this);
						// The card's RealId becomes the foreign key; for example, a card whose
						// RealId is 42 sets CardRecordId to 42, and setting Card to null sets it
						// to 0.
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
		/// <summary>
		/// The CustomListValue this relates to.
		/// </summary>
		[Mapped]
		public HuxDM.PCustomListValue CustomListValue
		{
			get
			{
				// Same load order as Card: lazy load of CustomListValue first, then the load
				// invoker, then the field is returned.
				_LazyLoader?.Load(this, nameof(CustomListValue));
				_LoadInvoker?.Invoke(_CustomListValue);
				return _CustomListValue;
			}
			set
			{
				HuxDM.PCustomListValue previousValue = _CustomListValue;
				if (previousValue != value)
				{
				    this.SendPropertyChanging();
				    if( previousValue != null )
				    {
		    			// Cleared before leaving the old list value's collection, matching the
		    			// order used for Card.
		    			_CustomListValue = null;
				        previousValue.CardCustomListValue.Remove(this);
				    }
			    
				    _CustomListValue = value;
				    if( value != null )
				    {
					    value.CardCustomListValue.Add(this);
						// Copies the list value's RealId into CustomListValueId; a null value
						// resets it to 0.
						_CustomListValueId = ((IEntityServices)value).RealId;
				    }
				    else
				    {
						_CustomListValueId = default(int);
				    }
				    this.SendPropertyChanged("CustomListValue");
                    ((IEntityServices)this).ForceDetectChanges();
                }
			}
		}
		#endregion  // END - Public Properties

		#region IEntityServices Members

		/// <summary>
		/// Returns the stored key for IEntityServices callers.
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
            // Fills only empty slots, so constructor-supplied services win and their factories are
            // not invoked.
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
        /// After this, getters stop lazy loading and setters stop forcing change detection until
        /// services are set again.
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
            // No events and no change detection; only the key field is reset.
            _RecordID = default(int);
        }
        #endregion
    }

}
