/*
 * Maps one row of the CardAddress table, which joins a card to an address with an AddressIndex, as
 * an entity that announces its own changes. Every setter does nothing for an unchanged value;
 * otherwise it raises PropertyChanging, stores the value, raises PropertyChanged and calls the
 * injected IForceDetectChanges service. Address and Card load themselves through ILazyLoader when
 * read. When written, they keep the other entity's CardAddress collection and this row's
 * foreign-key field in step. The services come from the constructor or SetServices and are dropped
 * by ClearServices; with none set, loading and change forcing are skipped.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Infrastructure;
using VALNEVIK.Huxley.Utilities.Context;

namespace VALNEVIK.Huxley.Presentation.Entities.EF
{
	[Serializable()]
	[Table("CardAddress")]
	public class PCardAddress : IEFPresentationEntity
	{
		#region Attributes
		
		/// <summary>
		/// The services are marked NonSerialized, so a deserialized copy has none until SetServices
		/// supplies them again.
		/// </summary>
		[NonSerialized]
		protected ILazyLoader _LazyLoader;
		[NonSerialized]
		protected ILoadInvoker _LoadInvoker;
		[NonSerialized]
		protected IForceDetectChanges _ForceDetectChanges;

		private int _RecordID;
		private byte[] _ChangeCtr;
		private int _CardRecordId;
		private int _AddressIndex;
		private int _AddressRecordId;

		private PAddress _Address;
		private PCard _Card;
		#endregion
		#region Constructors
		public PCardAddress()
		{
			_Address = null;
			_Card = null;
		}

		/// <summary>
		/// Takes only the loader pair; _ForceDetectChanges stays null here and is filled only
		/// through SetServices.
		/// </summary>
		public PCardAddress(ILazyLoader lazyLoader, ILoadInvoker loadInvoker)
		: this()
		{	
			_LazyLoader = lazyLoader;
			_LoadInvoker = loadInvoker;
		}
		#endregion
		#region Properties
		[Mapped]
		[Key]
		[Column("RecordID")]
		public int RecordID
		{
			get { return _RecordID; }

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

		[Mapped]
		[Timestamp]
		[Column("ChangeCtr")]
		public byte[] ChangeCtr
		{
			get { return _ChangeCtr; }

			// Arrays compare by reference, so assigning a new array with identical bytes still
			// counts as a change and raises both events.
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

		[Mapped]
		[Column("CardRecordId")]
		public int CardRecordId
		{
			get { return _CardRecordId; }

			set 
			{
				if (_CardRecordId != value)
				{
					SendPropertyChanging();
					_CardRecordId = value;
					SendPropertyChanged("CardRecordId");
					((IEntityServices)this).ForceDetectChanges();
				}
			}
		}

		[Mapped]
		[Column("AddressIndex")]
		public int AddressIndex
		{
			get { return _AddressIndex; }

			set 
			{
				if (_AddressIndex != value)
				{
					SendPropertyChanging();
					_AddressIndex = value;
					SendPropertyChanged("AddressIndex");
					((IEntityServices)this).ForceDetectChanges();
				}
			}
		}

		[Mapped]
		[Column("AddressRecordId")]
		public int AddressRecordId
		{
			get { return _AddressRecordId; }

			set 
			{
				if (_AddressRecordId != value)
				{
					SendPropertyChanging();
					_AddressRecordId = value;
					SendPropertyChanged("AddressRecordId");
					((IEntityServices)this).ForceDetectChanges();
				}
			}
		}

		[Mapped]
		public PAddress Address
		{
			get { 
				// Both calls are skipped when the services are null, so a detached instance just
				// returns whatever the field already holds.
				_LazyLoader?.Load(this, "Address");
				_LoadInvoker?.Invoke(_Address);
				return _Address;   
			}	

			set 
			{
				if (_Address != value)
				{
					SendPropertyChanging();
					
					// The field is cleared before the old address's collection is updated, so
					// anything reached through Remove that reads this link finds it already gone.
					var oldVal = _Address;				
					if (oldVal != null)
					{
						_Address = null;
						oldVal.CardAddress.Remove(this);
					}
					
					_Address = value;
					if (value != null)
					{
						value.CardAddress.Add(this);
						// Only the backing field is written, so no change event names
						// AddressRecordId; listeners see just the Address event. Clearing the link
						// sets the key to 0.
						_AddressRecordId = ((IEntityServices)value).RealId;
					}
					else
					{
						_AddressRecordId = 0;
					}

					SendPropertyChanged("Address");
					((IEntityServices)this).ForceDetectChanges();
				}	
			}
		}

		[Mapped]
		public PCard Card
		{
			get { 
				_LazyLoader?.Load(this, "Card");
				_LoadInvoker?.Invoke(_Card);
				return _Card;   
			}	

			set 
			{
				if (_Card != value)
				{
					SendPropertyChanging();
					
					var oldVal = _Card;				
					if (oldVal != null)
					{
						_Card = null;
						oldVal.CardAddress.Remove(this);
					}
					
					_Card = value;
					if (value != null)
					{
						value.CardAddress.Add(this);
						// Same pattern as Address: the key copies the card's RealId, and the
						// card's CardAddress collection gains this row.
						_CardRecordId = ((IEntityServices)value).RealId;
					}
					else
					{
						_CardRecordId = 0;
					}

					SendPropertyChanged("Card");
					((IEntityServices)this).ForceDetectChanges();
				}	
			}
		}

		/// <summary>
		/// Exposes the primary key through IEntityServices, the same member these setters read from
		/// related entities to fill their foreign keys.
		/// </summary>
		int IEntityServices.RealId
		{
			get { return _RecordID; }
		}
		#endregion

		#region NotifyPropertyChanged stuff
		/// <summary>
		/// One shared instance with an empty property name, so PropertyChanging listeners are never
		/// told which property is about to change.
		/// </summary>
		private static System.ComponentModel.PropertyChangingEventArgs emptyChangingEventArgs = new System.ComponentModel.PropertyChangingEventArgs(String.Empty);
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

		#region EntityServices
		void IEntityServices.SetServices(Func<ILazyLoader> lazyLoader, Func<ILoadInvoker> loadInvoker, Func<IForceDetectChanges> forceDetectChanges)
		{
			// Each service is filled only while still null, so services given to the constructor
			// are kept and each factory runs only for an empty slot.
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

		//
		// Resets the entity ID to it's default value, to be used prior
		// to saving an object with a DB-generated key, to ensure the
		// object is properly interpreted as a new (unsaved) object.
		//
		void IEntityServices.ResetEntityId()
		{
			// Writes the field directly, so no change events fire and ForceDetectChanges is not
			// called.
			_RecordID = 0;
		}
		#endregion
	}
}
