/*
 * Maps one row of the SaleQuoteTemplate table to an object for LINQ to SQL: scalar columns, seven
 * many-to-one references and three one-to-many collections. Each scalar and reference setter
 * follows the same sequence. It returns early if the value is unchanged, validates where needed,
 * raises PropertyChanging, writes the field, then raises PropertyChanged, so a change tracker can
 * capture the old state before the write. Reference setters keep the matching foreign-key id field
 * in step, and all but Currency also keep the other side's collection in step, while the id
 * setters refuse changes once their reference is loaded or assigned. Collection membership flows
 * back through attach/detach callbacks wired in the constructor, which point each child's
 * SaleQuoteTemplate at this object or clear it.
 */
using System;
using System.Data;
using System.ComponentModel;
using System.Data.Linq;
using System.Data.Linq.Mapping;
using VALNEVIK.Huxley.API;

namespace VALNEVIK.Huxley.Presentation.Flat.Entities
{
	[Serializable]
	[Table(Name = "SaleQuoteTemplate")]
	public class PFSaleQuoteTemplate : INotifyPropertyChanging, INotifyPropertyChanged
	{
		/// <summary>
		/// One shared args instance with an empty property name is reused for every
		/// PropertyChanging event, so no allocation happens per change; listeners learn only that
		/// something is about to change, not which property.
		/// </summary>
		private static PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs(string.Empty);
		private int _RecordID;

		private Binary _ChangeCtr;

		private DateTime _DateCreated;

		private string _Description;

		private string _Memo;

		private decimal _Amount;

		private decimal _AmountForeign;

		private string _Address;

		private int? _DeliveryIntention;

		private string _ForeignCurrencyCode;

		private string _Comment;

		private bool _TaxInclusiveAmounts;

		private bool? _SaveChanges;

		private int? _CategoryId;

		private int? _CardId;

		private int? _ForeignCurrencyId;

		private int? _SalesPersonId;

		private int? _ShippingMethodId;

		private int? _ReferralSourceId;

		private int? _TermsId;

		/// <summary>
		/// EntityRef fields start empty and report HasLoadedOrAssignedValue as false until the
		/// reference is loaded or a setter assigns it; the id setters below test that flag before
		/// allowing a key change.
		/// </summary>
		private EntityRef<PFCategory> _Category;

		private EntityRef<PFCard> _Card;

		private EntityRef<PFCurrency> _Currency;

		private EntityRef<PFCard> _SalesPerson;

		private EntityRef<PFShippingMethod> _ShippingMethod;

		private EntityRef<PFReferralSource> _ReferralSource;

		private EntityRef<PFTerm> _Term;

		/// <summary>
		/// These sets are created in the constructor with attach/detach callbacks, so adding or
		/// removing a child also updates that child's back-reference to this template.
		/// </summary>
		private EntitySet<PFAction> _Action;

		private EntitySet<PFSaleQuote> _SaleQuote;

		private EntitySet<PFSaleQuoteLineTemplate> _SaleQuoteLineTemplate;

		/// <summary>
		/// The database generates this identity value, and AutoSync.OnInsert copies it back into
		/// _RecordID after an insert, so a new object keeps the default 0 unless something sets it.
		/// </summary>
		[Column(Storage = "_RecordID", AutoSync = AutoSync.OnInsert, DbType = "Int NOT NULL IDENTITY", IsPrimaryKey = true, IsDbGenerated = true, UpdateCheck = UpdateCheck.Never)]
		public int RecordID
		{
			get
			{
				return this._RecordID;
			}
			set
			{
				if (this._RecordID != value)
				{
					this.SendPropertyChanging();
					this._RecordID = value;
					this.SendPropertyChanged("RecordID");
				}
			}
		}

