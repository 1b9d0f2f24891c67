/*
 * Maps one row of the SoldItem table for Entity Framework Core and raises change notifications for
 * its mapped values. Scalar setters ignore an unchanged value; otherwise they raise
 * PropertyChanging, store the value, raise PropertyChanged and ask the injected change detector to
 * run. Navigation setters keep both sides of a relationship in step: they take this entity out of
 * the old related entity's collection, add it to the new one and copy that entity's RealId into
 * the matching key field. Lazy loading, load callbacks and change detection come from services set
 * by the constructor or SetServices and removed by ClearServices. Without them, getters just
 * return fields and change detection does nothing.
 */
using System;
using System.Data.Common;
using System.Data.SqlTypes;
using System.Collections.Generic;
using System.ComponentModel;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using System.Linq;
using System.Runtime.CompilerServices;
using System.Resources;
using Microsoft.EntityFrameworkCore;
using VALNEVIK.Huxley.API;
using VALNEVIK.Huxley.Utilities.Context;
using Microsoft.EntityFrameworkCore.Infrastructure;

namespace VALNEVIK.Huxley.Presentation.Flat.Entities.EF {
	#region Entity Class

	/// <summary>
	/// Represents a record in the database.
	/// </summary>
	[Serializable]
	[Table(@"SoldItem")]
	public class PFSoldItem :
		IEFFlatPresentationEntity,
		INotifyPropertyChanging,
		INotifyPropertyChanged, IEntityServices {
		#region Events

		// Event declarations are kept separate from field declarations, below,
		// as it's more useful to see the API signatures all in one place.
		
		/// <summary>
		/// Raised when a property value is changing.
		/// </summary>
		[field: NonSerialized]
		public event PropertyChangingEventHandler PropertyChanging;
		
		/// <summary>
		/// Raised when a property value has changed.
		/// </summary>
		[field: NonSerialized]
		public event PropertyChangedEventHandler PropertyChanged;

		#endregion
		
		#region Fields

		/// <summary>
		/// Primary key value, also exposed as RealId, which related entities copy into their own
		/// key fields; ResetEntityId sets it to zero without raising events.
		/// </summary>
		int _RecordID;
		byte[] _ChangeCtr;
		Decimal? _BaseSellingPrice;
		String _SellingUnitOfMeasure;
		Double? _NumberItemsPerSellingUnit;
		int _CalcSalesTaxOn;
		Boolean _IsInclusive;
		int _ItemId;
		int? _SellTaxCodeId;
		int? _TaxBasisRelatedPriceLevelId;
		PFItem _Item;
		PFTaxCode _TaxCode;
		PFPriceLevel _PriceLevel;
		/// <summary>
		/// Child lines, created in the constructor as a set wired to this entity's attach and
		/// detach methods; the property setter can replace the whole set.
		/// </summary>
		ICollection<PFSoldItemPriceMatrixLine> _SoldItemPriceMatrixLine;
		/// <summary>
		/// Shared by every change notification, so PropertyChanging listeners always get an empty
		/// property name and cannot tell which value is about to change.
		/// </summary>
		private static PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs(String.Empty);
		/// <summary>
		/// The services are excluded from serialization, so a deserialized instance has none until
		/// SetServices supplies them.
		/// </summary>
		[NonSerialized]
		protected ILazyLoader _LazyLoader;
		[NonSerialized]
		protected ILoadInvoker _LoadInvoker;
		[NonSerialized]
		protected IForceDetectChanges _ForceDetectChanges;

		#endregion
		
		#region Constructors

		public PFSoldItem() {
			this._Item = null;
			this._TaxCode = null;
			this._PriceLevel = null;
			// The attach and detach methods are handed to the set here, and nothing else in this
			// class calls them.
			this._SoldItemPriceMatrixLine = new NotifyingHashSet<PFSoldItemPriceMatrixLine>(this, attach_SoldItemPriceMatrixLine, detach_SoldItemPriceMatrixLine);
		}

		/// <summary>
		/// Leaves the change detector null; only SetServices fills it in later.
		/// </summary>
		public PFSoldItem(ILazyLoader lazyLoader, ILoadInvoker loadInvoker) : this() {
			_LazyLoader = lazyLoader;
			_LoadInvoker = loadInvoker;
		}

		#endregion

		#region Properties

		[Mapped]
		[Key]
		[Column("RecordID")]
		
		public int RecordID {
			get { return _RecordID; }
			
			set {
				if (_RecordID != value) {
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
		
		public byte[] ChangeCtr {
			get { return _ChangeCtr; }
			
			set {
				// Arrays compare by reference, so assigning a new array with the same bytes still
				// counts as a change and raises both events.
				if (_ChangeCtr != value) {
					SendPropertyChanging();
					_ChangeCtr = value;
					SendPropertyChanged("ChangeCtr");
					((IEntityServices)this).ForceDetectChanges();
				}
			}
		}

		[Mapped]
		[Column("BaseSellingPrice")]
		
		public Decimal? BaseSellingPrice {
			get { return _BaseSellingPrice; }
			
			set {
				if (_BaseSellingPrice != value) {
					// Null clears the price without a range check.
					if (value != null) {
						// This is just to validate the precision and scale of the value
						try {
							// The converted result is thrown away; only the exception matters.
							// Precision 19 with scale 6 leaves 13 digits before the point, so
							// 1234567890123.5 passes and 12345678901234 fails, and the failure is
							// rethrown as NumberOutOfRange. The check runs before any event, so a
							// rejected value leaves the field and listeners untouched.
							SqlDecimal.ConvertToPrecScale(new SqlDecimal((decimal) value), 19, 6);
						}
						catch (Exception ex) {
							throw new HuxleyDataException(ExceptionCodes.NumberOutOfRange, ex);
						}
					}
					
					SendPropertyChanging();
					_BaseSellingPrice = value;
					SendPropertyChanged("BaseSellingPrice");
					((IEntityServices)this).ForceDetectChanges();
				}
			}
		}

		[Mapped]
		[Column("SellingUnitOfMeasure")]
		[StringLength(255)]
		public String SellingUnitOfMeasure {
			get { return _SellingUnitOfMeasure; }
			
			set {
				if (_SellingUnitOfMeasure != value) {
					SendPropertyChanging();
					_SellingUnitOfMeasure = value;
					SendPropertyChanged("SellingUnitOfMeasure");
					((IEntityServices)this).ForceDetectChanges();
				}
			}
		}

		[Mapped]
		[Column("NumberItemsPerSellingUnit")]
		
		public Double? NumberItemsPerSellingUnit {
			get { return _NumberItemsPerSellingUnit; }
			
			set {
				if (_NumberItemsPerSellingUnit != value) {
					SendPropertyChanging();
					_NumberItemsPerSellingUnit = value;
					SendPropertyChanged("NumberItemsPerSellingUnit");
					((IEntityServices)this).ForceDetectChanges();
				}
			}
		}

		[Mapped]
		[Column("CalcSalesTaxOn")]
		
		public int CalcSalesTaxOn {
			get { return _CalcSalesTaxOn; }
			
			set {
				if (_CalcSalesTaxOn != value) {
					SendPropertyChanging();
					_CalcSalesTaxOn = value;
					SendPropertyChanged("CalcSalesTaxOn");
					((IEntityServices)this).ForceDetectChanges();
				}
			}
		}

		[Mapped]
		[Column("IsInclusive")]
		
		public Boolean IsInclusive {
			get { return _IsInclusive; }
			
			set {
				if (_IsInclusive != value) {
					SendPropertyChanging();
					_IsInclusive = value;
					SendPropertyChanged("IsInclusive");
					((IEntityServices)this).ForceDetectChanges();
				}
			}
		}

		[Mapped]
		[Column("ItemId")]
		
		public int ItemId {
			get { return _ItemId; }
			
			set {
				if (_ItemId != value) {
					SendPropertyChanging();
					// Setting the key directly leaves _Item as it was, so key and navigation can
					// disagree until Item is assigned again.
					_ItemId = value;
					SendPropertyChanged("ItemId");
					((IEntityServices)this).ForceDetectChanges();
				}
			}
		}

		[Mapped]
		[Column("SellTaxCodeId")]
		
		public int? SellTaxCodeId {
			get { return _SellTaxCodeId; }
			
			set {
				if (_SellTaxCodeId != value) {
					SendPropertyChanging();
					_SellTaxCodeId = value;
					SendPropertyChanged("SellTaxCodeId");
					((IEntityServices)this).ForceDetectChanges();
				}
			}
		}

		[Mapped]
		[Column("TaxBasisRelatedPriceLevelId")]
		
		public int? TaxBasisRelatedPriceLevelId {
			get { return _TaxBasisRelatedPriceLevelId; }
			
			set {
				if (_TaxBasisRelatedPriceLevelId != value) {
					SendPropertyChanging();
					_TaxBasisRelatedPriceLevelId = value;
					SendPropertyChanged("TaxBasisRelatedPriceLevelId");
					((IEntityServices)this).ForceDetectChanges();
				}
			}
		}

		[Mapped]
		
		public PFItem Item {
			get {
				// When a loader is present it is asked on every read; with no loader the getter
				// returns whatever the field holds, which may be null.
				if (_LazyLoader != null) {
					_LazyLoader.Load(this, "Item");
				}
				// The invoker gets the field's value after any loading.
				_LoadInvoker?.Invoke(_Item);
				return _Item;
			}
			
			set {
				var previousValue = _Item;
				// Compares references, so assigning the same instance again does nothing and
				// raises no events.
				if (!object.ReferenceEquals(previousValue, value)) {
					SendPropertyChanging();
					if (previousValue != null) {
						// The field is cleared before removing this entity from the old item's
						// collection, so a callback that sets Item to null during the removal
						// finds no change and stops instead of recursing.
						_Item = null;
						previousValue.SoldItem.Remove(this);
					}
					// Assigned before the Add below for the same reason: a callback that sets Item
					// to this value finds no change.
					_Item = value;
					if (value == null) {
						// ItemId is not nullable, so clearing the item leaves 0 as the key. Both
						// key writes go to the field, so only an Item notification is raised, not
						// an ItemId one.
						_ItemId = 0;
					} else {
						value.SoldItem.Add(this);
						// The key is copied once, and later changes to the item's RealId are not
						// carried over.
						_ItemId = ((IEntityServices)value).RealId;
					}
					SendPropertyChanged("Item");
					((IEntityServices)this).ForceDetectChanges();
				}
			}
		}

		[Mapped]
		
		public PFTaxCode TaxCode {
			get {
				if (_LazyLoader != null) {
					_LazyLoader.Load(this, "TaxCode");
				}
				_LoadInvoker?.Invoke(_TaxCode);
				return _TaxCode;
			}
			
			set {
				var previousValue = _TaxCode;
				if (!object.ReferenceEquals(previousValue, value)) {
					SendPropertyChanging();
					if (previousValue != null) {
						_TaxCode = null;
						previousValue.SoldItem.Remove(this);
					}
					_TaxCode = value;
					if (value == null) {
						// The tax code key is nullable, so clearing the tax code stores null
						// rather than 0. The key is written to the field, so no SellTaxCodeId
						// notification is raised.
						_SellTaxCodeId = null;
					} else {
						value.SoldItem.Add(this);
						_SellTaxCodeId = ((IEntityServices)value).RealId;
					}
					SendPropertyChanged("TaxCode");
					((IEntityServices)this).ForceDetectChanges();
				}
			}
		}

		[Mapped]
		
		public PFPriceLevel PriceLevel {
			get {
				if (_LazyLoader != null) {
					_LazyLoader.Load(this, "PriceLevel");
				}
				_LoadInvoker?.Invoke(_PriceLevel);
				return _PriceLevel;
			}
			
			set {
				var previousValue = _PriceLevel;
				if (!object.ReferenceEquals(previousValue, value)) {
					SendPropertyChanging();
					if (previousValue != null) {
						_PriceLevel = null;
						previousValue.SoldItem.Remove(this);
					}
					_PriceLevel = value;
					if (value == null) {
						// Follows the same pattern, writing into TaxBasisRelatedPriceLevelId,
						// which becomes null when the price level is cleared.
						_TaxBasisRelatedPriceLevelId = null;
					} else {
						value.SoldItem.Add(this);
						_TaxBasisRelatedPriceLevelId = ((IEntityServices)value).RealId;
					}
					SendPropertyChanged("PriceLevel");
					((IEntityServices)this).ForceDetectChanges();
				}
			}
		}

		[Mapped]
		
		public ICollection<PFSoldItemPriceMatrixLine> SoldItemPriceMatrixLine {
			get {
				if (_LazyLoader != null) {
					_LazyLoader.Load(this, "SoldItemPriceMatrixLine");
				}
				_LoadInvoker?.Invoke(_SoldItemPriceMatrixLine);
				return _SoldItemPriceMatrixLine;
			}
			set {
				// Replaces the whole collection with no equality check and no property events.
				// Only a NotifyingHashSet gets this entity's services; other collection types are
				// stored as they are.
				_SoldItemPriceMatrixLine = value;
				if (value is NotifyingHashSet<PFSoldItemPriceMatrixLine>) {
					((NotifyingHashSet<PFSoldItemPriceMatrixLine>)value).InjectEntityServices(this);
				}
				((IEntityServices)this).ForceDetectChanges();
			}
		}


		/// <summary>
		/// Explicit implementation of the IEntityServices.RealId interface property.
		/// </summary>
		int IEntityServices.RealId {
			// Read by the navigation setters of related entities to fill their key fields.
			get { return _RecordID; }
		}

		#endregion

		#region Methods

		/// <summary>
		/// Raises the PropertyChanging event.
		/// </summary>
		protected virtual void SendPropertyChanging() {
			if (PropertyChanging != null) {
				PropertyChanging(this, emptyChangingEventArgs);
			}
		}

		/// <summary>
		/// Raises the PropertyChanged event.
		/// </summary>
		/// <param name="propertyName">The name of the property that changed.</param>
		protected virtual void SendPropertyChanged(String propertyName) {
			if (PropertyChanged != null) {
				PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
			}
		}

		private void attach_SoldItemPriceMatrixLine(PFSoldItemPriceMatrixLine entity) {
			// Only PropertyChanging is raised here for this entity; the line's SoldItem setter
			// updates its own key and raises its own notifications.
			SendPropertyChanging();
			entity.SoldItem = this;
		}

		private void detach_SoldItemPriceMatrixLine(PFSoldItemPriceMatrixLine entity) {
			SendPropertyChanging();
			entity.SoldItem = null;
		}

		void IEntityServices.SetServices(
					Func<ILazyLoader> lazyLoader,
					Func<ILoadInvoker> loadInvoker,
					Func<IForceDetectChanges> forceDetectChanges) {
			
			// A service is filled only when its slot is empty, so services passed to the
			// constructor or set earlier are kept and their factories are not called.
			if (_LazyLoader == null) {
				_LazyLoader = lazyLoader();
			}
			
			if (_LoadInvoker == null) {
				_LoadInvoker = loadInvoker();
			}
			
			if (_ForceDetectChanges == null) {
				_ForceDetectChanges = forceDetectChanges();
			}
		}

		/// <summary>
		/// After this, navigation getters stop loading and setters no longer ask for change
		/// detection.
		/// </summary>
		void IEntityServices.ClearServices() {
			_LazyLoader = null;
			_LoadInvoker = null;
			_ForceDetectChanges = null;
		}

		void IEntityServices.ForceDetectChanges() {
			if (_ForceDetectChanges != null) {
				_ForceDetectChanges.ForceDetectChanges();
			}
		}

		void IEntityServices.ResetEntityId() {
			// Writes the field directly, so no events are raised and no change detection is
			// requested.
			_RecordID = 0;
		}
		
		#endregion

	}
	#endregion
}

#pragma warning restore 1591
