/*
 * Maps a reusable line template for receive-item events, with a unit count, two unit amounts and
 * links to an item and a location. It follows the same rules as the event line: a non-null decimal
 * must fit Decimal(19,6), or a HuxleyDataException with the DomainModelOverflow code is thrown.
 * Ids can be set directly only while their EntityRef is neither loaded nor assigned. The Location
 * and Item setters keep the id fields and the parents' template collections in step.
 */
using System;
using System.Collections.Generic;
using System.Data.Linq;
using System.Data.Linq.Mapping;
using System.Data.SqlTypes;

namespace VALNEVIK.Huxley.Presentation.Entities {
	[Serializable]
	public class PReceiveItemEventLineTemplate : PBusinessEventLineTemplate {

		/// <summary>
		/// Only a count and net amounts are kept here. Inclusive amounts, a parent event id and a
		/// purchase order line link are not mapped on this template.
		/// </summary>
		private Nullable<decimal> _UnitCount;
		
		private Nullable<decimal> _UnitAmount;
		
		private Nullable<decimal> _UnitAmountForeign;
		
		private Nullable<int> _ItemId;
		
		private Nullable<int> _LocationId;
		
		private EntityRef<PLocation> _Location;
		
		private EntityRef<PItem> _Item;

		/// <summary>
		/// Both references start unloaded and unassigned, which is what lets ItemId and LocationId
		/// be set before Item or Location.
		/// </summary>
		public PReceiveItemEventLineTemplate() {
			this._Location = default(EntityRef<PLocation>);
			this._Item = default(EntityRef<PItem>);
		}
		
		[Column(Storage = "_UnitCount", DbType = "Decimal(19,6)")]
		public Nullable<decimal> UnitCount {
			get {
				return this._UnitCount;
			}
			set {
				// An unchanged value returns early, and null skips the range check.
				if ((this._UnitCount != value)) {
					if (value != null) {
						try {
							decimal? value1 = value;
							// The call only tests that the value fits 13 integer and 6 fractional
							// digits. Its result is thrown away and the caller's value is stored
							// as given.
							SqlDecimal.ConvertToPrecScale(new SqlDecimal(value1.Value), 19, 6);
						}
						catch (Exception exception) {
							// Any failure of the conversion is rethrown as a HuxleyDataException
							// carrying the DomainModelOverflow code and the caught exception.
							VALNEVIK.Huxley.API.HuxleyDataException hdEx = new VALNEVIK.Huxley.API.HuxleyDataException(VALNEVIK.Huxley.API.ExceptionCodes.DomainModelOverflow, exception);
							throw hdEx;
						}
					}
					this.SendPropertyChanging();
					this._UnitCount = value;
					this.SendPropertyChanged("UnitCount");
				}
			}
		}
		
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
					// Throws once Item is set, even to null, so from then on the id changes only
					// through Item.
					if (this._Item.HasLoadedOrAssignedValue) {
						throw new System.Data.Linq.ForeignKeyReferenceAlreadyHasValueException();
					}
					this.SendPropertyChanging();
					this._ItemId = value;
					this.SendPropertyChanged("ItemId");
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
					// LocationId is locked in the same way once Location has been loaded or
					// assigned.
					if (this._Location.HasLoadedOrAssignedValue) {
						throw new System.Data.Linq.ForeignKeyReferenceAlreadyHasValueException();
					}
					this.SendPropertyChanging();
					this._LocationId = value;
					this.SendPropertyChanged("LocationId");
				}
			}
		}

		[Association(Name="FK_BusinessEventLineTemplate_Location", Storage="_Location", ThisKey="LocationId", OtherKey="RecordID", IsForeignKey=true)]
		public PLocation Location {
			get {
				return this._Location.Entity;
			}
			set {
				PLocation previousValue = this._Location.Entity;
				// Also entered on a first assignment when the reference has never been loaded, so
				// setting null on a fresh template still records an assigned value.
				if (((previousValue != value) 
							|| (this._Location.HasLoadedOrAssignedValue == false))) {
					this.SendPropertyChanging();
					if ((previousValue != null)) {
						// The reference is set to null before this template is removed from the
						// old location's ReceiveItemEventLineTemplates. That way any call back
						// into this setter finds nothing left to undo.
						this._Location.Entity = null;
						previousValue.ReceiveItemEventLineTemplates.Remove(this);
					}
					this._Location.Entity = value;
					if ((value != null)) {
						value.ReceiveItemEventLineTemplates.Add(this);
						// Copied straight into the field because the LocationId setter would throw
						// now that the reference is assigned. A location with RecordID 5 gives
						// LocationId 5.
						this._LocationId = value.RecordID;
					}
					else {
						this._LocationId = default(Nullable<int>);
					}
					this.SendPropertyChanged("Location");
				}
			}
		}
		
		[Association(Name="FK_BusinessEventLineTemplate_Item", Storage="_Item", ThisKey="ItemId", OtherKey="RecordID", IsForeignKey=true)]
		public PItem Item {
			get {
				return this._Item.Entity;
			}
			set {
				PItem previousValue = this._Item.Entity;
				if (((previousValue != value) 
							|| (this._Item.HasLoadedOrAssignedValue == false))) {
					this.SendPropertyChanging();
					if ((previousValue != null)) {
						this._Item.Entity = null;
						// The item's collection for templates is ReceiveItemEventLineTemplate.
						// Clearing Item removes this template from it and resets ItemId to null.
						previousValue.ReceiveItemEventLineTemplate.Remove(this);
					}
					this._Item.Entity = value;
					if ((value != null)) {
						value.ReceiveItemEventLineTemplate.Add(this);
						this._ItemId = value.RecordID;
					}
					else {
						this._ItemId = default(Nullable<int>);
					}
					this.SendPropertyChanged("Item");
				}
			}
		}
	}
}
