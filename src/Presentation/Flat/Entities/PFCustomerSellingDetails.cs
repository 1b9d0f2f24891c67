/*
 * Maps one row of the CustomerSellingDetails table for LINQ to SQL change tracking. It holds the
 * scalar columns, nine foreign key ids and, for each id, an EntityRef to the referenced entity.
 * Every setter does nothing when the value is equal; otherwise it calls SendPropertyChanging
 * before writing the field and SendPropertyChanged after it, so listeners see both sides of each
 * edit. The three decimal setters check the value against Decimal(19,6) before anything else.
 * Foreign key id setters refuse to change once their association is loaded or assigned.
 * Association setters keep the id field and the other side's collection in step with the assigned
 * entity.
 */
using System;

namespace VALNEVIK.Huxley.Presentation.Flat.Entities
{
	/// <summary>
	/// The class is serializable, but the two event fields further down are marked NonSerialized,
	/// so attached handlers are not carried along when an instance is serialized.
	/// </summary>
	[global::System.Data.Linq.Mapping.TableAttribute(Name="CustomerSellingDetails")]
	[global::System.Serializable()]
	public class PFCustomerSellingDetails : global::System.ComponentModel.INotifyPropertyChanging, global::System.ComponentModel.INotifyPropertyChanged
	{
		/// <summary>
		/// One shared args instance is passed on every changing notification, whatever property is
		/// changing, so no allocation happens per call and handlers get the same object for every
		/// property.
		/// </summary>
		private static global::System.ComponentModel.PropertyChangingEventArgs emptyChangingEventArgs = new global::System.ComponentModel.PropertyChangingEventArgs(string.Empty);
		/// <summary>
		/// Identity primary key generated by the database; AutoSync.OnInsert in the mapping has
		/// LINQ to SQL read it back after an insert.
		/// </summary>
		private int _RecordID;
		/// <summary>
		/// Rowversion column mapped with IsVersion, so LINQ to SQL uses it for optimistic
		/// concurrency; every other column is mapped with UpdateCheck.Never, which leaves this as
		/// the only value checked. AutoSync.Always refreshes it after inserts and updates.
		/// </summary>
		private global::System.Data.Linq.Binary _ChangeCtr;
		private int _InvoiceLayoutType;
		private int _InvoiceDeliveryType;
		private string _Memo;
		/// <summary>
		/// BillingRate, CreditLimit and CreditLimitForeign are the only fields whose setters check
		/// precision before storing.
		/// </summary>
		private decimal _BillingRate;
		private string _ABNNumber;
		private string _ABNBranch;
		private string _TaxIdNumber;
		private bool _UseCustomerTaxCode;
		private decimal _CreditLimit;
		private decimal _CreditLimitForeign;
		private bool _IsOnHold;
		/// <summary>
		/// Mapped to a SQL Float, so it is a double rather than a decimal and gets no precision
		/// check.
		/// </summary>
		private double _VolumeDiscount;
		private string _PrintedForm;
		/// <summary>
		/// Each id from here to _FreightTaxCodeId has a matching EntityRef field below; the id is
		/// the persisted column, while the EntityRef holds the object form of the same link.
		/// </summary>
		private int _CustomerId;
		private int _TermsId;
		/// <summary>
		/// Nullable ids map to nullable Int columns, and their association setters reset them to
		/// null rather than 0 when the association is cleared.
		/// </summary>
		private System.Nullable<int> _PriceLevelId;
		private System.Nullable<int> _IncomeAccountId;
		private System.Nullable<int> _SalesPersonId;
		private System.Nullable<int> _CommentId;
		private System.Nullable<int> _ShippingMethodId;
		private int _TaxCodeId;
		private int _FreightTaxCodeId;
		/// <summary>
		/// HasLoadedOrAssignedValue on each of these refs is what locks the matching id setter.
		/// _Card and _SalesPerson both reference PFCard but are linked through different
		/// collections on the card.
		/// </summary>
		private global::System.Data.Linq.EntityRef<PFCard> _Card;
		private global::System.Data.Linq.EntityRef<PFTerm> _Term;
		private global::System.Data.Linq.EntityRef<PFPriceLevel> _PriceLevel;
		private global::System.Data.Linq.EntityRef<PFAccount> _Account;
		private global::System.Data.Linq.EntityRef<PFCard> _SalesPerson;
		private global::System.Data.Linq.EntityRef<PFComment> _Comment;
		private global::System.Data.Linq.EntityRef<PFShippingMethod> _ShippingMethod;
		/// <summary>
		/// _TaxCode and _FreightTaxCode both point at PFTaxCode. They are kept apart by using
		/// CustomerSellingDetails and CustomerSellingDetails_TaxCode1 respectively on the tax code
		/// side.
		/// </summary>
		private global::System.Data.Linq.EntityRef<PFTaxCode> _TaxCode;
		private global::System.Data.Linq.EntityRef<PFTaxCode> _FreightTaxCode;