		/// <summary>
		/// The rowversion column is the version LINQ to SQL uses for optimistic concurrency, and
		/// AutoSync.Always refreshes it after each insert and update; with UpdateCheck.Never on
		/// every other column, this value alone detects a row changed elsewhere.
		/// </summary>
		[Column(Storage = "_ChangeCtr", AutoSync = AutoSync.Always, DbType = "rowversion NOT NULL", CanBeNull = false, IsDbGenerated = true, IsVersion = true, UpdateCheck = UpdateCheck.Never)]
		public Binary ChangeCtr
		{
			get
			{
				return this._ChangeCtr;
			}
			set
			{
				// Binary's inequality operator compares byte contents, so assigning an equal copy
				// of the version raises no events.
				if (this._ChangeCtr != value)
				{
					this.SendPropertyChanging();
					this._ChangeCtr = value;
					this.SendPropertyChanged("ChangeCtr");
				}
			}
		}

		[Column(Storage = "_DateCreated", DbType = "DateTime NOT NULL", UpdateCheck = UpdateCheck.Never)]
		public DateTime DateCreated
		{
			get
			{
				return this._DateCreated;
			}
			set
			{
				if (this._DateCreated != value)
				{
					// A value outside the range SQL Server's datetime type can store, such as
					// DateTime.MinValue, is rejected before any event fires, so the object keeps
					// its previous date.
					if (value < (DateTime)System.Data.SqlTypes.SqlDateTime.MinValue || value > (DateTime)System.Data.SqlTypes.SqlDateTime.MaxValue)
					{
						throw new HuxleyDataException(ExceptionCodes.DATA_INVALID_DATE, "Invalid Date", new object[]
						{
							value
						});
					}
					this.SendPropertyChanging();
					this._DateCreated = value;
					this.SendPropertyChanged("DateCreated");
				}
			}
		}

		[Column(Storage = "_Description", DbType = "NVarChar(255)", UpdateCheck = UpdateCheck.Never)]
		public string Description
		{
			get
			{
				return this._Description;
			}
			set
			{
				// String inequality compares contents, so setting an equal string raises no
				// events, but null and an empty string count as different values and do raise
				// them.
				if (this._Description != value)
				{
					this.SendPropertyChanging();
					this._Description = value;
					this.SendPropertyChanged("Description");
				}
			}
		}

		[Column(Storage = "_Memo", DbType = "NVarChar(255)", UpdateCheck = UpdateCheck.Never)]
		public string Memo
		{
			get
			{
				return this._Memo;
			}
			set
			{
				if (this._Memo != value)
				{
					this.SendPropertyChanging();
					this._Memo = value;
					this.SendPropertyChanged("Memo");
				}
			}
		}

		[Column(Storage = "_Amount", DbType = "Decimal(19,6) NOT NULL", UpdateCheck = UpdateCheck.Never)]
		public decimal Amount
		{
			get
			{
				return this._Amount;
			}
			set
			{
				if (this._Amount != value)
				{
					try
					{
						// The conversion is only a range check: its result is discarded and the
						// original value is stored. Decimal(19,6) leaves 13 digits before the
						// point, so 9999999999999.5 passes while 12345678901234, with 14 integer
						// digits, makes it throw.
						System.Data.SqlTypes.SqlDecimal.ConvertToPrecScale(new System.Data.SqlTypes.SqlDecimal(value), 19, 6);
					}
					catch (Exception internalException)
					{
						// Any failure of the check is wrapped in HuxleyDataException with the
						// original exception kept inside; no event fires and the old amount stays.
						throw new HuxleyDataException(ExceptionCodes.DATA_INVALID_DATE, internalException);
					}
					this.SendPropertyChanging();
					this._Amount = value;
					this.SendPropertyChanged("Amount");
				}
			}
		}

