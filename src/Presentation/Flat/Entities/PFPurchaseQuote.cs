/*
 * Maps one row of the PurchaseQuote table to an object that LINQ to SQL can track, load and save.
 * Column properties hold the scalar values and reject dates outside the SQL datetime range and
 * decimals too large for their column before any change is recorded. Each setter raises
 * PropertyChanging before it writes the field and PropertyChanged after, which is how the change
 * tracker learns about edits. Each of the six references (Category, Card, Currency,
 * ShippingMethod, Term, PurchaseQuoteTemplate) is paired with a nullable id column, and its setter
 * keeps that id in step. Four child collections point back to this quote through attach and detach
 * callbacks.
 */
namespace VALNEVIK.Huxley.Presentation.Flat.Entities
{
	using System;
	using System.Data.Linq;
	using System.Data.Linq.Mapping;
	using System.Data;
	using System.Collections.Generic;
	using System.Linq.Expressions;
	using System.ComponentModel;
	using VALNEVIK.Huxley.API;

	/// <summary>
	/// The class is mapped by attribute, so the names in the Table, Column and Association
	/// attributes must match the database schema; renaming a property is safe only while its
	/// Storage and key names still point at the right members.
	/// </summary>
	[global::System.Data.Linq.Mapping.TableAttribute(Name="PurchaseQuote")]
	[Serializable()]
	public class PFPurchaseQuote : INotifyPropertyChanging, INotifyPropertyChanged
	{
		
		/// <summary>
		/// A single shared instance with an empty property name is used for every PropertyChanging
		/// notice, so listeners learn only that something is about to change, not which property.
		/// </summary>
		private static PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs(String.Empty);
		
		/// <summary>
		/// Backing fields are written directly only by the setters below and by LINQ to SQL through
		/// each column's Storage name, which bypasses the setters and their checks when rows are
		/// loaded.
		/// </summary>
		private int _RecordID;
		
		private Binary _ChangeCtr;
		
		private System.DateTime _DateOccurred;
		
		private string _Description;
		
		private string _Memo;
		
		private decimal _CachedAmount;
		
		private decimal _CachedAmountForeign;
		
		private string _Address;
		
		private System.Nullable<int> _SessionId;
		
		private string _ForeignCurrencyCode;
		
		private string _ReferenceForCard;
		
		private string _Comment;
		
		private System.Nullable<System.DateTime> _PromisedDate;
		
		private System.Nullable<int> _DeliveryIntention;
		
		private System.Nullable<int> _DeliveryAction;
		
		private System.Nullable<int> _Status;
		
		private decimal _CachedTaxAmount;
		
		private decimal _CachedTaxAmountForeign;
		
		private System.Nullable<decimal> _CurrencyExchangeRate;
		
		private System.Nullable<System.Guid> _UID;
		
		private System.DateTime _LastModified;
		
		private System.Nullable<int> _CategoryId;
		
		private System.Nullable<int> _CardId;
		
		private System.Nullable<int> _ForeignCurrencyId;
		
		private System.Nullable<int> _ShippingMethodId;
		
		private System.Nullable<int> _TermsId;
		
		private System.Nullable<int> _SourceTemplateId;
		
		/// <summary>
		/// Each reference field is paired with one of the nullable id fields above. Once a
		/// reference has been loaded or assigned, the matching id setter throws, so the two cannot
		/// drift apart.
		/// </summary>
		private EntityRef<PFCategory> _Category;

        private EntityRef<PFCard> _Card;

        private EntityRef<PFCurrency> _Currency;

        private EntityRef<PFShippingMethod> _ShippingMethod;

        private EntityRef<PFTerm> _Term;

        private EntityRef<PFPurchaseQuoteTemplate> _PurchaseQuoteTemplate;

        /// <summary>
        /// These collections hold child rows whose foreign key points at this quote's RecordID.
        /// They are created in the constructor so that the callbacks can fix up the child's
        /// back-reference.
        /// </summary>
        private EntitySet<PFBusinessEvent> _BusinessEvent;

        private EntitySet<PFPurchaseOrder> _PurchaseOrder;

        private EntitySet<PFPurchaseQuoteLine> _PurchaseQuoteLine;

        private EntitySet<PFPurchaseQuoteProperty> _PurchaseQuoteProperty;

