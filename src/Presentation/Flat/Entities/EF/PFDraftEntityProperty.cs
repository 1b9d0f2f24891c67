/*
 * Maps one row of the DraftEntityProperty table for Entity Framework Core and keeps it as a
 * change-notifying object. Each scalar setter follows the same order: return if the value is
 * unchanged, raise PropertyChanging, store the value, raise PropertyChanged with the property
 * name, then ask the injected change detector to run. The DraftEntity setter keeps the navigation,
 * the DraftEntityId key and the parent's DraftEntityProperty collection in step. Loading and
 * change detection happen only once services arrive through the two-argument constructor or
 * IEntityServices.SetServices.
 */
#pragma warning disable CS0108
namespace VALNEVIK.Huxley.Presentation.Flat.Entities.EF
{
	using System;
	using System.Collections.Generic;
	using System.ComponentModel;
	using System.ComponentModel.DataAnnotations;
	using System.ComponentModel.DataAnnotations.Schema;
	using Huxley.API;
	using Microsoft.EntityFrameworkCore;
	using Microsoft.EntityFrameworkCore.Infrastructure;
	using Utilities.Context;

	[Serializable]
	[Table("DraftEntityProperty")]
	public class PFDraftEntityProperty : IEFFlatPresentationEntity, IEntityServices
	{
		/// <summary>
		/// One shared args object is passed on every PropertyChanging raise, whatever property is
		/// changing, so nothing is allocated there; PropertyChanged gets a new args object that
		/// names the property.
		/// </summary>
		private static PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs(String.Empty);

		private int _RecordID;
		private byte[] _ChangeCtr;
		private string _Name;
		private int _Type;
		private long? _ValueLong;
		private bool? _ValueBool;
		private DateTime? _ValueDateTime;
		private double? _ValueFloat;
		private int? _ValueInt;
		private string _ValueString;
		private int _DraftEntityId;
		private PFDraftEntity _DraftEntity;


		/// <summary>
		/// The services are left out of binary serialization, so a deserialized copy has none until
		/// SetServices runs. Until then, navigation reads return the stored field unloaded and
		/// ForceDetectChanges does nothing.
		/// </summary>
		[NonSerialized]
		protected ILazyLoader _LazyLoader;
		
		[NonSerialized]
		protected ILoadInvoker _LoadInvoker;

		[NonSerialized]
		protected IForceDetectChanges _ForceDetectChanges;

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

		public PFDraftEntityProperty()
		{
			this._DraftEntity = null;
		}
		
		public PFDraftEntityProperty(ILazyLoader lazyLoader, ILoadInvoker loadInvoker) : this()
		{
			this._LazyLoader = lazyLoader;
			this._LoadInvoker = loadInvoker;
		}
		