		[Column(Storage = "_AmountForeign", DbType = "Decimal(19,6) NOT NULL", UpdateCheck = UpdateCheck.Never)]
		public decimal AmountForeign
		{
			get
			{
				return this._AmountForeign;
			}
			set
			{
				if (this._AmountForeign != value)
				{
					try
					{
						// Same Decimal(19,6) range check as Amount; a value that fails it leaves
						// AmountForeign unchanged.
						System.Data.SqlTypes.SqlDecimal.ConvertToPrecScale(new System.Data.SqlTypes.SqlDecimal(value), 19, 6);
					}
					catch (Exception internalException)
					{
						throw new HuxleyDataException(ExceptionCodes.DATA_INVALID_DATE, internalException);
					}
					this.SendPropertyChanging();
					this._AmountForeign = value;
					this.SendPropertyChanged("AmountForeign");
				}
			}
		}

		[Column(Storage = "_Address", DbType = "NVarChar(4000)", UpdateCheck = UpdateCheck.Never)]
		public string Address
		{
			get
			{
				return this._Address;
			}
			set
			{
				if (this._Address != value)
				{
					this.SendPropertyChanging();
					this._Address = value;
					this.SendPropertyChanged("Address");
				}
			}
		}

		[Column(Storage = "_DeliveryIntention", DbType = "Int", UpdateCheck = UpdateCheck.Never)]
		public int? DeliveryIntention
		{
			get
			{
				return this._DeliveryIntention;
			}
			set
			{
				int? deliveryIntention = this._DeliveryIntention;
				int? num = value;
				// Two nullable ints count as equal only when both are null or both hold the same
				// number; null and 0 share a GetValueOrDefault of 0 but differ in HasValue, so
				// switching between them still raises events.
				if (!(deliveryIntention.GetValueOrDefault() == num.GetValueOrDefault() && deliveryIntention.HasValue == num.HasValue))
				{
					this.SendPropertyChanging();
					this._DeliveryIntention = value;
					this.SendPropertyChanged("DeliveryIntention");
				}
			}
		}

		[Column(Storage = "_ForeignCurrencyCode", DbType = "NVarChar(3)", UpdateCheck = UpdateCheck.Never)]
		public string ForeignCurrencyCode
		{
			get
			{
				return this._ForeignCurrencyCode;
			}
			set
			{
				if (this._ForeignCurrencyCode != value)
				{
					this.SendPropertyChanging();
					this._ForeignCurrencyCode = value;
					this.SendPropertyChanged("ForeignCurrencyCode");
				}
			}
		}

		[Column(Storage = "_Comment", DbType = "NVarChar(255)", UpdateCheck = UpdateCheck.Never)]
		public string Comment
		{
			get
			{
				return this._Comment;
			}
			set
			{
				if (this._Comment != value)
				{
					this.SendPropertyChanging();
					this._Comment = value;
					this.SendPropertyChanged("Comment");
				}
			}
		}

		[Column(Storage = "_TaxInclusiveAmounts", DbType = "Bit NOT NULL", UpdateCheck = UpdateCheck.Never)]
		public bool TaxInclusiveAmounts
		{
			get
			{
				return this._TaxInclusiveAmounts;
			}
			set
			{
				if (this._TaxInclusiveAmounts != value)
				{
					this.SendPropertyChanging();
					this._TaxInclusiveAmounts = value;
					this.SendPropertyChanged("TaxInclusiveAmounts");
				}
			}
		}

		[Column(Storage = "_SaveChanges", DbType = "Bit", UpdateCheck = UpdateCheck.Never)]
		public bool? SaveChanges
		{
			get
			{
				return this._SaveChanges;
			}
			set
			{
				bool? saveChanges = this._SaveChanges;
				bool? flag = value;
				// Same null-aware comparison as DeliveryIntention, so null, false and true are
				// three distinct states and any move between them raises events.
				if (!(saveChanges.GetValueOrDefault() == flag.GetValueOrDefault() && saveChanges.HasValue == flag.HasValue))
				{
					this.SendPropertyChanging();
					this._SaveChanges = value;
					this.SendPropertyChanged("SaveChanges");
				}
			}
		}

