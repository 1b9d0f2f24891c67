/*
 * Template version of the item line: a quantity, a unit of measure, plain and foreign unit
 * amounts, a discount percentage and optional PItem and PLocation links, with type code 13
 * replacing the 31 from PPurchaseEventFinancialLineTemplate. It has no inclusive amounts. Scalar
 * setters skip unchanged values and reject decimals outside SQL decimal(19,6) before notifying,
 * writing and forcing change detection. The Location and Item setters keep the
 * PurchaseEventItemLineTemplate collection on the other side and the id field in step, and the
 * getters call the injected loader first.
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
	public class PPurchaseEventItemLineTemplate : PPurchaseEventFinancialLineTemplate
	{
		private Nullable<decimal> _UnitCount;
		private string _UnitOfMeasure;
		private Nullable<decimal> _UnitAmount;
		private Nullable<decimal> _UnitAmountForeign;
		private decimal _PercentDiscount;
		/// <summary>
		/// Also written by the Item and Location setters, which raise no separate id notice.
		/// </summary>
		private Nullable<int> _ItemId;
		private Nullable<int> _LocationId;
		private PLocation _Location;
		private PItem _Item;
		
		public PPurchaseEventItemLineTemplate()
		  : base()
		{
            // The references start null; _Type then overwrites the 31 set by the base constructor.
            _Location = null;
            _Item = null;
            _Type = PPurchaseEventItemLineTemplate_TypeId;
		}

        /// <summary>
        /// Chains to this() so the code and nulls are set first; with the parameterless constructor
        /// both loaders stay null and the getters just return the fields.
        /// </summary>
        public PPurchaseEventItemLineTemplate(ILazyLoader lazyLoader, ILoadInvoker loadInvoker) : this()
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
                // Lifted comparison: null against null is no change, and decimal equality ignores
                // scale, so 2.0 replaced by 2.00 leaves 2.0 stored.
                if (_UnitCount != value)
                {
					// Check only; the result is discarded. At scale 6 only 13 digits fit before
					// the point, so a 14-digit quantity throws HuxleyDataException and nothing is
					// notified or written; null is not checked.
					try { if (value != null) SqlDecimal.ConvertToPrecScale(new SqlDecimal((decimal)value), 19, 6); }
					catch (Exception exception) { throw new HuxleyDataException(ExceptionCodes.CannotChangeValueOfPropertyDueToBusinessRulesFailure, exception); }						
    				// Changing goes out while the old value is still in the field, changed after
    				// the write.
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
                // No length check in the setter; the [StringLength(5)] limit acts only where
                // annotations are evaluated.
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
					// Same decimal(19,6) rule as UnitCount.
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
					// Same rule; on failure the old value stays.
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
                // Not nullable, so every new value, including 0, is checked.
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
                // Writes only the id; _Item is not touched here.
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
                // Writes only the id; _Location is not touched here.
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
		public PLocation Location
		{
			get 
			{
				// Passes the navigation name so the loader can fill _Location; the invoker then
				// gets the field as it stands.
				_LazyLoader?.Load(this, "Location");
                _LoadInvoker?.Invoke(_Location);
				return _Location;
			} 
			set
			{
                var value_ = value;
				PLocation oldPPurchaseEventItemLineTemplate = _Location;
                // Identity comparison: assigning the same PLocation again does nothing.
                if (!ReferenceEquals(oldPPurchaseEventItemLineTemplate, value_))
                {
					SendPropertyChanging();
					if (oldPPurchaseEventItemLineTemplate != null)
					{
						// Cleared before the old location's Remove runs, so _Location reads null
						// during that call.
						_Location = null;
						oldPPurchaseEventItemLineTemplate.PurchaseEventItemLineTemplate.Remove(this);
					}
                   	_Location = value_;
                   	if(value_ != null)
                   	{
                   		// This template joins the new location's PurchaseEventItemLineTemplate
                   		// collection, and _LocationId takes its RealId without a LocationId
                   		// notice.
                   		value_.PurchaseEventItemLineTemplate.Add(this);
						_LocationId = ((IEntityServices)value_).RealId;
					}
					else
					{
						// A null location also clears the id.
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
				_LazyLoader?.Load(this, "Item");
                _LoadInvoker?.Invoke(_Item);
				return _Item;
			} 
			set
			{
                var value_ = value;
				PItem oldPPurchaseEventItemLineTemplate = _Item;
                // Same steps as Location; PItem's reverse collection has the same name,
                // PurchaseEventItemLineTemplate.
                if (!ReferenceEquals(oldPPurchaseEventItemLineTemplate, value_))
                {
					SendPropertyChanging();
					if (oldPPurchaseEventItemLineTemplate != null)
					{
						_Item = null;
						oldPPurchaseEventItemLineTemplate.PurchaseEventItemLineTemplate.Remove(this);
					}
                   	_Item = value_;
                   	if(value_ != null)
                   	{
                   		// Example: switching from item A to item B moves this template from A's
                   		// collection to B's and copies B's RealId into _ItemId.
                   		value_.PurchaseEventItemLineTemplate.Add(this);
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
		/// PPurchaseEventItemLine stamps the same 13; it is also listed in
		/// PPurchaseEventFinancialLineTemplate_TypeIds.
		/// </summary>
		[NonSerialized]
		public static int PPurchaseEventItemLineTemplate_TypeId = 13;
	}
}
