/*
 * Maps the ConsolidatedTaxCode, ContactLog and Currency tables to entity classes that LINQ to SQL
 * reads and writes through their column and association attributes. Each column setter does the
 * same steps: it returns if the value is unchanged, validates where needed, raises
 * PropertyChanging, stores the value, then raises PropertyChanged with the property name. A data
 * context watching these events therefore learns of every edit before and after it happens.
 * Foreign-key ids and their object references are kept in step: assigning a reference moves the
 * row between parent collections and copies the parent's RecordID, and once a reference is loaded
 * or assigned, its raw id can no longer be written. The currency class holds the parent side of
 * one such link as an entity set, whose attach and detach callbacks set each card's Currency.
 */
namespace VALNEVIK.Huxley.Presentation.Flat.Entities {
	using System.Data.Linq.Mapping;
	using System.Data.Linq;
	using System.Collections.Generic;
	using System.Linq.Expressions;
	using System.ComponentModel;
	using System;
	
	/// <summary>
	/// Row that links two tax codes: an owner through TaxCodeOwnerRecordId and an element through
	/// TaxCodeElementRecordId. Both keys are nullable, so either link may be absent.
	/// </summary>
	[global::System.Data.Linq.Mapping.TableAttribute(Name="ConsolidatedTaxCode")]
	[global::System.Serializable()]
	public class PFConsolidatedTaxCode : INotifyPropertyChanging, INotifyPropertyChanged {
		
		/// <summary>
		/// One shared instance with an empty property name is passed to every PropertyChanging
		/// event of this class. The event therefore never says which property is about to change,
		/// and no object is allocated per edit.
		/// </summary>
		private static PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs(String.Empty);
		
		private int _RecordID;
		
		private System.Data.Linq.Binary _ChangeCtr;
		
		private int _SeqNum;
		
		private System.Nullable<int> _TaxCodeOwnerRecordId;
		
		private System.Nullable<int> _TaxCodeElementRecordId;
		
		private EntityRef<PFTaxCode> _TaxCodeOwnerRecord;
		
		private EntityRef<PFTaxCode> _TaxCode;
		
		public PFConsolidatedTaxCode() {
			// Both references start empty, so HasLoadedOrAssignedValue is false until the data
			// context loads them or a setter assigns one. Until then the raw id setters accept
			// values.
			this._TaxCodeOwnerRecord = default(EntityRef<PFTaxCode>);
			this._TaxCode = default(EntityRef<PFTaxCode>);
		}
			
		/// <summary>
		/// Identity key assigned by the database; AutoSync.OnInsert reads the new value back into
		/// the object after the insert.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_RecordID", AutoSync=AutoSync.OnInsert, DbType="Int NOT NULL IDENTITY", IsPrimaryKey=true, IsDbGenerated=true, UpdateCheck=UpdateCheck.Never)]
		public int RecordID {
			get {
				return this._RecordID;
			}
			set {
				// The equality test makes reassigning the same value silent: no events fire, so
				// change tracking does not see an edit.
				if ((this._RecordID != value)) {
					this.SendPropertyChanging();
					this._RecordID = value;
					this.SendPropertyChanged("RecordID");
				}
			}
		}
		
		/// <summary>
		/// Version column for optimistic concurrency. Every other column uses UpdateCheck.Never, so
		/// updates and deletes compare only this value against the stored row. AutoSync.Always
		/// refreshes it after each insert and update.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_ChangeCtr", AutoSync=AutoSync.Always, DbType="rowversion NOT NULL", CanBeNull=false, IsDbGenerated=true, IsVersion=true, UpdateCheck=UpdateCheck.Never)]
		public System.Data.Linq.Binary ChangeCtr {
			get {
				return this._ChangeCtr;
			}
			set {
				if ((this._ChangeCtr != value)) {
					this.SendPropertyChanging();
					this._ChangeCtr = value;
					this.SendPropertyChanged("ChangeCtr");
				}
			}
		}

		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_SeqNum", DbType="Int NOT NULL", UpdateCheck=UpdateCheck.Never)]
		public int SeqNum {
			get {
				return this._SeqNum;
			}
			set {
				if ((this._SeqNum != value)) {
					this.SendPropertyChanging();
					this._SeqNum = value;
					this.SendPropertyChanged("SeqNum");
				}
			}
		}
		
