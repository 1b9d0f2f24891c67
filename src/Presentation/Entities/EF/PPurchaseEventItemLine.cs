/*
 * Financial line for an item: it holds a quantity, a unit of measure, unit amounts in plain,
 * foreign and inclusive forms, a discount percentage and optional links to a PItem and a
 * PLocation, and stamps type code 13. Every scalar setter returns early on an unchanged value and
 * rejects decimals that do not fit SQL decimal(19,6) before any state changes. It then sends a
 * changing notice, writes the field, sends a changed notice and forces change detection. The Item
 * and Location setters also update the other side's collection and the matching id, and their
 * getters ask the injected loader first.
 */
using VALNEVIK.Huxley.Utilities.Context;
using System;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using Microsoft.EntityFrameworkCore.Infrastructure;
using System.Data.SqlTypes;
using System.Collections.Generic;
using VALNEVIK.Huxley.API;
using Microsoft.EntityFrameworkCore.ChangeTracking;



namespace VALNEVIK.Huxley.Presentation.Entities.EF
{
	[Serializable]
	public class PPurchaseEventItemLine : PPurchaseEventFinancialLine
	{
		private Nullable<decimal> _UnitCount;
		private string _UnitOfMeasure;
		private Nullable<decimal> _UnitAmount;
		private Nullable<decimal> _UnitAmountForeign;
		private decimal _PercentDiscount;
		/// <summary>
		/// Written by their own setters and also, without a separate notice, by the Item and
		/// Location setters.
		/// </summary>
		private Nullable<int> _ItemId;
		private Nullable<int> _LocationId;
		private Nullable<decimal> _UnitAmountInclusive;
		private Nullable<decimal> _UnitAmountInclusiveForeign;
		private PLocation _Location;
		private PItem _Item;
		
		public PPurchaseEventItemLine()
		  : base()
		{
            // The references start null; _Type then replaces the 84 set by
            // PPurchaseEventFinancialLine.
            _Location = null;
            _Item = null;
            _Type = PPurchaseEventItemLine_TypeId;
		}

        /// <summary>
        /// Chains to this() so the code and null references are set first; with the parameterless
        /// constructor both loaders stay null and the Item and Location getters just return the
        /// fields.
        /// </summary>
        public PPurchaseEventItemLine(ILazyLoader lazyLoader, ILoadInvoker loadInvoker) : this()
        {
            _LazyLoader = lazyLoader;
            _LoadInvoker = loadInvoker;
        }
         
        [Mapped]
		[Column("UnitCount")]
		public Nullable<decimal> UnitCount
		{
			get { return _UnitCount; } 
			set
			{
                // Lifted comparison: null to null is no change, null to 0 is a change, and because
                // decimal equality ignores scale, replacing 1.0 with 1.00 counts as unchanged and
                // 1.0 is kept.
                if (_UnitCount != value)
                {
					// Check only, the converted result is discarded and the field gets the value
					// as passed. Precision 19 with scale 6 leaves 13 digits before the point, so
					// 10000000000000 (14 digits) makes the conversion throw and the setter throws
					// HuxleyDataException before any notice or write; null skips the check.
					try { if (value != null) SqlDecimal.ConvertToPrecScale(new SqlDecimal((decimal)value), 19, 6); }
					catch (Exception exception) { throw new HuxleyDataException(ExceptionCodes.CannotChangeValueOfPropertyDueToBusinessRulesFailure, exception); }						
    				// Changing is sent while the field still holds the old value, changed once it
    				// holds the new one.
    				SendPropertyChanging();
                    _UnitCount = value;
				    SendPropertyChanged("UnitCount");
					((IEntityServices)this).ForceDetectChanges();
                }
			} 
		}


		[Mapped]
		[StringLength(5)]
		[Column("UnitOfMeasure")]
		public string UnitOfMeasure
		{
			get { return _UnitOfMeasure; } 
			set
			{
                // Value equality on strings; this setter does not check length, the five-character
                // limit from [StringLength(5)] applies only where annotations are evaluated.
                if (_UnitOfMeasure != value)
                {
    				SendPropertyChanging();
                    _UnitOfMeasure = value;
				    SendPropertyChanged("UnitOfMeasure");
					((IEntityServices)this).ForceDetectChanges();
                }
			} 
		}