		/// <summary>Initializes a new instance of the <see cref="PFCustomerSellingDetails"/> class.</summary>
		public PFCustomerSellingDetails()
		{
			// Default EntityRef values hold no entity and report HasLoadedOrAssignedValue as
			// false, so a new instance lets its id properties be set freely until an association
			// is assigned.
			this._Card = default(global::System.Data.Linq.EntityRef<PFCard>);
			this._Term = default(global::System.Data.Linq.EntityRef<PFTerm>);
			this._PriceLevel = default(global::System.Data.Linq.EntityRef<PFPriceLevel>);
			this._Account = default(global::System.Data.Linq.EntityRef<PFAccount>);
			this._SalesPerson = default(global::System.Data.Linq.EntityRef<PFCard>);
			this._Comment = default(global::System.Data.Linq.EntityRef<PFComment>);
			this._ShippingMethod = default(global::System.Data.Linq.EntityRef<PFShippingMethod>);
			this._TaxCode = default(global::System.Data.Linq.EntityRef<PFTaxCode>);
			this._FreightTaxCode = default(global::System.Data.Linq.EntityRef<PFTaxCode>);
		}

		/// <summary>Gets or sets RecordID.</summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_RecordID", AutoSync=global::System.Data.Linq.Mapping.AutoSync.OnInsert, DbType="Int NOT NULL IDENTITY", IsPrimaryKey=true, IsDbGenerated=true, UpdateCheck=global::System.Data.Linq.Mapping.UpdateCheck.Never)]
		public int RecordID
		{
			get
			{
				return this._RecordID;
			}

			set
			{
				// Equality guard: assigning the id that is already stored raises no events.
				if (this._RecordID != value)
				{
					// Changing is raised before the write, so a listener on PropertyChanging can
					// capture the entity's state from before the edit. Every setter below uses the
					// same changing, write, changed order.
					this.SendPropertyChanging();
					this._RecordID = value;
					this.SendPropertyChanged("RecordID");
				}
			}
		}

		/// <summary>Gets or sets ChangeCtr.</summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_ChangeCtr", AutoSync=global::System.Data.Linq.Mapping.AutoSync.Always, DbType="rowversion NOT NULL", CanBeNull=false, IsDbGenerated=true, IsVersion=true, UpdateCheck=global::System.Data.Linq.Mapping.UpdateCheck.Never)]
		public global::System.Data.Linq.Binary ChangeCtr
		{
			get
			{
				return this._ChangeCtr;
			}

			set
			{
				if (this._ChangeCtr != value)
				{
					this.SendPropertyChanging();
					this._ChangeCtr = value;
					this.SendPropertyChanged("ChangeCtr");
				}
			}
		}

		/// <summary>Gets or sets InvoiceLayoutType.</summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_InvoiceLayoutType", DbType="Int NOT NULL", UpdateCheck=global::System.Data.Linq.Mapping.UpdateCheck.Never)]
		public int InvoiceLayoutType
		{
			get
			{
				return this._InvoiceLayoutType;
			}

			set
			{
				if (this._InvoiceLayoutType != value)
				{
					this.SendPropertyChanging();
					this._InvoiceLayoutType = value;
					this.SendPropertyChanged("InvoiceLayoutType");
				}
			}
		}

		/// <summary>Gets or sets InvoiceDeliveryType.</summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_InvoiceDeliveryType", DbType="Int NOT NULL", UpdateCheck=global::System.Data.Linq.Mapping.UpdateCheck.Never)]
		public int InvoiceDeliveryType
		{
			get
			{
				return this._InvoiceDeliveryType;
			}

			set
			{
				if (this._InvoiceDeliveryType != value)
				{
					this.SendPropertyChanging();
					this._InvoiceDeliveryType = value;
					this.SendPropertyChanged("InvoiceDeliveryType");
				}
			}
		}

