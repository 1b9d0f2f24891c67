/*
 * Maps one row of the SoldItemPriceMatrixLine table, pairing a quantity and its price with a sold
 * item and a price level. Setters follow the same pattern as the parent: an unchanged value is
 * ignored; otherwise they raise PropertyChanging, store the value, raise PropertyChanged and
 * request change detection. The SoldItem and PriceLevel setters remove this line from the old
 * parent's collection, add it to the new one and copy the parent's RealId into SoldItemId or
 * PriceLevelId. Services for lazy loading, load callbacks and change detection arrive through the
 * constructor or SetServices and are dropped by ClearServices.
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
	[Table(@"SoldItemPriceMatrixLine")]
	public class PFSoldItemPriceMatrixLine :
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
		/// Primary key, returned as RealId; ResetEntityId sets it to zero without raising events.
		/// </summary>
		int _RecordID;
		byte[] _ChangeCtr;
		Double _Quantity;
		Decimal _PriceForQuantity;
		int _SoldItemId;
		int _PriceLevelId;
		PFSoldItem _SoldItem;
		PFPriceLevel _PriceLevel;
		/// <summary>
		/// A single shared instance, so PropertyChanging never names the property.
		/// </summary>
		private static PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs(String.Empty);
		[NonSerialized]
		protected ILazyLoader _LazyLoader;
		[NonSerialized]
		protected ILoadInvoker _LoadInvoker;
		[NonSerialized]
		protected IForceDetectChanges _ForceDetectChanges;

		#endregion
		
		#region Constructors

		public PFSoldItemPriceMatrixLine() {
			this._SoldItem = null;
			this._PriceLevel = null;
		}

		/// <summary>
		/// The change detector stays null until SetServices fills it.
		/// </summary>
		public PFSoldItemPriceMatrixLine(ILazyLoader lazyLoader, ILoadInvoker loadInvoker) : this() {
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
				// Byte arrays compare by reference, so a new array with the same content still
				// raises both events.
				if (_ChangeCtr != value) {
					SendPropertyChanging();
					_ChangeCtr = value;
					SendPropertyChanged("ChangeCtr");
					((IEntityServices)this).ForceDetectChanges();
				}
			}
		}

		[Mapped]
		[Column("Quantity")]
		
		public Double Quantity {
			get { return _Quantity; }
			
			set {
				if (_Quantity != value) {
					SendPropertyChanging();
					_Quantity = value;
					SendPropertyChanged("Quantity");
					((IEntityServices)this).ForceDetectChanges();
				}
			}
		}

		[Mapped]
		[Column("PriceForQuantity")]
		
		public Decimal PriceForQuantity {
			get { return _PriceForQuantity; }
			
			set {
				// The type is not nullable, so every changed value is range checked. Scale 6
				// within 19 digits allows 13 before the point, so 1234567890123 is kept and
				// 12345678901234 fails with NumberOutOfRange before any event fires.
				if (_PriceForQuantity != value) {
					// This is just to validate the precision and scale of the value
					try {
						SqlDecimal.ConvertToPrecScale(new SqlDecimal((decimal) value), 19, 6);
					}
					catch (Exception ex) {
						throw new HuxleyDataException(ExceptionCodes.NumberOutOfRange, ex);
					}
					
					SendPropertyChanging();
					_PriceForQuantity = value;
					SendPropertyChanged("PriceForQuantity");
					((IEntityServices)this).ForceDetectChanges();
				}
			}
		}

		[Mapped]
		[Column("SoldItemId")]
		
		public int SoldItemId {
			get { return _SoldItemId; }
			
			set {
				// Writing the key directly leaves _SoldItem as it was, so key and navigation can
				// disagree until SoldItem is assigned again.
				if (_SoldItemId != value) {
					SendPropertyChanging();
					_SoldItemId = value;
					SendPropertyChanged("SoldItemId");
					((IEntityServices)this).ForceDetectChanges();
				}
			}
		}

		[Mapped]
		[Column("PriceLevelId")]
		
		public int PriceLevelId {
			get { return _PriceLevelId; }
			
			set {
				if (_PriceLevelId != value) {
					SendPropertyChanging();
					_PriceLevelId = value;
					SendPropertyChanged("PriceLevelId");
					((IEntityServices)this).ForceDetectChanges();
				}
			}
		}

		[Mapped]
		
		public PFSoldItem SoldItem {
			get {
				// Each read asks the loader, when there is one, before returning the field.
				if (_LazyLoader != null) {
					_LazyLoader.Load(this, "SoldItem");
				}
				_LoadInvoker?.Invoke(_SoldItem);
				return _SoldItem;
			}
			
			set {
				var previousValue = _SoldItem;
				if (!object.ReferenceEquals(previousValue, value)) {
					SendPropertyChanging();
					if (previousValue != null) {
						// Cleared before the removal, so if the parent's set calls its detach
						// method, which sets SoldItem to null, this setter finds no change and
						// returns at once.
						_SoldItem = null;
						previousValue.SoldItemPriceMatrixLine.Remove(this);
					}
					// Assigned before the Add, so if the parent's attach method runs and sets
					// SoldItem to this same parent, it also finds nothing to change.
					_SoldItem = value;
					if (value == null) {
						// SoldItemId is not nullable, so a line without a parent keeps 0 as its
						// key. Only a SoldItem notification is raised, not a SoldItemId one.
						_SoldItemId = 0;
					} else {
						value.SoldItemPriceMatrixLine.Add(this);
						// The parent's RealId is its RecordID at this moment, and later changes to
						// it are not copied.
						_SoldItemId = ((IEntityServices)value).RealId;
					}
					SendPropertyChanged("SoldItem");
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
						previousValue.SoldItemPriceMatrixLine.Remove(this);
					}
					_PriceLevel = value;
					if (value == null) {
						// PriceLevelId is not nullable either, so clearing the price level stores
						// 0.
						_PriceLevelId = 0;
					} else {
						// Adds this line to a collection on the price level, which is separate
						// from the sold item's collection.
						value.SoldItemPriceMatrixLine.Add(this);
						_PriceLevelId = ((IEntityServices)value).RealId;
					}
					SendPropertyChanged("PriceLevel");
					((IEntityServices)this).ForceDetectChanges();
				}
			}
		}


		/// <summary>
		/// Explicit implementation of the IEntityServices.RealId interface property.
		/// </summary>
		int IEntityServices.RealId {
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

		void IEntityServices.SetServices(
					Func<ILazyLoader> lazyLoader,
					Func<ILoadInvoker> loadInvoker,
					Func<IForceDetectChanges> forceDetectChanges) {
			
			// Only empty slots are filled, so services given to the constructor are kept.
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
		/// Afterwards getters stop loading and setters stop requesting change detection.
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
			// Writes the field only, so no events are raised and no change detection is requested.
			_RecordID = 0;
		}
		
		#endregion

	}
	#endregion
}

#pragma warning restore 1591
