/*
 * Maps one DraftEntity row to an EF Core entity with change notification, setter-side validation
 * and lazily loaded relations. Every scalar setter follows one path: return if the value is
 * unchanged, validate where a range applies, raise PropertyChanging, store the value, raise
 * PropertyChanged, then ask the injected IForceDetectChanges service to run detection. Reference
 * setters also copy the related entity's RealId into the matching foreign-key field. Reference and
 * collection getters first let the lazy loader and the load invoker act. The three service fields
 * come from the constructor or SetServices and are dropped by ClearServices; while the detection
 * service is null, every ForceDetectChanges call does nothing.
 */
#pragma warning disable 1591

using System;

namespace VALNEVIK.Huxley.Presentation.Flat.Entities.EF
{
	/// <summary>
	/// Entity <see cref="DraftEntity"/>.<br/>
	/// </summary>
	[System.Serializable]
	[System.ComponentModel.DataAnnotations.Schema.Table("DraftEntity")]
	public class PFDraftEntity : VALNEVIK.Huxley.Utilities.Context.IEFFlatPresentationEntity, System.ComponentModel.INotifyPropertyChanging, System.ComponentModel.INotifyPropertyChanged
	{
		#region PropertyChanged, PropertyChanging Support 

		/// <summary>
		/// Both events are marked NonSerialized, so an instance restored by binary deserialization
		/// has no handlers and listeners must subscribe again.
		/// </summary>
		[field:System.NonSerialized]
		public event System.ComponentModel.PropertyChangingEventHandler PropertyChanging;
		[field:System.NonSerialized]
		public event System.ComponentModel.PropertyChangedEventHandler PropertyChanged;
		/// <summary>
		/// One shared instance with an empty property name serves every PropertyChanging raise.
		/// Listeners learn that something is about to change but not which property, whereas
		/// PropertyChanged gets a new argument carrying the name.
		/// </summary>
		private static System.ComponentModel.PropertyChangingEventArgs emptyChangingEventArgs = new System.ComponentModel.PropertyChangingEventArgs(String.Empty);
		/// <summary>
		/// Called by each setter before the backing field is written, and by the collection attach
		/// and detach callbacks before a child's back-reference changes; nothing happens when no
		/// handler is attached.
		/// </summary>
		protected virtual void SendPropertyChanging()
		{
			if (this.PropertyChanging != null) {
				this.PropertyChanging(this, PFDraftEntity.emptyChangingEventArgs);
			}
		}
		/// <summary>
		/// Raised after the backing field already holds the new value, so a handler that reads the
		/// property sees the update.
		/// </summary>
		protected virtual void SendPropertyChanged(String propertyName)
		{
			if (this.PropertyChanged != null) {
				this.PropertyChanged(this, new System.ComponentModel.PropertyChangedEventArgs(propertyName));
			}
		}
		#endregion 