		/// <summary>Gets or sets Memo.</summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Memo", DbType="NVarChar(4000)", UpdateCheck=global::System.Data.Linq.Mapping.UpdateCheck.Never)]
		public string Memo
		{
			get
			{
				return this._Memo;
			}

			set
			{
				// Strings are compared by value, so assigning an equal string raises nothing. Null
				// and an empty string count as different, and the nullable column allows either to
				// be stored.
				if (this._Memo != value)
				{
					this.SendPropertyChanging();
					this._Memo = value;
					this.SendPropertyChanged("Memo");
				}
			}
		}

		/// <summary>Gets or sets BillingRate.</summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_BillingRate", DbType="Decimal(19,6) NOT NULL", UpdateCheck=global::System.Data.Linq.Mapping.UpdateCheck.Never)]
		public decimal BillingRate
		{
			get
			{
				return this._BillingRate;
			}

			set
			{
				// Validation runs only when the value really changes; re-assigning the stored
				// value skips both the check and the events.
				if (this._BillingRate != value)
				{
					try
					{
						// The conversion result is discarded. The call only throws when the value
						// cannot be held as Decimal(19,6), and the field keeps the original
						// decimal. With 19 digits and 6 of them after the point, 13 remain before
						// it: 9999999999999.5 fits, while 10000000000000, with 14 integer digits,
						// makes the conversion fail.
						global::System.Data.SqlTypes.SqlDecimal.ConvertToPrecScale(value, 19, 6);
					}
					catch (global::System.Exception exception)
					{
						// Any exception from the check is rethrown as a HuxleyDataException with
						// the InvalidPrecision code and the caught exception. Because this happens
						// before SendPropertyChanging, a rejected value leaves the field unchanged
						// and raises no events.
						throw new global::VALNEVIK.Huxley.API.HuxleyDataException(global::VALNEVIK.Huxley.API.ExceptionCodes.InvalidPrecision, exception);
					}
					this.SendPropertyChanging();
					this._BillingRate = value;
					this.SendPropertyChanged("BillingRate");
				}
			}
		}

		/// <summary>Gets or sets ABNNumber.</summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_ABNNumber", DbType="NVarChar(255)", UpdateCheck=global::System.Data.Linq.Mapping.UpdateCheck.Never)]
		public string ABNNumber
		{
			get
			{
				return this._ABNNumber;
			}

			set
			{
				if (this._ABNNumber != value)
				{
					this.SendPropertyChanging();
					this._ABNNumber = value;
					this.SendPropertyChanged("ABNNumber");
				}
			}
		}

		/// <summary>Gets or sets ABNBranch.</summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_ABNBranch", DbType="NVarChar(255)", UpdateCheck=global::System.Data.Linq.Mapping.UpdateCheck.Never)]
		public string ABNBranch
		{
			get
			{
				return this._ABNBranch;
			}

			set
			{
				if (this._ABNBranch != value)
				{
					this.SendPropertyChanging();
					this._ABNBranch = value;
					this.SendPropertyChanged("ABNBranch");
				}
			}
		}

		/// <summary>Gets or sets TaxIdNumber.</summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_TaxIdNumber", DbType="NVarChar(255)", UpdateCheck=global::System.Data.Linq.Mapping.UpdateCheck.Never)]
		public string TaxIdNumber
		{
			get
			{
				return this._TaxIdNumber;
			}

			set
			{
				if (this._TaxIdNumber != value)
				{
					this.SendPropertyChanging();
					this._TaxIdNumber = value;
					this.SendPropertyChanged("TaxIdNumber");
				}
			}
		}

		/// <summary>Gets or sets UseCustomerTaxCode.</summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_UseCustomerTaxCode", DbType="Bit NOT NULL", UpdateCheck=global::System.Data.Linq.Mapping.UpdateCheck.Never)]
		public bool UseCustomerTaxCode
		{
			get
			{
				return this._UseCustomerTaxCode;
			}

			set
			{
				if (this._UseCustomerTaxCode != value)
				{
					this.SendPropertyChanging();
					this._UseCustomerTaxCode = value;
					this.SendPropertyChanged("UseCustomerTaxCode");
				}
			}
		}

		/// <summary>Gets or sets CreditLimit.</summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_CreditLimit", DbType="Decimal(19,6) NOT NULL", UpdateCheck=global::System.Data.Linq.Mapping.UpdateCheck.Never)]
		public decimal CreditLimit
		{
			get
			{
				return this._CreditLimit;
			}

			set
			{
				if (this._CreditLimit != value)
				{
					try
					{
						// Same Decimal(19,6) check as BillingRate. There is no lower bound here,
						// so a negative limit passes as long as it fits.
						global::System.Data.SqlTypes.SqlDecimal.ConvertToPrecScale(value, 19, 6);
					}
					catch (global::System.Exception exception)
					{
						throw new global::VALNEVIK.Huxley.API.HuxleyDataException(global::VALNEVIK.Huxley.API.ExceptionCodes.InvalidPrecision, exception);
					}
					this.SendPropertyChanging();
					this._CreditLimit = value;
					this.SendPropertyChanged("CreditLimit");
				}
			}
		}

