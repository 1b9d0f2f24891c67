/*
 * Extends the financial sale order line with a quantity, a unit of measure, unit prices (plain and
 * tax-inclusive, local and foreign), a percent discount, and links to a location and an item.
 * Every setter uses the inherited pipeline: return if unchanged, otherwise check, notify changing,
 * store, notify changed and force change detection. The Location setter moves this line between
 * locations' SaleOrderLine collections. The Item setter uses items' SaleOrderItemLine collections
 * instead, and both copy the parent's RealId into their id field. The constructor sets
 * discriminator 8, which is in the financial line's type list.
 */
namespace VALNEVIK.Huxley.Presentation.Entities.EF
{
	using System;
	using System.Collections.Generic;
	using System.ComponentModel.DataAnnotations;
	using System.ComponentModel.DataAnnotations.Schema;
	using System.Data.SqlTypes;

	using VALNEVIK.Huxley.API;
	using VALNEVIK.Huxley.Utilities;
	using VALNEVIK.Huxley.Utilities.Context;

	using Microsoft.EntityFrameworkCore.Infrastructure;

	[Serializable]
	public class PSaleOrderItemLine : PSaleOrderFinancialLine
	{
		/// <summary>
		/// By the time this runs, the base has already cleared Account, Job and TaxTransaction and
		/// set 4. This constructor clears the two item links and overwrites the discriminator with
		/// 8.
		/// </summary>
		public PSaleOrderItemLine() : base()
		{
			_Location = null;
			_Item = null;
			_Type = 8;
		}
		/// <summary>
		/// Calls the parameterless constructor first so the discriminator and the cleared links are
		/// in place before the loaders are stored.
		/// </summary>
		public PSaleOrderItemLine(ILazyLoader lazyLoader, ILoadInvoker loadInvoker) : this()
		{
			_LazyLoader = lazyLoader;
			_LoadInvoker = loadInvoker;
		}
		#region Primitive Properties
	
		[Mapped]
		[Column("UnitCount")]
		public Decimal UnitCount
		{
			get { return _UnitCount; }
			set
			{
				Decimal oldValue = _UnitCount;
				Decimal newValue = value;
				
				// The unit count cannot be null, so every change is checked. A count of 2.5
				// passes, while 10,000,000,000,000 exceeds the 13 integer digits that precision 19
				// with scale 6 allows, so it throws HuxleyDataException and keeps the old count.
				if( oldValue != newValue )
				{
				
				try
				{
					SqlDecimal.ConvertToPrecScale( new SqlDecimal( value ), 19, 6 );
				}
				catch(Exception e)
				{
					throw new HuxleyDataException( ExceptionCodes.HuxleyDataException, e );
				}
					SendPropertyChanging();
					_UnitCount = value;
					SendPropertyChanged("UnitCount");
					((IEntityServices)this).ForceDetectChanges();
				}
			}
		}
		private Decimal _UnitCount;
	
		[Mapped]
		[Column("UnitOfMeasure"), StringLength(5)]
		public String UnitOfMeasure
		{
			get { return _UnitOfMeasure; }
			set
			{
				String oldValue = _UnitOfMeasure;
				String newValue = value;
				
				// String inequality compares contents, so assigning an equal string raises
				// nothing. The setter itself does not check the declared limit of 5 characters, so
				// it stores null or longer strings as given.
				if( oldValue != newValue )
				{
					SendPropertyChanging();
					_UnitOfMeasure = value;
					SendPropertyChanged("UnitOfMeasure");
					((IEntityServices)this).ForceDetectChanges();
				}
			}
		}
		private String _UnitOfMeasure;
	
