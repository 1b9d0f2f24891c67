/*
 * Maps one row of the SaleQuoteProperty table to an Entity Framework Core entity: a named, typed
 * property of a PFSaleQuote whose value sits in one of several nullable value columns. Each mapped
 * setter does nothing when the value is unchanged; otherwise it raises PropertyChanging, stores
 * the value, raises PropertyChanged with the property name, then asks the injected
 * change-detection service to run. Lazy loading, the load invoker and forced detection come from
 * services set by the constructor or SetServices and are skipped while null. Setting SaleQuote
 * also keeps the parent's SaleQuoteProperty collection and the SaleQuoteId key in step.
 */
using Microsoft.EntityFrameworkCore.Infrastructure;
using VALNEVIK.Huxley.API;
using VALNEVIK.Huxley.Utilities.Context;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using System.Data.SqlTypes;

namespace VALNEVIK.Huxley.Presentation.Flat.Entities.EF
{
	[Serializable]
	[Table("SaleQuoteProperty")]
	public class PFSaleQuoteProperty : IEFFlatPresentationEntity, IEntity, INotifyPropertyChanging, INotifyPropertyChanged, IEntityServices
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
		private int _SaleQuoteId;
		private PFSaleQuote _SaleQuote;

		/// <summary>
		/// The service fields are left out of serialization, so a deserialized instance has none of
		/// them until SetServices is called.
		/// </summary>
		[NonSerialized]
		protected ILazyLoader _LazyLoader;

		[NonSerialized]
		protected ILoadInvoker _LoadInvoker;

		[NonSerialized]
		protected IForceDetectChanges _ForceDetectChanges;

		public PFSaleQuoteProperty()
		{
			_SaleQuote = null;
		}

