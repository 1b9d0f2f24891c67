using System;
using Microsoft.EntityFrameworkCore.Infrastructure;
using VALNEVIK.Huxley.API;
using VALNEVIK.Huxley.Utilities.Context;
using System.ComponentModel.DataAnnotations.Schema;

namespace VALNEVIK.Huxley.Presentation.Entities.EF
{
	/// <summary>
	/// Line of a receive-item event: an item received into a location, optionally against a
	/// purchase order item line.
	/// </summary>
	[Serializable]
	public class PReceiveItemEventLine : PBusinessEventLine
	{
        /// <summary> Static CLR constructor. </summary>
        static PReceiveItemEventLine() { }
        #region Class Member Declarations
        /// <summary>
        /// Quantities and amounts are held as nullable decimals; null means no value was given, and
        /// each setter checks non-null values against a precision of 19 with scale 6 before storing
        /// them.
        /// </summary>
        private Nullable<decimal> _UnitCount;
		private Nullable<decimal> _UnitAmount;
		private Nullable<decimal> _UnitAmountForeign;
		private Nullable<int> _ItemId, _ParentBusinessEventId, _LocationId, _PurchaseOrderItemLineId;
		private Nullable<decimal> _UnitAmountInclusive;
		private Nullable<decimal> _UnitAmountInclusiveForeign;
		private PReceiveItemEvent _ReceiveItemEvent;
		private PLocation _Location;
		private PItem _Item;
		private PPurchaseOrderItemLine _PurchaseOrderItemLine;
		#endregion

		/// <summary>
		/// Initializes a new instance of the <see cref="PReceiveItemEventLine"/> class.
		/// </summary>
		public PReceiveItemEventLine()
		{
			_ReceiveItemEvent = null;
			_Location = null;
			_Item = null;
			_PurchaseOrderItemLine = null;
			// The type discriminator must equal PReceiveItemEventLine_TypeId; if one of
			// the two is changed without the other, rows and instances will disagree on the line's
			// kind.
			_Type = 27;
		}

        /// <summary>
        /// Used when the context builds the line with its services.
        /// </summary>
        public PReceiveItemEventLine(ILazyLoader lazyLoader, ILoadInvoker loadInvoker) : this()
        {
            // Both services may be null, in which case the navigation getters skip loading and
            // return whatever reference is already held.
            _LazyLoader = lazyLoader;
            _LoadInvoker = loadInvoker;
        }

		/// <summary>
		/// Property UnitCount. <br/>
		/// <br/><br/>Mapped to the 'PReceiveItemEventLine'.'UnitCount' field of type 'decimal' (Nullable).
		/// </summary>
		[Mapped]
		[Column("UnitCount")]
		public Nullable<decimal> UnitCount
		{
            get { return _UnitCount; }
            set 
			{
				// An equal value returns early, so no change events fire and change detection is
				// not forced.
				if ((_UnitCount != value))
				{
                    if (value != null)
                    {
                        // The conversion is used only to validate the value, and the result is
                        // discarded. A value with more than 13 integer digits fails and is
                        // rethrown as a precision error, while extra fractional digits are only
                        // truncated by the check and the untruncated value is still stored.
                        // Example: 1.1234567 passes, and 1.1234567 is kept.
                        try { var _tmp = System.Data.SqlTypes.SqlDecimal.ConvertToPrecScale(new System.Data.SqlTypes.SqlDecimal(value.Value), 19, 6); }
                        catch (Exception ex) { throw new VALNEVIK.Huxley.API.HuxleyDataException(ExceptionCodes.HDE10012_DataPrecisionExceed, ex); }
                    }

					// Changing is raised before the field is written and Changed after it, so
					// listeners see the old value first and the new value second.
					SendPropertyChanging();
					_UnitCount = value;
					SendPropertyChanged("UnitCount");
					((IEntityServices)this).ForceDetectChanges();
				}
			}
		}