		[Column(Storage = "_CategoryId", DbType = "Int", UpdateCheck = UpdateCheck.Never)]
		public int? CategoryId
		{
			get
			{
				return this._CategoryId;
			}
			set
			{
				int? categoryId = this._CategoryId;
				int? num = value;
				if (!(categoryId.GetValueOrDefault() == num.GetValueOrDefault() && categoryId.HasValue == num.HasValue))
				{
					// Once Category is loaded or assigned, the key may change only through the
					// Category property, which writes _CategoryId directly; throwing here keeps
					// the key and the referenced entity from disagreeing.
					if (this._Category.HasLoadedOrAssignedValue)
					{
						throw new ForeignKeyReferenceAlreadyHasValueException();
					}
					this.SendPropertyChanging();
					this._CategoryId = value;
					this.SendPropertyChanged("CategoryId");
				}
			}
		}

		[Column(Storage = "_CardId", DbType = "Int", UpdateCheck = UpdateCheck.Never)]
		public int? CardId
		{
			get
			{
				return this._CardId;
			}
			set
			{
				int? cardId = this._CardId;
				int? num = value;
				if (!(cardId.GetValueOrDefault() == num.GetValueOrDefault() && cardId.HasValue == num.HasValue))
				{
					// Same rule as CategoryId: with Card loaded or assigned, change the customer
					// through Card instead.
					if (this._Card.HasLoadedOrAssignedValue)
					{
						throw new ForeignKeyReferenceAlreadyHasValueException();
					}
					this.SendPropertyChanging();
					this._CardId = value;
					this.SendPropertyChanged("CardId");
				}
			}
		}

		[Column(Storage = "_ForeignCurrencyId", DbType = "Int", UpdateCheck = UpdateCheck.Never)]
		public int? ForeignCurrencyId
		{
			get
			{
				return this._ForeignCurrencyId;
			}
			set
			{
				int? foreignCurrencyId = this._ForeignCurrencyId;
				int? num = value;
				if (!(foreignCurrencyId.GetValueOrDefault() == num.GetValueOrDefault() && foreignCurrencyId.HasValue == num.HasValue))
				{
					// Blocked once Currency holds a loaded or assigned value; the Currency setter
					// writes _ForeignCurrencyId itself.
					if (this._Currency.HasLoadedOrAssignedValue)
					{
						throw new ForeignKeyReferenceAlreadyHasValueException();
					}
					this.SendPropertyChanging();
					this._ForeignCurrencyId = value;
					this.SendPropertyChanged("ForeignCurrencyId");
				}
			}
		}

		[Column(Storage = "_SalesPersonId", DbType = "Int", UpdateCheck = UpdateCheck.Never)]
		public int? SalesPersonId
		{
			get
			{
				return this._SalesPersonId;
			}
			set
			{
				int? salesPersonId = this._SalesPersonId;
				int? num = value;
				if (!(salesPersonId.GetValueOrDefault() == num.GetValueOrDefault() && salesPersonId.HasValue == num.HasValue))
				{
					// Same rule, checked against the SalesPerson reference, not Card, even though
					// both point at PFCard rows.
					if (this._SalesPerson.HasLoadedOrAssignedValue)
					{
						throw new ForeignKeyReferenceAlreadyHasValueException();
					}
					this.SendPropertyChanging();
					this._SalesPersonId = value;
					this.SendPropertyChanged("SalesPersonId");
				}
			}
		}

		[Column(Storage = "_ShippingMethodId", DbType = "Int", UpdateCheck = UpdateCheck.Never)]
		public int? ShippingMethodId
		{
			get
			{
				return this._ShippingMethodId;
			}
			set
			{
				int? shippingMethodId = this._ShippingMethodId;
				int? num = value;
				if (!(shippingMethodId.GetValueOrDefault() == num.GetValueOrDefault() && shippingMethodId.HasValue == num.HasValue))
				{
					// Same rule as the other keys; change the value through ShippingMethod when
					// that reference is set.
					if (this._ShippingMethod.HasLoadedOrAssignedValue)
					{
						throw new ForeignKeyReferenceAlreadyHasValueException();
					}
					this.SendPropertyChanging();
					this._ShippingMethodId = value;
					this.SendPropertyChanged("ShippingMethodId");
				}
			}
		}