		[Mapped]
		[Column("UnitAmount")]
		public Decimal UnitAmount
		{
			get { return _UnitAmount; }
			set
			{
				Decimal oldValue = _UnitAmount;
				Decimal newValue = value;
				
				if( oldValue != newValue )
				{
				
				try
				{
					SqlDecimal.ConvertToPrecScale( new SqlDecimal( value ), 19, 6 );
				}
				catch(Exception e)
				{
					throw new HuxleyDataException( ExceptionCodes.HuxleyDataException, e );
				}
					SendPropertyChanging();
					_UnitAmount = value;
					SendPropertyChanged("UnitAmount");
					((IEntityServices)this).ForceDetectChanges();
				}
			}
		}
		private Decimal _UnitAmount;
	
		[Mapped]
		[Column("UnitAmountForeign")]
		public Decimal? UnitAmountForeign
		{
			get { return _UnitAmountForeign; }
			set
			{
				Decimal? oldValue = _UnitAmountForeign;
				Decimal? newValue = value;
				
				// Null is stored without the precision check. Only non-null values go through the
				// conversion.
				if( oldValue != newValue )
				{
				if( value != null )
				{
					try
					{
						SqlDecimal.ConvertToPrecScale( new SqlDecimal( (Decimal)value ), 19, 6 );
					}
					catch(Exception e)
					{
						throw new HuxleyDataException( ExceptionCodes.HuxleyDataException, e );
					}
				}
					SendPropertyChanging();
					_UnitAmountForeign = value;
					SendPropertyChanged("UnitAmountForeign");
					((IEntityServices)this).ForceDetectChanges();
				}
			}
		}
		private Decimal? _UnitAmountForeign;
	
		[Mapped]
		[Column("PercentDiscount")]
		public Decimal PercentDiscount
		{
			get { return _PercentDiscount; }
			set
			{
				Decimal oldValue = _PercentDiscount;
				Decimal newValue = value;
				
				// Only the precision and scale are checked, and the setter imposes no percentage
				// range. So 150 or -5 are stored, while a 14-digit integer part throws.
				if( oldValue != newValue )
				{
				
				try
				{
					SqlDecimal.ConvertToPrecScale( new SqlDecimal( value ), 19, 6 );
				}
				catch(Exception e)
				{
					throw new HuxleyDataException( ExceptionCodes.HuxleyDataException, e );
				}
					SendPropertyChanging();
					_PercentDiscount = value;
					SendPropertyChanged("PercentDiscount");
					((IEntityServices)this).ForceDetectChanges();
				}
			}
		}
		private Decimal _PercentDiscount;
	
		[Mapped]
		[Column("ItemId")]
		public Int32? ItemId
		{
			get { return _ItemId; }
			// Changes only the id. _Item and the item's SaleOrderItemLine collection are
			// unaffected, whereas the Item setter writes this id itself.
			set
			{
				Int32? oldValue = _ItemId;
				Int32? newValue = value;
				
				if( oldValue != newValue )
				{
					SendPropertyChanging();
					_ItemId = value;
					SendPropertyChanged("ItemId");
					((IEntityServices)this).ForceDetectChanges();
				}
			}
		}
		private Int32? _ItemId;
	
		[Mapped]
		[Column("LocationId")]
		public Int32? LocationId
		{
			get { return _LocationId; }
			set
			{
				Int32? oldValue = _LocationId;
				Int32? newValue = value;
				
				if( oldValue != newValue )
				{
					SendPropertyChanging();
					_LocationId = value;
					SendPropertyChanged("LocationId");
					((IEntityServices)this).ForceDetectChanges();
				}
			}
		}
		private Int32? _LocationId;
	
		[Mapped]
		[Column("UnitAmountInclusive")]
		public Decimal? UnitAmountInclusive
		{
			get { return _UnitAmountInclusive; }
			set
			{
				Decimal? oldValue = _UnitAmountInclusive;
				Decimal? newValue = value;
				
				// The inclusive unit amount and its foreign twin below both accept null unchecked
				// and test any value against precision 19, scale 6.
				if( oldValue != newValue )
				{
				if( value != null )
				{
					try
					{
						SqlDecimal.ConvertToPrecScale( new SqlDecimal( (Decimal)value ), 19, 6 );
					}
					catch(Exception e)
					{
						throw new HuxleyDataException( ExceptionCodes.HuxleyDataException, e );
					}
				}
					SendPropertyChanging();
					_UnitAmountInclusive = value;
					SendPropertyChanged("UnitAmountInclusive");
					((IEntityServices)this).ForceDetectChanges();
				}
			}
		}
		private Decimal? _UnitAmountInclusive;
	
