/*
 * Maps one line of a receive-item business event to a database row through LINQ to SQL attributes,
 * holding quantity and price amounts plus foreign keys to its parent event, an item, a location
 * and a purchase order line. Each decimal setter first checks that a non-null value fits the
 * Decimal(19,6) column and turns any conversion failure into a HuxleyDataException, so a bad
 * amount is rejected before the field changes. Each foreign-key id shares one rule with its
 * matching EntityRef: once the reference has been loaded or assigned, the id changes only through
 * the association property. That setter moves this line between the parents' collections and
 * copies the parent's RecordID into the id field. Every accepted change is bracketed by
 * SendPropertyChanging and SendPropertyChanged.
 */
using System;
using System.Collections.Generic;
using System.Data.Linq;
using System.Data.Linq.Mapping;
using System.Data.SqlTypes;

namespace VALNEVIK.Huxley.Presentation.Entities {
	[Serializable]
	public class PReceiveItemEventLine : PBusinessEventLine {

		/// <summary>
		/// The amount and count fields stay null until set, and null skips the range check in the
		/// setters below.
		/// </summary>
		private Nullable<decimal> _UnitCount;
		
		private Nullable<decimal> _UnitAmount;
		
		private Nullable<decimal> _UnitAmountForeign;
		
		/// <summary>
		/// These are the raw foreign-key values. Each is kept in step with one of the EntityRef
		/// fields below by the matching association setter.
		/// </summary>
		private Nullable<int> _ItemId;
		
		private Nullable<int> _ParentBusinessEventId;
		
		private Nullable<int> _LocationId;
		
		private Nullable<int> _PurchaseOrderItemLineId;
		
		private Nullable<decimal> _UnitAmountInclusive;
		
		private Nullable<decimal> _UnitAmountInclusiveForeign;
		
		/// <summary>
		/// For each parent reference, HasLoadedOrAssignedValue decides whether its id property may
		/// still be set directly.
		/// </summary>
		private EntityRef<PReceiveItemEvent> _ReceiveItemEvent;
		
		private EntityRef<PLocation> _Location;
		
		private EntityRef<PItem> _Item;
		
		private EntityRef<PPurchaseOrderItemLine> _PurchaseOrderItemLine;

		/// <summary>
		/// default(EntityRef&lt;T&gt;) holds no loaded or assigned entity, so a new line can take
		/// raw ids through ItemId, LocationId and the others until an association property is set.
		/// </summary>
		public PReceiveItemEventLine() {
			this._ReceiveItemEvent = default(EntityRef<PReceiveItemEvent>);
			this._Location = default(EntityRef<PLocation>);
			this._Item = default(EntityRef<PItem>);
			this._PurchaseOrderItemLine = default(EntityRef<PPurchaseOrderItemLine>);
		}
		
		[Column(Storage = "_UnitCount", DbType = "Decimal(19,6)")]
		public Nullable<decimal> UnitCount {
			get {
				return this._UnitCount;
			}
			set {
				// Equal values, including null to null, return without validation or
				// notifications, so assigning the same amount again raises no change events.
				if ((this._UnitCount != value)) {
					if (value != null) {
						try {
							decimal? value1 = value;
							// The converted result is discarded and the call only tests that the
							// value fits 19 digits with 6 after the point, which leaves 13 before
							// it. So 12345678901234, with 14 integer digits, fails, and the value
							// stored is always the caller's own.
							SqlDecimal.ConvertToPrecScale(new SqlDecimal(value1.Value), 19, 6);
						}
						catch (Exception exception) {
							// Whatever the conversion throws is passed along with the
							// DomainModelOverflow code, and the field and notifications are left
							// untouched.
							VALNEVIK.Huxley.API.HuxleyDataException hdEx = new VALNEVIK.Huxley.API.HuxleyDataException(VALNEVIK.Huxley.API.ExceptionCodes.DomainModelOverflow, exception);
							throw hdEx;
						}
					}
					// SendPropertyChanging runs before the field is replaced and
					// SendPropertyChanged runs after it with the property name, and every setter
					// in this class keeps that order.
					this.SendPropertyChanging();
					this._UnitCount = value;
					this.SendPropertyChanged("UnitCount");
				}
			}
		}
		