		[Column(Storage = "_ReferralSourceId", DbType = "Int", UpdateCheck = UpdateCheck.Never)]
		public int? ReferralSourceId
		{
			get
			{
				return this._ReferralSourceId;
			}
			set
			{
				int? referralSourceId = this._ReferralSourceId;
				int? num = value;
				if (!(referralSourceId.GetValueOrDefault() == num.GetValueOrDefault() && referralSourceId.HasValue == num.HasValue))
				{
					// Same rule as the other keys; change the value through ReferralSource when
					// that reference is set.
					if (this._ReferralSource.HasLoadedOrAssignedValue)
					{
						throw new ForeignKeyReferenceAlreadyHasValueException();
					}
					this.SendPropertyChanging();
					this._ReferralSourceId = value;
					this.SendPropertyChanged("ReferralSourceId");
				}
			}
		}

		[Column(Storage = "_TermsId", DbType = "Int", UpdateCheck = UpdateCheck.Never)]
		public int? TermsId
		{
			get
			{
				return this._TermsId;
			}
			set
			{
				int? termsId = this._TermsId;
				int? num = value;
				if (!(termsId.GetValueOrDefault() == num.GetValueOrDefault() && termsId.HasValue == num.HasValue))
				{
					// The key is named TermsId but guarded by the Term reference, which the
					// association maps to this column.
					if (this._Term.HasLoadedOrAssignedValue)
					{
						throw new ForeignKeyReferenceAlreadyHasValueException();
					}
					this.SendPropertyChanging();
					this._TermsId = value;
					this.SendPropertyChanged("TermsId");
				}
			}
		}

		[Association(Name = "FK_SaleQuoteTemplate_Category", Storage = "_Category", ThisKey = "CategoryId", OtherKey = "RecordID", IsForeignKey = true)]
		public PFCategory Category
		{
			get
			{
				return this._Category.Entity;
			}
			set
			{
				PFCategory entity = this._Category.Entity;
				// The body runs when the entity differs, or when the reference has never been
				// loaded or assigned, so assigning null to an untouched reference still marks it
				// assigned and clears the key.
				if (entity != value || !this._Category.HasLoadedOrAssignedValue)
				{
					this.SendPropertyChanging();
					if (entity != null)
					{
						// The reference is cleared before removal from the old category's
						// collection; if that removal calls back into this setter with null, the
						// guard above finds nothing to change and stops there instead of
						// recursing.
						this._Category.Entity = null;
						entity.SaleQuoteTemplate.Remove(this);
					}
					// Stored before Add for the same reason: a callback assigning this template
					// back to the same category finds that entity already in place.
					this._Category.Entity = value;
					if (value != null)
					{
						value.SaleQuoteTemplate.Add(this);
						// Written to the field, not through CategoryId, because that setter would
						// now throw; a category with RecordID 12 leaves CategoryId at 12.
						this._CategoryId = new int?(value.RecordID);
					}
					else
					{
						// Clearing the reference also clears the key, so a null Category is saved
						// as a null CategoryId.
						this._CategoryId = default(int?);
					}
					this.SendPropertyChanged("Category");
				}
			}
		}

		[Association(Name = "FK_SaleQuoteTemplate_Card", Storage = "_Card", ThisKey = "CardId", OtherKey = "RecordID", IsForeignKey = true)]
		public PFCard Card
		{
			get
			{
				return this._Card.Entity;
			}
			set
			{
				PFCard entity = this._Card.Entity;
				// Same sequence as Category: detach from the old card's SaleQuoteTemplate list,
				// attach to the new one, then copy its RecordID into _CardId.
				if (entity != value || !this._Card.HasLoadedOrAssignedValue)
				{
					this.SendPropertyChanging();
					if (entity != null)
					{
						this._Card.Entity = null;
						entity.SaleQuoteTemplate.Remove(this);
					}
					this._Card.Entity = value;
					if (value != null)
					{
						value.SaleQuoteTemplate.Add(this);
						this._CardId = new int?(value.RecordID);
					}
					else
					{
						this._CardId = default(int?);
					}
					this.SendPropertyChanged("Card");
				}
			}
		}

