using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data.SqlTypes;
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Infrastructure;

using VALNEVIK.Huxley.API;

using VALNEVIK.Huxley.Utilities.Context;

namespace VALNEVIK.Huxley.Presentation.Flat.Entities.EF
{
	#region Class PFCardRegister
	/// <summary>
	/// Entity class <see cref="PFCardRegister">PFCardRegister</see> which is a target of the 'PFCardRegister' and other relationship(s).
	/// </summary>
	[System.Serializable]
	[System.ComponentModel.DataAnnotations.Schema.Table(@"CardRegister")]
	public class PFCardRegister : IEFFlatPresentationEntity, INotifyPropertyChanging, INotifyPropertyChanged, IEntityServices
	{
		/// <summary>
		/// One shared instance with an empty name is used for every changing event, so listeners
		/// cannot tell which property is about to change.
		/// </summary>
		private static PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs(String.Empty);
		private int _RecordID;
		private byte[] _ChangeCtr;
		private int _Year;
		private int _Month;
		private decimal _Activity;
		private decimal _Adjustment;
		private int _CardId;

		private PFCard _Card;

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

		/// <summary>Initializes a new instance of the <see cref="PFCardRegister"/> class.</summary>
		public PFCardRegister()
			: base()
		{
			_Card = null;
		}

		/// <summary>Initializes a new instance of the <see cref="PFCardRegister"/> class.</summary>
		/// <param name="lazyLoader">ILazyLoader to use for lazy loading of related entities</param>
		/// <param name="loadInvoker"></param>
		public PFCardRegister(ILazyLoader lazyLoader, ILoadInvoker loadInvoker)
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
				// This compares array references, not contents. Assigning a new array with the
				// same bytes still counts as a change.
				if (this._ChangeCtr != value)
				{
					this.SendPropertyChanging();
					this._ChangeCtr = value;
					this.SendPropertyChanged("ChangeCtr");
					((IEntityServices)this).ForceDetectChanges();
				}
			}
		}
		/// <summary>Gets or sets the Year property. Mapped on target field 'Year'.</summary>
		[Mapped]
		[System.ComponentModel.DataAnnotations.Schema.Column(@"Year")]
		public int Year
		{
			get { return _Year; }
			set
			{
				if (this._Year != value)
				{
					this.SendPropertyChanging();
					this._Year = value;
					this.SendPropertyChanged("Year");
					((IEntityServices)this).ForceDetectChanges();
				}
			}
		}
		/// <summary>Gets or sets the Month property. Mapped on target field 'Month'.</summary>
		[Mapped]
		[System.ComponentModel.DataAnnotations.Schema.Column(@"Month")]
		public int Month
		{
			get { return _Month; }
			set
			{
				if (this._Month != value)
				{
					this.SendPropertyChanging();
					this._Month = value;
					this.SendPropertyChanged("Month");
					((IEntityServices)this).ForceDetectChanges();
				}
			}
		}
		/// <summary>Gets or sets the Activity property. Mapped on target field 'Activity'.</summary>
		[Mapped]
		[System.ComponentModel.DataAnnotations.Schema.Column(@"Activity")]
		public decimal Activity
		{
			get { return _Activity; }
			set
			{
				if (this._Activity != value)
				{
					try
					{
						// Rejects any value that will not fit decimal(19,6) before the field
						// changes. SqlDecimal.ConvertToPrecScale throws when the scaled value
						// needs more than 19 digits, so at most 13 digits may stand before the
						// point.
						SqlDecimal.ConvertToPrecScale(new SqlDecimal(value), 19, 6);
					}
					catch (Exception ex)
					{
						// The failed check is wrapped in HuxleyDataException with the inner error
						// kept, and the old value stays in place because nothing has been assigned
						// or announced yet.
						throw new HuxleyDataException(ExceptionCodes.MapperFieldAssignmentDecimalPrecisionScaleProblem, ex);
					}
					this.SendPropertyChanging();
					this._Activity = value;
					this.SendPropertyChanged("Activity");
					((IEntityServices)this).ForceDetectChanges();
				}
			}
		}
		/// <summary>Gets or sets the Adjustment property. Mapped on target field 'Adjustment'.</summary>
		[Mapped]
		[System.ComponentModel.DataAnnotations.Schema.Column(@"Adjustment")]
		public decimal Adjustment
		{
			get { return _Adjustment; }
			set
			{
				if (this._Adjustment != value)
				{
					try
					{
						// Same decimal(19,6) check as Activity. For example, 1234567890123.5 fits,
						// while 12345678901234 (14 integer digits) throws.
						SqlDecimal.ConvertToPrecScale(new SqlDecimal(value), 19, 6);
					}
					catch (Exception ex)
					{
						throw new HuxleyDataException(ExceptionCodes.MapperFieldAssignmentDecimalPrecisionScaleProblem, ex);
					}
					this.SendPropertyChanging();
					this._Adjustment = value;
					this.SendPropertyChanged("Adjustment");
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

		/// <summary>Gets or sets the Card property. Represents target(s) of the 'PFCardRegister' relationship</summary>
		[Mapped]
		public PFCard Card
		{
			get
			{
				// The lazy loader fills _Card on first read when one is attached. With no services
				// attached, this returns whatever is already in memory.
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
						// The field is cleared before the old card's collection is told to remove
						// this record, so any code run by that removal sees no link to the old
						// card.
						this._Card = null;
						// Disassociate
						toDisassociate.CardRegister.Remove(this);
					}

					this._Card = value;

					if (value != null)
					{
						// Adding this record to the new card's collection keeps both ends of the
						// relation in step. CardId takes the card's RealId, which is 0 until the
						// card has a key of its own.
						value.CardRegister.Add(this);
						_CardId = ((IEntityServices)value).RealId;
					}
					else
					{
						// With no card, the foreign key becomes 0, not a nullable value. Both
						// branches write the backing field directly, so no separate CardId change
						// event is raised.
						_CardId = 0;
					}
					this.SendPropertyChanged("Card");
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
			// Each service is set only when it is still empty, so services passed to the
			// constructor are kept. Each factory is invoked only when its slot is null.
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
		/// Detaches the services, for example before the record is reused outside its context. Lazy
		/// loading and forced change detection then do nothing.
		/// </summary>
		void IEntityServices.ClearServices()
		{
			_LazyLoader = null;
			_LoadInvoker = null;
			_ForceDetectChanges = null;
		}

		void IEntityServices.ForceDetectChanges()
		{
			// Without an attached detector, property setters still raise their events but skip the
			// forced detect.
			if (_ForceDetectChanges != null)
			{
				_ForceDetectChanges.ForceDetectChanges();
			}
		}

		/// <summary>
		/// Related records copy this value into their foreign keys when linked.
		/// </summary>
		int IEntityServices.RealId => _RecordID;

		void IEntityServices.ResetEntityId()
		{
			// Sets the key to 0 without raising change events, which other code can use to insert
			// a copy as a new row.
			_RecordID = default(int);
		}

	}
	#endregion
}