		/// <summary>
		/// Net, foreign and inclusive amounts all get the same Decimal(19,6) check and exception
		/// wrapping as UnitCount.
		/// </summary>
		[Column(Storage = "_UnitAmount", DbType = "Decimal(19,6)")]
		public Nullable<decimal> UnitAmount {
			get {
				return this._UnitAmount;
			}
			set {
				if ((this._UnitAmount != value)) {
					if (value != null) {
						try {
							decimal? value1 = value;
							SqlDecimal.ConvertToPrecScale(new SqlDecimal(value1.Value), 19, 6);
						}
						catch (Exception exception) {
							VALNEVIK.Huxley.API.HuxleyDataException hdEx = new VALNEVIK.Huxley.API.HuxleyDataException(VALNEVIK.Huxley.API.ExceptionCodes.DomainModelOverflow, exception);
							throw hdEx;
						}
					}
					this.SendPropertyChanging();
					this._UnitAmount = value;
					this.SendPropertyChanged("UnitAmount");
				}
			}
		}
		
		[Column(Storage = "_UnitAmountForeign", DbType = "Decimal(19,6)")]
		public Nullable<decimal> UnitAmountForeign {
			get {
				return this._UnitAmountForeign;
			}
			set {
				if ((this._UnitAmountForeign != value)) {
					if (value != null) {
						try {
							decimal? value1 = value;
							SqlDecimal.ConvertToPrecScale(new SqlDecimal(value1.Value), 19, 6);
						}
						catch (Exception exception) {
							VALNEVIK.Huxley.API.HuxleyDataException hdEx = new VALNEVIK.Huxley.API.HuxleyDataException(VALNEVIK.Huxley.API.ExceptionCodes.DomainModelOverflow, exception);
							throw hdEx;
						}
					}
					this.SendPropertyChanging();
					this._UnitAmountForeign = value;
					this.SendPropertyChanged("UnitAmountForeign");
				}
			}
		}
		
		[Column(Storage = "_ItemId", DbType = "Int")]
		public Nullable<int> ItemId {
			get {
				return this._ItemId;
			}
			set {
				if ((this._ItemId != value)) {
					// Once Item has been loaded or assigned, even to null, a direct id change
					// throws ForeignKeyReferenceAlreadyHasValueException. From then on the id
					// follows the Item setter, so the two cannot disagree.
					if (this._Item.HasLoadedOrAssignedValue) {
						throw new System.Data.Linq.ForeignKeyReferenceAlreadyHasValueException();
					}
					this.SendPropertyChanging();
					this._ItemId = value;
					this.SendPropertyChanged("ItemId");
				}
			}
		}
		
		[Column(Storage = "_ParentBusinessEventId", DbType = "Int")]
		public Nullable<int> ParentBusinessEventId {
			get {
				return this._ParentBusinessEventId;
			}
			set {
				if ((this._ParentBusinessEventId != value)) {
					// ParentBusinessEventId is locked the same way by the ReceiveItemEvent
					// reference.
					if (this._ReceiveItemEvent.HasLoadedOrAssignedValue) {
						throw new System.Data.Linq.ForeignKeyReferenceAlreadyHasValueException();
					}
					this.SendPropertyChanging();
					this._ParentBusinessEventId = value;
					this.SendPropertyChanged("ParentBusinessEventId");
				}
			}
		}
		
		[Column(Storage = "_LocationId", DbType = "Int")]
		public Nullable<int> LocationId {
			get {
				return this._LocationId;
			}
			set {
				if ((this._LocationId != value)) {
					if (this._Location.HasLoadedOrAssignedValue) {
						throw new System.Data.Linq.ForeignKeyReferenceAlreadyHasValueException();
					}
					this.SendPropertyChanging();
					this._LocationId = value;
					this.SendPropertyChanged("LocationId");
				}
			}
		}
		