		[Association(Name = "FK_SaleQuoteTemplate_ForeignCurrency", Storage = "_Currency", ThisKey = "ForeignCurrencyId", OtherKey = "RecordID", IsForeignKey = true)]
		public PFCurrency Currency
		{
			get
			{
				return this._Currency.Entity;
			}
			set
			{
				// Unlike the other references, this setter does not register this template in a
				// back-collection on the currency; it only keeps ForeignCurrencyId in step.
				if (this._Currency.Entity != value)
				{
					// The guard compares entities only, so while the reference holds null,
					// assigning null raises no events and leaves ForeignCurrencyId as it is, even
					// if that key is set.
					this.SendPropertyChanging();
					this._Currency.Entity = value;
					if (value != null)
					{
						this._ForeignCurrencyId = new int?(value.RecordID);
					}
					else
					{
						this._ForeignCurrencyId = default(int?);
					}
					this.SendPropertyChanged("Currency");
				}
			}
		}

		[Association(Name = "FK_SaleQuoteTemplate_SalesPerson", Storage = "_SalesPerson", ThisKey = "SalesPersonId", OtherKey = "RecordID", IsForeignKey = true)]
		public PFCard SalesPerson
		{
			get
			{
				return this._SalesPerson.Entity;
			}
			set
			{
				// Also a PFCard, but tracked in the card's SaleQuoteTemplate_SalesPerson
				// collection rather than SaleQuoteTemplate, so one card can be both customer and
				// sales person with separate lists.
				PFCard entity = this._SalesPerson.Entity;
				if (entity != value || !this._SalesPerson.HasLoadedOrAssignedValue)
				{
					this.SendPropertyChanging();
					if (entity != null)
					{
						this._SalesPerson.Entity = null;
						entity.SaleQuoteTemplate_SalesPerson.Remove(this);
					}
					this._SalesPerson.Entity = value;
					if (value != null)
					{
						value.SaleQuoteTemplate_SalesPerson.Add(this);
						this._SalesPersonId = new int?(value.RecordID);
					}
					else
					{
						this._SalesPersonId = default(int?);
					}
					this.SendPropertyChanged("SalesPerson");
				}
			}
		}

		[Association(Name = "FK_SaleQuoteTemplate_ShippingMethod", Storage = "_ShippingMethod", ThisKey = "ShippingMethodId", OtherKey = "RecordID", IsForeignKey = true)]
		public PFShippingMethod ShippingMethod
		{
			get
			{
				return this._ShippingMethod.Entity;
			}
			set
			{
				// Same sequence as Category, keeping _ShippingMethodId and the method's
				// SaleQuoteTemplate collection in step.
				PFShippingMethod entity = this._ShippingMethod.Entity;
				if (entity != value || !this._ShippingMethod.HasLoadedOrAssignedValue)
				{
					this.SendPropertyChanging();
					if (entity != null)
					{
						this._ShippingMethod.Entity = null;
						entity.SaleQuoteTemplate.Remove(this);
					}
					this._ShippingMethod.Entity = value;
					if (value != null)
					{
						value.SaleQuoteTemplate.Add(this);
						this._ShippingMethodId = new int?(value.RecordID);
					}
					else
					{
						this._ShippingMethodId = default(int?);
					}
					this.SendPropertyChanged("ShippingMethod");
				}
			}
		}