		/// <summary>
		/// The three services are NonSerialized, so a deserialized instance starts with all of them
		/// null. Getters then skip loading and ForceDetectChanges does nothing until SetServices
		/// supplies them again.
		/// </summary>
		[field:System.NonSerialized]
		protected Microsoft.EntityFrameworkCore.Infrastructure.ILazyLoader _LazyLoader;
		[field:System.NonSerialized]
		protected VALNEVIK.Huxley.Utilities.Context.ILoadInvoker _LoadInvoker;
		[field:System.NonSerialized]
		protected VALNEVIK.Huxley.Utilities.Context.IForceDetectChanges _ForceDetectChanges;
		/// <summary>
		/// Backing fields are written only through the property setters, with two exceptions:
		/// ResetEntityId clears _RecordID directly, and the reference setters assign the
		/// foreign-key id fields without raising notifications for them.
		/// </summary>
		private int _RecordID;
		/// <summary>
		/// Row-version bytes; the setter compares array references, so assigning a different array
		/// with identical bytes still counts as a change and raises notifications.
		/// </summary>
		private byte[] _ChangeCtr;
		private System.Nullable<System.Guid> _UID;
		private System.Nullable<Decimal> _CachedAmount;
		private System.Nullable<Decimal> _CachedAmountForeign;
		private System.Nullable<Decimal> _CachedTaxAmount;
		private System.Nullable<Decimal> _CachedTaxAmountForeign;
		/// <summary>
		/// Starts at default(DateTime), which lies below SqlDateTime.MinValue; the range check in
		/// DateOccurred runs only on assignment, so an entity whose date is never assigned still
		/// holds that value.
		/// </summary>
		private System.DateTime _DateOccurred;
		private string _Description;
		private Int16 _DraftState;
		private string _Memo;
		private System.Nullable<Int32> _OnlinePaymentMethod;
		private System.Nullable<Boolean> _TaxablePaymentsReporting;
		private Int32 _Type;
		private string _ReferenceForCard;
		private string _Comment;
		private string _Address;
		/// <summary>
		/// Nullable ids, where null means no related row; each one is paired with a reference
		/// property further down whose setter keeps it in step.
		/// </summary>
		private System.Nullable<Int32> _AccountId;
		private System.Nullable<Int32> _CardId;
		private System.Nullable<Int32> _CategoryId;
		private System.Nullable<Int32> _ForeignCurrencyId;
		private System.Nullable<Int32> _FinalisedEntityId;
		private System.Nullable<Int32> _ShippingMethodId;
		private System.Nullable<Int32> _TermsId;
		private VALNEVIK.Huxley.Presentation.Flat.Entities.EF.PFAccount _Account;
		private VALNEVIK.Huxley.Presentation.Flat.Entities.EF.PFCard _Card;
		private VALNEVIK.Huxley.Presentation.Flat.Entities.EF.PFCategory _Category;
		private VALNEVIK.Huxley.Presentation.Flat.Entities.EF.PFCurrency _Currency;
		private VALNEVIK.Huxley.Presentation.Flat.Entities.EF.PFBusinessEvent _BusinessEvent;
		private VALNEVIK.Huxley.Presentation.Flat.Entities.EF.PFShippingMethod _ShippingMethod;
		private VALNEVIK.Huxley.Presentation.Flat.Entities.EF.PFTerm _Term;
		/// <summary>
		/// Both child collections are created in the default constructor, so they are non-null on a
		/// new instance unless null is later assigned through the setter.
		/// </summary>
		private System.Collections.Generic.ICollection<VALNEVIK.Huxley.Presentation.Flat.Entities.EF.PFDraftEntityProperty> _DraftEntityProperty;
		private System.Collections.Generic.ICollection<VALNEVIK.Huxley.Presentation.Flat.Entities.EF.PFDraftEntityLine> _DraftEntityLine;
		/// <summary>
		/// Default Constructor.
		/// </summary>
		public PFDraftEntity()
		{
			// References start null; the two collections are the only fields the constructor gives
			// non-default values.
			_Account = null;
			_Card = null;
			_Category = null;
			_Currency = null;
			_BusinessEvent = null;
			_ShippingMethod = null;
			_Term = null;
			// The set receives this owner and the attach and detach callbacks defined below, which
			// set and clear a child's DraftEntity back-reference.
			_DraftEntityProperty = new VALNEVIK.Huxley.Utilities.Context.NotifyingHashSet<VALNEVIK.Huxley.Presentation.Flat.Entities.EF.PFDraftEntityProperty>(this, this.attach_DraftEntityProperty, this.detach_DraftEntityProperty);
			_DraftEntityLine = new VALNEVIK.Huxley.Utilities.Context.NotifyingHashSet<VALNEVIK.Huxley.Presentation.Flat.Entities.EF.PFDraftEntityLine>(this, this.attach_DraftEntityLine, this.detach_DraftEntityLine);
		}
		/// <summary>
		/// Runs the default constructor first so that the collections exist, then stores the EF
		/// Core lazy loader and the load invoker. _ForceDetectChanges stays null here, so setters
		/// trigger no detection until SetServices fills it.
		/// </summary>
		public PFDraftEntity(Microsoft.EntityFrameworkCore.Infrastructure.ILazyLoader lazyLoader, VALNEVIK.Huxley.Utilities.Context.ILoadInvoker loadInvoker) : this()
		{
			this._LazyLoader = lazyLoader;
			this._LoadInvoker = loadInvoker;
		}
		/// <summary>
		/// Entity's property <see cref="VALNEVIK.Huxley.Presentation.Flat.Entities.DraftEntity.RecordID"/>.<br/>
		/// Contained in Database <i>(</i>DraftEntity<i>)</i> Table <i>(</i>DraftEntity<i>)</i> Column <i>(</i>RecordID<i>)</i>.
		/// </summary>
		[Mapped]
	    [System.ComponentModel.DataAnnotations.Key]
		[System.ComponentModel.DataAnnotations.Schema.Column("RecordID")]
		public int RecordID
		{
			get { return this._RecordID; }
			set
			{ 
				// An equal value returns at once with no events and no detection call. RealId
				// reads this field directly, so a change here alters the id that other entities
				// copy when this one is assigned to them.
				if (this._RecordID != value) { 
					this.SendPropertyChanging();
					this._RecordID = value; 
					this.SendPropertyChanged("RecordID");
					((VALNEVIK.Huxley.Utilities.Context.IEntityServices)this).ForceDetectChanges();
				}
			}
		}
		/// <summary>
		/// Entity's property <see cref="VALNEVIK.Huxley.Presentation.Flat.Entities.DraftEntity.ChangeCtr"/>.<br/>
		/// Contained in Database <i>(</i>DraftEntity<i>)</i> Table <i>(</i>DraftEntity<i>)</i> Column <i>(</i>ChangeCtr<i>)</i>.
		/// </summary>
		[Mapped]
		[System.ComponentModel.DataAnnotations.Timestamp]
		[System.ComponentModel.DataAnnotations.Schema.Column("ChangeCtr")]
		public byte[] ChangeCtr
		{
			get { return this._ChangeCtr; }
			set
			{ 
				// The Timestamp attribute makes EF Core treat this column as a database-generated
				// concurrency token. Updates are then checked against the value read with the row.
				if (this._ChangeCtr != value) { 
					this.SendPropertyChanging();
					this._ChangeCtr = value; 
					this.SendPropertyChanged("ChangeCtr");
					((VALNEVIK.Huxley.Utilities.Context.IEntityServices)this).ForceDetectChanges();
				}
			}
		}
		/// <summary>
		/// Entity's property <see cref="VALNEVIK.Huxley.Presentation.Flat.Entities.DraftEntity.UID"/>.<br/>
		/// Contained in Database <i>(</i>DraftEntity<i>)</i> Table <i>(</i>DraftEntity<i>)</i> Column <i>(</i>UID<i>)</i>.
		/// </summary>
		[Mapped]
		[System.ComponentModel.DataAnnotations.Schema.Column("UID")]
		public System.Nullable<System.Guid> UID
		{
			get { return this._UID; }
			set
			{ 
				// Nullable comparison: null against null is equal and skipped, while null against
				// any Guid counts as a change.
				if (this._UID != value) { 
					this.SendPropertyChanging();
					this._UID = value; 
					this.SendPropertyChanged("UID");
					((VALNEVIK.Huxley.Utilities.Context.IEntityServices)this).ForceDetectChanges();
				}
			}
		}
		/// <summary>
		/// Entity's property <see cref="VALNEVIK.Huxley.Presentation.Flat.Entities.DraftEntity.CachedAmount"/>.<br/>
		/// Contained in Database <i>(</i>DraftEntity<i>)</i> Table <i>(</i>DraftEntity<i>)</i> Column <i>(</i>CachedAmount<i>)</i>.
		/// </summary>
		[Mapped]
		[System.ComponentModel.DataAnnotations.Schema.Column("CachedAmount")]
		public System.Nullable<Decimal> CachedAmount
		{
			get { return this._CachedAmount; }
			set
			{ 
				if (this._CachedAmount != value) { 
					// The range check runs before any notification, so a rejected value leaves the
					// field unchanged and raises no events; a null value skips the check.
					if (value.HasValue)
					{
						try
						{
							// Precision 19 with scale 6 leaves 13 digits before the decimal point.
							// For example, 9999999999999.5 converts, while 10000000000000 needs 14
							// integer digits and throws. The converted result is discarded, so the
							// stored value keeps the scale it was given.
							System.Data.SqlTypes.SqlDecimal.ConvertToPrecScale(new System.Data.SqlTypes.SqlDecimal(value.Value),19,6);
						}
						catch (System.Exception ex)
						{
							// Any failure from the conversion is rethrown with the invalid-field
							// code, and the original exception is kept as the inner cause.
							throw new Huxley.API.HuxleyDataException(Huxley.API.ExceptionCodes.ENTITY_INVALID_FIELD_VALUE, ex);
						}
					}
					this.SendPropertyChanging();
					this._CachedAmount = value; 
					this.SendPropertyChanged("CachedAmount");
					((VALNEVIK.Huxley.Utilities.Context.IEntityServices)this).ForceDetectChanges();
				}
			}
		}
		/// <summary>
		/// Entity's property <see cref="VALNEVIK.Huxley.Presentation.Flat.Entities.DraftEntity.CachedAmountForeign"/>.<br/>
		/// Contained in Database <i>(</i>DraftEntity<i>)</i> Table <i>(</i>DraftEntity<i>)</i> Column <i>(</i>CachedAmountForeign<i>)</i>.
		/// </summary>
		[Mapped]
		[System.ComponentModel.DataAnnotations.Schema.Column("CachedAmountForeign")]
		public System.Nullable<Decimal> CachedAmountForeign
		{
			get { return this._CachedAmountForeign; }
			set
			{ 
				if (this._CachedAmountForeign != value) { 
					// Same 19,6 range check as CachedAmount, applied to the foreign-currency
					// figure; null is stored without checking.
					if (value.HasValue)
					{
						try
						{
							System.Data.SqlTypes.SqlDecimal.ConvertToPrecScale(new System.Data.SqlTypes.SqlDecimal(value.Value),19,6);
						}
						catch (System.Exception ex)
						{
							throw new Huxley.API.HuxleyDataException(Huxley.API.ExceptionCodes.ENTITY_INVALID_FIELD_VALUE, ex);
						}
					}
					this.SendPropertyChanging();
					this._CachedAmountForeign = value; 
					this.SendPropertyChanged("CachedAmountForeign");
					((VALNEVIK.Huxley.Utilities.Context.IEntityServices)this).ForceDetectChanges();
				}
			}
		}
		/// <summary>
		/// Entity's property <see cref="VALNEVIK.Huxley.Presentation.Flat.Entities.DraftEntity.CachedTaxAmount"/>.<br/>
		/// Contained in Database <i>(</i>DraftEntity<i>)</i> Table <i>(</i>DraftEntity<i>)</i> Column <i>(</i>CachedTaxAmount<i>)</i>.
		/// </summary>
		[Mapped]
		[System.ComponentModel.DataAnnotations.Schema.Column("CachedTaxAmount")]
		public System.Nullable<Decimal> CachedTaxAmount
		{
			get { return this._CachedTaxAmount; }
			set
			{ 
				if (this._CachedTaxAmount != value) { 
					// Same 19,6 range check; a value with more than 13 integer digits is rejected
					// before any event fires.
					if (value.HasValue)
					{
						try
						{
							System.Data.SqlTypes.SqlDecimal.ConvertToPrecScale(new System.Data.SqlTypes.SqlDecimal(value.Value),19,6);
						}
						catch (System.Exception ex)
						{
							throw new Huxley.API.HuxleyDataException(Huxley.API.ExceptionCodes.ENTITY_INVALID_FIELD_VALUE, ex);
						}
					}
					this.SendPropertyChanging();
					this._CachedTaxAmount = value; 
					this.SendPropertyChanged("CachedTaxAmount");
					((VALNEVIK.Huxley.Utilities.Context.IEntityServices)this).ForceDetectChanges();
				}
			}
		}
		/// <summary>
		/// Entity's property <see cref="VALNEVIK.Huxley.Presentation.Flat.Entities.DraftEntity.CachedTaxAmountForeign"/>.<br/>
		/// Contained in Database <i>(</i>DraftEntity<i>)</i> Table <i>(</i>DraftEntity<i>)</i> Column <i>(</i>CachedTaxAmountForeign<i>)</i>.
		/// </summary>
		[Mapped]
		[System.ComponentModel.DataAnnotations.Schema.Column("CachedTaxAmountForeign")]
		public System.Nullable<Decimal> CachedTaxAmountForeign
		{
			get { return this._CachedTaxAmountForeign; }
			set
			{ 
				if (this._CachedTaxAmountForeign != value) { 
					// Same 19,6 range check as the other cached amounts; null bypasses it.
					if (value.HasValue)
					{
						try
						{
							System.Data.SqlTypes.SqlDecimal.ConvertToPrecScale(new System.Data.SqlTypes.SqlDecimal(value.Value),19,6);
						}
						catch (System.Exception ex)
						{
							throw new Huxley.API.HuxleyDataException(Huxley.API.ExceptionCodes.ENTITY_INVALID_FIELD_VALUE, ex);
						}
					}
					this.SendPropertyChanging();
					this._CachedTaxAmountForeign = value; 
					this.SendPropertyChanged("CachedTaxAmountForeign");
					((VALNEVIK.Huxley.Utilities.Context.IEntityServices)this).ForceDetectChanges();
				}
			}
		}
		/// <summary>
		/// Entity's property <see cref="VALNEVIK.Huxley.Presentation.Flat.Entities.DraftEntity.DateOccurred"/>.<br/>
		/// Contained in Database <i>(</i>DraftEntity<i>)</i> Table <i>(</i>DraftEntity<i>)</i> Column <i>(</i>DateOccurred<i>)</i>.
		/// </summary>
		[Mapped]
		[System.ComponentModel.DataAnnotations.Schema.Column("DateOccurred", TypeName = "datetime")]
		public System.DateTime DateOccurred
		{
			get { return this._DateOccurred; }
			set
			{ 
				if (this._DateOccurred != value) { 
					// Rejects values outside the range SqlDateTime can hold, which matches the
					// column's datetime type; DateTime.MinValue, for instance, falls below
					// SqlDateTime.MinValue and throws here. The offending value travels with the
					// exception.
					if (value < (System.DateTime)System.Data.SqlTypes.SqlDateTime.MinValue || value > (System.DateTime)System.Data.SqlTypes.SqlDateTime.MaxValue) {
						throw new Huxley.API.HuxleyDataException(Huxley.API.ExceptionCodes.ENTITY_INVALID_FIELD_VALUE, "Invalid Date", value);
					}
					this.SendPropertyChanging();
					this._DateOccurred = value; 
					this.SendPropertyChanged("DateOccurred");
					((VALNEVIK.Huxley.Utilities.Context.IEntityServices)this).ForceDetectChanges();
				}
			}
		}
		/// <summary>
		/// Entity's property <see cref="VALNEVIK.Huxley.Presentation.Flat.Entities.DraftEntity.Description"/>.<br/>
		/// Contained in Database <i>(</i>DraftEntity<i>)</i> Table <i>(</i>DraftEntity<i>)</i> Column <i>(</i>Description<i>)</i>.
		/// </summary>
		[Mapped]
		[System.ComponentModel.DataAnnotations.StringLength(255)]
		[System.ComponentModel.DataAnnotations.Schema.Column("Description")]
		public string Description
		{
			get { return this._Description; }
			set
			{ 
				// Strings compare by value with !=, so assigning an equal string held in a
				// different instance raises no events.
				if (this._Description != value) { 
					this.SendPropertyChanging();
					this._Description = value; 
					this.SendPropertyChanged("Description");
					((VALNEVIK.Huxley.Utilities.Context.IEntityServices)this).ForceDetectChanges();
				}
			}
		}
		/// <summary>
		/// Entity's property <see cref="VALNEVIK.Huxley.Presentation.Flat.Entities.DraftEntity.DraftState"/>.<br/>
		/// Contained in Database <i>(</i>DraftEntity<i>)</i> Table <i>(</i>DraftEntity<i>)</i> Column <i>(</i>DraftState<i>)</i>.
		/// </summary>
		[Mapped]
		[System.ComponentModel.DataAnnotations.Schema.Column("DraftState")]
		public Int16 DraftState
		{
			get { return this._DraftState; }
			set
			{ 
				// Plain setter: any Int16 is accepted without a range check.
				if (this._DraftState != value) { 
					this.SendPropertyChanging();
					this._DraftState = value; 
					this.SendPropertyChanged("DraftState");
					((VALNEVIK.Huxley.Utilities.Context.IEntityServices)this).ForceDetectChanges();
				}
			}
		}
		/// <summary>
		/// Entity's property <see cref="VALNEVIK.Huxley.Presentation.Flat.Entities.DraftEntity.Memo"/>.<br/>
		/// Contained in Database <i>(</i>DraftEntity<i>)</i> Table <i>(</i>DraftEntity<i>)</i> Column <i>(</i>Memo<i>)</i>.
		/// </summary>
		[Mapped]
		[System.ComponentModel.DataAnnotations.StringLength(255)]
		[System.ComponentModel.DataAnnotations.Schema.Column("Memo")]
		public string Memo
		{
			// The 255 limit comes from the StringLength attribute, which EF Core uses as the
			// column's maximum length; this setter stores the string as given.
			get { return this._Memo; }
			set
			{ 
				if (this._Memo != value) { 
					this.SendPropertyChanging();
					this._Memo = value; 
					this.SendPropertyChanged("Memo");
					((VALNEVIK.Huxley.Utilities.Context.IEntityServices)this).ForceDetectChanges();
				}
			}
		}
		/// <summary>
		/// Entity's property <see cref="VALNEVIK.Huxley.Presentation.Flat.Entities.DraftEntity.OnlinePaymentMethod"/>.<br/>
		/// Contained in Database <i>(</i>DraftEntity<i>)</i> Table <i>(</i>DraftEntity<i>)</i> Column <i>(</i>OnlinePaymentMethod<i>)</i>.
		/// </summary>
		[Mapped]
		[System.ComponentModel.DataAnnotations.Schema.Column("OnlinePaymentMethod")]
		public System.Nullable<Int32> OnlinePaymentMethod
		{
			get { return this._OnlinePaymentMethod; }
			set
			{ 
				// Nullable ids and codes follow the plain setter pattern with no validation.
				if (this._OnlinePaymentMethod != value) { 
					this.SendPropertyChanging();
					this._OnlinePaymentMethod = value; 
					this.SendPropertyChanged("OnlinePaymentMethod");
					((VALNEVIK.Huxley.Utilities.Context.IEntityServices)this).ForceDetectChanges();
				}
			}
		}
		/// <summary>
		/// Entity's property <see cref="VALNEVIK.Huxley.Presentation.Flat.Entities.DraftEntity.TaxablePaymentsReporting"/>.<br/>
		/// Contained in Database <i>(</i>DraftEntity<i>)</i> Table <i>(</i>DraftEntity<i>)</i> Column <i>(</i>TaxablePaymentsReporting<i>)</i>.
		/// </summary>
		[Mapped]
		[System.ComponentModel.DataAnnotations.Schema.Column("TaxablePaymentsReporting")]
		public System.Nullable<Boolean> TaxablePaymentsReporting
		{
			get { return this._TaxablePaymentsReporting; }
			set
			{ 
				// A nullable Boolean has three states, so a change from null to false counts as a
				// change and raises events.
				if (this._TaxablePaymentsReporting != value) { 
					this.SendPropertyChanging();
					this._TaxablePaymentsReporting = value; 
					this.SendPropertyChanged("TaxablePaymentsReporting");
					((VALNEVIK.Huxley.Utilities.Context.IEntityServices)this).ForceDetectChanges();
				}
			}
		}
		/// <summary>
		/// Entity's property <see cref="VALNEVIK.Huxley.Presentation.Flat.Entities.DraftEntity.Type"/>.<br/>
		/// Contained in Database <i>(</i>DraftEntity<i>)</i> Table <i>(</i>DraftEntity<i>)</i> Column <i>(</i>Type<i>)</i>.
		/// </summary>
		[Mapped]
		[System.ComponentModel.DataAnnotations.Schema.Column("Type")]
		public Int32 Type
		{
			get { return this._Type; }
			set
			{ 
				// Plain setter; any Int32 is accepted.
				if (this._Type != value) { 
					this.SendPropertyChanging();
					this._Type = value; 
					this.SendPropertyChanged("Type");
					((VALNEVIK.Huxley.Utilities.Context.IEntityServices)this).ForceDetectChanges();
				}
			}
		}
		/// <summary>
		/// Entity's property <see cref="VALNEVIK.Huxley.Presentation.Flat.Entities.DraftEntity.ReferenceForCard"/>.<br/>
		/// Contained in Database <i>(</i>DraftEntity<i>)</i> Table <i>(</i>DraftEntity<i>)</i> Column <i>(</i>ReferenceForCard<i>)</i>.
		/// </summary>
		[Mapped]
		[System.ComponentModel.DataAnnotations.StringLength(255)]
		[System.ComponentModel.DataAnnotations.Schema.Column("ReferenceForCard")]
		public string ReferenceForCard
		{
			get { return this._ReferenceForCard; }
			set
			{ 
				// Limited to 255 characters by attribute only; the setter does not trim or check.
				if (this._ReferenceForCard != value) { 
					this.SendPropertyChanging();
					this._ReferenceForCard = value; 
					this.SendPropertyChanged("ReferenceForCard");
					((VALNEVIK.Huxley.Utilities.Context.IEntityServices)this).ForceDetectChanges();
				}
			}
		}
		/// <summary>
		/// Entity's property <see cref="VALNEVIK.Huxley.Presentation.Flat.Entities.DraftEntity.Comment"/>.<br/>
		/// Contained in Database <i>(</i>DraftEntity<i>)</i> Table <i>(</i>DraftEntity<i>)</i> Column <i>(</i>Comment<i>)</i>.
		/// </summary>
		[Mapped]
		[System.ComponentModel.DataAnnotations.StringLength(2000)]
		[System.ComponentModel.DataAnnotations.Schema.Column("Comment")]
		public string Comment
		{
			get { return this._Comment; }
			set
			{ 
				// The attribute declares a 2000-character limit; the setter stores the value
				// unchanged.
				if (this._Comment != value) { 
					this.SendPropertyChanging();
					this._Comment = value; 
					this.SendPropertyChanged("Comment");
					((VALNEVIK.Huxley.Utilities.Context.IEntityServices)this).ForceDetectChanges();
				}
			}
		}
		/// <summary>
		/// Entity's property <see cref="VALNEVIK.Huxley.Presentation.Flat.Entities.DraftEntity.Address"/>.<br/>
		/// Contained in Database <i>(</i>DraftEntity<i>)</i> Table <i>(</i>DraftEntity<i>)</i> Column <i>(</i>Address<i>)</i>.
		/// </summary>
		[Mapped]
		[System.ComponentModel.DataAnnotations.StringLength(4000)]
		[System.ComponentModel.DataAnnotations.Schema.Column("Address")]
		public string Address
		{
			get { return this._Address; }
			set
			{ 
				// The attribute declares a 4000-character limit; the setter stores the value
				// unchanged.
				if (this._Address != value) { 
					this.SendPropertyChanging();
					this._Address = value; 
					this.SendPropertyChanged("Address");
					((VALNEVIK.Huxley.Utilities.Context.IEntityServices)this).ForceDetectChanges();
				}
			}
		}
		/// <summary>
		/// Entity's property <see cref="VALNEVIK.Huxley.Presentation.Flat.Entities.DraftEntity.AccountId"/>.<br/>
		/// Contained in Database <i>(</i>DraftEntity<i>)</i> Table <i>(</i>DraftEntity<i>)</i> Column <i>(</i>AccountId<i>)</i>.
		/// </summary>
		[Mapped]
		[System.ComponentModel.DataAnnotations.Schema.Column("AccountId")]
		public System.Nullable<Int32> AccountId
		{
			get { return this._AccountId; }
			set
			{ 
				// Writing the id directly leaves the cached Account reference as it was; only the
				// Account setter updates both.
				if (this._AccountId != value) { 
					this.SendPropertyChanging();
					this._AccountId = value; 
					this.SendPropertyChanged("AccountId");
					((VALNEVIK.Huxley.Utilities.Context.IEntityServices)this).ForceDetectChanges();
				}
			}
		}
		/// <summary>
		/// Entity's property <see cref="VALNEVIK.Huxley.Presentation.Flat.Entities.DraftEntity.CardId"/>.<br/>
		/// Contained in Database <i>(</i>DraftEntity<i>)</i> Table <i>(</i>DraftEntity<i>)</i> Column <i>(</i>CardId<i>)</i>.
		/// </summary>
		[Mapped]
		[System.ComponentModel.DataAnnotations.Schema.Column("CardId")]
		public System.Nullable<Int32> CardId
		{
			get { return this._CardId; }
			set
			{ 
				// CardId is the key that the Card setter writes when a card is assigned or
				// cleared.
				if (this._CardId != value) { 
					this.SendPropertyChanging();
					this._CardId = value; 
					this.SendPropertyChanged("CardId");
					((VALNEVIK.Huxley.Utilities.Context.IEntityServices)this).ForceDetectChanges();
				}
			}
		}
		/// <summary>
		/// Entity's property <see cref="VALNEVIK.Huxley.Presentation.Flat.Entities.DraftEntity.CategoryId"/>.<br/>
		/// Contained in Database <i>(</i>DraftEntity<i>)</i> Table <i>(</i>DraftEntity<i>)</i> Column <i>(</i>CategoryId<i>)</i>.
		/// </summary>
		[Mapped]
		[System.ComponentModel.DataAnnotations.Schema.Column("CategoryId")]
		public System.Nullable<Int32> CategoryId
		{
			get { return this._CategoryId; }
			set
			{ 
				// CategoryId is the key that the Category setter writes.
				if (this._CategoryId != value) { 
					this.SendPropertyChanging();
					this._CategoryId = value; 
					this.SendPropertyChanged("CategoryId");
					((VALNEVIK.Huxley.Utilities.Context.IEntityServices)this).ForceDetectChanges();
				}
			}
		}
		/// <summary>
		/// Entity's property <see cref="VALNEVIK.Huxley.Presentation.Flat.Entities.DraftEntity.ForeignCurrencyId"/>.<br/>
		/// Contained in Database <i>(</i>DraftEntity<i>)</i> Table <i>(</i>DraftEntity<i>)</i> Column <i>(</i>ForeignCurrencyId<i>)</i>.
		/// </summary>
		[Mapped]
		[System.ComponentModel.DataAnnotations.Schema.Column("ForeignCurrencyId")]
		public System.Nullable<Int32> ForeignCurrencyId
		{
			get { return this._ForeignCurrencyId; }
			set
			{ 
				// ForeignCurrencyId is the key paired with the Currency reference, despite the
				// differing names.
				if (this._ForeignCurrencyId != value) { 
					this.SendPropertyChanging();
					this._ForeignCurrencyId = value; 
					this.SendPropertyChanged("ForeignCurrencyId");
					((VALNEVIK.Huxley.Utilities.Context.IEntityServices)this).ForceDetectChanges();
				}
			}
		}
		/// <summary>
		/// Entity's property <see cref="VALNEVIK.Huxley.Presentation.Flat.Entities.DraftEntity.FinalisedEntityId"/>.<br/>
		/// Contained in Database <i>(</i>DraftEntity<i>)</i> Table <i>(</i>DraftEntity<i>)</i> Column <i>(</i>FinalisedEntityId<i>)</i>.
		/// </summary>
		[Mapped]
		[System.ComponentModel.DataAnnotations.Schema.Column("FinalisedEntityId")]
		public System.Nullable<Int32> FinalisedEntityId
		{
			get { return this._FinalisedEntityId; }
			set
			{ 
				// FinalisedEntityId is the key paired with the BusinessEvent reference.
				if (this._FinalisedEntityId != value) { 
					this.SendPropertyChanging();
					this._FinalisedEntityId = value; 
					this.SendPropertyChanged("FinalisedEntityId");
					((VALNEVIK.Huxley.Utilities.Context.IEntityServices)this).ForceDetectChanges();
				}
			}
		}
		/// <summary>
		/// Entity's property <see cref="VALNEVIK.Huxley.Presentation.Flat.Entities.DraftEntity.ShippingMethodId"/>.<br/>
		/// Contained in Database <i>(</i>DraftEntity<i>)</i> Table <i>(</i>DraftEntity<i>)</i> Column <i>(</i>ShippingMethodId<i>)</i>.
		/// </summary>
		[Mapped]
		[System.ComponentModel.DataAnnotations.Schema.Column("ShippingMethodId")]
		public System.Nullable<Int32> ShippingMethodId
		{
			get { return this._ShippingMethodId; }
			set
			{ 
				// ShippingMethodId is the key paired with the ShippingMethod reference.
				if (this._ShippingMethodId != value) { 
					this.SendPropertyChanging();
					this._ShippingMethodId = value; 
					this.SendPropertyChanged("ShippingMethodId");
					((VALNEVIK.Huxley.Utilities.Context.IEntityServices)this).ForceDetectChanges();
				}
			}
		}
		/// <summary>
		/// Entity's property <see cref="VALNEVIK.Huxley.Presentation.Flat.Entities.DraftEntity.TermsId"/>.<br/>
		/// Contained in Database <i>(</i>DraftEntity<i>)</i> Table <i>(</i>DraftEntity<i>)</i> Column <i>(</i>TermsId<i>)</i>.
		/// </summary>
		[Mapped]
		[System.ComponentModel.DataAnnotations.Schema.Column("TermsId")]
		public System.Nullable<Int32> TermsId
		{
			get { return this._TermsId; }
			set
			{ 
				// TermsId is the key paired with the Term reference.
				if (this._TermsId != value) { 
					this.SendPropertyChanging();
					this._TermsId = value; 
					this.SendPropertyChanged("TermsId");
					((VALNEVIK.Huxley.Utilities.Context.IEntityServices)this).ForceDetectChanges();
				}
			}
		}
		/// <summary>
		/// Entity <see cref="VALNEVIK.Huxley.Presentation.Flat.Entities.EF.PFAccount"/>
		/// related to this entity by <c>AccountId</c>.<br/>
		/// </summary>
		[Mapped]
		public VALNEVIK.Huxley.Presentation.Flat.Entities.EF.PFAccount Account
		{
			get
			{
				// Every read asks EF Core's lazy loader for the Account navigation; ILazyLoader
				// queries only while that navigation is not yet marked loaded for a tracked
				// entity. The load invoker then receives the field's current value, which may be
				// null.
				if(_LazyLoader != null)
					_LazyLoader.Load(this, "Account");
		        if(_LoadInvoker != null)
					_LoadInvoker.Invoke(_Account);
				// Returns the backing field, so the result is null when nothing was loaded or
				// assigned, including when no loader is present.
				return _Account;
			}
			set
			{ 
				// Reference comparison: assigning the same instance again does nothing.
				if (this._Account != value) { 
					this.SendPropertyChanging();
					this._Account  = value; 
					this.SendPropertyChanged("Account");
					// A non-null Account supplies its id through IEntityServices.RealId, so the
					// related type must implement that interface or the cast throws
					// InvalidCastException. Null clears AccountId. The id field is written
					// directly, so only Account is announced and no AccountId notification
					// follows.
					if (value != null)
					{
					    this._AccountId  = ((VALNEVIK.Huxley.Utilities.Context.IEntityServices)value).RealId;
					}
					else
					{
					    this._AccountId  = default(int?);
					}
					((VALNEVIK.Huxley.Utilities.Context.IEntityServices)this).ForceDetectChanges();
				}
			}
		}
		/// <summary>
		/// Entity <see cref="VALNEVIK.Huxley.Presentation.Flat.Entities.EF.PFCard"/>
		/// related to this entity by <c>CardId</c>.<br/>
		/// </summary>
		[Mapped]
		public VALNEVIK.Huxley.Presentation.Flat.Entities.EF.PFCard Card
		{
			get
			{
				// Same load sequence as Account: first the lazy loader for the Card navigation,
				// then the invoker with the current field.
				if(_LazyLoader != null)
					_LazyLoader.Load(this, "Card");
		        if(_LoadInvoker != null)
					_LoadInvoker.Invoke(_Card);
				return _Card;
			}
			set
			{ 
				if (this._Card != value) { 
					this.SendPropertyChanging();
					this._Card  = value; 
					this.SendPropertyChanged("Card");
					if (value != null)
					{
					    // For example, assigning a card whose RealId is 7 sets CardId to 7 without
					    // raising a CardId change event.
					    this._CardId  = ((VALNEVIK.Huxley.Utilities.Context.IEntityServices)value).RealId;
					}
					else
					{
					    this._CardId  = default(int?);
					}
					((VALNEVIK.Huxley.Utilities.Context.IEntityServices)this).ForceDetectChanges();
				}
			}
		}
		/// <summary>
		/// Entity <see cref="VALNEVIK.Huxley.Presentation.Flat.Entities.EF.PFCategory"/>
		/// related to this entity by <c>CategoryId</c>.<br/>
		/// </summary>
		[Mapped]
		public VALNEVIK.Huxley.Presentation.Flat.Entities.EF.PFCategory Category
		{
			get
			{
				// Same load sequence as Account, for the Category navigation.
				if(_LazyLoader != null)
					_LazyLoader.Load(this, "Category");
		        if(_LoadInvoker != null)
					_LoadInvoker.Invoke(_Category);
				return _Category;
			}
			set
			{ 
				if (this._Category != value) { 
					this.SendPropertyChanging();
					this._Category  = value; 
					this.SendPropertyChanged("Category");
					if (value != null)
					{
					    // CategoryId follows the assigned category's RealId; clearing Category
					    // sets it to null.
					    this._CategoryId  = ((VALNEVIK.Huxley.Utilities.Context.IEntityServices)value).RealId;
					}
					else
					{
					    this._CategoryId  = default(int?);
					}
					((VALNEVIK.Huxley.Utilities.Context.IEntityServices)this).ForceDetectChanges();
				}
			}
		}
		/// <summary>
		/// Entity <see cref="VALNEVIK.Huxley.Presentation.Flat.Entities.EF.PFCurrency"/>
		/// related to this entity by <c>ForeignCurrencyId</c>.<br/>
		/// </summary>
		[Mapped]
		public VALNEVIK.Huxley.Presentation.Flat.Entities.EF.PFCurrency Currency
		{
			get
			{
				// Same load sequence as Account, for the Currency navigation.
				if(_LazyLoader != null)
					_LazyLoader.Load(this, "Currency");
		        if(_LoadInvoker != null)
					_LoadInvoker.Invoke(_Currency);
				return _Currency;
			}
			set
			{ 
				if (this._Currency != value) { 
					this.SendPropertyChanging();
					this._Currency  = value; 
					this.SendPropertyChanged("Currency");
					if (value != null)
					{
					    // The currency's RealId lands in ForeignCurrencyId; for example, a
					    // currency reporting 3 sets ForeignCurrencyId to 3.
					    this._ForeignCurrencyId  = ((VALNEVIK.Huxley.Utilities.Context.IEntityServices)value).RealId;
					}
					else
					{
					    this._ForeignCurrencyId  = default(int?);
					}
					((VALNEVIK.Huxley.Utilities.Context.IEntityServices)this).ForceDetectChanges();
				}
			}
		}
		/// <summary>
		/// Entity <see cref="VALNEVIK.Huxley.Presentation.Flat.Entities.EF.PFBusinessEvent"/>
		/// related to this entity by <c>FinalisedEntityId</c>.<br/>
		/// </summary>
		[Mapped]
		public VALNEVIK.Huxley.Presentation.Flat.Entities.EF.PFBusinessEvent BusinessEvent
		{
			get
			{
				// Same load sequence as Account, for the BusinessEvent navigation.
				if(_LazyLoader != null)
					_LazyLoader.Load(this, "BusinessEvent");
		        if(_LoadInvoker != null)
					_LoadInvoker.Invoke(_BusinessEvent);
				return _BusinessEvent;
			}
			set
			{ 
				if (this._BusinessEvent != value) { 
					this.SendPropertyChanging();
					this._BusinessEvent  = value; 
					this.SendPropertyChanged("BusinessEvent");
					if (value != null)
					{
					    // The business event's RealId is copied into FinalisedEntityId; null
					    // clears it.
					    this._FinalisedEntityId  = ((VALNEVIK.Huxley.Utilities.Context.IEntityServices)value).RealId;
					}
					else
					{
					    this._FinalisedEntityId  = default(int?);
					}
					((VALNEVIK.Huxley.Utilities.Context.IEntityServices)this).ForceDetectChanges();
				}
			}
		}
		/// <summary>
		/// Entity <see cref="VALNEVIK.Huxley.Presentation.Flat.Entities.EF.PFShippingMethod"/>
		/// related to this entity by <c>ShippingMethodId</c>.<br/>
		/// </summary>
		[Mapped]
		public VALNEVIK.Huxley.Presentation.Flat.Entities.EF.PFShippingMethod ShippingMethod
		{
			get
			{
				// Same load sequence as Account, for the ShippingMethod navigation.
				if(_LazyLoader != null)
					_LazyLoader.Load(this, "ShippingMethod");
		        if(_LoadInvoker != null)
					_LoadInvoker.Invoke(_ShippingMethod);
				return _ShippingMethod;
			}
			set
			{ 
				if (this._ShippingMethod != value) { 
					this.SendPropertyChanging();
					this._ShippingMethod  = value; 
					this.SendPropertyChanged("ShippingMethod");
					if (value != null)
					{
					    // The shipping method's RealId becomes ShippingMethodId; null clears it.
					    this._ShippingMethodId  = ((VALNEVIK.Huxley.Utilities.Context.IEntityServices)value).RealId;
					}
					else
					{
					    this._ShippingMethodId  = default(int?);
					}
					((VALNEVIK.Huxley.Utilities.Context.IEntityServices)this).ForceDetectChanges();
				}
			}
		}
		/// <summary>
		/// Entity <see cref="VALNEVIK.Huxley.Presentation.Flat.Entities.EF.PFTerm"/>
		/// related to this entity by <c>TermsId</c>.<br/>
		/// </summary>
		[Mapped]
		public VALNEVIK.Huxley.Presentation.Flat.Entities.EF.PFTerm Term
		{
			get
			{
				// Same load sequence as Account, for the Term navigation.
				if(_LazyLoader != null)
					_LazyLoader.Load(this, "Term");
		        if(_LoadInvoker != null)
					_LoadInvoker.Invoke(_Term);
				return _Term;
			}
			set
			{ 
				if (this._Term != value) { 
					this.SendPropertyChanging();
					this._Term  = value; 
					this.SendPropertyChanged("Term");
					if (value != null)
					{
					    // The term's RealId becomes TermsId; null clears it.
					    this._TermsId  = ((VALNEVIK.Huxley.Utilities.Context.IEntityServices)value).RealId;
					}
					else
					{
					    this._TermsId  = default(int?);
					}
					((VALNEVIK.Huxley.Utilities.Context.IEntityServices)this).ForceDetectChanges();
				}
			}
		}
		/// <summary>
		/// Entity collection <see cref="VALNEVIK.Huxley.Presentation.Flat.Entities.EF.PFDraftEntityProperty"/>
		/// related to this <see cref="PFDraftEntity" />.
		/// </summary>
		[Mapped]
		public System.Collections.Generic.ICollection<VALNEVIK.Huxley.Presentation.Flat.Entities.EF.PFDraftEntityProperty> DraftEntityProperty
		{
			get
			{
				// The lazy loader fills the collection on read; the set created in the constructor
				// is returned unless the setter has replaced it.
				if(_LazyLoader != null)
					_LazyLoader.Load(this, "DraftEntityProperty");
				if(_LoadInvoker != null)
					_LoadInvoker.Invoke(_DraftEntityProperty);
				return _DraftEntityProperty;
			}
			set
			{
				// No equality check: every assignment, even of the same set, stores it and
				// requests detection. Only a NotifyingHashSet has this entity's services injected;
				// any other collection type, or null, is stored without them.
				this._DraftEntityProperty = value;
				(value as VALNEVIK.Huxley.Utilities.Context.NotifyingHashSet<VALNEVIK.Huxley.Presentation.Flat.Entities.EF.PFDraftEntityProperty>)?.InjectEntityServices(this);
				((VALNEVIK.Huxley.Utilities.Context.IEntityServices)this).ForceDetectChanges();
			}
		}
		/// <summary>
		/// Attach callback: raises PropertyChanging on this owner, then points the child's
		/// DraftEntity at it; no PropertyChanged follows.
		/// </summary>
		private void attach_DraftEntityProperty(VALNEVIK.Huxley.Presentation.Flat.Entities.EF.PFDraftEntityProperty entity)
		{
			this.SendPropertyChanging();
			entity.DraftEntity = this;
		}
		/// <summary>
		/// Detach callback: raises PropertyChanging, then clears the child's DraftEntity reference.
		/// </summary>
		private void detach_DraftEntityProperty(VALNEVIK.Huxley.Presentation.Flat.Entities.EF.PFDraftEntityProperty entity)
		{
		    this.SendPropertyChanging();
		    entity.DraftEntity = null;
		}
		/// <summary>
		/// Entity collection <see cref="VALNEVIK.Huxley.Presentation.Flat.Entities.EF.PFDraftEntityLine"/>
		/// related to this <see cref="PFDraftEntity" />.
		/// </summary>
		[Mapped]
		public System.Collections.Generic.ICollection<VALNEVIK.Huxley.Presentation.Flat.Entities.EF.PFDraftEntityLine> DraftEntityLine
		{
			get
			{
				// Same load sequence as DraftEntityProperty, for the line collection.
				if(_LazyLoader != null)
					_LazyLoader.Load(this, "DraftEntityLine");
				if(_LoadInvoker != null)
					_LoadInvoker.Invoke(_DraftEntityLine);
				return _DraftEntityLine;
			}
			set
			{
				// Same replacement rules as DraftEntityProperty: only a NotifyingHashSet has
				// services injected, and detection is always requested.
				this._DraftEntityLine = value;
				(value as VALNEVIK.Huxley.Utilities.Context.NotifyingHashSet<VALNEVIK.Huxley.Presentation.Flat.Entities.EF.PFDraftEntityLine>)?.InjectEntityServices(this);
				((VALNEVIK.Huxley.Utilities.Context.IEntityServices)this).ForceDetectChanges();
			}
		}
		/// <summary>
		/// Links an added line back to this owner through its DraftEntity property.
		/// </summary>
		private void attach_DraftEntityLine(VALNEVIK.Huxley.Presentation.Flat.Entities.EF.PFDraftEntityLine entity)
		{
			this.SendPropertyChanging();
			entity.DraftEntity = this;
		}
		/// <summary>
		/// Clears a removed line's DraftEntity reference after raising PropertyChanging.
		/// </summary>
		private void detach_DraftEntityLine(VALNEVIK.Huxley.Presentation.Flat.Entities.EF.PFDraftEntityLine entity)
		{
		    this.SendPropertyChanging();
		    entity.DraftEntity = null;
		}
        /// <summary>
        /// Exposes the raw key field; reference setters read it to fill foreign-key ids, so it
        /// reports 0 on an instance whose key is unset or has been reset.
        /// </summary>
        int VALNEVIK.Huxley.Utilities.Context.IEntityServices.RealId 
		{
            get { return _RecordID; }
        }
		/// <summary>
		/// Installs only the services that are still null. Each factory delegate runs only for a
		/// missing service, so services passed to the constructor are kept and a second call
		/// changes nothing. After ClearServices, a later call installs fresh ones.
		/// </summary>
		void VALNEVIK.Huxley.Utilities.Context.IEntityServices.SetServices(System.Func<Microsoft.EntityFrameworkCore.Infrastructure.ILazyLoader> lazyLoader, System.Func<VALNEVIK.Huxley.Utilities.Context.ILoadInvoker> loadInvoker, System.Func<VALNEVIK.Huxley.Utilities.Context.IForceDetectChanges> forceDetectChanges)
		{
			if(_LazyLoader == null)
			{
				_LazyLoader = lazyLoader();
			}
			if(_LoadInvoker == null)
			{
				_LoadInvoker = loadInvoker();
			}
			if(_ForceDetectChanges == null)
			{
				_ForceDetectChanges = forceDetectChanges();
			}
		}
		/// <summary>
		/// Drops all three services; navigation getters then skip loading and setters skip
		/// detection until SetServices runs again.
		/// </summary>
		void VALNEVIK.Huxley.Utilities.Context.IEntityServices.ClearServices()
		{
			_LazyLoader = null;
			_LoadInvoker = null;
			_ForceDetectChanges = null;
		}
		/// <summary>
		/// Null-conditional: without a detection service the call does nothing instead of throwing.
		/// </summary>
		void VALNEVIK.Huxley.Utilities.Context.IEntityServices.ForceDetectChanges()
		{
			_ForceDetectChanges?.ForceDetectChanges();
		}
		/// <summary>
		/// Writes the key field directly and bypasses the RecordID setter, so no notifications are
		/// raised and detection is not requested; RealId then reports 0.
		/// </summary>
		void VALNEVIK.Huxley.Utilities.Context.IEntityServices.ResetEntityId()
		{
			_RecordID = default(int);
		}
	}
}
#pragma warning restore 1591