		[Column(Storage = "_PurchaseOrderItemLineId", DbType = "Int")]
		public Nullable<int> PurchaseOrderItemLineId {
			get {
				return this._PurchaseOrderItemLineId;
			}
			set {
				if ((this._PurchaseOrderItemLineId != value)) {
					if (this._PurchaseOrderItemLine.HasLoadedOrAssignedValue) {
						throw new System.Data.Linq.ForeignKeyReferenceAlreadyHasValueException();
					}
					this.SendPropertyChanging();
					this._PurchaseOrderItemLineId = value;
					this.SendPropertyChanged("PurchaseOrderItemLineId");
				}
			}
		}
		
		[Column(Storage = "_UnitAmountInclusive", DbType = "Decimal(19,6)")]
		public Nullable<decimal> UnitAmountInclusive {
			get {
				return this._UnitAmountInclusive;
			}
			set {
				if ((this._UnitAmountInclusive != value)) {
					if (value != null) {
						try {
							decimal? value1 = value;
							SqlDecimal.ConvertToPrecScale(new SqlDecimal(value1.Value), 19, 6);
						}
						catch (Exception exception) {
							VALNEVIK.Huxley.API.HuxleyDataException hdEx = new VALNEVIK.Huxley.API.HuxleyDataException(VALNEVIK.Huxley.API.ExceptionCodes.DomainModelOverflow, exception);
							throw hdEx;
						}
					}
					this.SendPropertyChanging();
					this._UnitAmountInclusive = value;
					this.SendPropertyChanged("UnitAmountInclusive");
				}
			}
		}
		
		[Column(Storage = "_UnitAmountInclusiveForeign", DbType = "Decimal(19,6)")]
		public Nullable<decimal> UnitAmountInclusiveForeign {
			get {
				return this._UnitAmountInclusiveForeign;
			}
			set {
				if ((this._UnitAmountInclusiveForeign != value)) {
					if (value != null) {
						try {
							decimal? value1 = value;
							SqlDecimal.ConvertToPrecScale(new SqlDecimal(value1.Value), 19, 6);
						}
						catch (Exception exception) {
							VALNEVIK.Huxley.API.HuxleyDataException hdEx = new VALNEVIK.Huxley.API.HuxleyDataException(VALNEVIK.Huxley.API.ExceptionCodes.DomainModelOverflow, exception);
							throw hdEx;
						}
					}
					this.SendPropertyChanging();
					this._UnitAmountInclusiveForeign = value;
					this.SendPropertyChanged("UnitAmountInclusiveForeign");
				}
			}
		}
		
		/// <summary>
		/// Links to the parent event by matching ParentBusinessEventId against the event's
		/// RecordID. The same association name appears on the BusinessEventLine set of
		/// PReceivePaymentEvent.
		/// </summary>
		[Association(Name="FK_BusinessEventLine_BusinessEvent", Storage="_ReceiveItemEvent", ThisKey="ParentBusinessEventId", OtherKey="RecordID", IsForeignKey=true)]
		public PReceiveItemEvent ReceiveItemEvent {
			get {
				return this._ReceiveItemEvent.Entity;
			}
			set {
				PReceiveItemEvent previousValue = this._ReceiveItemEvent.Entity;
				// The setter also runs when the value is unchanged but the reference was never
				// loaded or assigned. So a first assignment of null still marks the reference as
				// assigned and clears the id.
				if (((previousValue != value) 
							|| (this._ReceiveItemEvent.HasLoadedOrAssignedValue == false))) {
					this.SendPropertyChanging();
					if ((previousValue != null)) {
						// The reference is cleared before the old parent's collection is touched.
						// If that removal calls back into this setter, the call finds null already
						// in place, equal to the null it is given, and stops.
						this._ReceiveItemEvent.Entity = null;
						previousValue.ReceiveItemEventLine.Remove(this);
					}
					this._ReceiveItemEvent.Entity = value;
					if ((value != null)) {
						value.ReceiveItemEventLine.Add(this);
						// The id field is written directly because the ParentBusinessEventId
						// setter would now throw. For example, a parent with RecordID 42 sets
						// ParentBusinessEventId to 42, and a null parent resets it to null.
						this._ParentBusinessEventId = value.RecordID;
					}
					else {
						this._ParentBusinessEventId = default(Nullable<int>);
					}
					this.SendPropertyChanged("ReceiveItemEvent");
				}
			}
		}
		