		/// <summary>
		/// Property UnitAmount. <br/>
		/// <br/><br/>Mapped to the 'PReceiveItemEventLine'.'UnitAmount' field of type 'decimal' (Nullable).
		/// </summary>
		[Mapped]
		[Column("UnitAmount")]
		public Nullable<decimal> UnitAmount
		{
            get { return _UnitAmount; }
            set 
			{
				if ((_UnitAmount != value))
				{
                    if (value != null)
                    {
                        try { var _tmp = System.Data.SqlTypes.SqlDecimal.ConvertToPrecScale(new System.Data.SqlTypes.SqlDecimal(value.Value), 19, 6); }
                        catch (Exception ex) { throw new VALNEVIK.Huxley.API.HuxleyDataException(ExceptionCodes.HDE10012_DataPrecisionExceed, ex); }
                    }

					SendPropertyChanging();
					_UnitAmount = value;
					SendPropertyChanged("UnitAmount");
					((IEntityServices)this).ForceDetectChanges();
				}
			}
		}

		/// <summary>
		/// Property UnitAmountForeign. <br/>
		/// <br/><br/>Mapped to the 'PReceiveItemEventLine'.'UnitAmountForeign' field of type 'decimal' (Nullable).
		/// </summary>
		[Mapped]
		[Column("UnitAmountForeign")]
		public Nullable<decimal> UnitAmountForeign
		{
            get { return _UnitAmountForeign; }
            set 
			{
				if ((_UnitAmountForeign != value))
				{
                    if (value != null)
                    {
                        try { var _tmp = System.Data.SqlTypes.SqlDecimal.ConvertToPrecScale(new System.Data.SqlTypes.SqlDecimal(value.Value), 19, 6); }
                        catch (Exception ex) { throw new VALNEVIK.Huxley.API.HuxleyDataException(ExceptionCodes.HDE10012_DataPrecisionExceed, ex); }
                    }

					SendPropertyChanging();
					_UnitAmountForeign = value;
					SendPropertyChanged("UnitAmountForeign");
					((IEntityServices)this).ForceDetectChanges();
				}
			}
		}

		/// <summary>
		/// Property ItemId. <br/>
		/// <br/><br/>Mapped to the 'PReceiveItemEventLine'.'ItemId' field of type 'int' (Nullable).
		/// </summary>
		[Mapped]
		[Column("ItemId")]
		public Nullable<int> ItemId
		{
            get { return _ItemId; }
            set 
			{
				// Setting the key directly does not touch Item, so the key and the navigation can
				// point at different items until one of them is updated.
				if ((_ItemId != value))
				{
					SendPropertyChanging();
					_ItemId = value;
					SendPropertyChanged("ItemId");
					((IEntityServices)this).ForceDetectChanges();
				}
			}
		}

		/// <summary>
		/// Property ParentBusinessEventId. <br/>
		/// <br/><br/>Mapped to the 'PReceiveItemEventLine'.'ParentBusinessEventId' field of type 'int' (Nullable).
		/// </summary>
		[Mapped]
		[Column("ParentBusinessEventId")]
		public Nullable<int> ParentBusinessEventId
		{
            get { return _ParentBusinessEventId; }
            set 
			{
				if ((_ParentBusinessEventId != value))
				{
					SendPropertyChanging();
					_ParentBusinessEventId = value;
					SendPropertyChanged("ParentBusinessEventId");
					((IEntityServices)this).ForceDetectChanges();
				}
			}
		}

		/// <summary>
		/// Property LocationId. <br/>
		/// <br/><br/>Mapped to the 'PReceiveItemEventLine'.'LocationId' field of type 'int' (Nullable).
		/// </summary>
		[Mapped]
		[Column("LocationId")]
		public Nullable<int> LocationId
		{
            get { return _LocationId; }
            set 
			{
				if ((_LocationId != value))
				{
					SendPropertyChanging();
					_LocationId = value;
					SendPropertyChanged("LocationId");
					((IEntityServices)this).ForceDetectChanges();
				}
			}
		}


		/// <summary>
		/// Property PurchaseOrderItemLineId. <br/>
		/// <br/><br/>Mapped to the 'PReceiveItemEventLine'.'PurchaseOrderItemLineId' field of type 'int' (Nullable).
		/// </summary>
		[Mapped]
		[Column("PurchaseOrderItemLineId")]
		public Nullable<int> PurchaseOrderItemLineId
		{
            get { return _PurchaseOrderItemLineId; }
            set 
			{
				if ((_PurchaseOrderItemLineId != value))
				{
					SendPropertyChanging();
					_PurchaseOrderItemLineId = value;
					SendPropertyChanged("PurchaseOrderItemLineId");
					((IEntityServices)this).ForceDetectChanges();
				}
			}
		}

