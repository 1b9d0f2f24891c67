using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data.SqlTypes;
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Infrastructure;

using VALNEVIK.Huxley.Utilities.Context;

namespace VALNEVIK.Huxley.Presentation.Flat.Entities.EF
{
	#region Class PFCardTagMapping
	/// <summary>
	/// Entity class <see cref="PFCardTagMapping">PFCardTagMapping</see> which is a target of the 'PFCardTagMapping' and other relationship(s).
	/// </summary>
	[System.Serializable]
	[System.ComponentModel.DataAnnotations.Schema.Table(@"CardTagMapping")]
	public class PFCardTagMapping : IEFFlatPresentationEntity, INotifyPropertyChanging, INotifyPropertyChanged, IEntityServices
	{
		private static PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs(String.Empty);
		private int _RecordID;
		private byte[] _ChangeCtr;
		private int _CardId;
		private int _TagId;

		private PFCard _Card;
		private PFTag _Tag;

		[NonSerialized]
		protected ILazyLoader _LazyLoader;
		[NonSerialized]
		protected ILoadInvoker _LoadInvoker;
		[NonSerialized]
		protected IForceDetectChanges _ForceDetectChanges;

		/// <summary>Event which will be raised when a value of a property of this object is changing</summary>
		[field:NonSerialized]
		public event PropertyChangingEventHandler PropertyChanging;

		/// <summary>Event which will be raised when a value of a property of this object is changed</summary>
		[field:NonSerialized]
		public event PropertyChangedEventHandler PropertyChanged;

		/// <summary>Initializes a new instance of the <see cref="PFCardTagMapping"/> class.</summary>
		public PFCardTagMapping()
			: base()
		{
			_Card = null;
			_Tag = null;
		}

		/// <summary>Initializes a new instance of the <see cref="PFCardTagMapping"/> class.</summary>
		/// <param name="lazyLoader">ILazyLoader to use for lazy loading of related entities</param>
		/// <param name="loadInvoker"></param>
		public PFCardTagMapping(ILazyLoader lazyLoader, ILoadInvoker loadInvoker)
			: this()
		{
			this._LazyLoader = lazyLoader;
			_LoadInvoker = loadInvoker;
		}

		/// <summary>Gets or sets the RecordID property. Mapped on target field 'RecordID'.</summary>
		[Mapped]
		[System.ComponentModel.DataAnnotations.Key]
		[System.ComponentModel.DataAnnotations.Schema.Column(@"RecordID")]
		public int RecordID
		{
			get { return _RecordID; }
			set
			{
				if (this._RecordID != value)
				{
					this.SendPropertyChanging();
					this._RecordID = value;
					this.SendPropertyChanged("RecordID");
					((IEntityServices)this).ForceDetectChanges();
				}
			}
		}
		/// <summary>Gets or sets the ChangeCtr property. Mapped on target field 'ChangeCtr'.</summary>
		[Mapped]
		[System.ComponentModel.DataAnnotations.Timestamp]
		[System.ComponentModel.DataAnnotations.Schema.Column(@"ChangeCtr")]
		public byte[] ChangeCtr
		{
			get { return _ChangeCtr; }
			set
			{
				// This is reference comparison of the arrays. An equal-content array is still
				// treated as a change.
				if (this._ChangeCtr != value)
				{
					this.SendPropertyChanging();
					this._ChangeCtr = value;
					this.SendPropertyChanged("ChangeCtr");
					((IEntityServices)this).ForceDetectChanges();
				}
			}
		}
		/// <summary>Gets or sets the CardId property. Mapped on target field 'CardId'.</summary>
		[Mapped]
		[System.ComponentModel.DataAnnotations.Schema.Column(@"CardId")]
		public int CardId
		{
			get { return _CardId; }
			set
			{
				if (this._CardId != value)
				{
					this.SendPropertyChanging();
					this._CardId = value;
					this.SendPropertyChanged("CardId");
					((IEntityServices)this).ForceDetectChanges();
				}
			}
		}
		/// <summary>Gets or sets the TagId property. Mapped on target field 'TagId'.</summary>
		[Mapped]
		[System.ComponentModel.DataAnnotations.Schema.Column(@"TagId")]
		public int TagId
		{
			get { return _TagId; }
			set
			{
				if (this._TagId != value)
				{
					this.SendPropertyChanging();
					this._TagId = value;
					this.SendPropertyChanged("TagId");
					((IEntityServices)this).ForceDetectChanges();
				}
			}
		}

