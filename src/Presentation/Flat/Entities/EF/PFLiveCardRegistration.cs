/*
 * Maps an Entity Framework entity to the LiveCardRegistration table. Its setters raise change
 * notifications and then ask an injected detector to rescan for changes. Each scalar setter acts
 * only when the value differs: it raises PropertyChanging, stores the field, raises
 * PropertyChanged, then calls ForceDetectChanges through IEntityServices. The Card setter moves
 * this object between the old and new card's LiveCardRegistration collections and copies the
 * card's RealId into CardId. Services come from the second constructor or from SetServices, and
 * after ClearServices, loading and change detection do nothing.
 */
using System;
using System.ComponentModel;
using System.Collections.Generic;
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.ChangeTracking;
using Microsoft.EntityFrameworkCore.Infrastructure;
using VALNEVIK.Huxley.Utilities.Context;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace VALNEVIK.Huxley.Presentation.Flat.Entities.EF {
	[Serializable()]
	[System.ComponentModel.DataAnnotations.Schema.Table("LiveCardRegistration")]
	public class PFLiveCardRegistration : IEFFlatPresentationEntity, IEntity, INotifyPropertyChanging, INotifyPropertyChanged, IEntityServices
	{
		[field: NonSerialized]
		public event PropertyChangingEventHandler PropertyChanging;
		[field: NonSerialized]
		public event PropertyChangedEventHandler PropertyChanged;
		private int _RecordID;
		private byte[] _ChangeCtr;
		private int _CardInfoHash;
		private int _RegistrationId;
		private int _CardId;

		[Mapped]
		[System.ComponentModel.DataAnnotations.Key]
		[System.ComponentModel.DataAnnotations.Schema.Column("RecordID")]
		public int RecordID
		{
			get {
				return _RecordID;
			}
			set {
				if (_RecordID != value) {
					this.SendPropertyChanging();
						_RecordID = value;
					this.SendPropertyChanged("RecordID");
				// Goes through the explicit interface member, which does nothing until a detector
				// has been supplied by SetServices.
				IEntityServices _EntityServices = (IEntityServices)this; _EntityServices.ForceDetectChanges();
				}
			}
		}

		[Mapped]
		[System.ComponentModel.DataAnnotations.Timestamp]
		[System.ComponentModel.DataAnnotations.Schema.Column("ChangeCtr")]
		public byte[] ChangeCtr
		{
			get {
				return _ChangeCtr;
			}
			set {
				// Arrays compare by reference, so assigning a new array with identical bytes still
				// counts as a change and raises both events.
				if (_ChangeCtr != value) {
					this.SendPropertyChanging();
						_ChangeCtr = value;
					this.SendPropertyChanged("ChangeCtr");
				IEntityServices _EntityServices = (IEntityServices)this; _EntityServices.ForceDetectChanges();
				}
			}
		}

		[Mapped]
		[System.ComponentModel.DataAnnotations.Schema.Column("CardInfoHash")]
		public int CardInfoHash
		{
			get {
				return _CardInfoHash;
			}
			set {
				if (_CardInfoHash != value) {
					this.SendPropertyChanging();
						_CardInfoHash = value;
					this.SendPropertyChanged("CardInfoHash");
				IEntityServices _EntityServices = (IEntityServices)this; _EntityServices.ForceDetectChanges();
				}
			}
		}

		[Mapped]
		[System.ComponentModel.DataAnnotations.Schema.Column("RegistrationId")]
		public int RegistrationId
		{
			get {
				return _RegistrationId;
			}
			set {
				if (_RegistrationId != value) {
					this.SendPropertyChanging();
						_RegistrationId = value;
					this.SendPropertyChanged("RegistrationId");
				IEntityServices _EntityServices = (IEntityServices)this; _EntityServices.ForceDetectChanges();
				}
			}
		}

		[Mapped]
		[System.ComponentModel.DataAnnotations.Schema.Column("CardId")]
		public int CardId
		{
			get {
				return _CardId;
			}
			set {
				if (_CardId != value) {
					this.SendPropertyChanging();
						_CardId = value;
					this.SendPropertyChanged("CardId");
				IEntityServices _EntityServices = (IEntityServices)this; _EntityServices.ForceDetectChanges();
				}
			}
		}

		private PFCard _Card;

		[NonSerialized]
		protected ILazyLoader _LazyLoader;
		[NonSerialized]
		protected ILoadInvoker _LoadInvoker;
		[NonSerialized]
		protected IForceDetectChanges _ForceDetectChanges;

		/// <summary>
		/// One shared instance with an empty property name is reused for every PropertyChanging
		/// event, so handlers cannot tell which property is about to change.
		/// </summary>
		private static PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs(String.Empty);

		public PFLiveCardRegistration()
		{
			_Card = null;
		}

		public PFLiveCardRegistration(ILazyLoader lazyLoader, ILoadInvoker loadInvoker)
			: this()
		{
			this._LazyLoader = lazyLoader;
			this._LoadInvoker = loadInvoker;
		}

		[Mapped]
		public PFCard Card
		{
			get {
				// Asks the lazy loader to fill the Card navigation before returning it; the load
				// invoker then receives the field's current value, which may still be null.
				if (_LazyLoader != null) {
					_LazyLoader.Load(this, "Card");
				}
				_LoadInvoker?.Invoke(_Card);
				return _Card;
			}
			set {
				PFCard _oldValue = _Card;
				if ((object)_oldValue != (object)value) {
					this.SendPropertyChanging();
					if (_oldValue != null) {
						// The field is cleared before the old card's collection is updated, so
						// while Remove runs this object no longer points at the old card.
						_Card = null;
						_oldValue.LiveCardRegistration.Remove(this);
					}
					_Card = value;
					if (value != null) {
						value.LiveCardRegistration.Add(this);
						// Writes the backing field directly, so no separate CardId notification
						// fires. RealId is the card's RecordID, so a card with RecordID 7 gives
						// CardId 7, and an unsaved card gives 0.
						_CardId = ((IEntityServices)value).RealId;
					}
					else {
						// Detaching the card resets the foreign key to 0.
						_CardId = 0;
					}
					this.SendPropertyChanged("Card");
					IEntityServices _EntityServices = (IEntityServices)this; _EntityServices.ForceDetectChanges();
				}
			}
		}

		protected virtual void SendPropertyChanging()
		{
			if (PropertyChanging != null) {
				PropertyChanging(this, emptyChangingEventArgs);
			}
		}

		protected virtual void SendPropertyChanged(String propertyName)
		{
			if (PropertyChanged != null) {
				PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
			}
		}

		int IEntityServices.RealId
		{
			get {
				// if not set, we don't have a real id -> 0
				return _RecordID;
			}
		}

		void IEntityServices.SetServices(Func<ILazyLoader> lazyLoader, Func<ILoadInvoker> loadInvoker, Func<IForceDetectChanges> forceDetectChanges)
		{
			// Only missing services are filled, so ones passed to the constructor are kept, and
			// each factory is invoked only when its service is absent.
			if (_LazyLoader == null) {
				this._LazyLoader = lazyLoader();
			}

			if (_LoadInvoker == null) {
				this._LoadInvoker = loadInvoker();
			}

			if (_ForceDetectChanges == null) {
				this._ForceDetectChanges = forceDetectChanges();
			}
		}

		void IEntityServices.ClearServices()
		{
			this._LazyLoader = null;
			this._LoadInvoker = null;
			this._ForceDetectChanges = null;
		}

		void IEntityServices.ForceDetectChanges()
		{
			if (_ForceDetectChanges != null) {
				_ForceDetectChanges.ForceDetectChanges();
			}
		}

		void IEntityServices.ResetEntityId()
		{
			// Writes the field directly, so no change events fire and no change detection is
			// forced.
			this._RecordID = 0;
		}
	}
}