		/// <summary>
		/// Only the loader and invoker come from here; _ForceDetectChanges stays null until
		/// SetServices supplies it.
		/// </summary>
		public PFSaleQuoteProperty(ILazyLoader lazyLoader, ILoadInvoker loadInvoker)
			: this()
		{
			_LazyLoader = lazyLoader;
			_LoadInvoker = loadInvoker;
		}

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
			get
			{
				return _ChangeCtr;
			}
			set
			{
				// Arrays compare by reference here, so assigning a new array with identical bytes
				// still counts as a change and raises both events.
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
			get
			{
				return _Type;
			}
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

		[StringLength(255)]
		[Mapped]
		[Column("Name")]
		public string Name
		{
			get
			{
				return _Name;
			}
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
		public long? ValueLong
		{
			get
			{
				return _ValueLong;
			}
			set
			{
				long? num = _ValueLong;
				long? num2 = value;
				// Treated as equal only when both are null or both hold the same number; null
				// versus 0 gives equal defaults but different HasValue, so it counts as a change.
				if (!(num.GetValueOrDefault() == num2.GetValueOrDefault() & num.HasValue == num2.HasValue))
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
		public bool? ValueBool
		{
			get
			{
				return _ValueBool;
			}
			set
			{
				bool? valueBool = _ValueBool;
				bool? valueBool2 = value;
				if (!(valueBool.GetValueOrDefault() == valueBool2.GetValueOrDefault() & valueBool.HasValue == valueBool2.HasValue))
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
		public DateTime? ValueDateTime
		{
			get
			{
				return _ValueDateTime;
			}
			set
			{
				DateTime? valueDateTime = _ValueDateTime;
				DateTime? valueDateTime2 = value;
				// A change is either a switch between null and a value, or two values that differ.
				if ((valueDateTime.HasValue != valueDateTime2.HasValue) || (valueDateTime.HasValue && (valueDateTime.GetValueOrDefault() != valueDateTime2.GetValueOrDefault())))
				{
					if (value.HasValue)
					{
						// Rejects values outside the SQL Server datetime range, for example
						// DateTime.MinValue, by throwing HuxleyDataException; null skips the
						// check. The check comes before SendPropertyChanging, so a rejected value
						// raises no events and leaves the field as it was.
						if (value.Value < (DateTime)SqlDateTime.MinValue || value.Value > (DateTime)SqlDateTime.MaxValue)
						{
							throw new HuxleyDataException(ExceptionCodes.InvalidDate, "Invalid Date", new object[] { value });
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
		public double? ValueFloat
		{
			get
			{
				return _ValueFloat;
			}
			set
			{
				double? num = _ValueFloat;
				double? num2 = value;
				// Because NaN never equals NaN, assigning NaN when the field already holds NaN
				// still counts as a change.
				if (!(num.GetValueOrDefault() == num2.GetValueOrDefault() & num.HasValue == num2.HasValue))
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
		public int? ValueInt
		{
			get
			{
				return _ValueInt;
			}
			set
			{
				int? num = _ValueInt;
				int? num2 = value;
				if (!(num.GetValueOrDefault() == num2.GetValueOrDefault() & num.HasValue == num2.HasValue))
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
		public string ValueString
		{
			get
			{
				return _ValueString;
			}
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
		[Column("SaleQuoteId")]
		public int SaleQuoteId
		{
			get
			{
				return _SaleQuoteId;
			}
			set
			{
				if (_SaleQuoteId != value)
				{
					SendPropertyChanging();
					_SaleQuoteId = value;
					SendPropertyChanged("SaleQuoteId");
					((IEntityServices)this).ForceDetectChanges();
				}
			}
		}

		[Mapped]
		public PFSaleQuote SaleQuote
		{
			get
			{
				// Every read asks the lazy loader to load the navigation, then hands the current
				// value to the invoker; both calls are skipped when their service is null.
				_LazyLoader?.Load(this, "SaleQuote");
				_LoadInvoker?.Invoke(_SaleQuote);
				return _SaleQuote;
			}
			set
			{
				PFSaleQuote sale = _SaleQuote;
				// Reference comparison, so any equality overloads on PFSaleQuote play no part.
				if ((object)sale != (object)value)
				{
					SendPropertyChanging();
					if (sale != null)
					{
						// The field is cleared before removing this entity from the old parent's
						// collection, so during that Remove it no longer points at the old parent.
						_SaleQuote = null;
						sale.SaleQuoteProperty.Remove(this);
					}
					_SaleQuote = value;
					if (value != null)
					{
						value.SaleQuoteProperty.Add(this);
						// The key is taken from the parent's RealId, its RecordID, so a parent
						// whose RecordID is still 0 gives SaleQuoteId 0. The field is written
						// directly, raising no SaleQuoteId events.
						_SaleQuoteId = ((IEntityServices)value).RealId;
					}
					else
					{
						_SaleQuoteId = 0;
					}
					SendPropertyChanged("SaleQuote");
					((IEntityServices)this).ForceDetectChanges();
				}
			}
		}

		/// <summary>
		/// One shared instance with an empty name, so PropertyChanging listeners learn that
		/// something is changing but not which property.
		/// </summary>
		private static PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs(string.Empty);

		[field: NonSerialized]
		public event PropertyChangingEventHandler PropertyChanging;

		[field: NonSerialized]
		public event PropertyChangedEventHandler PropertyChanged;

		protected virtual void SendPropertyChanging()
		{
			PropertyChanging?.Invoke(this, emptyChangingEventArgs);
		}

		protected virtual void SendPropertyChanged(String propertyName)
		{
			PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(propertyName));
		}

		/// <summary>
		/// Children read this when they attach to a parent, as the SaleQuote setter does here with
		/// its parent.
		/// </summary>
		int IEntityServices.RealId { get { return _RecordID; } }

		void IEntityServices.SetServices(Func<ILazyLoader> lazyLoader, Func<ILoadInvoker> loadInvoker, Func<IForceDetectChanges> forceDetectChanges)
		{
			// Existing services are kept; each factory is called only when its field is still
			// null.
			_LazyLoader = _LazyLoader ?? lazyLoader();
			_LoadInvoker = _LoadInvoker ?? loadInvoker();
			_ForceDetectChanges = _ForceDetectChanges ?? forceDetectChanges();
		}

		void IEntityServices.ClearServices()
		{
			// After this, lazy loading, the invoker and forced change detection are all skipped
			// until SetServices is called again.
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
			// Writes the field directly, so no events or change detection run, and SaleQuoteId and
			// SaleQuote are left as they are.
			_RecordID = 0;
		}
	}
}
