/*
 * An Entity Framework Core entity for one row of the PurchaseQuoteProperty table. Each row is a
 * named, typed value: it has separate nullable columns for long, bool, datetime, double, int and
 * string values, and it belongs to a purchase quote. Every mapped setter works the same way. It
 * returns early if the value is unchanged, then raises PropertyChanging, stores the value, raises
 * PropertyChanged and asks the attached IForceDetectChanges service to run change detection. The
 * PurchaseQuote navigation is loaded on read through optional loader services. On write, it keeps
 * the parent's PurchaseQuoteProperty collection and the PurchaseQuoteId key in step. Services are
 * attached through IEntityServices.SetServices, removed by ClearServices, and never serialized.
 */
using Microsoft.EntityFrameworkCore.Infrastructure;
using VALNEVIK.Huxley.API;
using VALNEVIK.Huxley.Utilities.Context;
using System;
using System.ComponentModel;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using System.Data.SqlTypes;

#pragma warning disable 1591

namespace VALNEVIK.Huxley.Presentation.Flat.Entities.EF
{
	[Table("PurchaseQuoteProperty")]
	[Serializable]
	public class PFPurchaseQuoteProperty : INotifyPropertyChanging, INotifyPropertyChanged, IEFFlatPresentationEntity, IEntityServices
	{
		private int _RecordID;
		private byte[] _ChangeCtr;
		private int _Type;
		private string _Name;
		private long? _ValueLong;
		private bool? _ValueBool;
		private DateTime? _ValueDateTime;
		private double? _ValueFloat;
		private int? _ValueInt;
		private string _ValueString;
		private int _PurchaseQuoteId;
		private PFPurchaseQuote _PurchaseQuote;
		/// <summary>
		/// The lazy loader for navigation properties <see cref="PurchaseQuote"/>
		/// </summary>
		/// <remarks>This field is non serializable</remarks>
		[NonSerialized]
		protected ILazyLoader _LazyLoader;
		/// <summary>
		/// The load invoker for navigation properties <see cref="PurchaseQuote"/>
		/// </summary>
		/// <remarks>This field is non serializable</remarks>
		[NonSerialized]
		protected ILoadInvoker _LoadInvoker;
		/// <summary>
		/// The invoker to <see cref="IForceDetectChanges.ForceDetectChanges"/> in case value changed
		/// </summary>
		/// <remarks>This field is non serializable</remarks>
		[NonSerialized]
		protected IForceDetectChanges _ForceDetectChanges;

		public PFPurchaseQuoteProperty()
		{
			_PurchaseQuote = null;
		}

		/// <summary>
		/// EF Core can supply the lazy loader through this constructor. _ForceDetectChanges stays
		/// null until SetServices runs, so until then setters raise events but trigger no change
		/// detection.
		/// </summary>
		public PFPurchaseQuoteProperty(ILazyLoader lazyLoader, ILoadInvoker loadInvoker)
			: this()
		{
			_LazyLoader = lazyLoader;
			_LoadInvoker = loadInvoker;
		}

