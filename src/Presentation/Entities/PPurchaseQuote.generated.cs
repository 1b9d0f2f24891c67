/*
 * Maps one row of the PurchaseQuote table to a LINQ to SQL entity whose property setters validate
 * input, raise change notifications and keep foreign-key ids in step with the related objects.
 * Each column setter compares the new value with the stored field, runs any range check, then
 * calls SendPropertyChanging, writes the field and calls SendPropertyChanged, in that order.
 * Parent links are held as EntityRef fields paired with nullable id fields. Once an EntityRef has
 * a loaded or assigned entity, its id can no longer be set directly, so such links change through
 * the navigation property. Child collections are EntitySets whose attach and detach callbacks
 * point each child's PurchaseQuote back at this quote.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.ServiceModel;
using System.Data.SqlTypes;
using System.Data.Linq;
using System.Data.Linq.Mapping;
using VALNEVIK.ARLive.CommonLedger.Utility;
using VALNEVIK.Huxley.API;

namespace VALNEVIK.Huxley.Presentation.Entities
{
	/// <summary>
	/// Marked Serializable so a quote can be serialized; the two event fields further down are kept
	/// out of that serialized form.
	/// </summary>
	[global::System.Data.Linq.Mapping.TableAttribute(Name="PurchaseQuote")]
	[global::System.Serializable()]
	public class PPurchaseQuote : ICardedObject, INotifyPropertyChanging, INotifyPropertyChanged
	{
		/// <summary>
		/// One shared instance with an empty property name serves every PropertyChanging call, so
		/// nothing is allocated per change; listeners learn that something on this object is about
		/// to change, but not which property.
		/// </summary>
		private static PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs(String.Empty);
		
		private int _RecordID;
		
		private System.Data.Linq.Binary _ChangeCtr;
		
		private global::System.DateTime _DateOccurred;

        private global::System.String _Description;

        private global::System.String _Memo;
		
		private global::System.Nullable<int> _CategoryId;

        private global::System.Decimal _CachedAmount;

        private global::System.Decimal _CachedAmountForeign;
		
		private global::System.Nullable<int> _CardId;

        private global::System.String _Address;
		
		private global::System.Nullable<int> _SessionId;
		
		private global::System.Nullable<int> _ForeignCurrencyId;

        private global::System.String _ForeignCurrencyCode;

        private global::System.String _ReferenceForCard;

        private global::System.String _Comment;
		
		private global::System.Nullable<int> _ShippingMethodId;
		
		private global::System.Nullable<DateTime> _PromisedDate;
		
		private global::System.Nullable<int> _TermsId;

        private int _DeliveryIntention;

        private int _DeliveryAction;
		
		private global::System.Nullable<int> _Status;
		
		private global::System.Nullable<int> _SourceTemplateId;

        private global::System.Decimal _CachedTaxAmount;

        private global::System.Decimal _CachedTaxAmountForeign;
		
		private global::System.Nullable<decimal> _CurrencyExchangeRate;
		
		private global::System.Nullable<Guid> _UID;
		
		private global::System.DateTime _LastModified;
		
		/// <summary>
		/// Each EntityRef holds a parent object that was loaded or assigned; its
		/// HasLoadedOrAssignedValue flag is what the matching id setter checks before letting the
		/// raw id change.
		/// </summary>
		private EntityRef<PCard> _Card;
		
		private EntityRef<PCategory> _Category;
		
		private EntityRef<PCurrency> _Currency;
		
		private EntityRef<PPurchaseQuoteTemplate> _PurchaseQuoteTemplate;
		
		private EntityRef<PShippingMethod> _ShippingMethod;
		
		private EntityRef<PTerm> _Term;
		
		/// <summary>
		/// Child collections; the constructor wires their attach and detach callbacks so that
		/// membership and each child's back reference move together.
		/// </summary>
		private EntitySet<PPurchaseEvent> _PurchaseEvent;
		
		private EntitySet<PPurchaseOrder> _PurchaseOrder;
		
		private EntitySet<PPurchaseQuoteLineBase> _PurchaseQuoteLine;
		
		private EntitySet<PPurchaseQuoteProperty> _PurchaseQuoteProperty;

        /// <summary>
        /// default(EntityRef) starts with nothing loaded or assigned, so the id setters accept
        /// values until a parent object is set or loaded. Each EntitySet gets this quote's attach_
        /// and detach_ methods as callbacks, and these run on every Add and Remove.
        /// </summary>
        public PPurchaseQuote()
		{
			this._Card = default(EntityRef<PCard>);
			this._Category = default(EntityRef<PCategory>);
			this._Currency = default(EntityRef<PCurrency>);
			this._PurchaseQuoteTemplate = default(EntityRef<PPurchaseQuoteTemplate>);
			this._ShippingMethod = default(EntityRef<PShippingMethod>);
			this._Term = default(EntityRef<PTerm>);
			this._PurchaseEvent = new EntitySet<PPurchaseEvent>(new Action<PPurchaseEvent>(this.attach_PurchaseEvent), new Action<PPurchaseEvent>(this.detach_PurchaseEvent));
			this._PurchaseOrder = new EntitySet<PPurchaseOrder>(new Action<PPurchaseOrder>(this.attach_PurchaseOrder), new Action<PPurchaseOrder>(this.detach_PurchaseOrder));
			this._PurchaseQuoteLine = new EntitySet<PPurchaseQuoteLineBase>(new Action<PPurchaseQuoteLineBase>(this.attach_PurchaseQuoteLine), new Action<PPurchaseQuoteLineBase>(this.detach_PurchaseQuoteLine));
			this._PurchaseQuoteProperty = new EntitySet<PPurchaseQuoteProperty>(new Action<PPurchaseQuoteProperty>(this.attach_PurchaseQuoteProperty), new Action<PPurchaseQuoteProperty>(this.detach_PurchaseQuoteProperty));
		}
		
		/// <summary>
		/// Identity key generated by the database; AutoSync.OnInsert copies the generated value
		/// back into this property after an insert.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_RecordID", AutoSync=AutoSync.OnInsert, DbType="Int NOT NULL IDENTITY", IsPrimaryKey=true, IsDbGenerated=true, UpdateCheck=UpdateCheck.Never)]
		public int RecordID
		{
			get
			{
				return this._RecordID;
			}
			set
			{
				// Assigning the current value does nothing: no events fire, so LINQ to SQL does
				// not treat the object as modified.
				if ((this._RecordID != value))
				{
					// PropertyChanging must come before the write, because change tracking
					// snapshots the entity's original values when it receives this event; writing
					// first would record the new value as the original.
					this.SendPropertyChanging();
					this._RecordID = value;
					this.SendPropertyChanged("RecordID");
				}
			}
		}
		
        /// <summary>
        /// Rowversion column marked IsVersion and refreshed from the database after every insert
        /// and update (AutoSync.Always). Every other column uses UpdateCheck.Never, so the update's
        /// concurrency check rests on RecordID and this value alone.
        /// </summary>
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_ChangeCtr", AutoSync = AutoSync.Always, DbType = "rowversion NOT NULL", CanBeNull = false, IsDbGenerated = true, IsVersion = true, UpdateCheck = UpdateCheck.Never)]
		public System.Data.Linq.Binary ChangeCtr
		{
			get
			{
				return this._ChangeCtr;
			}
			set
			{
				if ((this._ChangeCtr != value))
				{
					this.SendPropertyChanging();
					this._ChangeCtr = value;
					this.SendPropertyChanged("ChangeCtr");
				}
			}
		}
		
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_DateOccurred", DbType = "DateTime NOT NULL", UpdateCheck = UpdateCheck.Never)]
		public global::System.DateTime DateOccurred
		{
			get
			{
				return this._DateOccurred;
			}
			set
			{
                if ((this._DateOccurred != value))
                {
                    // Rejects dates outside the range SqlDateTime can hold, so DateTime.MinValue,
                    // the default for an unset DateTime, throws here instead of failing at submit.
                    // The check runs only when the value differs from the stored one.
                    if (value < SqlDateTime.MinValue.Value || value > SqlDateTime.MaxValue.Value)
                        throw new HuxleyDataException(ExceptionCodes.HUXLEY_ERROR_INVALID_DATE, "Invalid Date", value);

                    this.SendPropertyChanging();
                    this._DateOccurred = value;
                    this.SendPropertyChanged("DateOccurred");
                }
			}
		}
		
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_Description", DbType = "NVarChar(255)", UpdateCheck = UpdateCheck.Never)]
		public global::System.String Description
		{
			get
			{
				return this._Description;
			}
			set
			{
                if ((this._Description != value))
                {
                    this.SendPropertyChanging();
                    this._Description = value;
                    this.SendPropertyChanged("Description");
                }
			}
		}
		
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_Memo", DbType = "NVarChar(255)", UpdateCheck = UpdateCheck.Never)]
		public global::System.String Memo
		{
			get
			{
				return this._Memo;
			}
			set
			{
                if ((this._Memo != value))
                {
                    this.SendPropertyChanging();
                    this._Memo = value;
                    this.SendPropertyChanged("Memo");
                }
			}
		}
		
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_CategoryId", DbType = "Int", UpdateCheck = UpdateCheck.Never)]
		public global::System.Nullable<int> CategoryId
		{
			get
			{
				return this._CategoryId;
			}
			set
			{
				if ((this._CategoryId != value))
				{
					// Once Category holds a loaded or assigned object, the raw id can't be changed
					// on its own, because it would disagree with that object. Change it through
					// the Category property instead, which writes _CategoryId directly.
					if (this._Category.HasLoadedOrAssignedValue)
					{
						throw new System.Data.Linq.ForeignKeyReferenceAlreadyHasValueException();
					}

					this.SendPropertyChanging();
					this._CategoryId = value;
					this.SendPropertyChanged("CategoryId");
				}
			}
		}
		
        /// <summary>
        /// Each cached amount column is a NOT NULL decimal(19,6). The setter tests the fit before
        /// raising any event, so a rejected value leaves both the field and the listeners
        /// untouched.
        /// </summary>
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_CachedAmount", DbType = "Decimal(19,6) NOT NULL", UpdateCheck = UpdateCheck.Never)]
		public global::System.Decimal CachedAmount
		{
			get
			{
				return this._CachedAmount;
			}
			set
			{
                if (this._CachedAmount != value)
                {
                    try
                    {
                        // The converted result is discarded; the call only tests whether the value
                        // fits decimal(19,6), which allows at most 13 digits before the point. For
                        // example, 1234567890123.5 passes while 12345678901234 throws, and the
                        // stored value keeps the scale it was given.
                        SqlDecimal.ConvertToPrecScale(new SqlDecimal(value), 19, 6);
                    }
                    catch (Exception e)
                    {
                        // Any failure from the conversion is rethrown as HuxleyDataException with
                        // the original exception attached, in the same way as the other decimal
                        // setters.
                        throw new HuxleyDataException(ExceptionCodes.HUXLEY_ERROR_INVALID_DATE, e);
                    }

                    this.SendPropertyChanging();
                    this._CachedAmount = value;
                    this.SendPropertyChanged("CachedAmount");
                }
			}
		}
		
        /// <summary>
        /// Same decimal(19,6) fit test and exception wrapping as CachedAmount.
        /// </summary>
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_CachedAmountForeign", DbType = "Decimal(19,6) NOT NULL", UpdateCheck = UpdateCheck.Never)]
		public global::System.Decimal CachedAmountForeign
		{
			get
			{
				return this._CachedAmountForeign;
			}
			set
			{
                if (this._CachedAmountForeign != value)
                {
                    try
                    {
                        SqlDecimal.ConvertToPrecScale(new SqlDecimal(value), 19, 6);
                    }
                    catch (Exception e)
                    {
                        throw new HuxleyDataException(ExceptionCodes.HUXLEY_ERROR_INVALID_DATE, e);
                    }

                    this.SendPropertyChanging();
                    this._CachedAmountForeign = value;
                    this.SendPropertyChanged("CachedAmountForeign");
                }
			}
		}
		
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_CardId", DbType = "Int", UpdateCheck = UpdateCheck.Never)]
		public global::System.Nullable<int> CardId
		{
			get
			{
				return this._CardId;
			}
			set
			{
				if ((this._CardId != value))
				{
					// Same guard as CategoryId: while Card is loaded or assigned, set Card rather
					// than CardId.
					if (this._Card.HasLoadedOrAssignedValue)
					{
						throw new System.Data.Linq.ForeignKeyReferenceAlreadyHasValueException();
					}

					this.SendPropertyChanging();
					this._CardId = value;
					this.SendPropertyChanged("CardId");
				}
			}
		}
		
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_Address", DbType = "NVarChar(4000)", UpdateCheck = UpdateCheck.Never)]
		public global::System.String Address
		{
			get
			{
				return this._Address;
			}
			set
			{
                if ((this._Address != value))
                {
                    this.SendPropertyChanging();
                    this._Address = value;
                    this.SendPropertyChanged("Address");
                }
			}
		}
		
        /// <summary>
        /// No association guards this id, so it can be changed freely; only the equality test
        /// decides whether events fire.
        /// </summary>
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_SessionId", DbType = "Int", UpdateCheck = UpdateCheck.Never)]
		public global::System.Nullable<int> SessionId
		{
			get
			{
				return this._SessionId;
			}
			set
			{
				if ((this._SessionId != value))
				{
					this.SendPropertyChanging();
					this._SessionId = value;
					this.SendPropertyChanged("SessionId");
				}
			}
		}

        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_ForeignCurrencyId", DbType = "Int", UpdateCheck = UpdateCheck.Never)]
		public global::System.Nullable<int> ForeignCurrencyId
		{
			get
			{
				return this._ForeignCurrencyId;
			}
			set
			{
				if ((this._ForeignCurrencyId != value))
				{
					// Guarded by the Currency reference. The Currency setter writes
					// _ForeignCurrencyId itself and so never runs into this check.
					if (this._Currency.HasLoadedOrAssignedValue)
					{
						throw new System.Data.Linq.ForeignKeyReferenceAlreadyHasValueException();
					}
					this.SendPropertyChanging();
					this._ForeignCurrencyId = value;
					this.SendPropertyChanged("ForeignCurrencyId");
				}
			}
		}
		
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_ForeignCurrencyCode", DbType = "NVarChar(3)", UpdateCheck = UpdateCheck.Never)]
		public global::System.String ForeignCurrencyCode
		{
			get
			{
				return this._ForeignCurrencyCode;
			}
			set
			{
                if ((this._ForeignCurrencyCode != value))
                {
                    this.SendPropertyChanging();
                    this._ForeignCurrencyCode = value;
                    this.SendPropertyChanged("ForeignCurrencyCode");
                }
			}
		}
		
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_ReferenceForCard", DbType = "NVarChar(255)", UpdateCheck = UpdateCheck.Never)]
		public global::System.String ReferenceForCard
		{
			get
			{
				return this._ReferenceForCard;
			}
			set
			{
                if ((this._ReferenceForCard != value))
                {
                    this.SendPropertyChanging();
                    this._ReferenceForCard = value;
                    this.SendPropertyChanged("ReferenceForCard");
                }
			}
		}
		
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_Comment", DbType = "NVarChar(255)", UpdateCheck = UpdateCheck.Never)]
		public global::System.String Comment
		{
			get
			{
				return this._Comment;
			}
			set
			{
                if ((this._Comment != value))
                {
                    this.SendPropertyChanging();
                    this._Comment = value;
                    this.SendPropertyChanged("Comment");
                }
			}
		}
		
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_ShippingMethodId", DbType = "Int", UpdateCheck = UpdateCheck.Never)]
		public global::System.Nullable<int> ShippingMethodId
		{
			get
			{
				return this._ShippingMethodId;
			}
			set
			{
				if ((this._ShippingMethodId != value))
				{
					// Guarded by ShippingMethod, in the same way CategoryId is guarded by
					// Category.
					if (this._ShippingMethod.HasLoadedOrAssignedValue)
					{
						throw new System.Data.Linq.ForeignKeyReferenceAlreadyHasValueException();
					}
					this.SendPropertyChanging();
					this._ShippingMethodId = value;
					this.SendPropertyChanged("ShippingMethodId");
				}
			}
		}
		
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_PromisedDate", DbType = "DateTime", UpdateCheck = UpdateCheck.Never)]
		public global::System.Nullable<System.DateTime> PromisedDate
		{
			get
			{
				return this._PromisedDate;
			}
			set
			{
				if ((this._PromisedDate != value))
				{
                    // Null is accepted without a range test; only a present date must lie within
                    // SqlDateTime's range.
                    if (value.HasValue && (value.Value < SqlDateTime.MinValue.Value || value.Value > SqlDateTime.MaxValue.Value))
                        throw new HuxleyDataException(ExceptionCodes.HUXLEY_ERROR_INVALID_DATE, "Invalid Date", value);
					this.SendPropertyChanging();
					this._PromisedDate = value;
					this.SendPropertyChanged("PromisedDate");
				}
			}
		}
		
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_TermsId", DbType = "Int", UpdateCheck = UpdateCheck.Never)]
		public global::System.Nullable<int> TermsId
		{
			get
			{
				return this._TermsId;
			}
			set
			{
				if ((this._TermsId != value))
				{
					// Guarded by Term, whose setter writes _TermsId on assignment.
					if (this._Term.HasLoadedOrAssignedValue)
					{
						throw new System.Data.Linq.ForeignKeyReferenceAlreadyHasValueException();
					}
					this.SendPropertyChanging();
					this._TermsId = value;
					this.SendPropertyChanged("TermsId");
				}
			}
		}

        /// <summary>
        /// A plain int with no range check; any value other than the current one raises both
        /// events.
        /// </summary>
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_DeliveryIntention", DbType = "Int", UpdateCheck = UpdateCheck.Never)]
        public int DeliveryIntention
		{
			get
			{
				return this._DeliveryIntention;
			}
			set
			{
				if ((this._DeliveryIntention != value))
				{
					this.SendPropertyChanging();
					this._DeliveryIntention = value;
					this.SendPropertyChanged("DeliveryIntention");
				}
			}
		}

        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_DeliveryAction", DbType = "Int", UpdateCheck = UpdateCheck.Never)]
        public int DeliveryAction
        {
            get
            {
                return this._DeliveryAction;
            }
            set
            {
                if ((this._DeliveryAction != value))
                {
                    this.SendPropertyChanging();
                    this._DeliveryAction = value;
                    this.SendPropertyChanged("DeliveryAction");
                }
            }
        }
		
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_Status", DbType = "Int", UpdateCheck = UpdateCheck.Never)]
		public global::System.Nullable<int> Status
		{
			get
			{
				return this._Status;
			}
			set
			{
				if ((this._Status != value))
				{
					this.SendPropertyChanging();
					this._Status = value;
					this.SendPropertyChanged("Status");
				}
			}
		}
		
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_SourceTemplateId", DbType = "Int", UpdateCheck = UpdateCheck.Never)]
		public global::System.Nullable<int> SourceTemplateId
		{
			get
			{
				return this._SourceTemplateId;
			}
			set
			{
				if ((this._SourceTemplateId != value))
				{
					// The template association uses SourceTemplateId as its key, so this id is
					// locked while PurchaseQuoteTemplate is loaded or assigned.
					if (this._PurchaseQuoteTemplate.HasLoadedOrAssignedValue)
					{
						throw new System.Data.Linq.ForeignKeyReferenceAlreadyHasValueException();
					}

					this.SendPropertyChanging();
					this._SourceTemplateId = value;
					this.SendPropertyChanged("SourceTemplateId");
				}
			}
		}
		
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_CachedTaxAmount", DbType = "Decimal(19,6) NOT NULL", UpdateCheck = UpdateCheck.Never)]
		public global::System.Decimal CachedTaxAmount
		{
			get
			{
				return this._CachedTaxAmount;
			}
			set
			{
                if (this._CachedTaxAmount != value)
                {
                    try
                    {
                        // Same fit test as CachedAmount: more than 13 integer digits throws before
                        // any event fires.
                        SqlDecimal.ConvertToPrecScale(new SqlDecimal(value), 19, 6);
                    }
                    catch (Exception e)
                    {
                        throw new HuxleyDataException(ExceptionCodes.HUXLEY_ERROR_INVALID_DATE, e);
                    }
                    this.SendPropertyChanging();
                    this._CachedTaxAmount = value;
                    this.SendPropertyChanged("CachedTaxAmount");
                }
			}
		}
		
        /// <summary>
        /// Same as CachedTaxAmount, for the foreign-currency figure.
        /// </summary>
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_CachedTaxAmountForeign", DbType = "Decimal(19,6) NOT NULL", UpdateCheck = UpdateCheck.Never)]
		public global::System.Decimal CachedTaxAmountForeign
		{
			get
			{
				return this._CachedTaxAmountForeign;
			}
			set
			{
                if (this._CachedTaxAmountForeign != value)
                {
                    try
                    {
                        SqlDecimal.ConvertToPrecScale(new SqlDecimal(value), 19, 6);
                    }
                    catch (Exception e)
                    {
                        throw new HuxleyDataException(ExceptionCodes.HUXLEY_ERROR_INVALID_DATE, e);
                    }

                    this.SendPropertyChanging();
                    this._CachedTaxAmountForeign = value;
                    this.SendPropertyChanged("CachedTaxAmountForeign");
                }
			}
		}
		
        /// <summary>
        /// Nullable rate stored as decimal(19,8), which allows at most 11 digits before the point.
        /// </summary>
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_CurrencyExchangeRate", DbType = "Decimal(19,8)", UpdateCheck = UpdateCheck.Never)]
		public global::System.Nullable<decimal> CurrencyExchangeRate
		{
			get
			{
				return this._CurrencyExchangeRate;
			}
			set
			{
                if (this._CurrencyExchangeRate != value)
                {
                    // Null skips the fit test and is stored as it is.
                    if (value != null)
                    {
                        try
                        {
                            // For example, 12345678901.5 fits while 123456789012 throws; as with
                            // the amounts, the converted value is discarded.
                            SqlDecimal.ConvertToPrecScale(new SqlDecimal(value.Value), 19, 8);
                        }
                        catch (Exception e)
                        {
                            throw new HuxleyDataException(ExceptionCodes.HUXLEY_ERROR_INVALID_DATE, e);
                        }
                    }

                    this.SendPropertyChanging();
                    this._CurrencyExchangeRate = value;
                    this.SendPropertyChanged("CurrencyExchangeRate");
                }
			}
		}
		
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_UID", DbType = "UniqueIdentifier", UpdateCheck = UpdateCheck.Never)]
		public global::System.Nullable<System.Guid> UID
		{
			get
			{
				return this._UID;
			}
			set
			{
				if ((this._UID != value))
				{
					this.SendPropertyChanging();
					this._UID = value;
					this.SendPropertyChanged("UID");
				}
			}
		}
		
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_LastModified", DbType = "DateTime NOT NULL", UpdateCheck = UpdateCheck.Never)]
		public global::System.DateTime LastModified
		{
			get
			{
				return this._LastModified;
			}
			set
			{
                if ((this._LastModified != value))
                {
                    // Same SqlDateTime range rule as DateOccurred, so a default DateTime is
                    // rejected.
                    if (value < SqlDateTime.MinValue.Value || value > SqlDateTime.MaxValue.Value)
                        throw new HuxleyDataException(ExceptionCodes.HUXLEY_ERROR_INVALID_DATE, "Invalid Date", value);

                    this.SendPropertyChanging();
                    this._LastModified = value;
                    this.SendPropertyChanged("LastModified");
                }
			}
		}
		
		/// <summary>
		/// Foreign-key association on CardId. Setting Card updates the id, moves this quote between
		/// the cards' PurchaseQuote collections and raises a single Card change event.
		/// </summary>
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="FK_PurchaseQuote_Card", Storage="_Card", ThisKey="CardId", OtherKey="RecordID", IsForeignKey=true)]
		public PCard Card
		{
			get
			{
				return this._Card.Entity;
			}
			set
			{
				PCard previousValue = this._Card.Entity;
				// The second test lets the first assignment through even when it matches the
				// current entity, null included, so the reference becomes assigned and its id is
				// synced.
				if (((previousValue != value) 
							|| (this._Card.HasLoadedOrAssignedValue == false)))
				{
					this.SendPropertyChanging();
					if ((previousValue != null))
					{
						// The old entity is cleared before it drops this quote from its
						// collection. Any callback from that collection that sets Card back to
						// null then finds nothing left to change and does not loop.
						this._Card.Entity = null;
						previousValue.PurchaseQuote.Remove(this);
					}
					this._Card.Entity = value;
					if ((value != null))
					{
						// Adding to the new card's collection comes after the entity is stored, so
						// a callback that sets Card to this same card sees an equal, assigned
						// value and stops.
						value.PurchaseQuote.Add(this);
						// Writes the field rather than CardId, because that setter would throw now
						// that _Card holds a value; the Card event stands in for a CardId event.
						// Example: switching from a card with RecordID 5 to one with RecordID 9
						// leaves CardId at 9, and assigning null leaves it null.
						this._CardId = value.RecordID;
					}
					else
					{
						this._CardId = default(Nullable<int>);
					}
					this.SendPropertyChanged("Card");
				}
			}
		}
		
		/// <summary>
		/// Follows the same steps as Card, keeping CategoryId and each category's PurchaseQuote
		/// collection in step.
		/// </summary>
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="FK_PurchaseQuote_Category", Storage="_Category", ThisKey="CategoryId", OtherKey="RecordID", IsForeignKey=true)]
		public PCategory Category
		{
			get
			{
				return this._Category.Entity;
			}
			set
			{
				PCategory previousValue = this._Category.Entity;
				if (((previousValue != value) 
							|| (this._Category.HasLoadedOrAssignedValue == false)))
				{
					this.SendPropertyChanging();
					if ((previousValue != null))
					{
						this._Category.Entity = null;
						previousValue.PurchaseQuote.Remove(this);
					}
					this._Category.Entity = value;
					if ((value != null))
					{
						value.PurchaseQuote.Add(this);
						this._CategoryId = value.RecordID;
					}
					else
					{
						this._CategoryId = default(Nullable<int>);
					}
					this.SendPropertyChanged("Category");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="FK_PurchaseQuote_ForeignCurrency", Storage="_Currency", ThisKey="ForeignCurrencyId", OtherKey="RecordID", IsForeignKey=true)]
		public PCurrency Currency
		{
			get
			{
				return this._Currency.Entity;
			}
			set
			{
				// This setter replaces the entity and keeps ForeignCurrencyId in step with it. It
				// does not touch any collection on the currency, and a repeat assignment of the
				// same value raises no events.
				if ((this._Currency.Entity != value))
				{
					this.SendPropertyChanging();
					this._Currency.Entity = value;
					// Written to the field because the ForeignCurrencyId setter would throw once
					// _Currency holds an entity. Only entities are compared, so assigning null on
					// a new quote whose ForeignCurrencyId was set directly leaves that id
					// unchanged.
					this._ForeignCurrencyId = (value != null) ? value.RecordID : default(Nullable<int>);
					this.SendPropertyChanged("Currency");
				}
			}
		}
		
		/// <summary>
		/// Same pattern as Card, keyed on SourceTemplateId rather than on a column named after the
		/// property.
		/// </summary>
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="FK_PurchaseQuote_PurchaseQuoteTemplate", Storage="_PurchaseQuoteTemplate", ThisKey="SourceTemplateId", OtherKey="RecordID", IsForeignKey=true)]
		public PPurchaseQuoteTemplate PurchaseQuoteTemplate
		{
			get
			{
				return this._PurchaseQuoteTemplate.Entity;
			}
			set
			{
				PPurchaseQuoteTemplate previousValue = this._PurchaseQuoteTemplate.Entity;
				if (((previousValue != value) 
							|| (this._PurchaseQuoteTemplate.HasLoadedOrAssignedValue == false)))
				{
					this.SendPropertyChanging();
					if ((previousValue != null))
					{
						this._PurchaseQuoteTemplate.Entity = null;
						previousValue.PurchaseQuote.Remove(this);
					}
					this._PurchaseQuoteTemplate.Entity = value;
					if ((value != null))
					{
						value.PurchaseQuote.Add(this);
						this._SourceTemplateId = value.RecordID;
					}
					else
					{
						this._SourceTemplateId = default(Nullable<int>);
					}
					this.SendPropertyChanged("PurchaseQuoteTemplate");
				}
			}
		}
		
		/// <summary>
		/// Same pattern as Card, keeping ShippingMethodId in step.
		/// </summary>
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="FK_PurchaseQuote_ShippingMethod", Storage="_ShippingMethod", ThisKey="ShippingMethodId", OtherKey="RecordID", IsForeignKey=true)]
		public PShippingMethod ShippingMethod
		{
			get
			{
				return this._ShippingMethod.Entity;
			}
			set
			{
				PShippingMethod previousValue = this._ShippingMethod.Entity;
				if (((previousValue != value) 
							|| (this._ShippingMethod.HasLoadedOrAssignedValue == false)))
				{
					this.SendPropertyChanging();
					if ((previousValue != null))
					{
						this._ShippingMethod.Entity = null;
						previousValue.PurchaseQuote.Remove(this);
					}
					this._ShippingMethod.Entity = value;
					if ((value != null))
					{
						value.PurchaseQuote.Add(this);
						this._ShippingMethodId = value.RecordID;
					}
					else
					{
						this._ShippingMethodId = default(Nullable<int>);
					}
					this.SendPropertyChanged("ShippingMethod");
				}
			}
		}
		
		/// <summary>
		/// Same pattern as Card; the id it maintains is TermsId.
		/// </summary>
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="FK_PurchaseQuote_Term", Storage="_Term", ThisKey="TermsId", OtherKey="RecordID", IsForeignKey=true)]
		public PTerm Term
		{
			get
			{
				return this._Term.Entity;
			}
			set
			{
				PTerm previousValue = this._Term.Entity;
				if (((previousValue != value) 
							|| (this._Term.HasLoadedOrAssignedValue == false)))
				{
					this.SendPropertyChanging();
					if ((previousValue != null))
					{
						this._Term.Entity = null;
						previousValue.PurchaseQuote.Remove(this);
					}
					this._Term.Entity = value;
					if ((value != null))
					{
						value.PurchaseQuote.Add(this);
						this._TermsId = value.RecordID;
					}
					else
					{
						this._TermsId = default(Nullable<int>);
					}
					this.SendPropertyChanged("Term");
				}
			}
		}
		
		/// <summary>
		/// One-to-many link to events whose SourcePurchaseQuoteId holds this quote's RecordID; the
		/// mapping declares no cascade on delete.
		/// </summary>
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="FK_BusinessEvent_PurchaseQuote", Storage="_PurchaseEvent", ThisKey="RecordID", OtherKey="SourcePurchaseQuoteId", DeleteRule="NO ACTION")]
		public EntitySet<PPurchaseEvent> PurchaseEvent
		{
			get
			{
				return this._PurchaseEvent;
			}
			set
			{
				// Assign replaces the collection's contents with the given items. Removed items go
				// through detach_PurchaseEvent and added ones through attach_PurchaseEvent, so
				// their back references follow.
				this._PurchaseEvent.Assign(value);
			}
		}
		
		/// <summary>
		/// Orders whose OriginatingQuoteId refers to this quote; the setter replaces the contents
		/// in the same way.
		/// </summary>
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="FK_PurchaseOrder_PurchaseQuote", Storage="_PurchaseOrder", ThisKey="RecordID", OtherKey="OriginatingQuoteId", DeleteRule="NO ACTION")]
		public EntitySet<PPurchaseOrder> PurchaseOrder
		{
			get
			{
				return this._PurchaseOrder;
			}
			set
			{
				this._PurchaseOrder.Assign(value);
			}
		}
		
		/// <summary>
		/// Quote lines, typed by their base class and linked through ParentPurchaseQuoteId.
		/// </summary>
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="FK_PurchaseQuoteLine_PurchaseQuote", Storage="_PurchaseQuoteLine", ThisKey="RecordID", OtherKey="ParentPurchaseQuoteId", DeleteRule="NO ACTION")]
		public EntitySet<PPurchaseQuoteLineBase> PurchaseQuoteLine
		{
			get
			{
				return this._PurchaseQuoteLine;
			}
			set
			{
				this._PurchaseQuoteLine.Assign(value);
			}
		}
		
		/// <summary>
		/// Property rows linked through PurchaseQuoteId.
		/// </summary>
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="FK_PurchaseQuoteProperty_PurchaseQuote", Storage="_PurchaseQuoteProperty", ThisKey="RecordID", OtherKey="PurchaseQuoteId", DeleteRule="NO ACTION")]
		public EntitySet<PPurchaseQuoteProperty> PurchaseQuoteProperty
		{
			get
			{
				return this._PurchaseQuoteProperty;
			}
			set
			{
				this._PurchaseQuoteProperty.Assign(value);
			}
		}
		
		/// <summary>
		/// NonSerialized keeps subscribers out of the serialized graph. A deserialized copy starts
		/// with no listeners, so it raises no notifications until something subscribes again.
		/// </summary>
		[field: NonSerialized]
		public event PropertyChangingEventHandler PropertyChanging;
		
		[field: NonSerialized]
		public event PropertyChangedEventHandler PropertyChanged;
		
		/// <summary>
		/// Raised before any field or relationship changes, both from the setters and from the
		/// attach and detach callbacks; it does nothing when no one is listening.
		/// </summary>
		protected virtual void SendPropertyChanging()
		{
			if ((this.PropertyChanging != null))
			{
				this.PropertyChanging(this, emptyChangingEventArgs);
			}
		}
		
		/// <summary>
		/// Allocates fresh arguments carrying the property name on each call, unlike the changing
		/// event.
		/// </summary>
		protected virtual void SendPropertyChanged(String propertyName)
		{
			if ((this.PropertyChanged != null))
			{
				this.PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
			}
		}
		
		/// <summary>
		/// Runs when an event is added to PurchaseEvent: this quote is reported as changing, then
		/// the event's PurchaseQuote is pointed here so both sides agree.
		/// </summary>
		private void attach_PurchaseEvent(PPurchaseEvent entity)
		{
			this.SendPropertyChanging();
			entity.PurchaseQuote = this;
		}
		
		/// <summary>
		/// Runs on removal and clears the child's reference to this quote.
		/// </summary>
		private void detach_PurchaseEvent(PPurchaseEvent entity)
		{
			this.SendPropertyChanging();
			entity.PurchaseQuote = null;
		}
		
		/// <summary>
		/// The order callbacks follow the same steps for PurchaseOrder.
		/// </summary>
		private void attach_PurchaseOrder(PPurchaseOrder entity)
		{
			this.SendPropertyChanging();
			entity.PurchaseQuote = this;
		}
		
		private void detach_PurchaseOrder(PPurchaseOrder entity)
		{
			this.SendPropertyChanging();
			entity.PurchaseQuote = null;
		}
		
		/// <summary>
		/// Same steps for quote lines, including subclasses of PPurchaseQuoteLineBase.
		/// </summary>
		private void attach_PurchaseQuoteLine(PPurchaseQuoteLineBase entity)
		{
			this.SendPropertyChanging();
			entity.PurchaseQuote = this;
		}
		
		private void detach_PurchaseQuoteLine(PPurchaseQuoteLineBase entity)
		{
			this.SendPropertyChanging();
			entity.PurchaseQuote = null;
		}
		
		/// <summary>
		/// Same steps for property rows; the detach callback below clears their reference.
		/// </summary>
		private void attach_PurchaseQuoteProperty(PPurchaseQuoteProperty entity)
		{
			this.SendPropertyChanging();
			entity.PurchaseQuote = this;
		}
		
		private void detach_PurchaseQuoteProperty(PPurchaseQuoteProperty entity)
		{
			this.SendPropertyChanging();
			entity.PurchaseQuote = null;
		}
	}
}