		/// <summary>
		/// Fills only the services that are still null, so any passed to the two-argument
		/// constructor are kept. Each factory is called only when its service is missing.
		/// </summary>
		void IEntityServices.SetServices(Func<ILazyLoader> lazyLoader, Func<ILoadInvoker> loadInvoker,
			Func<IForceDetectChanges> forceDetectChanges)
		{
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
		/// After this, setters still raise both events but no longer request change detection, and
		/// navigation reads no longer load.
		/// </summary>
		void IEntityServices.ClearServices()
		{
			this._LazyLoader = null;
			this._LoadInvoker = null;
			this._ForceDetectChanges = null;
		}

		void IEntityServices.ForceDetectChanges()
		{
			if (_ForceDetectChanges != null)
			{
				_ForceDetectChanges.ForceDetectChanges();
			}
		}

		[Mapped]
		[Key]
		[Column("RecordID")]
		public int RecordID
		{
			get
			{
				return this._RecordID;
			}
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

		[Mapped]
		[Timestamp]
		[Column("ChangeCtr")]
		public byte[] ChangeCtr
		{
			get
			{
				return this._ChangeCtr;
			}
			set
			{
				if (this._ChangeCtr != value)
				{
					this.SendPropertyChanging();
					this._ChangeCtr = value;
					this.SendPropertyChanged("ChangeCtr");
					((IEntityServices)this).ForceDetectChanges();
				}
			}
		}

		[Mapped]
		[StringLength(255)]
		[Column("Name")]
		public string Name
		{
			get
			{
				return this._Name;
			}
			set
			{
				if (this._Name != value)
				{
					this.SendPropertyChanging();
					this._Name = value;
					this.SendPropertyChanged("Name");
					((IEntityServices)this).ForceDetectChanges();
				}
			}
		}

		[Mapped]
		[Column("Type")]
		public int Type
		{
			get
			{
				return this._Type;
			}
			set
			{
				if (this._Type != value)
				{
					this.SendPropertyChanging();
					this._Type = value;
					this.SendPropertyChanged("Type");
					((IEntityServices)this).ForceDetectChanges();
				}
			}
		}

		[Mapped]
		[Column("ValueLong")]
		public long? ValueLong
		{
			get
			{
				return this._ValueLong;
			}
			set
			{
				if (this._ValueLong != value)
				{
					this.SendPropertyChanging();
					this._ValueLong = value;
					this.SendPropertyChanged("ValueLong");
					((IEntityServices)this).ForceDetectChanges();
				}
			}
		}

		[Mapped]
		[Column("ValueBool")]
		public bool? ValueBool
		{
			get
			{
				return this._ValueBool;
			}
			set
			{
				if (this._ValueBool != value)
				{
					this.SendPropertyChanging();
					this._ValueBool = value;
					this.SendPropertyChanged("ValueBool");
					((IEntityServices)this).ForceDetectChanges();
				}
			}
		}

		[Mapped]
		[Column("ValueDateTime", TypeName = "datetime")]
		public DateTime? ValueDateTime
		{
			get
			{
				return this._ValueDateTime;
			}
			set
			{
				if (this._ValueDateTime != value)
				{
					// Null is allowed, but a non-null value must lie inside SqlDateTime's range to
					// fit the datetime column. For example, DateTime.MinValue is below
					// SqlDateTime.MinValue, so it throws before any event fires, and the old value
					// stays in place.
					if (value != null && (value.Value < System.Data.SqlTypes.SqlDateTime.MinValue.Value || value.Value > System.Data.SqlTypes.SqlDateTime.MaxValue.Value))
					{
						throw new HuxleyDataException(ExceptionCodes.InvalidDate, "Invalid Date", value);
					}
					this.SendPropertyChanging();
					this._ValueDateTime = value;
					this.SendPropertyChanged("ValueDateTime");
					((IEntityServices)this).ForceDetectChanges();
				}
			}
		}

		[Mapped]
		[Column("ValueFloat")]
		public double? ValueFloat
		{
			get
			{
				return this._ValueFloat;
			}
			set
			{
				if (this._ValueFloat != value)
				{
					this.SendPropertyChanging();
					this._ValueFloat = value;
					this.SendPropertyChanged("ValueFloat");
					((IEntityServices)this).ForceDetectChanges();
				}
			}
		}

		[Mapped]
		[Column("ValueInt")]
		public int? ValueInt
		{
			get
			{
				return this._ValueInt;
			}
			set
			{
				if (this._ValueInt != value)
				{
					this.SendPropertyChanging();
					this._ValueInt = value;
					this.SendPropertyChanged("ValueInt");
					((IEntityServices)this).ForceDetectChanges();
				}
			}
		}

		[Mapped]
		[StringLength(255)]
		[Column("ValueString")]
		public string ValueString
		{
			get
			{
				return this._ValueString;
			}
			set
			{
				if (this._ValueString != value)
				{
					this.SendPropertyChanging();
					this._ValueString = value;
					this.SendPropertyChanged("ValueString");
					((IEntityServices)this).ForceDetectChanges();
				}
			}
		}

		[Mapped]
		[Column("DraftEntityId")]
		public int DraftEntityId
		{
			get
			{
				return this._DraftEntityId;
			}
			set
			{
				if (this._DraftEntityId != value)
				{
					this.SendPropertyChanging();
					this._DraftEntityId = value;
					this.SendPropertyChanged("DraftEntityId");
					((IEntityServices)this).ForceDetectChanges();
				}
			}
		}

		[Mapped]
		public PFDraftEntity DraftEntity
		{
			get
			{
				// Each read first asks the lazy loader to load the DraftEntity navigation, then
				// passes the current field to the load invoker, then returns the field. Without
				// services it returns whatever was assigned or materialized, which may be null.
				if (this._LazyLoader != null)
				{
					this._LazyLoader.Load(this, "DraftEntity");
				}

				if (_LoadInvoker != null)
				{
					_LoadInvoker.Invoke(this._DraftEntity);
				}

				return this._DraftEntity;
			}
			set
			{
				var oldValue = this._DraftEntity;
				if (oldValue != value)
				{
					this.SendPropertyChanging();
					if (oldValue != null)
					{
						// The field is cleared before this object is removed from the old parent's
						// collection. If that removal calls back into this setter with null,
						// oldValue and value are then both null, so the setter returns instead of
						// recursing.
						this._DraftEntity = null;
						oldValue.DraftEntityProperty.Remove(this);
					}
					this._DraftEntity = value;
					if (value != null)
					{
						// The field already holds value here, so a callback that assigns the same
						// parent is a no-op. The key is taken from the parent's RealId, which is
						// its RecordID; a parent not yet saved, with RecordID 0, gives
						// DraftEntityId 0.
						value.DraftEntityProperty.Add(this);
						this._DraftEntityId = ((IEntityServices)value).RealId;
					}
					else
					{
						// _DraftEntityId is written directly, so no DraftEntityId event fires and
						// listeners see only the DraftEntity notification. Setting DraftEntityId
						// on its own never changes this navigation.
						this._DraftEntityId = default(int);
					}
					this.SendPropertyChanged("DraftEntity");
					((IEntityServices)this).ForceDetectChanges();
				}
			}
		}

		int IEntityServices.RealId
		{
			get
			{
				return this._RecordID;
			}
		}

		/// <summary>
		/// Zeroes the key without raising events or requesting change detection.
		/// </summary>
		void IEntityServices.ResetEntityId()
		{
			this._RecordID = default(int);
		}
	}
}
#pragma warning restore CS0108