        /// <summary>
        /// The reference fields start as empty EntityRef values with nothing loaded or assigned, so
        /// the id properties can still be set directly until a reference is touched.
        /// </summary>
        public PFPurchaseQuote()
        {
            this._Category = default(EntityRef<PFCategory>);

            this._Card = default(EntityRef<PFCard>);

            this._Currency = default(EntityRef<PFCurrency>);

            this._ShippingMethod = default(EntityRef<PFShippingMethod>);

            this._Term = default(EntityRef<PFTerm>);
            this._PurchaseQuoteTemplate = default(EntityRef<PFPurchaseQuoteTemplate>);
            // Wiring attach and detach here means that adding an event to BusinessEvent sets that
            // event's PurchaseQuote to this quote, and removing it sets it to null. Without these
            // delegates the two sides of the link would disagree.
            this._BusinessEvent = new EntitySet<PFBusinessEvent>(new Action<PFBusinessEvent>(this.attach_BusinessEvent), new Action<PFBusinessEvent>(this.detach_BusinessEvent));

            this._PurchaseOrder = new EntitySet<PFPurchaseOrder>(new Action<PFPurchaseOrder>(this.attach_PurchaseOrder), new Action<PFPurchaseOrder>(this.detach_PurchaseOrder));
            this._PurchaseQuoteLine = new EntitySet<PFPurchaseQuoteLine>(new Action<PFPurchaseQuoteLine>(this.attach_PurchaseQuoteLine), new Action<PFPurchaseQuoteLine>(this.detach_PurchaseQuoteLine));
            this._PurchaseQuoteProperty = new EntitySet<PFPurchaseQuoteProperty>(new Action<PFPurchaseQuoteProperty>(this.attach_PurchaseQuoteProperty), new Action<PFPurchaseQuoteProperty>(this.detach_PurchaseQuoteProperty));
        }

