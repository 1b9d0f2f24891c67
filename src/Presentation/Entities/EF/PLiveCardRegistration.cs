/*
 * An Entity Framework Core entity mapped to the LiveCardRegistration table. It holds a record key,
 * a timestamp concurrency token, card and registration ids, an integer hash and a navigation to a
 * PCard. Each mapped setter raises PropertyChanging, stores the value, raises PropertyChanged and
 * then asks the injected change-detection service to run. The lazy loader, load invoker and change
 * detector come from the constructor or SetServices, and ClearServices drops them again.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using System.Runtime.CompilerServices;
using VALNEVIK.Huxley.Utilities.Context;
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Infrastructure;

namespace VALNEVIK.Huxley.Presentation.Entities.EF
{
	/// <summary>
	/// The service fields and event backing fields are marked NonSerialized, so a deserialized copy
	/// has no services or subscribers until SetServices runs.
	/// </summary>
	[Serializable()]
	[Table("LiveCardRegistration")]
	public class PLiveCardRegistration : IEFPresentationEntity, IEntity, INotifyPropertyChanging, INotifyPropertyChanged, IEntityServices
	{
		[NonSerialized]
		protected ILazyLoader _LazyLoader;
		[NonSerialized]
		protected ILoadInvoker _LoadInvoker;
		[NonSerialized]
		protected IForceDetectChanges _ForceDetectChanges;

        /// <summary>
        /// Every service field stays null here, so Card does no lazy loading and setters force no
        /// change detection until SetServices supplies them.
        /// </summary>
        public PLiveCardRegistration()
		{
            _Card = null;
        }

		/// <summary>
		/// Only the loader and invoker are set; _ForceDetectChanges stays null until SetServices
		/// fills it.
		/// </summary>
		public PLiveCardRegistration(ILazyLoader lazyLoader, ILoadInvoker loadInvoker) : this()
		{
			_LazyLoader = lazyLoader;
			_LoadInvoker = loadInvoker;
		}

		#region Member Variables

        private int _RecordID;
        private byte[] _ChangeCtr;
        private int _CardId;
        private int _CardInfoHash;
        private int _RegistrationId;
        private PCard _Card;

		#endregion

		#region Public Properties

        [Mapped()]
        [Key()]
        [Column("RecordID")]
        public int RecordID
        {
              get
              {
                  return this._RecordID;
              }
              set
              {
                  // Writing the value the property already holds raises no events and forces no
                  // detection.
                  if(_RecordID != value)
                  {
                      SendPropertyChanging();
                      this._RecordID = value;
                      SendPropertyChanged("RecordID");
                      ((IEntityServices)this).ForceDetectChanges();
                  }
              }
        }
        [Mapped()]
        [Timestamp()]
        [Column("ChangeCtr")]
        public byte[] ChangeCtr
        {
              get
              {
                  return this._ChangeCtr;
              }
              set
              {
                  // For a byte array, != compares references, so a new array with identical bytes
                  // still counts as a change.
                  if(_ChangeCtr != value)
                  {
                      SendPropertyChanging();
                      this._ChangeCtr = value;
                      SendPropertyChanged("ChangeCtr");
                      ((IEntityServices)this).ForceDetectChanges();
                  }
              }
        }
        [Mapped()]
        [Column("CardId")]
        public int CardId
        {
              get
              {
                  return this._CardId;
              }
              set
              {
                  if(_CardId != value)
                  {
                      SendPropertyChanging();
                      this._CardId = value;
                      SendPropertyChanged("CardId");
                      ((IEntityServices)this).ForceDetectChanges();
                  }
              }
        }
        [Mapped()]
        [Column("CardInfoHash")]
        public int CardInfoHash
        {
              get
              {
                  return this._CardInfoHash;
              }
              set
              {
                  if(_CardInfoHash != value)
                  {
                      SendPropertyChanging();
                      this._CardInfoHash = value;
                      SendPropertyChanged("CardInfoHash");
                      ((IEntityServices)this).ForceDetectChanges();
                  }
              }
        }
        [Mapped()]
        [Column("RegistrationId")]
        public int RegistrationId
        {
              get
              {
                  return this._RegistrationId;
              }
              set
              {
                  if(_RegistrationId != value)
                  {
                      SendPropertyChanging();
                      this._RegistrationId = value;
                      SendPropertyChanged("RegistrationId");
                      ((IEntityServices)this).ForceDetectChanges();
                  }
              }
        }
        /// <summary>
        /// There is no Column attribute because this is a navigation to the related card rather
        /// than a stored column.
        /// </summary>
        [Mapped()]
        public PCard Card
        {
            get
            {
                // The loader runs before the field is read, so a pending load can fill _Card
                // first. With no services, the getter simply returns the field.
                _LazyLoader?.Load(this, "Card");
                _LoadInvoker?.Invoke(_Card);
                return this._Card;
            }

            set
            {
                var oldValue = this._Card;
                if (!ReferenceEquals(oldValue, value))
                {
                    SendPropertyChanging();

                    // _Card is cleared before the old card's collection is updated, so during that
                    // removal this entity no longer points at the old card.
                    if (oldValue != null)
                    {
                        this._Card = null;
                        oldValue.LiveCardRegistration.Remove(this);
                    }

                    this._Card = value;

                    if (value != null)
                    {
                        value.LiveCardRegistration.Add(this);
                        // The backing field is written directly, so CardId raises no events of its
                        // own. Assigning a card copies its RealId, and assigning null sets CardId
                        // to 0.
                        this._CardId = ((IEntityServices) value).RealId;
                    }
                    else
                    {
                        this._CardId = 0;
                    }

                    SendPropertyChanged("Card");
                    ((IEntityServices)this).ForceDetectChanges();
                }
            }
        }

        /// <summary>
        /// RealId exposes RecordID. Card's setter uses this member on a PCard to fill CardId.
        /// </summary>
        int IEntityServices.RealId => _RecordID;

        #endregion

		#region Public Events

        [field:NonSerialized()]
        public event PropertyChangingEventHandler PropertyChanging;
        [field:NonSerialized()]
        public event PropertyChangedEventHandler PropertyChanged;

		#endregion

		#region Protected Methods

        /// <summary>
        /// Every call passes the same shared static args instance rather than naming the property
        /// being changed.
        /// </summary>
        protected virtual void SendPropertyChanging() 
        {
            if ((this.PropertyChanging != null)) 
            {
				this.PropertyChanging(this, emptyChangingEventArgs);
            }
        }

        protected virtual void SendPropertyChanged(String propertyName) 
        {
            if ((this.PropertyChanged != null)) 
            {
                this.PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
            }
        }
		#endregion

		#region Private Variables

		/// <summary>
		/// A single instance is shared by all entities and calls, so no allocation happens per
		/// change.
		/// </summary>
		private static PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs(String.Empty);

		#endregion

		#region IEntityServices Members

		/// <summary>
		/// Only empty slots are filled, so services passed to the constructor are kept and their
		/// factories are never called.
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
		/// After this, the Card getter stops lazy loading and setters stop forcing change
		/// detection, though events still fire.
		/// </summary>
		void IEntityServices.ClearServices()
		{
			this._LazyLoader = null;
			this._LoadInvoker = null;
			this._ForceDetectChanges = null;
		}

		/// <summary>
		/// This does nothing while no change detector has been supplied.
		/// </summary>
		void IEntityServices.ForceDetectChanges()
		{
			if (this._ForceDetectChanges != null)
			{
				this._ForceDetectChanges.ForceDetectChanges();
			}
		}

		/// <summary>
		/// The field is written directly, so no events fire and no detection is forced, and RealId
		/// then returns 0.
		/// </summary>
		void IEntityServices.ResetEntityId()
		{
			this._RecordID = 0;
		}
		#endregion
	}
}