		[Association(Name = "FK_SaleQuoteTemplate_ReferralSource", Storage = "_ReferralSource", ThisKey = "ReferralSourceId", OtherKey = "RecordID", IsForeignKey = true)]
		public PFReferralSource ReferralSource
		{
			get
			{
				return this._ReferralSource.Entity;
			}
			set
			{
				// Same sequence as Category, keeping _ReferralSourceId and the source's
				// SaleQuoteTemplate collection in step.
				PFReferralSource entity = this._ReferralSource.Entity;
				if (entity != value || !this._ReferralSource.HasLoadedOrAssignedValue)
				{
					this.SendPropertyChanging();
					if (entity != null)
					{
						this._ReferralSource.Entity = null;
						entity.SaleQuoteTemplate.Remove(this);
					}
					this._ReferralSource.Entity = value;
					if (value != null)
					{
						value.SaleQuoteTemplate.Add(this);
						this._ReferralSourceId = new int?(value.RecordID);
					}
					else
					{
						this._ReferralSourceId = default(int?);
					}
					this.SendPropertyChanged("ReferralSource");
				}
			}
		}

		[Association(Name = "FK_SaleQuoteTemplate_Term", Storage = "_Term", ThisKey = "TermsId", OtherKey = "RecordID", IsForeignKey = true)]
		public PFTerm Term
		{
			get
			{
				return this._Term.Entity;
			}
			set
			{
				// Same sequence as Category; the key written below is _TermsId, matching the
				// ThisKey of the association.
				PFTerm entity = this._Term.Entity;
				if (entity != value || !this._Term.HasLoadedOrAssignedValue)
				{
					this.SendPropertyChanging();
					if (entity != null)
					{
						this._Term.Entity = null;
						entity.SaleQuoteTemplate.Remove(this);
					}
					this._Term.Entity = value;
					if (value != null)
					{
						value.SaleQuoteTemplate.Add(this);
						this._TermsId = new int?(value.RecordID);
					}
					else
					{
						this._TermsId = default(int?);
					}
					this.SendPropertyChanged("Term");
				}
			}
		}

		/// <summary>
		/// Actions point at this row through their SaleQuoteTemplateId column; the association
		/// declares NO ACTION as the delete rule, so no cascading delete is described for them.
		/// </summary>
		[Association(Name = "FK_Action_SaleQuoteTemplate", Storage = "_Action", ThisKey = "RecordID", OtherKey = "SaleQuoteTemplateId", DeleteRule = "NO ACTION")]
		public EntitySet<PFAction> Action
		{
			get
			{
				return this._Action;
			}
			set
			{
				// Assign replaces the set's contents with the given items, which runs
				// detach_Action and attach_Action for children leaving and joining the set.
				this._Action.Assign(value);
			}
		}

		/// <summary>
		/// Sale quotes link to this row through SourceTemplateId, while their back-reference
		/// property, set in attach_SaleQuote, is named SaleQuoteTemplate.
		/// </summary>
		[Association(Name = "FK_SaleQuote_SaleQuoteTemplate", Storage = "_SaleQuote", ThisKey = "RecordID", OtherKey = "SourceTemplateId", DeleteRule = "NO ACTION")]
		public EntitySet<PFSaleQuote> SaleQuote
		{
			get
			{
				return this._SaleQuote;
			}
			set
			{
				this._SaleQuote.Assign(value);
			}
		}

		/// <summary>
		/// Line templates link through ParentSaleQuoteTemplateId; adding one to this set makes it
		/// point back at this template.
		/// </summary>
		[Association(Name = "FK_SaleQuoteLineTemplate_SaleQuoteTemplate", Storage = "_SaleQuoteLineTemplate", ThisKey = "RecordID", OtherKey = "ParentSaleQuoteTemplateId", DeleteRule = "NO ACTION")]
		public EntitySet<PFSaleQuoteLineTemplate> SaleQuoteLineTemplate
		{
			get
			{
				return this._SaleQuoteLineTemplate;
			}
			set
			{
				this._SaleQuoteLineTemplate.Assign(value);
			}
		}

		/// <summary>
		/// Both events are kept out of serialization, so serializing the entity does not pull in
		/// its subscribers or fail on ones that cannot be serialized.
		/// </summary>
		[field: NonSerialized]
		public event PropertyChangingEventHandler PropertyChanging;