		/// <summary>Gets or sets CreditLimitForeign.</summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_CreditLimitForeign", DbType="Decimal(19,6) NOT NULL", UpdateCheck=global::System.Data.Linq.Mapping.UpdateCheck.Never)]
		public decimal CreditLimitForeign
		{
			get
			{
				return this._CreditLimitForeign;
			}

			set
			{
				if (this._CreditLimitForeign != value)
				{
					try
					{
						// Checked on its own. Nothing in this class ties this amount to
						// CreditLimit.
						global::System.Data.SqlTypes.SqlDecimal.ConvertToPrecScale(value, 19, 6);
					}
					catch (global::System.Exception exception)
					{
						throw new global::VALNEVIK.Huxley.API.HuxleyDataException(global::VALNEVIK.Huxley.API.ExceptionCodes.InvalidPrecision, exception);
					}
					this.SendPropertyChanging();
					this._CreditLimitForeign = value;
					this.SendPropertyChanged("CreditLimitForeign");
				}
			}
		}

		/// <summary>Gets or sets IsOnHold.</summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_IsOnHold", DbType="Bit NOT NULL", UpdateCheck=global::System.Data.Linq.Mapping.UpdateCheck.Never)]
		public bool IsOnHold
		{
			get
			{
				return this._IsOnHold;
			}

			set
			{
				if (this._IsOnHold != value)
				{
					this.SendPropertyChanging();
					this._IsOnHold = value;
					this.SendPropertyChanged("IsOnHold");
				}
			}
		}

		/// <summary>Gets or sets VolumeDiscount.</summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_VolumeDiscount", DbType="Float NOT NULL", UpdateCheck=global::System.Data.Linq.Mapping.UpdateCheck.Never)]
		public double VolumeDiscount
		{
			get
			{
				return this._VolumeDiscount;
			}

			set
			{
				// A double compared with != never finds NaN equal to itself, so assigning NaN
				// raises changing and changed events every time, even when NaN is already stored.
				if (this._VolumeDiscount != value)
				{
					this.SendPropertyChanging();
					this._VolumeDiscount = value;
					this.SendPropertyChanged("VolumeDiscount");
				}
			}
		}

		/// <summary>Gets or sets PrintedForm.</summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_PrintedForm", DbType="NVarChar(255)", UpdateCheck=global::System.Data.Linq.Mapping.UpdateCheck.Never)]
		public string PrintedForm
		{
			get
			{
				return this._PrintedForm;
			}

			set
			{
				if (this._PrintedForm != value)
				{
					this.SendPropertyChanging();
					this._PrintedForm = value;
					this.SendPropertyChanged("PrintedForm");
				}
			}
		}

		/// <summary>Gets or sets CustomerId.</summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_CustomerId", DbType="Int NOT NULL", UpdateCheck=global::System.Data.Linq.Mapping.UpdateCheck.Never)]
		public int CustomerId
		{
			get
			{
				return this._CustomerId;
			}

			set
			{
				if (this._CustomerId != value)
				{
					// Once Card has been loaded or assigned, the id cannot be edited directly,
					// because it would disagree with the referenced entity. Set Card instead,
					// which updates _CustomerId itself. The throw comes before
					// SendPropertyChanging, so a refused edit raises no events.
					if (this._Card.HasLoadedOrAssignedValue)
					{
						throw new global::System.Data.Linq.ForeignKeyReferenceAlreadyHasValueException();
					}

					this.SendPropertyChanging();
					this._CustomerId = value;
					this.SendPropertyChanged("CustomerId");
				}
			}
		}

		/// <summary>Gets or sets TermsId.</summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_TermsId", DbType="Int NOT NULL", UpdateCheck=global::System.Data.Linq.Mapping.UpdateCheck.Never)]
		public int TermsId
		{
			get
			{
				return this._TermsId;
			}

			set
			{
				if (this._TermsId != value)
				{
					// Same lock as CustomerId, keyed on _Term: TermsId can be set directly only
					// while Term has never been loaded or assigned.
					if (this._Term.HasLoadedOrAssignedValue)
					{
						throw new global::System.Data.Linq.ForeignKeyReferenceAlreadyHasValueException();
					}

					this.SendPropertyChanging();
					this._TermsId = value;
					this.SendPropertyChanged("TermsId");
				}
			}
		}