		[Mapped]
		[Column("UnitAmount")]
		public Nullable<decimal> UnitAmount
		{
			get { return _UnitAmount; } 
			set
			{
                if (_UnitAmount != value)
                {
					// Same 13-integer-digit rule as UnitCount, with null passing unchecked.
					try { if (value != null) SqlDecimal.ConvertToPrecScale(new SqlDecimal((decimal)value), 19, 6); }
					catch (Exception exception) { throw new HuxleyDataException(ExceptionCodes.CannotChangeValueOfPropertyDueToBusinessRulesFailure, exception); }						
    				SendPropertyChanging();
                    _UnitAmount = value;
				    SendPropertyChanged("UnitAmount");
					((IEntityServices)this).ForceDetectChanges();
                }
			} 
		}


		[Mapped]
		[Column("UnitAmountForeign")]
		public Nullable<decimal> UnitAmountForeign
		{
			get { return _UnitAmountForeign; } 
			set
			{
                if (_UnitAmountForeign != value)
                {
					// Same range check; a failure leaves the old foreign amount in place.
					try { if (value != null) SqlDecimal.ConvertToPrecScale(new SqlDecimal((decimal)value), 19, 6); }
					catch (Exception exception) { throw new HuxleyDataException(ExceptionCodes.CannotChangeValueOfPropertyDueToBusinessRulesFailure, exception); }						
    				SendPropertyChanging();
                    _UnitAmountForeign = value;
				    SendPropertyChanged("UnitAmountForeign");
					((IEntityServices)this).ForceDetectChanges();
                }
			} 
		}


		[Mapped]
		[Column("PercentDiscount")]
		public decimal PercentDiscount
		{
			get { return _PercentDiscount; } 
			set
			{
                // Not nullable, so every new value is range-checked, 0 included.
                if (_PercentDiscount != value)
                {
					try { SqlDecimal.ConvertToPrecScale(new SqlDecimal(value), 19, 6); }
					catch (Exception exception) { throw new HuxleyDataException(ExceptionCodes.CannotChangeValueOfPropertyDueToBusinessRulesFailure, exception); }						
    				SendPropertyChanging();
                    _PercentDiscount = value;
				    SendPropertyChanged("PercentDiscount");
					((IEntityServices)this).ForceDetectChanges();
                }
			} 
		}


		[Mapped]
		[Column("ItemId")]
		public Nullable<int> ItemId
		{
			get { return _ItemId; } 
			set
			{
                // Writes only the id; this setter does not touch _Item.
                if (_ItemId != value)
                {
    				SendPropertyChanging();
                    _ItemId = value;
				    SendPropertyChanged("ItemId");
					((IEntityServices)this).ForceDetectChanges();
                }
			} 
		}


		[Mapped]
		[Column("LocationId")]
		public Nullable<int> LocationId
		{
			get { return _LocationId; } 
			set
			{
                // Writes only the id; this setter does not touch _Location.
                if (_LocationId != value)
                {
    				SendPropertyChanging();
                    _LocationId = value;
				    SendPropertyChanged("LocationId");
					((IEntityServices)this).ForceDetectChanges();
                }
			} 
		}


		[Mapped]
		[Column("UnitAmountInclusive")]
		public Nullable<decimal> UnitAmountInclusive
		{
			get { return _UnitAmountInclusive; } 
			set
			{
                if (_UnitAmountInclusive != value)
                {
					// Same decimal(19,6) check as the other amounts.
					try { if (value != null) SqlDecimal.ConvertToPrecScale(new SqlDecimal((decimal)value), 19, 6); }
					catch (Exception exception) { throw new HuxleyDataException(ExceptionCodes.CannotChangeValueOfPropertyDueToBusinessRulesFailure, exception); }						
    				SendPropertyChanging();
                    _UnitAmountInclusive = value;
				    SendPropertyChanged("UnitAmountInclusive");
					((IEntityServices)this).ForceDetectChanges();
                }
			} 
		}


