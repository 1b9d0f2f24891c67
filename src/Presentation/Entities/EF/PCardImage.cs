/*
 * Maps one CardImage row for Entity Framework Core: image bytes and a format string attached to a
 * card. Setters act only when the value changes, then raise PropertyChanging, store the value,
 * raise PropertyChanged and force change detection through the injected service. The Card
 * navigation moves this row between cards' CardImage collections and writes the card's RealId into
 * CardId. Services come from the constructor or SetServices and are removed by ClearServices.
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
    [Table("CardImage")]
    public class PCardImage : IEFPresentationEntity, IEntity, INotifyPropertyChanging, INotifyPropertyChanged, IEntityServices
	{
		/// <summary>
		/// Key field; 0 until assigned, and ResetEntityId returns it to 0.
		/// </summary>
		private int _RecordID = default(int);
		private byte[] _ChangeCtr = default(byte[]);
		/// <summary>
		/// Held by reference; changing bytes inside the same array goes through no setter, so no
		/// events or change detection follow.
		/// </summary>
		private byte[] _ImageBinary = default(byte[]);
		private string _ImageFormat= default(string);
		private int _CardId= default(int);
		/// <summary>
		/// Read directly by the Card setter, so replacing the card does not lazily load the old
		/// one.
		/// </summary>
		private HuxDM.PCard _Card = null;
		#region Private Static Fields
		/// <summary>
		/// Shared empty-name arguments used for every PropertyChanging raise.
		/// </summary>
		private static PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs(String.Empty);
		#endregion
		#region EFProperties
		#region Public Service Properties

		/// <summary>
		/// Not serialized; a deserialized image has no services until SetServices is called.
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
		public PCardImage() : base()
		{
			_Card = null;
		}

		/// <summary>
		/// Takes the lazy loader and load invoker at construction; change detection is only wired
		/// by SetServices.
		/// </summary>
		public PCardImage(ILazyLoader lazyLoader, ILoadInvoker loadInvoker) : this()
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
				if (_ChangeCtr != value)
				{
					this.SendPropertyChanging();
					_ChangeCtr = value;
					this.SendPropertyChanged("ChangeCtr");
                    ((IEntityServices)this).ForceDetectChanges();

                }
			}
		}
		[Mapped]
		[Column("ImageBinary")]
		public byte[] ImageBinary
		{
			get
			{
				return _ImageBinary;
			}
			set
			{
				// Reference comparison: assigning a different array with the same content still
				// raises both events.
				if (_ImageBinary != value)
				{
					this.SendPropertyChanging();
					_ImageBinary = value;
					this.SendPropertyChanged("ImageBinary");
                    ((IEntityServices)this).ForceDetectChanges();

                }
			}
		}
		[Mapped]
		[StringLength(255)]
		[Column("ImageFormat")]
		public string ImageFormat
		{
			get
			{
				return _ImageFormat;
			}
			set
			{
				// The 255-character limit comes from the attribute only; the setter stores any
				// string, including null.
				if (_ImageFormat != value)
				{
					this.SendPropertyChanging();
					_ImageFormat = value;
					this.SendPropertyChanged("ImageFormat");
                    ((IEntityServices)this).ForceDetectChanges();

                }
			}
		}
		/// <summary>
		/// Card with image associated with it. This image appears on the document above the
		/// Bill To address.
		/// </summary>
		[Mapped]
		[Column("CardId")]
		public int CardId
		{
			get
			{
				return _CardId;
			}
			set
			{
				// Writing CardId directly does not touch the Card reference or any CardImage
				// collection.
				if (_CardId != value)
				{
					this.SendPropertyChanging();
					_CardId = value;
					this.SendPropertyChanged("CardId");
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
				// EF Core lazy loading of Card runs first when a loader is set, then the load
				// invoker receives the current reference.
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
		    			// Cleared before leaving the old card's CardImage collection, so during
		    			// that removal this row no longer refers to the old card.
		    			_Card = null;
				        previousValue.CardImage.Remove(this);
				    }
			    
				    _Card = value;
				    if( value != null )
				    {
					    value.CardImage.Add(this);
						// The card's RealId becomes CardId without CardId events; a card with
						// RealId 0 or a null card leaves CardId at 0.
						_CardId = ((IEntityServices)value).RealId;
				    }
				    else
				    {
						_CardId = default(int);
				    }
				    this.SendPropertyChanged("Card");
                    ((IEntityServices)this).ForceDetectChanges();
                }
			}
		}
		#endregion  // END - Public Properties

		#region IEntityServices Members

		/// <summary>
		/// Exposes the stored key through IEntityServices.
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
            // Only empty slots are filled, so a service from the constructor is kept and its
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
        /// Drops all services; lazy loading and forced change detection stop until SetServices runs
        /// again.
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
            // Resets only the key field, with no events and no change detection.
            _RecordID = default(int);
        }
        #endregion
    }

}
