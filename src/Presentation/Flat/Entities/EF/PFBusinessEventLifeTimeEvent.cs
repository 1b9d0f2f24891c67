using System.ComponentModel;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using System;
using System.Collections.Generic;
using System.Data.SqlTypes;
using Microsoft.EntityFrameworkCore.Infrastructure;
using VALNEVIK.Huxley.Utilities.Context;
using VALNEVIK.Huxley.Utilities;
using VALNEVIK.Huxley.API;

namespace VALNEVIK.Huxley.Presentation.Flat.Entities.EF
{
	/// <summary>
	/// Entity class which represents the entity 'PFBusinessEventLifeTimeEvent'.<br/><br/>
	/// </summary>
	[Serializable]
	[Table("BusinessEventLifeTimeEvent")]
	public class PFBusinessEventLifeTimeEvent : IEFFlatPresentationEntity, INotifyPropertyChanging, IEntityServices
	{
		#region Class Member Declarations
		private int _RecordID;
		private byte[] _ChangeCtr;
		private string _Type;
		private DateTime _OccurredAt;
		private string _Content;
		private int _BusinessEventId;
		private PFBusinessEvent _BusinessEvent;

		[NonSerialized]
		protected ILazyLoader _LazyLoader;

		[NonSerialized]
		protected ILoadInvoker _LoadInvoker;

		[NonSerialized] protected IForceDetectChanges _ForceDetectChanges;
		#endregion

		/// <summary>
		/// Parameterless constructor leaves services null; they arrive through SetServices or the
		/// other constructor.
		/// </summary>
		public PFBusinessEventLifeTimeEvent()
		{
			_BusinessEvent = null; 
		}

		public PFBusinessEventLifeTimeEvent(ILazyLoader lazyLoader, ILoadInvoker loadInvoker)
				: this()
		{
			this._LazyLoader = lazyLoader;
			this._LoadInvoker = loadInvoker;
		}
		#region Class Property Declarations
		/// <summary> Gets or sets the RecordID field. </summary>
		[Mapped]
		[Key]	[Column("RecordID")]
		public int RecordID
		{
			get { return _RecordID;}
			set
			{
				// Each setter skips events and change detection when the value is unchanged, and
				// raises changing before the field is written, then changed after.
				if(_RecordID != value)
				{
					SendPropertyChanging();
         			_RecordID = value;
					SendPropertyChanged("RecordID");
                    ((IEntityServices)this).ForceDetectChanges();
				}
			}
		}

		/// <summary> Gets or sets the ChangeCtr field. </summary>
		[Mapped]
		[Timestamp]	[Column("ChangeCtr")]
		public byte[] ChangeCtr
		{
			get { return _ChangeCtr;}
			set
			{
				// Arrays compare by reference, so an equal but new byte array still raises change
				// notifications.
				if(_ChangeCtr != value)
				{
					SendPropertyChanging();
         			_ChangeCtr = value;
					SendPropertyChanged("ChangeCtr");
                    ((IEntityServices)this).ForceDetectChanges();
				}
			}
		}

		/// <summary> Gets or sets the Type field. </summary>
		[Mapped]
		[StringLength(50)]	[Column("Type")]
		public string Type
		{
			get { return _Type;}
			set
			{
				if(_Type != value)
				{
					SendPropertyChanging();
         			_Type = value;
					SendPropertyChanged("Type");
                    ((IEntityServices)this).ForceDetectChanges();
				}
			}
		}

		/// <summary> Gets or sets the OccurredAt field. </summary>
		[Mapped]
		[Column("OccurredAt", TypeName="datetime")]
		public DateTime OccurredAt
		{
			get { return _OccurredAt;}
			set
			{
				if(_OccurredAt != value)
				{
					// SQL datetime holds only 1753 to 9999, so DateTime.MinValue or an unset value
					// fails here instead of at save time.
					if(value < SqlDateTime.MinValue.Value || value > SqlDateTime.MaxValue.Value)
					{
						throw new HuxleyDataException(ExceptionCodes.InvalidDateInDataSet, "Invalid Date", value);
					}
					SendPropertyChanging();
         			_OccurredAt = value;
					SendPropertyChanged("OccurredAt");
                    ((IEntityServices)this).ForceDetectChanges();
				}
			}
		}