		[Mapped]
		[Column("UnitAmountInclusiveForeign")]
		public Nullable<decimal> UnitAmountInclusiveForeign
		{
			get { return _UnitAmountInclusiveForeign; } 
			set
			{
                if (_UnitAmountInclusiveForeign != value)
                {
					// Same check; nothing is notified or stored if it throws.
					try { if (value != null) SqlDecimal.ConvertToPrecScale(new SqlDecimal((decimal)value), 19, 6); }
					catch (Exception exception) { throw new HuxleyDataException(ExceptionCodes.CannotChangeValueOfPropertyDueToBusinessRulesFailure, exception); }						
    				SendPropertyChanging();
                    _UnitAmountInclusiveForeign = value;
				    SendPropertyChanged("UnitAmountInclusiveForeign");
					((IEntityServices)this).ForceDetectChanges();
                }
			} 
		}


		[Mapped]
		public PLocation Location
		{
			get 
			{
				// The navigation name lets the loader fill _Location before it is read; the
				// invoker then gets the field as it stands, which may be null.
				_LazyLoader?.Load(this, "Location");
                _LoadInvoker?.Invoke(_Location);
				return _Location;
			} 
			set
			{
                var value_ = value;
				PLocation oldPPurchaseEventItemLine = _Location;
                // Reference identity, not Equals: reassigning the same PLocation does nothing and
                // raises no notices.
                if (!ReferenceEquals(oldPPurchaseEventItemLine, value_))
                {
					SendPropertyChanging();
					if (oldPPurchaseEventItemLine != null)
					{
						// Cleared before the old location's Remove runs, so reading _Location
						// during that call gives null rather than the old location.
						_Location = null;
						oldPPurchaseEventItemLine.PurchaseEventItemLines.Remove(this);
					}
                   	_Location = value_;
                   	if(value_ != null)
                   	{
                   		// Keeps both sides in step: this line joins the new location's collection,
                   		// and _LocationId takes its RealId directly, so no LocationId notice is
                   		// raised.
                   		value_.PurchaseEventItemLines.Add(this);
						_LocationId = ((IEntityServices)value_).RealId;
					}
					else
					{
						// Clearing the reference clears the id too.
						_LocationId = (int?)null;
					}
					SendPropertyChanged("Location");
					((IEntityServices)this).ForceDetectChanges();
				}
			} 
		}


		[Mapped]
		public PItem Item
		{
			get 
			{
				// Same lazy-load step as Location, for the Item navigation.
				_LazyLoader?.Load(this, "Item");
                _LoadInvoker?.Invoke(_Item);
				return _Item;
			} 
			set
			{
                var value_ = value;
				PItem oldPPurchaseEventItemLine = _Item;
                // Same sequence as Location; on PItem the reverse collection is
                // PurchaseEventItemLine.
                if (!ReferenceEquals(oldPPurchaseEventItemLine, value_))
                {
					SendPropertyChanging();
					if (oldPPurchaseEventItemLine != null)
					{
						_Item = null;
						oldPPurchaseEventItemLine.PurchaseEventItemLine.Remove(this);
					}
                   	_Item = value_;
                   	if(value_ != null)
                   	{
                   		// Example: moving from item A to item B removes this line from A's
                   		// PurchaseEventItemLine, adds it to B's, and copies B's RealId into
                   		// _ItemId.
                   		value_.PurchaseEventItemLine.Add(this);
						_ItemId = ((IEntityServices)value_).RealId;
					}
					else
					{
						_ItemId = (int?)null;
					}
					SendPropertyChanged("Item");
					((IEntityServices)this).ForceDetectChanges();
				}
			} 
		}
		
		/// <summary>
		/// PPurchaseEventItemLineTemplate stamps the same 13, and it is listed in
		/// PPurchaseEventFinancialLine_TypeIds.
		/// </summary>
		[NonSerialized]
		public static int PPurchaseEventItemLine_TypeId = 13;
	}
}