		/// <summary>Gets or sets PriceLevelId.</summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_PriceLevelId", DbType="Int", UpdateCheck=global::System.Data.Linq.Mapping.UpdateCheck.Never)]
		public System.Nullable<int> PriceLevelId
		{
			get
			{
				return this._PriceLevelId;
			}

			set
			{
				// Lifted nullable comparison. Null to null counts as equal and raises nothing,
				// while null to 5 or 5 to null counts as a change.
				if (this._PriceLevelId != value)
				{
					if (this._PriceLevel.HasLoadedOrAssignedValue)
					{
						throw new global::System.Data.Linq.ForeignKeyReferenceAlreadyHasValueException();
					}

					this.SendPropertyChanging();
					this._PriceLevelId = value;
					this.SendPropertyChanged("PriceLevelId");
				}
			}
		}

		/// <summary>Gets or sets IncomeAccountId.</summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_IncomeAccountId", DbType="Int", UpdateCheck=global::System.Data.Linq.Mapping.UpdateCheck.Never)]
		public System.Nullable<int> IncomeAccountId
		{
			get
			{
				return this._IncomeAccountId;
			}

			set
			{
				if (this._IncomeAccountId != value)
				{
					// Locked by _Account, the ref behind the Account property, because that
					// association is keyed on IncomeAccountId.
					if (this._Account.HasLoadedOrAssignedValue)
					{
						throw new global::System.Data.Linq.ForeignKeyReferenceAlreadyHasValueException();
					}

					this.SendPropertyChanging();
					this._IncomeAccountId = value;
					this.SendPropertyChanged("IncomeAccountId");
				}
			}
		}

		/// <summary>Gets or sets SalesPersonId.</summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_SalesPersonId", DbType="Int", UpdateCheck=global::System.Data.Linq.Mapping.UpdateCheck.Never)]
		public System.Nullable<int> SalesPersonId
		{
			get
			{
				return this._SalesPersonId;
			}

			set
			{
				if (this._SalesPersonId != value)
				{
					// SalesPersonId is locked by _SalesPerson, not _Card, even though both refer
					// to PFCard. One link can stay editable while the other is assigned.
					if (this._SalesPerson.HasLoadedOrAssignedValue)
					{
						throw new global::System.Data.Linq.ForeignKeyReferenceAlreadyHasValueException();
					}

					this.SendPropertyChanging();
					this._SalesPersonId = value;
					this.SendPropertyChanged("SalesPersonId");
				}
			}
		}

		/// <summary>Gets or sets CommentId.</summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_CommentId", DbType="Int", UpdateCheck=global::System.Data.Linq.Mapping.UpdateCheck.Never)]
		public System.Nullable<int> CommentId
		{
			get
			{
				return this._CommentId;
			}

			set
			{
				if (this._CommentId != value)
				{
					if (this._Comment.HasLoadedOrAssignedValue)
					{
						throw new global::System.Data.Linq.ForeignKeyReferenceAlreadyHasValueException();
					}

					this.SendPropertyChanging();
					this._CommentId = value;
					this.SendPropertyChanged("CommentId");
				}
			}
		}

		/// <summary>Gets or sets ShippingMethodId.</summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_ShippingMethodId", DbType="Int", UpdateCheck=global::System.Data.Linq.Mapping.UpdateCheck.Never)]
		public System.Nullable<int> ShippingMethodId
		{
			get
			{
				return this._ShippingMethodId;
			}

			set
			{
				if (this._ShippingMethodId != value)
				{
					if (this._ShippingMethod.HasLoadedOrAssignedValue)
					{
						throw new global::System.Data.Linq.ForeignKeyReferenceAlreadyHasValueException();
					}

					this.SendPropertyChanging();
					this._ShippingMethodId = value;
					this.SendPropertyChanged("ShippingMethodId");
				}
			}
		}

		/// <summary>Gets or sets TaxCodeId.</summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_TaxCodeId", DbType="Int NOT NULL", UpdateCheck=global::System.Data.Linq.Mapping.UpdateCheck.Never)]
		public int TaxCodeId
		{
			get
			{
				return this._TaxCodeId;
			}

			set
			{
				if (this._TaxCodeId != value)
				{
					if (this._TaxCode.HasLoadedOrAssignedValue)
					{
						throw new global::System.Data.Linq.ForeignKeyReferenceAlreadyHasValueException();
					}

					this.SendPropertyChanging();
					this._TaxCodeId = value;
					this.SendPropertyChanged("TaxCodeId");
				}
			}
		}