        /// <summary>
        /// RecordID is an identity key filled in by the database. AutoSync.OnInsert reads the new
        /// value back after an insert, so it is 0 on an unsaved quote.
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
				if ((_RecordID != value))
				{
					this.SendPropertyChanging();
					this._RecordID = value;
					this.SendPropertyChanged("RecordID");
				}
			}
		}
		

		/// <summary>
		/// As the rowversion column, ChangeCtr is what LINQ to SQL compares for optimistic
		/// concurrency, which is why every other column uses UpdateCheck.Never. AutoSync.Always
		/// refreshes it after each insert and update.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_ChangeCtr", AutoSync=AutoSync.Always, DbType="rowversion NOT NULL", CanBeNull=false, IsVersion=true, IsDbGenerated=true, UpdateCheck=UpdateCheck.Never)]
		public Binary ChangeCtr
		{
			get
			{
				return this._ChangeCtr;
			}
			set
			{
				if ((_ChangeCtr != value))
				{
					this.SendPropertyChanging();
					this._ChangeCtr = value;
					this.SendPropertyChanged("ChangeCtr");
				}
			}
		}

		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_DateOccurred", DbType="DateTime NOT NULL", UpdateCheck=UpdateCheck.Never)]
		public System.DateTime DateOccurred
		{
			get
			{
				return this._DateOccurred;
			}
			set
			{
				if ((_DateOccurred != value))
				{
					// The check runs before SendPropertyChanging, so a rejected date raises no
					// event and leaves the field unchanged. A new entity holds default(DateTime),
					// which is below SqlDateTime.MinValue, but assigning that same value again is
					// skipped by the equality test above rather than rejected.
					if (value<(System.DateTime)System.Data.SqlTypes.SqlDateTime.MinValue || value>(System.DateTime)System.Data.SqlTypes.SqlDateTime.MaxValue) throw new HuxleyDataException(ExceptionCodes.DataInvalidDate, "Invalid Date", value);

					this.SendPropertyChanging();
					this._DateOccurred = value;
					this.SendPropertyChanged("DateOccurred");
				}
			}
		}

		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Description", DbType="NVarChar(255)", UpdateCheck=UpdateCheck.Never)]
		public string Description
		{
			get
			{
				return this._Description;
			}
			set
			{
				if ((_Description != value))
				{
					this.SendPropertyChanging();
					this._Description = value;
					this.SendPropertyChanged("Description");
				}
			}
		}
		

		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Memo", DbType="NVarChar(255)", UpdateCheck=UpdateCheck.Never)]
		public string Memo
		{
			get
			{
				return this._Memo;
			}
			set
			{
				if ((_Memo != value))
				{
					this.SendPropertyChanging();
					this._Memo = value;
					this.SendPropertyChanged("Memo");
				}
			}
		}

		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_CachedAmount", DbType="Decimal(19,6) NOT NULL", UpdateCheck=UpdateCheck.Never)]
		public decimal CachedAmount
		{
			get
			{
				return this._CachedAmount;
			}
			set
			{
				if ((_CachedAmount != value))
				{

					// This is a range check only: the converted result is discarded and the
					// original value is stored. Decimal(19,6) leaves 13 digits before the point,
					// so 9999999999999.5 passes, while 10000000000000 (14 digits) makes the
					// conversion throw, and that exception is wrapped in a HuxleyDataException.
					try { System.Data.SqlTypes.SqlDecimal.ConvertToPrecScale(new System.Data.SqlTypes.SqlDecimal(value), 19, 6); }
					catch (Exception ex) { throw new HuxleyDataException(ExceptionCodes.DataInvalidDate, ex); }

					this.SendPropertyChanging();
					this._CachedAmount = value;
					this.SendPropertyChanged("CachedAmount");
				}
			}
		}

		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_CachedAmountForeign", DbType="Decimal(19,6) NOT NULL", UpdateCheck=UpdateCheck.Never)]
		public decimal CachedAmountForeign
		{
			get
			{
				return this._CachedAmountForeign;
			}
			set
			{
				if ((_CachedAmountForeign != value))
				{

					// Same Decimal(19,6) range check as CachedAmount. The value is stored
					// unrounded if it passes.
					try { System.Data.SqlTypes.SqlDecimal.ConvertToPrecScale(new System.Data.SqlTypes.SqlDecimal(value), 19, 6); }
					catch (Exception ex) { throw new HuxleyDataException(ExceptionCodes.DataInvalidDate, ex); }

					this.SendPropertyChanging();
					this._CachedAmountForeign = value;
					this.SendPropertyChanged("CachedAmountForeign");
				}
			}
		}

		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Address", DbType="NVarChar(4000)", UpdateCheck=UpdateCheck.Never)]
		public string Address
		{
			get
			{
				return this._Address;
			}
			set
			{
				if ((_Address != value))
				{
					this.SendPropertyChanging();
					this._Address = value;
					this.SendPropertyChanged("Address");
				}
			}
		}
		

		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_SessionId", DbType="Int", UpdateCheck=UpdateCheck.Never)]
		public System.Nullable<int> SessionId
		{
			get
			{
				return this._SessionId;
			}
			set
			{
				if ((_SessionId != value))
				{
					this.SendPropertyChanging();
					this._SessionId = value;
					this.SendPropertyChanged("SessionId");
				}
			}
		}

		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_ForeignCurrencyCode", DbType="NVarChar(3)", UpdateCheck=UpdateCheck.Never)]
		public string ForeignCurrencyCode
		{
			get
			{
				return this._ForeignCurrencyCode;
			}
			set
			{
				if ((_ForeignCurrencyCode != value))
				{
					this.SendPropertyChanging();
					this._ForeignCurrencyCode = value;
					this.SendPropertyChanged("ForeignCurrencyCode");
				}
			}
		}

		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_ReferenceForCard", DbType="NVarChar(255)", UpdateCheck=UpdateCheck.Never)]
		public string ReferenceForCard
		{
			get
			{
				return this._ReferenceForCard;
			}
			set
			{
				if ((_ReferenceForCard != value))
				{
					this.SendPropertyChanging();
					this._ReferenceForCard = value;
					this.SendPropertyChanged("ReferenceForCard");
				}
			}
		}

		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Comment", DbType="NVarChar(255)", UpdateCheck=UpdateCheck.Never)]
		public string Comment
		{
			get
			{
				return this._Comment;
			}
			set
			{
				if ((_Comment != value))
				{
					this.SendPropertyChanging();
					this._Comment = value;
					this.SendPropertyChanged("Comment");
				}
			}
		}

		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_PromisedDate", DbType="DateTime", UpdateCheck=UpdateCheck.Never)]
		public System.Nullable<System.DateTime> PromisedDate
		{
			get
			{
				return this._PromisedDate;
			}
			set
			{
				if ((_PromisedDate != value))
				{
					// A null PromisedDate skips the range check and is stored as is. Only a
					// present value must fall within the SQL datetime range.
					if (value.HasValue) { if (value.Value<(System.DateTime)System.Data.SqlTypes.SqlDateTime.MinValue || value.Value>(System.DateTime)System.Data.SqlTypes.SqlDateTime.MaxValue) throw new HuxleyDataException(ExceptionCodes.DataInvalidDate, "Invalid Date", value); }
					this.SendPropertyChanging();
					this._PromisedDate = value;
					this.SendPropertyChanged("PromisedDate");
				}
			}
		}

		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_DeliveryIntention", DbType="Int", UpdateCheck=UpdateCheck.Never)]
		public System.Nullable<int> DeliveryIntention
		{
			get
			{
				return this._DeliveryIntention;
			}
			set
			{
				if ((_DeliveryIntention != value))
				{
					this.SendPropertyChanging();
					this._DeliveryIntention = value;
					this.SendPropertyChanged("DeliveryIntention");
				}
			}
		}

		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_DeliveryAction", DbType="Int", UpdateCheck=UpdateCheck.Never)]
		public System.Nullable<int> DeliveryAction
		{
			get
			{
				return this._DeliveryAction;
			}
			set
			{
				if ((_DeliveryAction != value))
				{
					this.SendPropertyChanging();
					this._DeliveryAction = value;
					this.SendPropertyChanged("DeliveryAction");
				}
			}
		}

		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Status", DbType="Int", UpdateCheck=UpdateCheck.Never)]
		public System.Nullable<int> Status
		{
			get
			{
				return this._Status;
			}
			set
			{
				if ((_Status != value))
				{
					this.SendPropertyChanging();
					this._Status = value;
					this.SendPropertyChanged("Status");
				}
			}
		}

		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_CachedTaxAmount", DbType="Decimal(19,6) NOT NULL", UpdateCheck=UpdateCheck.Never)]
		public decimal CachedTaxAmount
		{
			get
			{
				return this._CachedTaxAmount;
			}
			set
			{
				if ((_CachedTaxAmount != value))
				{

					// Same Decimal(19,6) range check as CachedAmount, run before any change
					// notice.
					try { System.Data.SqlTypes.SqlDecimal.ConvertToPrecScale(new System.Data.SqlTypes.SqlDecimal(value), 19, 6); }
					catch (Exception ex) { throw new HuxleyDataException(ExceptionCodes.DataInvalidDate, ex); }

					this.SendPropertyChanging();
					this._CachedTaxAmount = value;
					this.SendPropertyChanged("CachedTaxAmount");
				}
			}
		}

		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_CachedTaxAmountForeign", DbType="Decimal(19,6) NOT NULL", UpdateCheck=UpdateCheck.Never)]
		public decimal CachedTaxAmountForeign
		{
			get
			{
				return this._CachedTaxAmountForeign;
			}
			set
			{
				if ((_CachedTaxAmountForeign != value))
				{

					try { System.Data.SqlTypes.SqlDecimal.ConvertToPrecScale(new System.Data.SqlTypes.SqlDecimal(value), 19, 6); }
					catch (Exception ex) { throw new HuxleyDataException(ExceptionCodes.DataInvalidDate, ex); }

					this.SendPropertyChanging();
					this._CachedTaxAmountForeign = value;
					this.SendPropertyChanged("CachedTaxAmountForeign");
				}
			}
		}

		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_CurrencyExchangeRate", DbType="Decimal(19,8)", UpdateCheck=UpdateCheck.Never)]
		public System.Nullable<decimal> CurrencyExchangeRate
		{
			get
			{
				return this._CurrencyExchangeRate;
			}
			set
			{
				if ((_CurrencyExchangeRate != value))
				{

					// Decimal(19,8) allows only 11 digits before the point, so a rate of
					// 99999999999 passes and 100000000000 throws. A null rate skips the check.
					if (value.HasValue) { try { System.Data.SqlTypes.SqlDecimal.ConvertToPrecScale(new System.Data.SqlTypes.SqlDecimal(value.Value), 19, 8); }
										catch (Exception ex) { throw new HuxleyDataException(ExceptionCodes.DataInvalidDate, ex); }
										}

					this.SendPropertyChanging();
					this._CurrencyExchangeRate = value;
					this.SendPropertyChanged("CurrencyExchangeRate");
				}
			}
		}

		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_UID", DbType="UniqueIdentifier", UpdateCheck=UpdateCheck.Never)]
		public System.Nullable<System.Guid> UID
		{
			get
			{
				return this._UID;
			}
			set
			{
				if ((_UID != value))
				{
					this.SendPropertyChanging();
					this._UID = value;
					this.SendPropertyChanged("UID");
				}
			}
		}

		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_LastModified", DbType="DateTime NOT NULL", UpdateCheck=UpdateCheck.Never)]
		public System.DateTime LastModified
		{
			get
			{
				return this._LastModified;
			}
			set
			{
				if ((_LastModified != value))
				{
					// LastModified gets the same SQL datetime range check as DateOccurred, and a
					// rejected value again leaves no trace.
					if (value < (System.DateTime)System.Data.SqlTypes.SqlDateTime.MinValue || value > (System.DateTime)System.Data.SqlTypes.SqlDateTime.MaxValue) throw new HuxleyDataException(ExceptionCodes.DataInvalidDate, "Invalid Date", value);

					this.SendPropertyChanging();
					this._LastModified = value;
					this.SendPropertyChanged("LastModified");
				}
			}
		}

		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_CategoryId", DbType="Int", UpdateCheck=UpdateCheck.Never)]
		public System.Nullable<int> CategoryId
		{
			get
			{
				return this._CategoryId;
			}
			set
			{
				if ((_CategoryId != value))
				{
					// Once Category has been loaded or assigned, the id can no longer be set on
					// its own. Setting CategoryId = 5 after reading Category throws, so the
					// relation must then be changed through the Category property, which updates
					// the id itself.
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

		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_CardId", DbType="Int", UpdateCheck=UpdateCheck.Never)]
		public System.Nullable<int> CardId
		{
			get
			{
				return this._CardId;
			}
			set
			{
				if ((_CardId != value))
				{
					// The same guard as CategoryId applies: change CardId directly only while Card
					// is untouched.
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

		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_ForeignCurrencyId", DbType="Int", UpdateCheck=UpdateCheck.Never)]
		public System.Nullable<int> ForeignCurrencyId
		{
			get
			{
				return this._ForeignCurrencyId;
			}
			set
			{
				if ((_ForeignCurrencyId != value))
				{
					// The guard checks the Currency reference, so after Currency is read or set,
					// ForeignCurrencyId can only change through that property.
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

		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_ShippingMethodId", DbType="Int", UpdateCheck=UpdateCheck.Never)]
		public System.Nullable<int> ShippingMethodId
		{
			get
			{
				return this._ShippingMethodId;
			}
			set
			{
				if ((_ShippingMethodId != value))
				{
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

		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_TermsId", DbType="Int", UpdateCheck=UpdateCheck.Never)]
		public System.Nullable<int> TermsId
		{
			get
			{
				return this._TermsId;
			}
			set
			{
				if ((_TermsId != value))
				{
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

		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_SourceTemplateId", DbType="Int", UpdateCheck=UpdateCheck.Never)]
		public System.Nullable<int> SourceTemplateId
		{
			get
			{
				return this._SourceTemplateId;
			}
			set
			{
				if ((_SourceTemplateId != value))
				{
					// SourceTemplateId is paired with the PurchaseQuoteTemplate reference, and the
					// same guard applies to it.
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

		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="FK_PurchaseQuote_Category", Storage="_Category", ThisKey="CategoryId", OtherKey="RecordID", IsForeignKey=true)]
		public PFCategory Category
		{
			get
			{
				// Reading Entity can trigger a deferred load of the category when the quote came
				// from a data context.
				return this._Category.Entity;
			}
			set
			{
				PFCategory previousValue = this._Category.Entity;
				// The second test lets an assignment run even when the value equals the current
				// one, if nothing has been loaded or assigned yet. On a new quote, Category = null
				// therefore still marks the reference as assigned and clears CategoryId.
				if (((previousValue != value) 
							|| (this._Category.HasLoadedOrAssignedValue == false)))
				{
					this.SendPropertyChanging();
					if ((previousValue != null))
					{
						// The reference is cleared before Remove is called. If the old category's
						// collection calls back into this setter with null, the equality test then
						// stops the recursion instead of repeating the removal.
						this._Category.Entity = null;
						previousValue.PurchaseQuote.Remove(this);
					}
					this._Category.Entity = value;
					if ((value != null))
					{
						// Add runs after Entity is set, so a callback that assigns this same
						// category back finds it equal and already assigned and does nothing. The
						// id is then copied as RecordID stands now, so an unsaved category gives
						// CategoryId 0.
						value.PurchaseQuote.Add(this);
						this._CategoryId = value.RecordID;
					}
					else
					{
						// Clearing the reference also clears CategoryId to null, so the row is
						// saved with no category.
						this._CategoryId = default(Nullable<int>);
					}
					this.SendPropertyChanged("Category");
				}
			}
		}

		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="FK_PurchaseQuote_Card", Storage="_Card", ThisKey="CardId", OtherKey="RecordID", IsForeignKey=true)]
		public PFCard Card
		{
			get
			{
				return this._Card.Entity;
			}
			set
			{
				// This setter follows the same steps as Category: clear the old side, assign, add
				// to the new card's PurchaseQuote collection, then copy or clear CardId.
				PFCard previousValue = this._Card.Entity;
				if (((previousValue != value) 
							|| (this._Card.HasLoadedOrAssignedValue == false)))
				{
					this.SendPropertyChanging();
					if ((previousValue != null))
					{
						this._Card.Entity = null;
						previousValue.PurchaseQuote.Remove(this);
					}
					this._Card.Entity = value;
					if ((value != null))
					{
						value.PurchaseQuote.Add(this);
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

		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="FK_PurchaseQuote_ForeignCurrency", Storage="_Currency", ThisKey="ForeignCurrencyId", OtherKey="RecordID", IsForeignKey=true)]
		public PFCurrency Currency
		{
			get
			{
				return this._Currency.Entity;
			}
			set
			{
				// Without the loaded-or-assigned test used by the other references, Currency =
				// null on a new quote compares null with null and does nothing, so a
				// ForeignCurrencyId set earlier stays as it was.
				PFCurrency previousValue = this._Currency.Entity;
				// This setter swaps the entity and copies or clears ForeignCurrencyId. Unlike the
				// other references, it does not touch any collection on the currency.
				if ((previousValue != value))
				{
					this.SendPropertyChanging();
					this._Currency.Entity = value;
					this._ForeignCurrencyId = (value != null) ? value.RecordID : default(Nullable<int>);
					this.SendPropertyChanged("Currency");
				}
			}
		}

		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="FK_PurchaseQuote_ShippingMethod", Storage="_ShippingMethod", ThisKey="ShippingMethodId", OtherKey="RecordID", IsForeignKey=true)]
		public PFShippingMethod ShippingMethod
		{
			get
			{
				return this._ShippingMethod.Entity;
			}
			set
			{
				// ShippingMethod uses the same unlink, assign, link order as Category, keeping
				// ShippingMethodId equal to the new method's RecordID or null.
				PFShippingMethod previousValue = this._ShippingMethod.Entity;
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

		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="FK_PurchaseQuote_Term", Storage="_Term", ThisKey="TermsId", OtherKey="RecordID", IsForeignKey=true)]
		public PFTerm Term
		{
			get
			{
				return this._Term.Entity;
			}
			set
			{
				// Term follows the Category pattern. Note that the id it maintains is TermsId, the
				// column named in ThisKey.
				PFTerm previousValue = this._Term.Entity;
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

		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="FK_PurchaseQuote_PurchaseQuoteTemplate", Storage="_PurchaseQuoteTemplate", ThisKey="SourceTemplateId", OtherKey="RecordID", IsForeignKey=true)]
		public PFPurchaseQuoteTemplate PurchaseQuoteTemplate
		{
			get
			{
				return this._PurchaseQuoteTemplate.Entity;
			}
			set
			{
				// The template reference drives SourceTemplateId, and the quote is added to or
				// removed from the template's PurchaseQuote collection just as with Category.
				PFPurchaseQuoteTemplate previousValue = this._PurchaseQuoteTemplate.Entity;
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
		/// Each child row's SourcePurchaseQuoteId holds this quote's RecordID, and DeleteRule NO
		/// ACTION means deleting the quote does not cascade to these events.
		/// </summary>
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="FK_BusinessEvent_PurchaseQuote", Storage="_BusinessEvent", ThisKey="RecordID", OtherKey="SourcePurchaseQuoteId", DeleteRule="NO ACTION")]
		public EntitySet<PFBusinessEvent> BusinessEvent
		{
			get
			{
				return this._BusinessEvent;
			}
			set
			{
				// Assign replaces the collection's contents with the given items, and the attach
				// and detach callbacks run for the entries that are added and removed.
				this._BusinessEvent.Assign(value);
			}
		}

		/// <summary>
		/// Purchase orders link back here through OriginatingQuoteId.
		/// </summary>
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="FK_PurchaseOrder_PurchaseQuote", Storage="_PurchaseOrder", ThisKey="RecordID", OtherKey="OriginatingQuoteId", DeleteRule="NO ACTION")]
		public EntitySet<PFPurchaseOrder> PurchaseOrder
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
		/// Quote lines link back here through ParentPurchaseQuoteId. The setter replaces all lines
		/// through Assign.
		/// </summary>
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="FK_PurchaseQuoteLine_PurchaseQuote", Storage="_PurchaseQuoteLine", ThisKey="RecordID", OtherKey="ParentPurchaseQuoteId", DeleteRule="NO ACTION")]
		public EntitySet<PFPurchaseQuoteLine> PurchaseQuoteLine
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
		/// Property rows link back here through PurchaseQuoteId.
		/// </summary>
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="FK_PurchaseQuoteProperty_PurchaseQuote", Storage="_PurchaseQuoteProperty", ThisKey="RecordID", OtherKey="PurchaseQuoteId", DeleteRule="NO ACTION")]
		public EntitySet<PFPurchaseQuoteProperty> PurchaseQuoteProperty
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
		
		public event PropertyChangingEventHandler PropertyChanging;
		
		public event PropertyChangedEventHandler PropertyChanged;
		
		/// <summary>
		/// LINQ to SQL listens for this notice to record a row's original values before its first
		/// edit, so each setter calls it before writing the field, never after.
		/// </summary>
		protected virtual void SendPropertyChanging()
		{
			if ((this.PropertyChanging != null))
			{
				this.PropertyChanging(this, emptyChangingEventArgs);
			}
		}
		
		/// <summary>
		/// Unlike SendPropertyChanging, this allocates new event args that carry the property name
		/// on each call.
		/// </summary>
		protected virtual void SendPropertyChanged(String propertyName)
		{
			if ((this.PropertyChanged != null))
			{
				this.PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
			}
		}
		
		/// <summary>
		/// Raising PropertyChanging first marks this quote as modified before the child's
		/// PurchaseQuote reference is pointed here, which in turn sets the child's foreign key.
		/// </summary>
		private void attach_BusinessEvent(PFBusinessEvent entity)
		{
			this.SendPropertyChanging();
			entity.PurchaseQuote = this;
		}
		
		/// <summary>
		/// Detaching sets the child's reference to null rather than deleting the child, so the row
		/// remains with no quote unless it is removed elsewhere.
		/// </summary>
		private void detach_BusinessEvent(PFBusinessEvent entity)
		{
			this.SendPropertyChanging();
			entity.PurchaseQuote = null;
		}

		/// <summary>
		/// Purchase orders are attached the same way as business events: notify, then point the
		/// order's PurchaseQuote at this quote.
		/// </summary>
		private void attach_PurchaseOrder(PFPurchaseOrder entity)
		{
			this.SendPropertyChanging();
			entity.PurchaseQuote = this;
		}
		
		private void detach_PurchaseOrder(PFPurchaseOrder entity)
		{
			this.SendPropertyChanging();
			entity.PurchaseQuote = null;
		}
		
		/// <summary>
		/// Lines added to PurchaseQuoteLine get their PurchaseQuote set here, which is how a new
		/// line picks up this quote as its parent.
		/// </summary>
		private void attach_PurchaseQuoteLine(PFPurchaseQuoteLine entity)
		{
			this.SendPropertyChanging();
			entity.PurchaseQuote = this;
		}
		
		private void detach_PurchaseQuoteLine(PFPurchaseQuoteLine entity)
		{
			this.SendPropertyChanging();
			entity.PurchaseQuote = null;
		}
		
		/// <summary>
		/// Property rows attach through the same notify-then-link steps as the other collections.
		/// </summary>
		private void attach_PurchaseQuoteProperty(PFPurchaseQuoteProperty entity)
		{
			this.SendPropertyChanging();
			entity.PurchaseQuote = this;
		}
		
		/// <summary>
		/// Removing a property row from the collection clears its PurchaseQuote reference.
		/// </summary>
		private void detach_PurchaseQuoteProperty(PFPurchaseQuoteProperty entity)
		{
			this.SendPropertyChanging();
			entity.PurchaseQuote = null;
		}
	}
}
#pragma warning restore 1591