		[Association(Name="FK_BusinessEventLine_Location", Storage="_Location", ThisKey="LocationId", OtherKey="RecordID", IsForeignKey=true)]
		public PLocation Location {
			get {
				return this._Location.Entity;
			}
			set {
				// Follows the same pattern as ReceiveItemEvent, but the location's list is
				// ReceiveItemEventLines. Moving a line from a location with RecordID 3 to one with
				// RecordID 7 removes it from the first list, adds it to the second and sets
				// LocationId to 7.
				PLocation previousValue = this._Location.Entity;
				if (((previousValue != value) 
							|| (this._Location.HasLoadedOrAssignedValue == false))) {
					this.SendPropertyChanging();
					if ((previousValue != null)) {
						this._Location.Entity = null;
						previousValue.ReceiveItemEventLines.Remove(this);
					}
					this._Location.Entity = value;
					if ((value != null)) {
						value.ReceiveItemEventLines.Add(this);
						this._LocationId = value.RecordID;
					}
					else {
						this._LocationId = default(Nullable<int>);
					}
					this.SendPropertyChanged("Location");
				}
			}
		}
		
		[Association(Name="FK_BusinessEventLine_Item", Storage="_Item", ThisKey="ItemId", OtherKey="RecordID", IsForeignKey=true)]
		public PItem Item {
			get {
				return this._Item.Entity;
			}
			set {
				// The item keeps this line in its ReceiveItemEventLine collection. Clearing Item
				// removes the line from that collection and resets ItemId to null.
				PItem previousValue = this._Item.Entity;
				if (((previousValue != value) 
							|| (this._Item.HasLoadedOrAssignedValue == false))) {
					this.SendPropertyChanging();
					if ((previousValue != null)) {
						this._Item.Entity = null;
						previousValue.ReceiveItemEventLine.Remove(this);
					}
					this._Item.Entity = value;
					if ((value != null)) {
						value.ReceiveItemEventLine.Add(this);
						this._ItemId = value.RecordID;
					}
					else {
						this._ItemId = default(Nullable<int>);
					}
					this.SendPropertyChanged("Item");
				}
			}
		}
		
		[Association(Name="FK_BusinessEventLine_PurchaseOrderLine", Storage="_PurchaseOrderItemLine", ThisKey="PurchaseOrderItemLineId", OtherKey="RecordID", IsForeignKey=true)]
		public PPurchaseOrderItemLine PurchaseOrderItemLine {
			get {
				return this._PurchaseOrderItemLine.Entity;
			}
			set {
				// A line linked to a purchase order line appears in that line's
				// ReceiveItemEventLine set. Setting null removes it from that set and clears
				// PurchaseOrderItemLineId.
				PPurchaseOrderItemLine previousValue = this._PurchaseOrderItemLine.Entity;
				if (((previousValue != value) 
							|| (this._PurchaseOrderItemLine.HasLoadedOrAssignedValue == false))) {
					this.SendPropertyChanging();
					if ((previousValue != null)) {
						this._PurchaseOrderItemLine.Entity = null;
						previousValue.ReceiveItemEventLine.Remove(this);
					}
					this._PurchaseOrderItemLine.Entity = value;
					if ((value != null)) {
						value.ReceiveItemEventLine.Add(this);
						this._PurchaseOrderItemLineId = value.RecordID;
					}
					else {
						this._PurchaseOrderItemLineId = default(Nullable<int>);
					}
					this.SendPropertyChanged("PurchaseOrderItemLine");
				}
			}
		}
	}
}