		/// <summary>Gets or sets the Card property. Represents target(s) of the 'PFCardTagMapping' relationship</summary>
		[Mapped]
		public PFCard Card
		{
			get
			{
				// Reads go through the lazy loader when it is set. Otherwise the in-memory value
				// is returned.
				_LazyLoader?.Load(this, "Card");
				_LoadInvoker?.Invoke(_Card);
				return _Card;
			}
			set
			{
				var toDisassociate = this._Card;
				if (toDisassociate != value)
				{
					this.SendPropertyChanging();
					if(toDisassociate != null)
					{
						// The field is cleared before removal from the old card's collection, so
						// code run by that removal sees this mapping already detached.
						this._Card = null;
						// Disassociate
						toDisassociate.CardTagMapping.Remove(this);
					}

					this._Card = value;

					if (value != null)
					{
						// Keeps the card's CardTagMapping collection in step with this end. CardId
						// is copied from the card's RealId, which is 0 for an unsaved card.
						value.CardTagMapping.Add(this);
						_CardId = ((IEntityServices)value).RealId;
					}
					else
					{
						// Clearing the card writes 0 to CardId straight into the field, with no
						// CardId event.
						_CardId = 0;
					}
					this.SendPropertyChanged("Card");
					((IEntityServices)this).ForceDetectChanges();
				}
			}
		}
		/// <summary>Gets or sets the Tag property. Represents target(s) of the 'PFCardTagMapping' relationship</summary>
		[Mapped]
		public PFTag Tag
		{
			get
			{
				_LazyLoader?.Load(this, "Tag");
				_LoadInvoker?.Invoke(_Tag);
				return _Tag;
			}
			set
			{
				var toDisassociate = this._Tag;
				if (toDisassociate != value)
				{
					this.SendPropertyChanging();
					if(toDisassociate != null)
					{
						// Same order as for Card: clear the field first, then leave the old tag's
						// collection.
						this._Tag = null;
						// Disassociate
						toDisassociate.CardTagMapping.Remove(this);
					}

					this._Tag = value;

					if (value != null)
					{
						// The new tag's collection gains this mapping, and TagId is taken from the
						// tag's RealId.
						value.CardTagMapping.Add(this);
						_TagId = ((IEntityServices)value).RealId;
					}
					else
					{
						_TagId = 0;
					}
					this.SendPropertyChanged("Tag");
					((IEntityServices)this).ForceDetectChanges();
				}
			}
		}

		/// <summary>Sends a PropertyChanging event to any listeners</summary>
		protected virtual void SendPropertyChanging()
		{
			if (PropertyChanging != null)
				PropertyChanging(this, emptyChangingEventArgs);
		}

		/// <summary>Sends a PropertyChanged event to any listeners</summary>
		protected virtual void SendPropertyChanged(String propertyName)
		{
			if (PropertyChanged != null)
				PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
		}

		void IEntityServices.SetServices(Func<ILazyLoader> lazyLoader, Func<ILoadInvoker> loadInvoker, Func<IForceDetectChanges> forceDetectChanges)
		{
			// Only empty service slots are filled, so services given to the constructor win over
			// the factories.
			if (_LazyLoader == null)
			{
				_LazyLoader = lazyLoader.Invoke();
			}
			if (_LoadInvoker == null)
			{
				_LoadInvoker = loadInvoker.Invoke();
			}
			if (_ForceDetectChanges == null)
			{
				_ForceDetectChanges = forceDetectChanges.Invoke();
			}
		}

		/// <summary>
		/// After this call, navigation getters stop loading and setters stop forcing change
		/// detection.
		/// </summary>
		void IEntityServices.ClearServices()
		{
			_LazyLoader = null;
			_LoadInvoker = null;
			_ForceDetectChanges = null;
		}

		void IEntityServices.ForceDetectChanges()
		{
			if (_ForceDetectChanges != null)
			{
				_ForceDetectChanges.ForceDetectChanges();
			}
		}

		/// <summary>
		/// The primary key that linked records copy into their foreign key.
		/// </summary>
		int IEntityServices.RealId => _RecordID;

		void IEntityServices.ResetEntityId()
		{
			// Zeroes the key silently, with no change events raised.
			_RecordID = default(int);
		}

	}
	#endregion
}