		/// <summary>
		/// Property UnitAmountInclusive. <br/>
		/// <br/><br/>Mapped to the 'PReceiveItemEventLine'.'UnitAmountInclusive' field of type 'decimal' (Nullable).
		/// </summary>
		[Mapped]
		[Column("UnitAmountInclusive")]
		public Nullable<decimal> UnitAmountInclusive
		{
            get { return _UnitAmountInclusive; }
            set 
			{
				if ((_UnitAmountInclusive != value))
				{
                    if (value != null)
                    {
                        try { var _tmp = System.Data.SqlTypes.SqlDecimal.ConvertToPrecScale(new System.Data.SqlTypes.SqlDecimal(value.Value), 19, 6); }
                        catch (Exception ex) { throw new VALNEVIK.Huxley.API.HuxleyDataException(ExceptionCodes.HDE10012_DataPrecisionExceed, ex); }
                    }

					SendPropertyChanging();
					_UnitAmountInclusive = value;
					SendPropertyChanged("UnitAmountInclusive");
					((IEntityServices)this).ForceDetectChanges();
				}
			}
		}

		/// <summary>
		/// Property UnitAmountInclusiveForeign. <br/>
		/// <br/><br/>Mapped to the 'PReceiveItemEventLine'.'UnitAmountInclusiveForeign' field of type 'decimal' (Nullable).
		/// </summary>
		[Mapped]
		[Column("UnitAmountInclusiveForeign")]
		public Nullable<decimal> UnitAmountInclusiveForeign
		{
            get { return _UnitAmountInclusiveForeign; }
            set 
			{
				if ((_UnitAmountInclusiveForeign != value))
				{
                    if (value != null)
                    {
                        try { var _tmp = System.Data.SqlTypes.SqlDecimal.ConvertToPrecScale(new System.Data.SqlTypes.SqlDecimal(value.Value), 19, 6); }
                        catch (Exception ex) { throw new VALNEVIK.Huxley.API.HuxleyDataException(ExceptionCodes.HDE10012_DataPrecisionExceed, ex); }
                    }

					SendPropertyChanging();
					_UnitAmountInclusiveForeign = value;
					SendPropertyChanged("UnitAmountInclusiveForeign");
					((IEntityServices)this).ForceDetectChanges();
				}
			}
		}

		/// <summary>
		/// Property ReceiveItemEvent. <br/>
		/// <br/><br/>Mapped to the 'PReceiveItemEventLine'.'ParentBusinessEventId' source field.
		/// </summary>
		[Mapped]
        public PReceiveItemEvent ReceiveItemEvent
        {
            get
            { 
                // The lazy loader fills the field from the context when it is first read; the
                // invoker is then given the result, which may still be null.
                _LazyLoader?.Load(this, nameof(ReceiveItemEvent));
                _LoadInvoker?.Invoke(_ReceiveItemEvent);
                return _ReceiveItemEvent;
            }
			set
			{
                // Only a different instance counts as a change, so assigning the same parent again
                // leaves both collections as they are.
                if (!ReferenceEquals(_ReceiveItemEvent, value))
                {
                    SendPropertyChanging();
                    var previousReceiveItemEvent = _ReceiveItemEvent;
                    if (previousReceiveItemEvent != null)
                    {
                        // The field is cleared before the line is removed from the old parent's
                        // collection, so any callback raised by that removal sees the link already
                        // broken.
                        _ReceiveItemEvent = null;
                        previousReceiveItemEvent.ReceiveItemEventLine.Remove(this);
                    }
                
                    _ReceiveItemEvent = value;
                    if (value != null)
                    {
                        // Adding the line to the new parent's collection keeps the two-way link in
                        // step, and the foreign key is taken from the parent's RealId. For an
                        // unsaved parent, that id is whatever RealId holds at this moment.
                        value.ReceiveItemEventLine.Add(this);
                        _ParentBusinessEventId = ((IEntityServices)value).RealId;
                    }
                    else
                    {
                        // Assigning null clears the foreign key too, which leaves the line without
                        // a parent event.
                        _ParentBusinessEventId = default(Nullable<int>);
                    }
                
					SendPropertyChanged("ReceiveItemEvent");
					((IEntityServices)this).ForceDetectChanges();
				}
			}
		}