		/// <summary> Gets or sets the Content field. </summary>
		[Mapped]
		[StringLength(4000)]	[Column("Content")]
		public string Content
		{
			get { return _Content;}
			set
			{
				if(_Content != value)
				{
					SendPropertyChanging();
         			_Content = value;
					SendPropertyChanged("Content");
                    ((IEntityServices)this).ForceDetectChanges();
				}
			}
		}

		/// <summary> Gets or sets the BusinessEventId field. </summary>
		[Mapped]
		[Column("BusinessEventId")]
		public int BusinessEventId
		{
			get { return _BusinessEventId;}
			set
			{
				if(_BusinessEventId != value)
				{
					SendPropertyChanging();
         			_BusinessEventId = value;
					SendPropertyChanged("BusinessEventId");
                    ((IEntityServices)this).ForceDetectChanges();
				}
			}
		}

		/// <summary>Gets or sets the BusinessEvent entity. </summary>
		[Mapped]
		public PFBusinessEvent BusinessEvent
		{
			get
			{
				// The lazy loader fills _BusinessEvent before it is read, so every get may hit the
				// database while the entity is attached.
				if(_LazyLoader != null)
				{
					// This code will run only for POCO entities with lazy loading
					_LazyLoader?.Load(this, nameof(BusinessEvent));
				}
				if (_LoadInvoker != null)
				{
					// This code will run only for POCO entities of the context with LoadInvoker
					_LoadInvoker?.Invoke((object)_BusinessEvent);
				}

				return _BusinessEvent;
			}
			set
			{
				var previousValue = _BusinessEvent;
                // Reference comparison, so a different instance with equal content still counts as
                // a change and relinks.
                if((object)previousValue != (object)value)
				{
					SendPropertyChanging();
					if (previousValue != null)
					{
						// Cleared before Remove so that, if the parent's collection calls back
						// into this setter, it sees no link and does not try to unlink again.
						_BusinessEvent = null;
						previousValue.BusinessEventLifeTimeEvent.Remove(this);
					}
					_BusinessEvent = value;
					if (value != null)
					{
						value.BusinessEventLifeTimeEvent.Add(this);
						// The foreign key follows the parent's RealId; a parent not yet saved
						// gives whatever RealId it holds then, so the key must be refreshed after
						// insert.
						_BusinessEventId = ((IEntityServices)value).RealId;
					}
					else
					{
						// Removing the parent sets the key to 0, which no stored row is expected
						// to use as an id.
						_BusinessEventId = default(int);
					}
					SendPropertyChanged("BusinessEvent");
                    ((IEntityServices)this).ForceDetectChanges();
				}
			}
		}


		/// <summary>
		/// RealId is the record key, used by children to fill their foreign key.
		/// </summary>
		int IEntityServices.RealId => _RecordID;

		#endregion

		
		/// <summary> Static event args used by the protected virtual method SendPropertyChanging.</summary>
		static readonly PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs(String.Empty);
		/// <summary> Event which is called by SendPropertyChanging method which notifies any subscriber that a property value is being changed.</summary>
		[field:NonSerialized]
		public event PropertyChangingEventHandler PropertyChanging;
		protected virtual void SendPropertyChanging() 
        {
			// All subscribers get one shared empty-name argument, meaning "some property" rather
			// than a named one.
			if((PropertyChanging != null))
			{
				PropertyChanging(this, emptyChangingEventArgs);
			}
		}

		/// <summary> Event which is called by SendPropertyChanged method which notifies any subscriber that a property value has been changed.</summary>
		[field:NonSerialized]
		public event PropertyChangedEventHandler PropertyChanged;
		protected virtual void SendPropertyChanged(String propertyName)
        {
			if(PropertyChanged != null)
			{
				PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
			}
		}

		void IEntityServices.SetServices(Func<ILazyLoader> lazyLoader, Func<ILoadInvoker> loadInvoker, Func<IForceDetectChanges> forceDetectChanges)
		{
			// Services already set are kept; each factory is called only for a slot that is still
			// null.
			_LazyLoader ??= lazyLoader();
			_LoadInvoker ??= loadInvoker();
			_ForceDetectChanges ??= forceDetectChanges();
		}

		/// <summary>
		/// After this the entity stops lazy loading and change forcing, as when detached from its
		/// context.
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
			// Sets the field directly, so no change events fire and no change detection is forced.
			_RecordID = 0;
		}
	}
}