		/// <summary>
		/// Nullable key of the owning tax code; null means no owner.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_TaxCodeOwnerRecordId", DbType="Int", UpdateCheck=UpdateCheck.Never)]
		public System.Nullable<int> TaxCodeOwnerRecordId {
			get {
				return this._TaxCodeOwnerRecordId;
			}
			set {
				if ((this._TaxCodeOwnerRecordId != value)) {
					// Once TaxCodeOwnerRecord has been loaded or assigned, the id may change only
					// through that reference. Writing the id directly would leave the id and the
					// object disagreeing, so the setter throws instead. A new instance whose
					// reference was never touched accepts the id.
					if (this._TaxCodeOwnerRecord.HasLoadedOrAssignedValue) {
						throw new System.Data.Linq.ForeignKeyReferenceAlreadyHasValueException();
					}
					this.SendPropertyChanging();
					this._TaxCodeOwnerRecordId = value;
					this.SendPropertyChanged("TaxCodeOwnerRecordId");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_TaxCodeElementRecordId", DbType="Int", UpdateCheck=UpdateCheck.Never)]
		public System.Nullable<int> TaxCodeElementRecordId {
			get {
				return this._TaxCodeElementRecordId;
			}
			set {
				if ((this._TaxCodeElementRecordId != value)) {
					// Same guard for the element link: after TaxCode is loaded or assigned, change
					// the element through TaxCode, not through this id.
					if (this._TaxCode.HasLoadedOrAssignedValue) {
						throw new System.Data.Linq.ForeignKeyReferenceAlreadyHasValueException();
					}
					this.SendPropertyChanging();
					this._TaxCodeElementRecordId = value;
					this.SendPropertyChanged("TaxCodeElementRecordId");
				}
			}
		}
		
		/// <summary>
		/// Owner link: TaxCodeOwnerRecordId matches the tax code's RecordID. The tax code lists
		/// this row in its ConsoliDatedTaxCode_Owner_TaxCode collection.
		/// </summary>
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="FK_ConsoliDatedTaxCode_Owner_TaxCode", Storage="_TaxCodeOwnerRecord", ThisKey="TaxCodeOwnerRecordId", OtherKey="RecordID", IsForeignKey=true)]
		public PFTaxCode TaxCodeOwnerRecord {
			get {
				return this._TaxCodeOwnerRecord.Entity;
			}
			set {
				PFTaxCode previousValue = this._TaxCodeOwnerRecord.Entity;
				// The setter also runs when the reference was never loaded, even if the target
				// looks equal. Assigning null to an unloaded reference therefore still marks it
				// assigned and clears the id.
				if (((previousValue != value) 
							|| (this._TaxCodeOwnerRecord.HasLoadedOrAssignedValue == false))) {
					this.SendPropertyChanging();
					// The old entity is cleared before this row is removed from the old parent's
					// collection. If that removal calls back into this setter, previousValue and
					// value are both null and the reference now counts as assigned, so the guard
					// above stops a second pass.
					if ((previousValue != null)) {
						this._TaxCodeOwnerRecord.Entity = null;
						previousValue.ConsoliDatedTaxCode_Owner_TaxCode.Remove(this);
					}
					// The new parent's collection gains this row so that both sides agree. The id
					// is then copied from value.RecordID as it stands at the moment of assignment.
					this._TaxCodeOwnerRecord.Entity = value;
					if ((value != null)) {
						value.ConsoliDatedTaxCode_Owner_TaxCode.Add(this);
						this._TaxCodeOwnerRecordId = value.RecordID;
					}
					else {
						// Clearing the reference also sets the id to null, so the row then points
						// to no owner.
						this._TaxCodeOwnerRecordId = default(Nullable<int>);
					}
					this.SendPropertyChanged("TaxCodeOwnerRecord");
				}
			}
		}
		
		/// <summary>
		/// Element link: TaxCodeElementRecordId matches the tax code's RecordID. The tax code lists
		/// this row in its ConsolidatedTaxCode collection, which is separate from the owner
		/// collection above.
		/// </summary>
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="FK_ConsoliDatedTaxCode_Element_TaxCode", Storage="_TaxCode", ThisKey="TaxCodeElementRecordId", OtherKey="RecordID", IsForeignKey=true)]
		public PFTaxCode TaxCode {
			get {
				return this._TaxCode.Entity;
			}
			set {
				PFTaxCode previousValue = this._TaxCode.Entity;
				// Same condition as the owner setter: the code runs when the target changes or
				// when the reference is still unloaded.
				if (((previousValue != value) 
							|| (this._TaxCode.HasLoadedOrAssignedValue == false))) {
					this.SendPropertyChanging();
					if ((previousValue != null)) {
						this._TaxCode.Entity = null;
						// Clearing before removal guards against a callback from the old parent's
						// collection re-entering this setter.
						previousValue.ConsolidatedTaxCode.Remove(this);
					}
					this._TaxCode.Entity = value;
					if ((value != null)) {
						// Adds this row to the new parent's collection, then copies the key so the
						// id and the reference match.
						value.ConsolidatedTaxCode.Add(this);
						this._TaxCodeElementRecordId = value.RecordID;
					}
					else {
						// A null element leaves TaxCodeElementRecordId null as well.
						this._TaxCodeElementRecordId = default(Nullable<int>);
					}
					this.SendPropertyChanged("TaxCode");
				}
			}
		}
		