		/// <summary>
		/// Property Location. <br/>
		/// <br/><br/>Mapped to the 'PReceiveItemEventLine'.'LocationId' source field.
		/// </summary>
		[Mapped]
        public PLocation Location
        {
            get
            { 
                _LazyLoader?.Load(this, nameof(Location));
                _LoadInvoker?.Invoke(_Location);
                return _Location;
            }
			set
			{
                // Location follows the same detach, attach and key-copy order as
                // ReceiveItemEvent, this time against the location's
                // ReceiveItemEventLines collection.
                if (!ReferenceEquals(_Location, value))
                {
                    SendPropertyChanging();
                    var previousLocation = _Location;
                    if (previousLocation != null)
                    {
                        _Location = null;
                        previousLocation.ReceiveItemEventLines.Remove(this);
                    }
                
                    _Location = value;
                    if (value != null)
                    {
                        value.ReceiveItemEventLines.Add(this);
                        _LocationId = ((IEntityServices)value).RealId;
                    }
                    else
                    {
                        _LocationId = default(Nullable<int>);
                    }
                
					SendPropertyChanged("Location");
					((IEntityServices)this).ForceDetectChanges();
				}
			}
		}

		/// <summary>
		/// Property Item. <br/>
		/// <br/><br/>Mapped to the 'PReceiveItemEventLine'.'ItemId' source field.
		/// </summary>
		[Mapped]
        public PItem Item
        {
            get
            { 
                _LazyLoader?.Load(this, nameof(Item));
                _LoadInvoker?.Invoke(_Item);
                return _Item;
            }
			set
			{
                // Item follows the same order against the item's ReceiveItemEventLine
                // collection, and ItemId becomes null once Item is cleared.
                if (!ReferenceEquals(_Item, value))
                {
                    SendPropertyChanging();
                    var previousItem = _Item;
                    if (previousItem != null)
                    {
                        _Item = null;
                        previousItem.ReceiveItemEventLine.Remove(this);
                    }
                
                    _Item = value;
                    if (value != null)
                    {
                        value.ReceiveItemEventLine.Add(this);
                        _ItemId = ((IEntityServices)value).RealId;
                    }
                    else
                    {
                        _ItemId = default(Nullable<int>);
                    }
                
					SendPropertyChanged("Item");
					((IEntityServices)this).ForceDetectChanges();
				}
			}
		}

		/// <summary>
		/// Property PurchaseOrderItemLine. <br/>
		/// <br/><br/>Mapped to the 'PReceiveItemEventLine'.'PurchaseOrderItemLineId' source field.
		/// </summary>
		[Mapped]
        public PPurchaseOrderItemLine PurchaseOrderItemLine
        {
            get
            { 
                _LazyLoader?.Load(this, nameof(PurchaseOrderItemLine));
                _LoadInvoker?.Invoke(_PurchaseOrderItemLine);
                return _PurchaseOrderItemLine;
            }
			set
			{
                // Same order as Item, against the order line's ReceiveItemEventLine collection.
                if (!ReferenceEquals(_PurchaseOrderItemLine, value))
                {
                    SendPropertyChanging();
                    var previousPurchaseOrderItemLine = _PurchaseOrderItemLine;
                    if (previousPurchaseOrderItemLine != null)
                    {
                        _PurchaseOrderItemLine = null;
                        previousPurchaseOrderItemLine.ReceiveItemEventLine.Remove(this);
                    }
                
                    _PurchaseOrderItemLine = value;
                    if (value != null)
                    {
                        value.ReceiveItemEventLine.Add(this);
                        _PurchaseOrderItemLineId = ((IEntityServices)value).RealId;
                    }
                    else
                    {
                        _PurchaseOrderItemLineId = default(Nullable<int>);
                    }
                
					SendPropertyChanged("PurchaseOrderItemLine");
					((IEntityServices)this).ForceDetectChanges();
				}
			}
		}

		/// <summary> Static property TypeId. </summary>
        [NonSerialized] public static int PReceiveItemEventLine_TypeId = 27;
    }
}