		/// <summary>Gets or sets FreightTaxCodeId.</summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_FreightTaxCodeId", DbType="Int NOT NULL", UpdateCheck=global::System.Data.Linq.Mapping.UpdateCheck.Never)]
		public int FreightTaxCodeId
		{
			get
			{
				return this._FreightTaxCodeId;
			}

			set
			{
				if (this._FreightTaxCodeId != value)
				{
					// Locked by _FreightTaxCode only, so FreightTaxCodeId can still change while
					// TaxCode is assigned, and the reverse.
					if (this._FreightTaxCode.HasLoadedOrAssignedValue)
					{
						throw new global::System.Data.Linq.ForeignKeyReferenceAlreadyHasValueException();
					}

					this.SendPropertyChanging();
					this._FreightTaxCodeId = value;
					this.SendPropertyChanged("FreightTaxCodeId");
				}
			}
		}

		/// <summary>Gets Card.</summary>
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="FK_CustomerSellingDetails_Card", Storage="_Card", ThisKey="CustomerId", OtherKey="RecordID", IsForeignKey=true)]
		public PFCard Card
		{
			get
			{
				return this._Card.Entity;
			}

			set
			{
				// The old entity is captured first because the ref is overwritten below, and the
				// old card's collection must still have this row removed.
				PFCard previousValue = this._Card.Entity;
				// The body runs on a real change or when the ref has never been loaded or
				// assigned. In the second case, even assigning null to a fresh instance marks the
				// ref as assigned, sets CustomerId to 0 and from then on locks the CustomerId
				// setter.
				if (((previousValue != value) 
							|| (this._Card.HasLoadedOrAssignedValue == false)))
				{
					this.SendPropertyChanging();
					if ((previousValue != null))
					{
						// The ref is cleared before Remove, so this side already shows no card
						// while the old card's collection is being updated.
						this._Card.Entity = null;
						previousValue.CustomerSellingDetails.Remove(this);
					}

					// Entity is set before Add, so Card already returns the new card by the time
					// that card's collection receives this instance.
					this._Card.Entity = value;
					if ((value != null))
					{
						value.CustomerSellingDetails.Add(this);
						// The key is written to the backing field, not through CustomerId, whose
						// setter would now throw because the ref is assigned. No separate
						// CustomerId event is raised. A card with RecordID 42 leaves CustomerId at
						// 42, copied once at assignment time.
						this._CustomerId = value.RecordID;
					}
					else
					{
						// Clearing the card resets the non-nullable key to 0 rather than null.
						this._CustomerId = default(int);
					}

					// Only the association name is reported as changed, even though the key field
					// changed too.
					this.SendPropertyChanged("Card");
				}
			}
		}

		/// <summary>Gets Term.</summary>
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="FK_CustomerSellingDetails_Term", Storage="_Term", ThisKey="TermsId", OtherKey="RecordID", IsForeignKey=true)]
		public PFTerm Term
		{
			get
			{
				return this._Term.Entity;
			}

			set
			{
				// Same steps as Card: detach from the old term's collection, assign, attach to the
				// new term and copy its RecordID into _TermsId, or 0 when cleared.
				PFTerm previousValue = this._Term.Entity;
				if (((previousValue != value) 
							|| (this._Term.HasLoadedOrAssignedValue == false)))
				{
					this.SendPropertyChanging();
					if ((previousValue != null))
					{
						this._Term.Entity = null;
						previousValue.CustomerSellingDetails.Remove(this);
					}

					this._Term.Entity = value;
					if ((value != null))
					{
						value.CustomerSellingDetails.Add(this);
						this._TermsId = value.RecordID;
					}
					else
					{
						this._TermsId = default(int);
					}

					this.SendPropertyChanged("Term");
				}
			}
		}

		/// <summary>Gets PriceLevel.</summary>
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="FK_CustomerSellingDetails_PriceLevel", Storage="_PriceLevel", ThisKey="PriceLevelId", OtherKey="RecordID", IsForeignKey=true)]
		public PFPriceLevel PriceLevel
		{
			get
			{
				return this._PriceLevel.Entity;
			}

			set
			{
				PFPriceLevel previousValue = this._PriceLevel.Entity;
				if (((previousValue != value) 
							|| (this._PriceLevel.HasLoadedOrAssignedValue == false)))
				{
					this.SendPropertyChanging();
					if ((previousValue != null))
					{
						this._PriceLevel.Entity = null;
						previousValue.CustomerSellingDetails.Remove(this);
					}

					this._PriceLevel.Entity = value;
					if ((value != null))
					{
						value.CustomerSellingDetails.Add(this);
						this._PriceLevelId = value.RecordID;
					}
					else
					{
						// Nullable key, so clearing PriceLevel stores null rather than 0.
						this._PriceLevelId = default(Nullable<int>);
					}

					this.SendPropertyChanged("PriceLevel");
				}
			}
		}

		/// <summary>Gets Account.</summary>
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="FK_CustomerSellingDetails_Account", Storage="_Account", ThisKey="IncomeAccountId", OtherKey="RecordID", IsForeignKey=true)]
		public PFAccount Account
		{
			get
			{
				return this._Account.Entity;
			}

			set
			{
				// The association is named Account but keyed on IncomeAccountId, so assigning an
				// account with RecordID 7 sets IncomeAccountId to 7.
				PFAccount previousValue = this._Account.Entity;
				if (((previousValue != value) 
							|| (this._Account.HasLoadedOrAssignedValue == false)))
				{
					this.SendPropertyChanging();
					if ((previousValue != null))
					{
						this._Account.Entity = null;
						previousValue.CustomerSellingDetails.Remove(this);
					}

					this._Account.Entity = value;
					if ((value != null))
					{
						value.CustomerSellingDetails.Add(this);
						this._IncomeAccountId = value.RecordID;
					}
					else
					{
						this._IncomeAccountId = default(Nullable<int>);
					}

					this.SendPropertyChanged("Account");
				}
			}
		}

		/// <summary>Gets SalesPerson.</summary>
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="FK_CustomerSellingDetails_Employee", Storage="_SalesPerson", ThisKey="SalesPersonId", OtherKey="RecordID", IsForeignKey=true)]
		public PFCard SalesPerson
		{
			get
			{
				return this._SalesPerson.Entity;
			}

			set
			{
				PFCard previousValue = this._SalesPerson.Entity;
				if (((previousValue != value) 
							|| (this._SalesPerson.HasLoadedOrAssignedValue == false)))
				{
					this.SendPropertyChanging();
					if ((previousValue != null))
					{
						this._SalesPerson.Entity = null;
						// The employee link uses CustomerSellingDetails_Employee on the card. A
						// PFCard can then hold this row as customer in one collection and as
						// salesperson in the other without mixing them.
						previousValue.CustomerSellingDetails_Employee.Remove(this);
					}

					this._SalesPerson.Entity = value;
					if ((value != null))
					{
						value.CustomerSellingDetails_Employee.Add(this);
						// Copies into _SalesPersonId, which stays separate from _CustomerId even
						// when the same card is assigned to both.
						this._SalesPersonId = value.RecordID;
					}
					else
					{
						this._SalesPersonId = default(Nullable<int>);
					}

					this.SendPropertyChanged("SalesPerson");
				}
			}
		}

		/// <summary>Gets Comment.</summary>
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="FK_CustomerSellingDetails_Comment", Storage="_Comment", ThisKey="CommentId", OtherKey="RecordID", IsForeignKey=true)]
		public PFComment Comment
		{
			get
			{
				return this._Comment.Entity;
			}

			set
			{
				PFComment previousValue = this._Comment.Entity;
				if (((previousValue != value) 
							|| (this._Comment.HasLoadedOrAssignedValue == false)))
				{
					this.SendPropertyChanging();
					if ((previousValue != null))
					{
						this._Comment.Entity = null;
						previousValue.CustomerSellingDetails.Remove(this);
					}

					this._Comment.Entity = value;
					if ((value != null))
					{
						value.CustomerSellingDetails.Add(this);
						this._CommentId = value.RecordID;
					}
					else
					{
						// Nullable key, so clearing Comment stores null and CommentId reads back
						// as having no value.
						this._CommentId = default(Nullable<int>);
					}

					this.SendPropertyChanged("Comment");
				}
			}
		}

		/// <summary>Gets ShippingMethod.</summary>
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="FK_CustomerSellingDetails_ShippingMethod", Storage="_ShippingMethod", ThisKey="ShippingMethodId", OtherKey="RecordID", IsForeignKey=true)]
		public PFShippingMethod ShippingMethod
		{
			get
			{
				return this._ShippingMethod.Entity;
			}

			set
			{
				// Same pattern as PriceLevel. Clearing ShippingMethod stores null in
				// ShippingMethodId, and assigning one copies its RecordID.
				PFShippingMethod previousValue = this._ShippingMethod.Entity;
				if (((previousValue != value) 
							|| (this._ShippingMethod.HasLoadedOrAssignedValue == false)))
				{
					this.SendPropertyChanging();
					if ((previousValue != null))
					{
						this._ShippingMethod.Entity = null;
						previousValue.CustomerSellingDetails.Remove(this);
					}

					this._ShippingMethod.Entity = value;
					if ((value != null))
					{
						value.CustomerSellingDetails.Add(this);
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

		/// <summary>Gets TaxCode.</summary>
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="FK_CustomerSellingDetails_TaxCode", Storage="_TaxCode", ThisKey="TaxCodeId", OtherKey="RecordID", IsForeignKey=true)]
		public PFTaxCode TaxCode
		{
			get
			{
				return this._TaxCode.Entity;
			}

			set
			{
				// Detaches from the tax code's CustomerSellingDetails collection, the collection
				// FreightTaxCode does not use.
				PFTaxCode previousValue = this._TaxCode.Entity;
				if (((previousValue != value) 
							|| (this._TaxCode.HasLoadedOrAssignedValue == false)))
				{
					this.SendPropertyChanging();
					if ((previousValue != null))
					{
						this._TaxCode.Entity = null;
						previousValue.CustomerSellingDetails.Remove(this);
					}

					this._TaxCode.Entity = value;
					if ((value != null))
					{
						value.CustomerSellingDetails.Add(this);
						this._TaxCodeId = value.RecordID;
					}
					else
					{
						this._TaxCodeId = default(int);
					}

					this.SendPropertyChanged("TaxCode");
				}
			}
		}

		/// <summary>Gets FreightTaxCode.</summary>
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="FK_CustomerSellingDetails_TaxCode1", Storage="_FreightTaxCode", ThisKey="FreightTaxCodeId", OtherKey="RecordID", IsForeignKey=true)]
		public PFTaxCode FreightTaxCode
		{
			get
			{
				return this._FreightTaxCode.Entity;
			}

			set
			{
				PFTaxCode previousValue = this._FreightTaxCode.Entity;
				if (((previousValue != value) 
							|| (this._FreightTaxCode.HasLoadedOrAssignedValue == false)))
				{
					this.SendPropertyChanging();
					if ((previousValue != null))
					{
						this._FreightTaxCode.Entity = null;
						// The freight link uses CustomerSellingDetails_TaxCode1, so one tax code
						// can be both the tax code and the freight tax code and appear once in
						// each collection.
						previousValue.CustomerSellingDetails_TaxCode1.Remove(this);
					}

					this._FreightTaxCode.Entity = value;
					if ((value != null))
					{
						value.CustomerSellingDetails_TaxCode1.Add(this);
						this._FreightTaxCodeId = value.RecordID;
					}
					else
					{
						// Non-nullable key: clearing FreightTaxCode stores 0, just as clearing
						// TaxCode does for TaxCodeId.
						this._FreightTaxCodeId = default(int);
					}

					this.SendPropertyChanged("FreightTaxCode");
				}
			}
		}

		/// <summary>Occurs when property changing.</summary>
		[field: global::System.NonSerialized]
		public event global::System.ComponentModel.PropertyChangingEventHandler PropertyChanging;

		/// <summary>Occurs when property changed.</summary>
		[field: global::System.NonSerialized]
		public event global::System.ComponentModel.PropertyChangedEventHandler PropertyChanged;

		/// <summary>Sends property changing.</summary>
		protected virtual void SendPropertyChanging()
		{
			// Raised only when a handler is attached. Every caller in this class invokes this
			// before its field write and only when the value differs. It is virtual, so a subclass
			// can change how the notification is sent.
			if ((this.PropertyChanging != null))
			{
				this.PropertyChanging(this, emptyChangingEventArgs);
			}
		}

		/// <summary>Sends property changed.</summary>
		/// <param name="propertyName">Name of the property.</param>
		protected virtual void SendPropertyChanged(string propertyName)
		{
			if ((this.PropertyChanged != null))
			{
				// A new args object carrying the property name is created per call, unlike the
				// shared changing args. Association setters pass the association's name, not the
				// key column's.
				this.PropertyChanged(this, new global::System.ComponentModel.PropertyChangedEventArgs(propertyName));
			}
		}
	}
}