		[Mapped]
		[Column("UnitAmountInclusiveForeign")]
		public Decimal? UnitAmountInclusiveForeign
		{
			get { return _UnitAmountInclusiveForeign; }
			set
			{
				Decimal? oldValue = _UnitAmountInclusiveForeign;
				Decimal? newValue = value;
				
				if( oldValue != newValue )
				{
				if( value != null )
				{
					try
					{
						SqlDecimal.ConvertToPrecScale( new SqlDecimal( (Decimal)value ), 19, 6 );
					}
					catch(Exception e)
					{
						throw new HuxleyDataException( ExceptionCodes.HuxleyDataException, e );
					}
				}
					SendPropertyChanging();
					_UnitAmountInclusiveForeign = value;
					SendPropertyChanged("UnitAmountInclusiveForeign");
					((IEntityServices)this).ForceDetectChanges();
				}
			}
		}
		private Decimal? _UnitAmountInclusiveForeign;
		#endregion

		#region Complex Properties
		#region 1 to 0..1

		[Mapped]
		public PLocation Location
		{
			// The lazy loader fills _Location, and then the load invoker receives it. Both are
			// skipped on an entity built without loaders.
			get { _LazyLoader?.Load(this, "Location"); _LoadInvoker?.Invoke(_Location); return _Location; }
			set
			{
				PLocation oldValue = _Location;
				PLocation newValue = value;

				if (oldValue != newValue)
				{
					SendPropertyChanging();
					if (oldValue != null)
					{
						// Cleared before the old location's collection is changed, so code reached
						// through Remove already sees this line as detached.
						_Location = null;
						oldValue.SaleOrderLine.Remove( this );
					}
					_Location = value;
					if (value != null)
					{
						value.SaleOrderLine.Add( this );
						// Set directly, so LocationId raises no separate notice. A null location
						// clears the id.
						_LocationId = ((IEntityServices)value).RealId;
					}
					else
					{
						_LocationId = null;
					}
					SendPropertyChanged("Location");
					((IEntityServices)this).ForceDetectChanges();
				}
			}
		}
		private PLocation _Location;

		#endregion
		#region 1 to 0..1

		[Mapped]
		public PItem Item
		{
			get { _LazyLoader?.Load(this, "Item"); _LoadInvoker?.Invoke(_Item); return _Item; }
			set
			{
				PItem oldValue = _Item;
				PItem newValue = value;

				if (oldValue != newValue)
				{
					SendPropertyChanging();
					// Unlike the other links, this one uses the item's SaleOrderItemLine
					// collection rather than a SaleOrderLine collection, so a line is listed there
					// only while its Item points at that item.
					if (oldValue != null)
					{
						_Item = null;
						oldValue.SaleOrderItemLine.Remove( this );
					}
					_Item = value;
					if (value != null)
					{
						value.SaleOrderItemLine.Add( this );
						// Copies the item's RealId into the id field without an ItemId notice, and
						// clears it when the item is null.
						_ItemId = ((IEntityServices)value).RealId;
					}
					else
					{
						_ItemId = null;
					}
					SendPropertyChanged("Item");
					((IEntityServices)this).ForceDetectChanges();
				}
			}
		}
		private PItem _Item;

		#endregion
		#endregion

		/// <summary>
		/// Repeats the discriminator set by the constructor, so code can match item lines without
		/// creating one.
		/// </summary>
		[NonSerialized]
		public static int PSaleOrderItemLine_TypeId = 8;
	}
}