		[field: NonSerialized]
		public event PropertyChangedEventHandler PropertyChanged;

		/// <summary>
		/// EntityRef fields are reset to empty, and each EntitySet receives the attach/detach pair
		/// that keeps its children's back-references in step with the set's contents.
		/// </summary>
		public PFSaleQuoteTemplate()
		{
			this._Category = default(EntityRef<PFCategory>);
			this._Card = default(EntityRef<PFCard>);
			this._Currency = default(EntityRef<PFCurrency>);
			this._SalesPerson = default(EntityRef<PFCard>);
			this._ShippingMethod = default(EntityRef<PFShippingMethod>);
			this._ReferralSource = default(EntityRef<PFReferralSource>);
			this._Term = default(EntityRef<PFTerm>);
			this._Action = new EntitySet<PFAction>(new Action<PFAction>(this.attach_Action), new Action<PFAction>(this.detach_Action));
			this._SaleQuote = new EntitySet<PFSaleQuote>(new Action<PFSaleQuote>(this.attach_SaleQuote), new Action<PFSaleQuote>(this.detach_SaleQuote));
			this._SaleQuoteLineTemplate = new EntitySet<PFSaleQuoteLineTemplate>(new Action<PFSaleQuoteLineTemplate>(this.attach_SaleQuoteLineTemplate), new Action<PFSaleQuoteLineTemplate>(this.detach_SaleQuoteLineTemplate));
		}

		/// <summary>
		/// Raised before each write so a tracker can record original values first; it carries no
		/// property name.
		/// </summary>
		protected virtual void SendPropertyChanging()
		{
			if (this.PropertyChanging != null)
			{
				this.PropertyChanging(this, emptyChangingEventArgs);
			}
		}

		/// <summary>
		/// Raised after the write with the property's name; when nothing is subscribed, no event
		/// args are allocated.
		/// </summary>
		protected virtual void SendPropertyChanged(string propertyName)
		{
			if (this.PropertyChanged != null)
			{
				this.PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
			}
		}

		/// <summary>
		/// Called by _Action when a child is added: it raises PropertyChanging on this template,
		/// then points the child's SaleQuoteTemplate back here.
		/// </summary>
		private void attach_Action(PFAction entity)
		{
			this.SendPropertyChanging();
			entity.SaleQuoteTemplate = this;
		}

		/// <summary>
		/// Called by _Action when a child is removed, so the child no longer points at a template
		/// whose set has dropped it.
		/// </summary>
		private void detach_Action(PFAction entity)
		{
			this.SendPropertyChanging();
			entity.SaleQuoteTemplate = null;
		}

		/// <summary>
		/// Called by _SaleQuote when a quote is added; it sets the quote's SaleQuoteTemplate to
		/// this template.
		/// </summary>
		private void attach_SaleQuote(PFSaleQuote entity)
		{
			this.SendPropertyChanging();
			entity.SaleQuoteTemplate = this;
		}

		/// <summary>
		/// Called by _SaleQuote when a quote is removed; it clears that quote's SaleQuoteTemplate.
		/// </summary>
		private void detach_SaleQuote(PFSaleQuote entity)
		{
			this.SendPropertyChanging();
			entity.SaleQuoteTemplate = null;
		}

		/// <summary>
		/// Called by _SaleQuoteLineTemplate when a line is added; it sets the line's
		/// SaleQuoteTemplate to this template.
		/// </summary>
		private void attach_SaleQuoteLineTemplate(PFSaleQuoteLineTemplate entity)
		{
			this.SendPropertyChanging();
			entity.SaleQuoteTemplate = this;
		}

		/// <summary>
		/// Called by _SaleQuoteLineTemplate when a line is removed; it clears the line's
		/// SaleQuoteTemplate.
		/// </summary>
		private void detach_SaleQuoteLineTemplate(PFSaleQuoteLineTemplate entity)
		{
			this.SendPropertyChanging();
			entity.SaleQuoteTemplate = null;
		}
	}
}
