/*
 * Maps one row of the EventTemplateProperty table and is the root of a hierarchy whose Type column
 * picks the subclass. Each constructor writes its own discriminator into _Type, and the Type
 * setter refuses any other value. When a value differs, every scalar setter raises
 * PropertyChanging, stores the value, raises PropertyChanged with the property name, then asks the
 * injected change-detection service to run. The BusinessEventTemplate navigation keeps the
 * parent's EventTemplateProperty collection and BusinessEventTemplateId in step. Loader and
 * change-detection services come in through the constructor or SetServices and are dropped by
 * ClearServices.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;

using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

using VALNEVIK.Huxley.API;
using VALNEVIK.Huxley.Utilities.Context;
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Infrastructure;

namespace VALNEVIK.Huxley.Presentation.Entities.EF
{
	[Serializable]
	[Table("EventTemplateProperty")]
	public class PEventTemplateProperty : IEFPresentationEntity
	{
		protected int _RecordID;
		private byte[] _ChangeCtr;
		protected int _Type;
		private int _BusinessEventTemplateId;
		private String _Name;
		private Nullable<Int64> _ValueLong;
		private PBusinessEventTemplate _BusinessEventTemplate;

		[NonSerialized]
		protected ILazyLoader _LazyLoader;

		[NonSerialized]
		protected ILoadInvoker _LoadInvoker;

		[NonSerialized]
		protected IForceDetectChanges _ForceDetectChanges;

		/// <summary>
		/// One shared instance with an empty name is used for every PropertyChanging raise, so
		/// listeners learn that something is changing but never which property.
		/// </summary>
		static PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs(String.Empty);

		/// <summary>
		/// Event for if a property is changing. 
		/// </summary>
		[field: NonSerialized]
		public event PropertyChangingEventHandler PropertyChanging;

		/// <summary>
		/// Event for if a property changed. s
		/// </summary>
		[field: NonSerialized]
		public event PropertyChangedEventHandler PropertyChanged;


		/// <summary>
		/// Discriminator values used by the hierarchy: 1 to 5 are set by the Int, String, Float,
		/// Bool and DateTime subclasses, and 6 is set by this class itself.
		/// </summary>
		[NonSerialized]
		public static IEnumerable<int> PEventTemplateProperty_TypeIds = new List<int>
			{
				1, 2, 3, 4, 5, 6,
			};

		public PEventTemplateProperty()
		{
			_BusinessEventTemplate = null;
			_Type = 6;
		}

		public PEventTemplateProperty(ILazyLoader lazyLoader, ILoadInvoker loadInvoker)
			: this()
		{
			// Only the loader and invoker are set here; _ForceDetectChanges stays null until
			// SetServices supplies it, so until then setters raise events but trigger no change
			// detection.
			this._LazyLoader = lazyLoader;
			this._LoadInvoker = loadInvoker;
		}

		[Mapped]
		[Key, Column("RecordID")]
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
		[Timestamp, Column("ChangeCtr")]
		public byte[] ChangeCtr
		{
			get { return _ChangeCtr; }
			set
			{
				// Arrays compare by reference, so assigning a new array with the same bytes still
				// counts as a change and raises both events.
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
		[Column("Type")]
		public int Type
		{
			get { return _Type; }
			set
			{
				// _Type is never written after construction. Assigning the value it already holds
				// does nothing, and any other value throws; for example, setting 2 on a Bool
				// instance, which holds 4, fails.
				if (_Type != value)
				{
					throw new HuxleyDataException(ExceptionCodes.HuxleyDataExceptionInvalidDiscriminator,
								"Invalid Discriminator Value", value);
				}
			}
		}



		[Mapped]
		[Column("BusinessEventTemplateId")]
		public int BusinessEventTemplateId
		{
			get { return _BusinessEventTemplateId; }
			set
			{
				if (_BusinessEventTemplateId != value)
				{
					SendPropertyChanging();
					_BusinessEventTemplateId = value;
					SendPropertyChanged("BusinessEventTemplateId");
					((IEntityServices)this).ForceDetectChanges();
				}
			}
		}



		[Mapped]
		[StringLength(255), Column("Name")]
		public String Name
		{
			get { return _Name; }
			set
			{
				if (_Name != value)
				{
					SendPropertyChanging();
					_Name = value;
					SendPropertyChanged("Name");
					((IEntityServices)this).ForceDetectChanges();
				}
			}
		}



		[Mapped]
		[Column("ValueLong")]
		public Nullable<Int64> ValueLong
		{
			get { return _ValueLong; }
			set
			{
				if (_ValueLong != value)
				{
					SendPropertyChanging();
					_ValueLong = value;
					SendPropertyChanged("ValueLong");
					((IEntityServices)this).ForceDetectChanges();
				}
			}
		}



		[Mapped]
		public PBusinessEventTemplate BusinessEventTemplate
		{
			get
			{
				// Each read asks the loader to fill the field, then passes the result, which may
				// be null, to the invoker before returning it.
				if (_LazyLoader != null)
				{
					_LazyLoader.Load(this, "BusinessEventTemplate");
				}
				if (_LoadInvoker != null)
				{
					_LoadInvoker.Invoke(_BusinessEventTemplate);
				}
				return _BusinessEventTemplate;
			}
			set
			{
				var oldtarget = _BusinessEventTemplate;
				if (oldtarget != value)
				{
					SendPropertyChanging();
					if (oldtarget != null)
					{
						// The field is cleared before Remove is called on the old parent's
						// collection, so anything reached from that call sees this entity as
						// already detached.
						_BusinessEventTemplate = null;
						oldtarget.EventTemplateProperty.Remove(this);
					}
					_BusinessEventTemplate = value;
					if (value != null)
					{
						value.EventTemplateProperty.Add(this);
						// The foreign key is copied once from the parent's RealId at assignment
						// time, so it does not follow later changes to that parent.
						_BusinessEventTemplateId = ((IEntityServices)value).RealId;
					}
					else
					{
						// Clearing the parent resets the foreign key to 0.
						_BusinessEventTemplateId = default(int);
					}
					SendPropertyChanged("BusinessEventTemplate");
					((IEntityServices)this).ForceDetectChanges();
				}
			}
		}


		#region Event Handlers

		/// <summary>
		/// Send a property Changing event
		/// </summary>
		protected virtual void SendPropertyChanging()
		{
			if (PropertyChanging != null)
			{
				PropertyChanging(this, emptyChangingEventArgs);
			}
		}

		/// <summary>
		/// Send a property Changed event
		/// </summary>
		/// <param name="propertyName"></param>
		protected virtual void SendPropertyChanged(String propertyName)
		{
			if (PropertyChanged != null)
			{
				PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
			}
		}
		#endregion Event Handlers

		#region Helpers
		int IEntityServices.RealId
		{
			get { return _RecordID; }
		}
		/// <summary>
		/// Each factory is called only when its field is still null, so services passed to the
		/// constructor or set earlier are kept.
		/// </summary>
		void IEntityServices.SetServices(Func<ILazyLoader> lazyLoader, Func<ILoadInvoker> loadInvoker, Func<IForceDetectChanges> forceDetectChanges)
		{
            if (this._LazyLoader == null) { this._LazyLoader = lazyLoader(); }
            if (this._LoadInvoker == null) { this._LoadInvoker = loadInvoker(); }
            if (this._ForceDetectChanges == null) { this._ForceDetectChanges = forceDetectChanges(); }
		}



		/// <summary>
		/// After this, lazy loading and change detection stop for this instance until SetServices
		/// runs again.
		/// </summary>
		void IEntityServices.ClearServices()
		{
			this._LazyLoader = null;
			this._LoadInvoker = null;
			this._ForceDetectChanges = null;
		}



		void IEntityServices.ForceDetectChanges()
		{
			if (this._ForceDetectChanges != null)
			{
				_ForceDetectChanges.ForceDetectChanges();
			}
		}


		/// <summary>
		/// Writes 0 straight into the key's backing field, raising no events and requesting no
		/// change detection.
		/// </summary>
		void IEntityServices.ResetEntityId()
		{
			_RecordID = default(int);
		}

		#endregion Helpers




	}
}