		[Mapped]
		[Key]
		[Column("RecordID")]
		public int RecordID // RecordID (Primary key)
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
		public byte[] ChangeCtr // ChangeCtr
		{
			get { return _ChangeCtr; }
			set
			{
				// Arrays are compared by reference, so assigning a new array with the same bytes
				// still counts as a change.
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
		public int Type // Type
		{
			get { return _Type; }
			set
			{
				if (_Type != value)
				{
					SendPropertyChanging();
					_Type = value;
					SendPropertyChanged("Type");
					((IEntityServices)this).ForceDetectChanges();
				}
			}
		}

		[Mapped]
		[StringLength(255)]
		[Column("Name")]
		public string Name // Name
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
		public long? ValueLong // ValueLong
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
		[Column("ValueBool")]
		public bool? ValueBool // ValueBool
		{
			get { return _ValueBool; }
			set
			{
				if (_ValueBool != value)
				{
					SendPropertyChanging();
					_ValueBool = value;
					SendPropertyChanged("ValueBool");
					((IEntityServices)this).ForceDetectChanges();
				}
			}
		}

		[Mapped]
		[Column("ValueDateTime", TypeName = "datetime")]
		public DateTime? ValueDateTime // ValueDateTime
		{
			get { return _ValueDateTime; }
			set
			{
				if (_ValueDateTime != value)
				{
					// A null value skips the range check. A non-null value must fit the SQL
					// datetime range, 1753-01-01 to 9999-12-31. For example, DateTime.MinValue
					// (year 1) throws here before any event is raised, so the field keeps its old
					// value.
					if (value.HasValue)
					{
						if (value.Value < SqlDateTime.MinValue.Value || value.Value > SqlDateTime.MaxValue.Value)
						{
							throw new HuxleyDataException(ExceptionCodes.DateInvalidDate, "Invalid Date", value);
						}
					}
					SendPropertyChanging();
					_ValueDateTime = value;
					SendPropertyChanged("ValueDateTime");
					((IEntityServices)this).ForceDetectChanges();
				}
			}
		}

		[Mapped]
		[Column("ValueFloat")]
		public double? ValueFloat // ValueFloat
		{
			get { return _ValueFloat; }
			set
			{
				// Lifted comparison treats NaN as unequal to NaN, so assigning NaN again still
				// raises both events.
				if (_ValueFloat != value)
				{
					SendPropertyChanging();
					_ValueFloat = value;
					SendPropertyChanged("ValueFloat");
					((IEntityServices)this).ForceDetectChanges();
				}
			}
		}

		[Mapped]
		[Column("ValueInt")]
		public int? ValueInt // ValueInt
		{
			get { return _ValueInt; }
			set
			{
				if (_ValueInt != value)
				{
					SendPropertyChanging();
					_ValueInt = value;
					SendPropertyChanged("ValueInt");
					((IEntityServices)this).ForceDetectChanges();
				}
			}
		}

		[Mapped]
		[StringLength(255)]
		[Column("ValueString")]
		public string ValueString // ValueString
		{
			get { return _ValueString; }
			set
			{
				if (_ValueString != value)
				{
					SendPropertyChanging();
					_ValueString = value;
					SendPropertyChanged("ValueString");
					((IEntityServices)this).ForceDetectChanges();
				}
			}
		}

		[Mapped]
		[Column("PurchaseQuoteId")]
		public int PurchaseQuoteId // PurchaseQuoteId
		{
			get { return _PurchaseQuoteId; }
			set
			{
				if (_PurchaseQuoteId != value)
				{
					SendPropertyChanging();
					_PurchaseQuoteId = value;
					SendPropertyChanged("PurchaseQuoteId");
					((IEntityServices)this).ForceDetectChanges();
				}
			}
		}

		[Mapped]
		public PFPurchaseQuote PurchaseQuote
		{
			get
			{
				// The lazy loader fills _PurchaseQuote first, and then the load invoker receives
				// the loaded value.
				_LazyLoader?.Load(this, nameof(PurchaseQuote));
				_LoadInvoker?.Invoke(_PurchaseQuote);
				return _PurchaseQuote;
			}
			set
			{
				PFPurchaseQuote oldValue = _PurchaseQuote;
				if (oldValue != value)
				{
					SendPropertyChanging();
					// The old parent is detached before the new one is attached, so this entity is
					// removed from the old collection and added to the new one.
					if (oldValue != null)
					{
						_PurchaseQuote = null;
						oldValue.PurchaseQuoteProperty.Remove(this);
					}
					_PurchaseQuote = value;
					if (value != null)
					{
						value.PurchaseQuoteProperty.Add(this);
						// The foreign key is copied from the parent's RealId, its RecordID. A
						// parent not yet saved, with RecordID 0, gives a key of 0.
						_PurchaseQuoteId = ((IEntityServices) value).RealId;
					}
					else
					{
						// Clearing the parent sets the key to 0. The key is written to the field
						// directly, so only the "PurchaseQuote" change notification is raised, not
						// "PurchaseQuoteId".
						_PurchaseQuoteId = default(int);
					}
					SendPropertyChanged("PurchaseQuote");
					((IEntityServices)this).ForceDetectChanges();
				}
			}
		}	

        /// <summary>
        /// Returns this row's primary key. Child entities read it to fill their foreign key, as
        /// PurchaseQuote's setter does with its parent.
        /// </summary>
        int IEntityServices.RealId
		{
			get { return _RecordID; }
		}

		/// <summary>
		/// One shared instance with an empty property name is reused for every PropertyChanging
		/// notification, so handlers cannot tell which property is about to change.
		/// </summary>
		private static PropertyChangingEventArgs emptyChangingEventArgs = new System.ComponentModel.PropertyChangingEventArgs(String.Empty);

		[field: NonSerialized]
		public event PropertyChangingEventHandler PropertyChanging;
		[field: NonSerialized]
		public event PropertyChangedEventHandler PropertyChanged;
		/// <summary>
		/// Raises the PropertyChanging event 
		/// </summary>
		protected virtual void SendPropertyChanging()
		{
			// The events are null when nothing has subscribed, including after deserialization,
			// because their backing fields are not serialized.
			if ((PropertyChanging != null))
			{
				PropertyChanging(this, emptyChangingEventArgs);
			}
		}
		/// <summary>
		/// Raises the PropertyChanged event 
		/// </summary>
		/// <param name="propertyName">Name of the property which has changed</param>
		protected virtual void SendPropertyChanged(string propertyName)
		{
			if ((PropertyChanged != null))
			{
				PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
			}
		}

		void IEntityServices.SetServices(Func<ILazyLoader> lazyLoader, Func<ILoadInvoker> loadInvoker, Func<IForceDetectChanges> forceDetectChanges)
		{
			// Only missing services are filled, so services passed to the constructor are kept.
			// Each factory is called only when its field is null.
			if (_LazyLoader == null) _LazyLoader = lazyLoader.Invoke();
			if (_LoadInvoker == null) _LoadInvoker = loadInvoker.Invoke();
			if (_ForceDetectChanges == null) _ForceDetectChanges = forceDetectChanges.Invoke();
		}

		void IEntityServices.ClearServices()
		{
			// After this, the PurchaseQuote getter loads nothing and setters trigger no change
			// detection.
			_LazyLoader = null;
			_LoadInvoker = null;
			_ForceDetectChanges = null;
		}

		void IEntityServices.ForceDetectChanges()
		{
			// Does nothing when no service is attached.
			_ForceDetectChanges?.ForceDetectChanges();
		}

		void IEntityServices.ResetEntityId()
		{
			// Resets the key without raising events or running change detection, unlike the
			// RecordID setter.
			_RecordID = default(int);
		}
	}
}