		/// <summary>
		/// NonSerialized on the backing fields keeps subscribers out of the serialized form of this
		/// Serializable entity, so a deserialized copy starts with no handlers.
		/// </summary>
		[field: global::System.NonSerialized()]
		public event PropertyChangingEventHandler PropertyChanging;
		
		[field: global::System.NonSerialized()]
		public event PropertyChangedEventHandler PropertyChanged;
		
		/// <summary>
		/// Raised before a field changes, using the shared empty-name args; nothing happens when no
		/// one has subscribed.
		/// </summary>
		protected virtual void SendPropertyChanging() {
			if ((this.PropertyChanging != null)) {
				this.PropertyChanging(this, emptyChangingEventArgs);
			}
		}
		
		/// <summary>
		/// Raised after the change with the property's name; a new args object is created each
		/// time.
		/// </summary>
		protected virtual void SendPropertyChanged(String propertyName) {
			if ((this.PropertyChanged != null)) {
				this.PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
			}
		}
	}

	/// <summary>
	/// Contact entry that belongs to exactly one card through the required CardRecordId.
	/// </summary>
	[global::System.Data.Linq.Mapping.TableAttribute(Name="ContactLog")]
	[global::System.Serializable()]
	public class PFContactLog : INotifyPropertyChanging, INotifyPropertyChanged {
		
		private static PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs(String.Empty);
		
		private int _RecordID;
		
		private System.Data.Linq.Binary _ChangeCtr;
		
		private string _Notes;
		
		private string _ContactName;
		
		private System.DateTime _ContactDate;
		
		/// <summary>
		/// Required integer; the setter checks no unit or range.
		/// </summary>
		private int _ElapseTime;
		
		private System.Nullable<System.DateTime> _NextContactDate;
		
		/// <summary>
		/// Non-nullable key of the owning card; it stays 0 until a card or an id is set.
		/// </summary>
		private int _CardRecordId;
		
		private EntityRef<PFCard> _Card;
		
		public PFContactLog() {
			this._Card = default(EntityRef<PFCard>);
		}
		
		/// <summary>
		/// Identity key filled by the database on insert and read back through AutoSync.OnInsert.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_RecordID", AutoSync=AutoSync.OnInsert, DbType="Int NOT NULL IDENTITY", IsPrimaryKey=true, IsDbGenerated=true, UpdateCheck=UpdateCheck.Never)]
		public int RecordID {
			get {
				return this._RecordID;
			}
			set {
				if ((this._RecordID != value)) {
					this.SendPropertyChanging();
					this._RecordID = value;
					this.SendPropertyChanged("RecordID");
				}
			}
		}
		
		/// <summary>
		/// Version column; it is the only value compared when this row is updated or deleted.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_ChangeCtr", AutoSync=AutoSync.Always, DbType="rowversion NOT NULL", CanBeNull=false, IsDbGenerated=true, IsVersion=true, UpdateCheck=UpdateCheck.Never)]
		public System.Data.Linq.Binary ChangeCtr {
			get {
				return this._ChangeCtr;
			}
			set {
				if ((this._ChangeCtr != value)) {
					this.SendPropertyChanging();
					this._ChangeCtr = value;
					this.SendPropertyChanged("ChangeCtr");
				}
			}
		}
		
		/// <summary>
		/// The setter checks no length against the NVarChar(4000) column.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Notes", DbType="NVarChar(4000)", UpdateCheck=UpdateCheck.Never)]
		public string Notes {
			get {
				return this._Notes;
			}
			set {
				if ((this._Notes != value)) {
					this.SendPropertyChanging();
					this._Notes = value;
					this.SendPropertyChanged("Notes");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_ContactName", DbType="NVarChar(255)", UpdateCheck=UpdateCheck.Never)]
		public string ContactName {
			get {
				return this._ContactName;
			}
			set {
				if ((this._ContactName != value)) {
					this.SendPropertyChanging();
					this._ContactName = value;
					this.SendPropertyChanged("ContactName");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_ContactDate", DbType="DateTime NOT NULL", UpdateCheck=UpdateCheck.Never)]
		public System.DateTime ContactDate {
			get {
				return this._ContactDate;
			}
			set {
				if ((this._ContactDate != value)) {
					// A SQL datetime holds a narrower range than DateTime, so values outside
					// SqlDateTime.MinValue to MaxValue are refused before they are stored. For
					// example, default(DateTime) lies below the minimum and DateTime.MaxValue lies
					// a fraction of a second above the maximum; both throw. Because the equality
					// test runs first, assigning the value already held is never checked.
					if (value < (System.DateTime)System.Data.SqlTypes.SqlDateTime.MinValue || value > (System.DateTime)System.Data.SqlTypes.SqlDateTime.MaxValue)
					{
						throw new VALNEVIK.Huxley.API.HuxleyDataException(VALNEVIK.Huxley.API.ExceptionCodes.DatabaseInvalidDate, "Invalid Date", value);
					}
					this.SendPropertyChanging();
					this._ContactDate = value;
					this.SendPropertyChanged("ContactDate");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_ElapseTime", DbType="Int NOT NULL", UpdateCheck=UpdateCheck.Never)]
		public int ElapseTime {
			get {
				return this._ElapseTime;
			}
			set {
				if ((this._ElapseTime != value)) {
					this.SendPropertyChanging();
					this._ElapseTime = value;
					this.SendPropertyChanged("ElapseTime");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_NextContactDate", DbType="DateTime", UpdateCheck=UpdateCheck.Never)]
		public System.Nullable<System.DateTime> NextContactDate {
			get {
				return this._NextContactDate;
			}
			set {
				if ((this._NextContactDate != value)) {
					// Null is stored without a check; only a present value must fit the
					// SqlDateTime range.
					if (value.HasValue)
					{
						if (value.Value < (System.DateTime)System.Data.SqlTypes.SqlDateTime.MinValue || value.Value > (System.DateTime)System.Data.SqlTypes.SqlDateTime.MaxValue)
						{
							throw new VALNEVIK.Huxley.API.HuxleyDataException(VALNEVIK.Huxley.API.ExceptionCodes.DatabaseInvalidDate, "Invalid Date", value);
						}
					}
					this.SendPropertyChanging();
					this._NextContactDate = value;
					this.SendPropertyChanged("NextContactDate");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_CardRecordId", DbType="Int NOT NULL", UpdateCheck=UpdateCheck.Never)]
		public int CardRecordId {
			get {
				return this._CardRecordId;
			}
			set {
				if ((this._CardRecordId != value)) {
					// After Card is loaded or assigned, the key can change only by assigning a
					// different Card.
					if (this._Card.HasLoadedOrAssignedValue) {
						throw new System.Data.Linq.ForeignKeyReferenceAlreadyHasValueException();
					}
					this.SendPropertyChanging();
					this._CardRecordId = value;
					this.SendPropertyChanged("CardRecordId");
				}
			}
		}
		
		/// <summary>
		/// Card link: CardRecordId matches the card's RecordID, and the card lists this entry in
		/// its ContactLog collection.
		/// </summary>
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="FK_ContactLog_Card", Storage="_Card", ThisKey="CardRecordId", OtherKey="RecordID", IsForeignKey=true)]
		public PFCard Card {
			get {
				return this._Card.Entity;
			}
			set {
				PFCard previousValue = this._Card.Entity;
				if (((previousValue != value) 
							|| (this._Card.HasLoadedOrAssignedValue == false))) {
					this.SendPropertyChanging();
					// The old card's collection loses this entry only after the reference is
					// cleared, so a callback from that collection finds nothing left to remove.
					if ((previousValue != null)) {
						this._Card.Entity = null;
						previousValue.ContactLog.Remove(this);
					}
					this._Card.Entity = value;
					if ((value != null)) {
						value.ContactLog.Add(this);
						this._CardRecordId = value.RecordID;
					}
					else {
						// Unlike the nullable tax-code keys, this key cannot hold null, so
						// clearing the card sets CardRecordId to 0.
						this._CardRecordId = default(int);
					}
					this.SendPropertyChanged("Card");
				}
			}
		}
		
		[field: global::System.NonSerialized()]
		public event PropertyChangingEventHandler PropertyChanging;
		
		[field: global::System.NonSerialized()]
		public event PropertyChangedEventHandler PropertyChanged;
		
		protected virtual void SendPropertyChanging() {
			if ((this.PropertyChanging != null)) {
				this.PropertyChanging(this, emptyChangingEventArgs);
			}
		}
		
		protected virtual void SendPropertyChanged(String propertyName) {
			if ((this.PropertyChanged != null)) {
				this.PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
			}
		}
	}

	/// <summary>
	/// Currency row holding a code, a name, two exchange rates with their update times, an active
	/// flag and an optional UID, plus the cards that reference it.
	/// </summary>
	[global::System.Data.Linq.Mapping.TableAttribute(Name="Currency")]
	[global::System.Serializable()]
	public class PFCurrency : INotifyPropertyChanging, INotifyPropertyChanged {
		
		private static PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs(String.Empty);
		
		private int _RecordID;
		
		private System.Data.Linq.Binary _ChangeCtr;
		
		private string _Code;
		
		private string _Name;
		
		private decimal _ManualExchangeRate;
		
		private System.DateTime _ManualExchangeRateLastUpdated;
		
		private decimal _RetrievedExchangeRate;
		
		private System.DateTime _RetrievedExchangeRateLastUpdated;
		
		private bool _IsActive;
		
		private System.Nullable<System.Guid> _UID;
		
		private System.DateTime _LastModified;
		
		/// <summary>
		/// Cards that point at this currency through their ForeignCurrencyId.
		/// </summary>
		private EntitySet<PFCard> _Card;
		
		public PFCurrency() {
			// The set is created with callbacks: attach_Card runs when a card is added and
			// detach_Card when one is removed. This keeps each card's Currency reference in step
			// with membership.
			this._Card = new EntitySet<PFCard>(new System.Action<PFCard>(this.attach_Card), new System.Action<PFCard>(this.detach_Card));
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_RecordID", AutoSync=AutoSync.OnInsert, DbType="Int NOT NULL IDENTITY", IsPrimaryKey=true, IsDbGenerated=true, UpdateCheck=UpdateCheck.Never)]
		public int RecordID {
			get {
				return this._RecordID;
			}
			set {
				if ((this._RecordID != value)) {
					this.SendPropertyChanging();
					this._RecordID = value;
					this.SendPropertyChanged("RecordID");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_ChangeCtr", AutoSync=AutoSync.Always, DbType="rowversion NOT NULL", CanBeNull=false, IsDbGenerated=true, IsVersion=true, UpdateCheck=UpdateCheck.Never)]
		public System.Data.Linq.Binary ChangeCtr {
			get {
				return this._ChangeCtr;
			}
			set {
				if ((this._ChangeCtr != value)) {
					this.SendPropertyChanging();
					this._ChangeCtr = value;
					this.SendPropertyChanged("ChangeCtr");
				}
			}
		}
		
		/// <summary>
		/// The column holds at most three characters and rejects null.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Code", DbType="NVarChar(3) NOT NULL", CanBeNull=false, UpdateCheck=UpdateCheck.Never)]
		public string Code {
			get {
				return this._Code;
			}
			set {
				if ((this._Code != value)) {
					this.SendPropertyChanging();
					this._Code = value;
					this.SendPropertyChanged("Code");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Name", DbType="NVarChar(50) NOT NULL", CanBeNull=false, UpdateCheck=UpdateCheck.Never)]
		public string Name {
			get {
				return this._Name;
			}
			set {
				if ((this._Name != value)) {
					this.SendPropertyChanging();
					this._Name = value;
					this.SendPropertyChanged("Name");
				}
			}
		}
		
		/// <summary>
		/// Stored as Decimal(19,8): eight digits after the point and at most eleven before it.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_ManualExchangeRate", DbType="Decimal(19,8) NOT NULL", UpdateCheck=UpdateCheck.Never)]
		public decimal ManualExchangeRate {
			get {
				return this._ManualExchangeRate;
			}
			set {
				if ((this._ManualExchangeRate != value)) {
					try
					{
						// A trial conversion to the column's precision and scale serves only as a
						// range check. It throws when the integer part needs more than 11 digits
						// (19 minus 8): 123456789012.5 fails, while 12345678901.5 passes. The
						// converted result is discarded, so the field keeps the value exactly as
						// given.
						System.Data.SqlTypes.SqlDecimal.ConvertToPrecScale(new System.Data.SqlTypes.SqlDecimal(value), 19, 8);
					}
					catch (Exception e)
					{
						// Any conversion failure is rethrown as the application's data exception,
						// wrapping the caught exception.
						throw new VALNEVIK.Huxley.API.HuxleyDataException(VALNEVIK.Huxley.API.ExceptionCodes.DatabaseInvalidDate, e);
					}
					this.SendPropertyChanging();
					this._ManualExchangeRate = value;
					this.SendPropertyChanged("ManualExchangeRate");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_ManualExchangeRateLastUpdated", DbType="DateTime NOT NULL", UpdateCheck=UpdateCheck.Never)]
		public System.DateTime ManualExchangeRateLastUpdated {
			get {
				return this._ManualExchangeRateLastUpdated;
			}
			set {
				if ((this._ManualExchangeRateLastUpdated != value)) {
					if (value < (System.DateTime)System.Data.SqlTypes.SqlDateTime.MinValue || value > (System.DateTime)System.Data.SqlTypes.SqlDateTime.MaxValue)
					{
						throw new VALNEVIK.Huxley.API.HuxleyDataException(VALNEVIK.Huxley.API.ExceptionCodes.DatabaseInvalidDate, "Invalid Date", value);
					}
					this.SendPropertyChanging();
					this._ManualExchangeRateLastUpdated = value;
					this.SendPropertyChanged("ManualExchangeRateLastUpdated");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_RetrievedExchangeRate", DbType="Decimal(19,8) NOT NULL", UpdateCheck=UpdateCheck.Never)]
		public decimal RetrievedExchangeRate {
			get {
				return this._RetrievedExchangeRate;
			}
			set {
				if ((this._RetrievedExchangeRate != value)) {
					try
					{
						// The same precision and scale check as ManualExchangeRate, applied to the
						// retrieved rate.
						System.Data.SqlTypes.SqlDecimal.ConvertToPrecScale(new System.Data.SqlTypes.SqlDecimal(value), 19, 8);
					}
					catch (Exception e)
					{
						throw new VALNEVIK.Huxley.API.HuxleyDataException(VALNEVIK.Huxley.API.ExceptionCodes.DatabaseInvalidDate, e);
					}
					this.SendPropertyChanging();
					this._RetrievedExchangeRate = value;
					this.SendPropertyChanged("RetrievedExchangeRate");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_RetrievedExchangeRateLastUpdated", DbType="DateTime NOT NULL", UpdateCheck=UpdateCheck.Never)]
		public System.DateTime RetrievedExchangeRateLastUpdated {
			get {
				return this._RetrievedExchangeRateLastUpdated;
			}
			set {
				if ((this._RetrievedExchangeRateLastUpdated != value)) {
					// Same SqlDateTime range check as the other required dates.
					if (value < (System.DateTime)System.Data.SqlTypes.SqlDateTime.MinValue || value > (System.DateTime)System.Data.SqlTypes.SqlDateTime.MaxValue)
					{
						throw new VALNEVIK.Huxley.API.HuxleyDataException(VALNEVIK.Huxley.API.ExceptionCodes.DatabaseInvalidDate, "Invalid Date", value);
					}
					this.SendPropertyChanging();
					this._RetrievedExchangeRateLastUpdated = value;
					this.SendPropertyChanged("RetrievedExchangeRateLastUpdated");
				}
			}
		}

		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_IsActive", DbType="Bit NOT NULL", UpdateCheck=UpdateCheck.Never)]
		public bool IsActive {
			get {
				return this._IsActive;
			}
			set {
				if ((this._IsActive != value)) {
					this.SendPropertyChanging();
					this._IsActive = value;
					this.SendPropertyChanged("IsActive");
				}
			}
		}

		/// <summary>
		/// Optional identifier; null is allowed and is compared like any other value.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_UID", DbType="UniqueIdentifier", UpdateCheck=UpdateCheck.Never)]
		public System.Nullable<System.Guid> UID {
			get {
				return this._UID;
			}
			set {
				if ((this._UID != value)) {
					this.SendPropertyChanging();
					this._UID = value;
					this.SendPropertyChanged("UID");
				}
			}
		}
		
		/// <summary>
		/// Nothing in this class updates LastModified by itself. Callers supply it, and it must fit
		/// the SqlDateTime range.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_LastModified", DbType="DateTime NOT NULL", UpdateCheck=UpdateCheck.Never)]
		public System.DateTime LastModified {
			get {
				return this._LastModified;
			}
			set {
				if ((this._LastModified != value)) {
					if (value < (System.DateTime)System.Data.SqlTypes.SqlDateTime.MinValue || value > (System.DateTime)System.Data.SqlTypes.SqlDateTime.MaxValue)
					{
						throw new VALNEVIK.Huxley.API.HuxleyDataException(VALNEVIK.Huxley.API.ExceptionCodes.DatabaseInvalidDate, "Invalid Date", value);
					}
					this.SendPropertyChanging();
					this._LastModified = value;
					this.SendPropertyChanged("LastModified");
				}
			}
		}
		
		/// <summary>
		/// Parent side of FK_Card_Currency: RecordID is matched against each card's
		/// ForeignCurrencyId. With NO ACTION, the database refuses to delete a currency that cards
		/// still reference.
		/// </summary>
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="FK_Card_Currency", Storage="_Card", ThisKey="RecordID", OtherKey="ForeignCurrencyId", DeleteRule="NO ACTION")]
		public EntitySet<PFCard> Card {
			get {
				return this._Card;
			}
			set {
				// Assign replaces the set's contents instead of swapping the field, so the attach
				// and detach callbacks run for cards that are added and removed.
				this._Card.Assign(value);
			}
		}
		
		[field: global::System.NonSerialized()]
		public event PropertyChangingEventHandler PropertyChanging;
		
		[field: global::System.NonSerialized()]
		public event PropertyChangedEventHandler PropertyChanged;
		
		protected virtual void SendPropertyChanging() {
			if ((this.PropertyChanging != null)) {
				this.PropertyChanging(this, emptyChangingEventArgs);
			}
		}
		
		protected virtual void SendPropertyChanged(String propertyName) {
			if ((this.PropertyChanged != null)) {
				this.PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
			}
		}
		
		/// <summary>
		/// Called by the entity set when a card is added: raises PropertyChanging on the currency,
		/// then points the card back at it.
		/// </summary>
		private void attach_Card(PFCard entity) {
			this.SendPropertyChanging();
			entity.Currency = this;
		}
		
		/// <summary>
		/// Called when a card leaves the set: raises PropertyChanging, then clears the card's
		/// Currency reference so the card no longer points here.
		/// </summary>
		private void detach_Card(PFCard entity) {
			this.SendPropertyChanging();
			entity.Currency = null;
		}
	}
}
