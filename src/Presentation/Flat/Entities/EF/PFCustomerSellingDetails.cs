/*
 * Entity Framework Core entity for the CustomerSellingDetails table that holds one customer's
 * selling settings: plain columns, foreign-key ids and references to related entities. Every
 * property setter returns early when the value is unchanged; otherwise it raises PropertyChanging,
 * stores the value, raises PropertyChanged with the property name and then asks the attached
 * change-detection service to run. Navigation getters call the lazy loader and the load invoker
 * before returning the cached reference. Navigation setters move this entity between the old and
 * new target's back-collection and copy the target's RealId into the matching foreign-key field.
 * The three service fields come from the second constructor or SetServices and are dropped by
 * ClearServices; while one is null, the step that uses it is skipped.
 */
using Microsoft.EntityFrameworkCore.Infrastructure;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using System.Data.SqlTypes;

namespace VALNEVIK.Huxley.Presentation.Flat.Entities.EF
{
    /// <summary>
    /// Serializable for binary formatters, which skip the service fields and event handlers because
    /// those are marked NonSerialized; after deserializing, SetServices has to be called again
    /// before loading or change detection works.
    /// </summary>
    [Serializable]
	[Table("CustomerSellingDetails")]
	public class PFCustomerSellingDetails : VALNEVIK.Huxley.Utilities.Context.IEFFlatPresentationEntity, VALNEVIK.Huxley.Utilities.Context.IEntity, INotifyPropertyChanging, INotifyPropertyChanged, VALNEVIK.Huxley.Utilities.Context.IEntityServices
	{
        /// <summary>
        /// Used when no services are supplied; the service fields stay null, so getters return only
        /// what is already cached and setters still raise events but skip change detection.
        /// </summary>
        public PFCustomerSellingDetails()
		{
			this._Card = null;
			this._Term = null;
			this._PriceLevel = null;
			this._Account = null;
			this._SalesPerson = null;
			this._Comment = null;
			this._ShippingMethod = null;
			this._TaxCode = null;
			this._FreightTaxCode = null;
		}

		/// <summary>
		/// Chains to the parameterless constructor first, so the navigation fields are reset before
		/// the services are stored; the change-detection service is not set here and stays null
		/// until SetServices supplies it.
		/// </summary>
		public PFCustomerSellingDetails(ILazyLoader lazyLoader, VALNEVIK.Huxley.Utilities.Context.ILoadInvoker loadInvoker) : this()
		{
			this._LazyLoader = lazyLoader;
			this._LoadInvoker = loadInvoker;
        }

        /// <summary>
        /// One shared instance with an empty property name is passed to every PropertyChanging
        /// raise, so handlers cannot tell from these args which property is about to change.
        /// </summary>
        private static PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs(String.Empty);

        private int _RecordID;

        /// <summary>
        /// Filled from the Timestamp-mapped column; see the attributes on ChangeCtr.
        /// </summary>
        private byte[] _ChangeCtr;

        private Int32 _InvoiceLayoutType;

        private Int32 _InvoiceDeliveryType;

        private string _Memo;

        private decimal _BillingRate;

        private string _ABNNumber;

        private string _ABNBranch;

        private string _TaxIdNumber;

        private bool _UseCustomerTaxCode;

        private decimal _CreditLimit;

        private decimal _CreditLimitForeign;

        private bool _IsOnHold;

        private Double _VolumeDiscount;

        private string _PrintedForm;

        private string _NZBNNumber;

        private bool _SendEInvoices;

        private int _CustomerId;

        private int _TermsId;

        /// <summary>
        /// Nullable ids pair with optional references; PriceLevel, Account, SalesPerson, Comment
        /// and ShippingMethod set them to null when cleared, while the int ids below are set to 0.
        /// </summary>
        private Nullable<int> _PriceLevelId;

        private Nullable<int> _IncomeAccountId;

        private Nullable<int> _SalesPersonId;

        private Nullable<int> _CommentId;

        private Nullable<int> _ShippingMethodId;

        private int _TaxCodeId;

        private int _FreightTaxCodeId;

		/// <summary>
		/// Cached navigation targets, loaded on demand by the getters; each setter keeps one of
		/// these and its foreign-key field in step.
		/// </summary>
		private PFCard _Card;

		private PFTerm _Term;

		private PFPriceLevel _PriceLevel;

		private PFAccount _Account;

		/// <summary>
		/// Same type as _Card, but kept in the card's CustomerSellingDetails_Employee collection
		/// rather than CustomerSellingDetails, so one card can be linked both ways in separate
		/// lists.
		/// </summary>
		private PFCard _SalesPerson;

		private PFComment _Comment;

		private PFShippingMethod _ShippingMethod;

		private PFTaxCode _TaxCode;

		/// <summary>
		/// Same type as _TaxCode, but kept in the tax code's CustomerSellingDetails_TaxCode1
		/// collection, so the two tax-code links stay apart.
		/// </summary>
		private PFTaxCode _FreightTaxCode;

		/// <summary>
		/// Runtime services are marked NonSerialized so they are not written out with the entity's
		/// data.
		/// </summary>
		[NonSerialized]
		protected ILazyLoader _LazyLoader;

		[NonSerialized]
		protected VALNEVIK.Huxley.Utilities.Context.ILoadInvoker _LoadInvoker;

		[NonSerialized]
		protected VALNEVIK.Huxley.Utilities.Context.IForceDetectChanges _ForceDetectChanges;

        /// <summary>
        /// Primary key, and also the value RealId returns, which other entities copy into their
        /// foreign-key fields when they point at this row.
        /// </summary>
        [Key]
        [Column("RecordID")]
		[Mapped]
		public int RecordID 
        {
			get 
            {
				return this._RecordID;
			}
			set 
            {
				// The equality check makes a repeated assignment of the same value a no-op: no
				// events and no change detection. Raising Changing before the store and Changed
				// after it lets listeners see the old and then the new state.
				if ((this._RecordID != value)) 
                {
					this.SendPropertyChanging();
					this._RecordID = value;
					this.SendPropertyChanged("RecordID");
					((VALNEVIK.Huxley.Utilities.Context.IEntityServices)this).ForceDetectChanges();
				}
			}
		}

		/// <summary>
		/// Timestamp makes this the concurrency token that Entity Framework Core compares on
		/// update.
		/// </summary>
		[System.ComponentModel.DataAnnotations.Timestamp]
        [Column("ChangeCtr")]
		[Mapped]
        public byte[] ChangeCtr
        {
			get 
            {
				return this._ChangeCtr;
			}
			set 
            {
				// Arrays are compared by reference here, so assigning a new array with the same
				// bytes still counts as a change and raises both events.
				if ((this._ChangeCtr != value))
                {
					this.SendPropertyChanging();
					this._ChangeCtr = value;
					this.SendPropertyChanged("ChangeCtr");
					((VALNEVIK.Huxley.Utilities.Context.IEntityServices)this).ForceDetectChanges();
				}
			}
		}

        [Column("InvoiceLayoutType")]
		[Mapped]
		public Int32 InvoiceLayoutType 
        {
			get 
            {
				return this._InvoiceLayoutType;
			}
			set 
            {
				if ((this._InvoiceLayoutType != value))
                {
					this.SendPropertyChanging();
					this._InvoiceLayoutType = value;
					this.SendPropertyChanged("InvoiceLayoutType");
					((VALNEVIK.Huxley.Utilities.Context.IEntityServices)this).ForceDetectChanges();
				}
			}
		}

        [Column("InvoiceDeliveryType")]
		[Mapped]
		public Int32 InvoiceDeliveryType
        {
			get 
            {
				return this._InvoiceDeliveryType;
			}
			set 
            {
				if ((this._InvoiceDeliveryType != value))
                {
					this.SendPropertyChanging();
					this._InvoiceDeliveryType = value;
					this.SendPropertyChanged("InvoiceDeliveryType");
					((VALNEVIK.Huxley.Utilities.Context.IEntityServices)this).ForceDetectChanges();
				}
			}
		}

		/// <summary>
		/// The length limit is model metadata; the setter accepts a string of any length.
		/// </summary>
		[StringLength(4000)]
		[Column("Memo")]
		[Mapped]
		public string Memo 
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
					((VALNEVIK.Huxley.Utilities.Context.IEntityServices)this).ForceDetectChanges();
				}
			}
		}

        [Column("BillingRate")]
		[Mapped]
		public decimal BillingRate
        {
			get 
            {
				return this._BillingRate;
			}
			set 
            {
				// An equal value returns before the range check, so the check runs only for real
				// changes.
				if ((this._BillingRate != value))
                {
					try
                    {
                        // The conversion to SQL decimal(19,6) is only a check and its result is
                        // thrown away, so the field keeps the value exactly as given. A value
                        // whose integer part needs more than 13 digits makes it throw:
                        // 1234567890123.5 passes, 12345678901234 does not.
                        SqlDecimal.ConvertToPrecScale(new SqlDecimal(value), 19, 6);
					}
                    catch (Exception ex)
                    {
						// Any conversion failure is rewrapped with the out-of-range code; it is
						// thrown before SendPropertyChanging, so a rejected value leaves the
						// field, the events and change detection untouched.
						throw new VALNEVIK.Huxley.API.HuxleyDataException(VALNEVIK.Huxley.API.ExceptionCodes.PROP_VALUE_OUT_OF_RANGE, ex);
					}
					this.SendPropertyChanging();
					this._BillingRate = value;
					this.SendPropertyChanged("BillingRate");
					((VALNEVIK.Huxley.Utilities.Context.IEntityServices)this).ForceDetectChanges();
				}
			}
		}

		[StringLength(255)]
		[Column("ABNNumber")]
		[Mapped]
		public string ABNNumber 
        {
			get 
            {
				return this._ABNNumber;
			}
			set 
            {
				if ((this._ABNNumber != value)) 
                {
					this.SendPropertyChanging();
					this._ABNNumber = value;
					this.SendPropertyChanged("ABNNumber");
					((VALNEVIK.Huxley.Utilities.Context.IEntityServices)this).ForceDetectChanges();
				}
			}
		}

		[StringLength(255)]
		[Column("ABNBranch")]
		[Mapped]
		public string ABNBranch 
        {
			get 
            {
				return this._ABNBranch;
			}
			set 
            {
				if ((this._ABNBranch != value)) 
                {
					this.SendPropertyChanging();
					this._ABNBranch = value;
					this.SendPropertyChanged("ABNBranch");
					((VALNEVIK.Huxley.Utilities.Context.IEntityServices)this).ForceDetectChanges();
				}
			}
		}

		[StringLength(255)]
		[Column("TaxIdNumber")]
		[Mapped]
		public string TaxIdNumber 
        {
			get 
            {
				return this._TaxIdNumber;
			}
			set 
            {
				if ((this._TaxIdNumber != value)) 
                {
					this.SendPropertyChanging();
					this._TaxIdNumber = value;
					this.SendPropertyChanged("TaxIdNumber");
					((VALNEVIK.Huxley.Utilities.Context.IEntityServices)this).ForceDetectChanges();
				}
			}
		}

        [Column("UseCustomerTaxCode")]
		[Mapped]
		public bool UseCustomerTaxCode
        {
			get 
            {
				return this._UseCustomerTaxCode;
			}
			set 
            {
				if ((this._UseCustomerTaxCode != value))
                {
					this.SendPropertyChanging();
					this._UseCustomerTaxCode = value;
					this.SendPropertyChanged("UseCustomerTaxCode");
					((VALNEVIK.Huxley.Utilities.Context.IEntityServices)this).ForceDetectChanges();
				}
			}
		}

        [Column("CreditLimit")]
		[Mapped]
		public decimal CreditLimit
        {
			get 
            {
				return this._CreditLimit;
			}
			set 
            {
				if ((this._CreditLimit != value))
                {
					try
                    {
						// Same decimal(19,6) check as BillingRate: the result is discarded and a
						// failure becomes PROP_VALUE_OUT_OF_RANGE before any state or event
						// changes.
						SqlDecimal.ConvertToPrecScale(new SqlDecimal(value), 19, 6);
					}
                    catch (Exception ex)
                    {
						throw new VALNEVIK.Huxley.API.HuxleyDataException(VALNEVIK.Huxley.API.ExceptionCodes.PROP_VALUE_OUT_OF_RANGE, ex);
					}
					this.SendPropertyChanging();
					this._CreditLimit = value;
					this.SendPropertyChanged("CreditLimit");
					((VALNEVIK.Huxley.Utilities.Context.IEntityServices)this).ForceDetectChanges();
				}
			}
		}

        [Column("CreditLimitForeign")]
		[Mapped]
		public decimal CreditLimitForeign
        {
			get 
            {
				return this._CreditLimitForeign;
			}
			set 
            {
				if ((this._CreditLimitForeign != value))
                {
					try
                    {
						// Same decimal(19,6) range check as the other two decimal columns.
						SqlDecimal.ConvertToPrecScale(new SqlDecimal(value), 19, 6);
					}
                    catch (Exception ex)
                    {
						throw new VALNEVIK.Huxley.API.HuxleyDataException(VALNEVIK.Huxley.API.ExceptionCodes.PROP_VALUE_OUT_OF_RANGE, ex);
					}
					this.SendPropertyChanging();
					this._CreditLimitForeign = value;
					this.SendPropertyChanged("CreditLimitForeign");
					((VALNEVIK.Huxley.Utilities.Context.IEntityServices)this).ForceDetectChanges();
				}
			}
		}

        [Column("IsOnHold")]
		[Mapped]
		public bool IsOnHold
        {
			get 
            {
				return this._IsOnHold;
			}
			set 
            {
				if ((this._IsOnHold != value))
                {
					this.SendPropertyChanging();
					this._IsOnHold = value;
					this.SendPropertyChanged("IsOnHold");
					((VALNEVIK.Huxley.Utilities.Context.IEntityServices)this).ForceDetectChanges();
				}
			}
		}

        [Column("VolumeDiscount")]
		[Mapped]
		public Double VolumeDiscount
        {
			get 
            {
				return this._VolumeDiscount;
			}
			set 
            {
				// Double comparison: NaN is never equal to itself, so assigning NaN when NaN is
				// already stored still raises both events and change detection.
				if ((this._VolumeDiscount != value))
                {
					this.SendPropertyChanging();
					this._VolumeDiscount = value;
					this.SendPropertyChanged("VolumeDiscount");
					((VALNEVIK.Huxley.Utilities.Context.IEntityServices)this).ForceDetectChanges();
				}
			}
		}

		[StringLength(255)]
		[Column("PrintedForm")]
		[Mapped]
		public string PrintedForm 
        {
			get 
            {
				return this._PrintedForm;
			}
			set 
            {
				if ((this._PrintedForm != value)) 
                {
					this.SendPropertyChanging();
					this._PrintedForm = value;
					this.SendPropertyChanged("PrintedForm");
					((VALNEVIK.Huxley.Utilities.Context.IEntityServices)this).ForceDetectChanges();
				}
			}
		}

		[StringLength(256)]
		[Column("NZBNNumber")]
		[Mapped]
		public string NZBNNumber 
        {
			get 
            {
				return this._NZBNNumber;
			}
			set 
            {
				if ((this._NZBNNumber != value)) 
                {
					this.SendPropertyChanging();
					this._NZBNNumber = value;
					this.SendPropertyChanged("NZBNNumber");
					((VALNEVIK.Huxley.Utilities.Context.IEntityServices)this).ForceDetectChanges();
				}
			}
		}

        [Column("SendEInvoices")]
		[Mapped]
		public bool SendEInvoices
        {
			get 
            {
				return this._SendEInvoices;
			}
			set 
            {
				if ((this._SendEInvoices != value))
                {
					this.SendPropertyChanging();
					this._SendEInvoices = value;
					this.SendPropertyChanged("SendEInvoices");
					((VALNEVIK.Huxley.Utilities.Context.IEntityServices)this).ForceDetectChanges();
				}
			}
		}

        /// <summary>
        /// Setting this id does not touch _Card. The Card setter writes the _CustomerId field
        /// directly, so a Card assignment raises PropertyChanged only for "Card", never for
        /// "CustomerId".
        /// </summary>
        [Column("CustomerId")]
		[Mapped]
        public int CustomerId
        {
			get 
            {
				return this._CustomerId;
			}
			set 
            {
				if ((this._CustomerId != value))
                {
					this.SendPropertyChanging();
					this._CustomerId = value;
					this.SendPropertyChanged("CustomerId");
					((VALNEVIK.Huxley.Utilities.Context.IEntityServices)this).ForceDetectChanges();
				}
			}
		}

        [Column("TermsId")]
		[Mapped]
		public int TermsId
        {
			get 
            {
				return this._TermsId;
			}
			set 
            {
				if ((this._TermsId != value))
                {
					this.SendPropertyChanging();
					this._TermsId = value;
					this.SendPropertyChanged("TermsId");
					((VALNEVIK.Huxley.Utilities.Context.IEntityServices)this).ForceDetectChanges();
				}
			}
		}

		[Column("PriceLevelId")]
		[Mapped]
		public Nullable<int> PriceLevelId
        {
			get 
            {
				return this._PriceLevelId;
			}
			set 
            {
				// Lifted comparison on int?: null versus 5 counts as a change, null versus null
				// does not.
				if ((this._PriceLevelId != value)) 
                {
					this.SendPropertyChanging();
					this._PriceLevelId = value;
					this.SendPropertyChanged("PriceLevelId");
					((VALNEVIK.Huxley.Utilities.Context.IEntityServices)this).ForceDetectChanges();
				}
			}
		}

		[Column("IncomeAccountId")]
		[Mapped]
		public Nullable<int> IncomeAccountId
        {
			get 
            {
				return this._IncomeAccountId;
			}
			set 
            {
				if ((this._IncomeAccountId != value)) 
                {
					this.SendPropertyChanging();
					this._IncomeAccountId = value;
					this.SendPropertyChanged("IncomeAccountId");
					((VALNEVIK.Huxley.Utilities.Context.IEntityServices)this).ForceDetectChanges();
				}
			}
		}

		[Column("SalesPersonId")]
		[Mapped]
		public Nullable<int> SalesPersonId
        {
			get 
            {
				return this._SalesPersonId;
			}
			set 
            {
				if ((this._SalesPersonId != value)) 
                {
					this.SendPropertyChanging();
					this._SalesPersonId = value;
					this.SendPropertyChanged("SalesPersonId");
					((VALNEVIK.Huxley.Utilities.Context.IEntityServices)this).ForceDetectChanges();
				}
			}
		}

		[Column("CommentId")]
		[Mapped]
		public Nullable<int> CommentId
        {
			get 
            {
				return this._CommentId;
			}
			set 
            {
				if ((this._CommentId != value)) 
                {
					this.SendPropertyChanging();
					this._CommentId = value;
					this.SendPropertyChanged("CommentId");
					((VALNEVIK.Huxley.Utilities.Context.IEntityServices)this).ForceDetectChanges();
				}
			}
		}

		[Column("ShippingMethodId")]
		[Mapped]
		public Nullable<int> ShippingMethodId
        {
			get 
            {
				return this._ShippingMethodId;
			}
			set 
            {
				if ((this._ShippingMethodId != value))
                {
					this.SendPropertyChanging();
					this._ShippingMethodId = value;
					this.SendPropertyChanged("ShippingMethodId");
					((VALNEVIK.Huxley.Utilities.Context.IEntityServices)this).ForceDetectChanges();
				}
			}
		}

        [Column("TaxCodeId")]
		[Mapped]
		public int TaxCodeId 
        {
			get 
            {
				return this._TaxCodeId;
			}
			set 
            {
				if ((this._TaxCodeId != value)) 
                {
					this.SendPropertyChanging();
					this._TaxCodeId = value;
					this.SendPropertyChanged("TaxCodeId");
					((VALNEVIK.Huxley.Utilities.Context.IEntityServices)this).ForceDetectChanges();
				}
			}
		}

        [Column("FreightTaxCodeId")]
		[Mapped]
		public int FreightTaxCodeId
        {
			get 
            {
				return this._FreightTaxCodeId;
			}
			set 
            {
				if ((this._FreightTaxCodeId != value))
                {
					this.SendPropertyChanging();
					this._FreightTaxCodeId = value;
					this.SendPropertyChanged("FreightTaxCodeId");
					((VALNEVIK.Huxley.Utilities.Context.IEntityServices)this).ForceDetectChanges();
				}
			}
		}
        
		[Mapped]
		public PFCard Card
        {
			get
            {
				// The loader is asked to fill the Card navigation first, so the invoker below sees
				// the loaded reference rather than a stale null; with no services attached the
				// cached field is returned as is.
				this._LazyLoader?.Load(this, "Card");
				this._LoadInvoker?.Invoke(this._Card);
				return this._Card;
			}
			set
            {
				// Targets are compared by identity, not by value, so only a different instance
				// counts as a change.
				PFCard thePropertyRef = this._Card;
				if ((object.ReferenceEquals(thePropertyRef, value) == false)) 
                {
					this.SendPropertyChanging();
					if ((thePropertyRef != null))
                    {
						// The field is cleared before Remove runs on the old card's collection, so
						// during that call this entity no longer points at the old card.
						this._Card = null;
						thePropertyRef.CustomerSellingDetails.Remove(this);
					}
					this._Card = value;
					if ((value != null))
                    {
						value.CustomerSellingDetails.Add(this);
						// Copies the new card's RealId into the foreign key. Example: a card whose
						// RealId is 42 leaves _CustomerId at 42; assigning null leaves it at 0.
						this._CustomerId = ((VALNEVIK.Huxley.Utilities.Context.IEntityServices)value).RealId;
					}
                    else
                    {
						this._CustomerId = 0;
					}
					this.SendPropertyChanged("Card");
					((VALNEVIK.Huxley.Utilities.Context.IEntityServices)this).ForceDetectChanges();
				}
			}
		}

		[Mapped]
		public PFTerm Term
        {
			get
            {
				// Same load order as Card: loader first, then invoker, then the cached field is
				// returned.
				this._LazyLoader?.Load(this, "Term");
				this._LoadInvoker?.Invoke(this._Term);
				return this._Term;
			}
			set
            {
				PFTerm thePropertyRef = this._Term;
				if ((object.ReferenceEquals(thePropertyRef, value) == false)) 
                {
					this.SendPropertyChanging();
					if ((thePropertyRef != null))
                    {
						this._Term = null;
						thePropertyRef.CustomerSellingDetails.Remove(this);
					}
					this._Term = value;
					if ((value != null))
                    {
						value.CustomerSellingDetails.Add(this);
						// TermsId is a non-nullable int, so clearing Term stores 0 rather than
						// null.
						this._TermsId = ((VALNEVIK.Huxley.Utilities.Context.IEntityServices)value).RealId;
					}
                    else
                    {
						this._TermsId = 0;
					}
					this.SendPropertyChanged("Term");
					((VALNEVIK.Huxley.Utilities.Context.IEntityServices)this).ForceDetectChanges();
				}
			}
		}

		[Mapped]
		public PFPriceLevel PriceLevel
        {
			get
            {
				this._LazyLoader?.Load(this, "PriceLevel");
				this._LoadInvoker?.Invoke(this._PriceLevel);
				return this._PriceLevel;
			}
			set
            {
				PFPriceLevel thePropertyRef = this._PriceLevel;
				if ((object.ReferenceEquals(thePropertyRef, value) == false)) 
                {
					this.SendPropertyChanging();
					if ((thePropertyRef != null))
                    {
						this._PriceLevel = null;
						thePropertyRef.CustomerSellingDetails.Remove(this);
					}
					this._PriceLevel = value;
					if ((value != null))
                    {
						value.CustomerSellingDetails.Add(this);
						// PriceLevelId is nullable, so clearing PriceLevel stores null instead of
						// 0.
						this._PriceLevelId = ((VALNEVIK.Huxley.Utilities.Context.IEntityServices)value).RealId;
					}
                    else
                    {
						this._PriceLevelId = default(Nullable<int>);
					}
					this.SendPropertyChanged("PriceLevel");
					((VALNEVIK.Huxley.Utilities.Context.IEntityServices)this).ForceDetectChanges();
				}
			}
		}

		[Mapped]
		public PFAccount Account
        {
			get
            {
				this._LazyLoader?.Load(this, "Account");
				this._LoadInvoker?.Invoke(this._Account);
				return this._Account;
			}
			set
            {
				PFAccount thePropertyRef = this._Account;
				if ((object.ReferenceEquals(thePropertyRef, value) == false)) 
                {
					this.SendPropertyChanging();
					if ((thePropertyRef != null))
                    {
						this._Account = null;
						thePropertyRef.CustomerSellingDetails.Remove(this);
					}
					this._Account = value;
					if ((value != null))
                    {
						value.CustomerSellingDetails.Add(this);
						// The Account reference backs IncomeAccountId; the id and the reference
						// change together only through this setter.
						this._IncomeAccountId = ((VALNEVIK.Huxley.Utilities.Context.IEntityServices)value).RealId;
					}
                    else
                    {
						this._IncomeAccountId = default(Nullable<int>);
					}
					this.SendPropertyChanged("Account");
					((VALNEVIK.Huxley.Utilities.Context.IEntityServices)this).ForceDetectChanges();
				}
			}
		}

		[Mapped]
		public PFCard SalesPerson
        {
			get
            {
				this._LazyLoader?.Load(this, "SalesPerson");
				this._LoadInvoker?.Invoke(this._SalesPerson);
				return this._SalesPerson;
			}
			set
            {
				PFCard thePropertyRef = this._SalesPerson;
				if ((object.ReferenceEquals(thePropertyRef, value) == false)) 
                {
					this.SendPropertyChanging();
					if ((thePropertyRef != null))
                    {
						this._SalesPerson = null;
						// Uses the Employee collection on the card, not CustomerSellingDetails,
						// which the Card property uses.
						thePropertyRef.CustomerSellingDetails_Employee.Remove(this);
					}
					this._SalesPerson = value;
					if ((value != null))
                    {
						value.CustomerSellingDetails_Employee.Add(this);
						this._SalesPersonId = ((VALNEVIK.Huxley.Utilities.Context.IEntityServices)value).RealId;
					}
                    else
                    {
						this._SalesPersonId = default(Nullable<int>);
					}
					this.SendPropertyChanged("SalesPerson");
					((VALNEVIK.Huxley.Utilities.Context.IEntityServices)this).ForceDetectChanges();
				}
			}
		}

		[Mapped]
		public PFComment Comment
        {
			get
            {
				this._LazyLoader?.Load(this, "Comment");
				this._LoadInvoker?.Invoke(this._Comment);
				return this._Comment;
			}
			set
            {
				PFComment thePropertyRef = this._Comment;
				if ((object.ReferenceEquals(thePropertyRef, value) == false)) 
                {
					this.SendPropertyChanging();
					if ((thePropertyRef != null))
                    {
						this._Comment = null;
						thePropertyRef.CustomerSellingDetails.Remove(this);
					}
					this._Comment = value;
					if ((value != null))
                    {
						value.CustomerSellingDetails.Add(this);
						// CommentId is nullable, so clearing Comment stores null.
						this._CommentId = ((VALNEVIK.Huxley.Utilities.Context.IEntityServices)value).RealId;
					}
                    else
                    {
						this._CommentId = default(Nullable<int>);
					}
					this.SendPropertyChanged("Comment");
					((VALNEVIK.Huxley.Utilities.Context.IEntityServices)this).ForceDetectChanges();
				}
			}
		}

		[Mapped]
		public PFShippingMethod ShippingMethod
        {
			get
            {
				this._LazyLoader?.Load(this, "ShippingMethod");
				this._LoadInvoker?.Invoke(this._ShippingMethod);
				return this._ShippingMethod;
			}
			set
            {
				PFShippingMethod thePropertyRef = this._ShippingMethod;
				if ((object.ReferenceEquals(thePropertyRef, value) == false)) 
                {
					this.SendPropertyChanging();
					if ((thePropertyRef != null))
                    {
						this._ShippingMethod = null;
						thePropertyRef.CustomerSellingDetails.Remove(this);
					}
					this._ShippingMethod = value;
					if ((value != null))
                    {
						value.CustomerSellingDetails.Add(this);
						// ShippingMethodId is nullable, so clearing ShippingMethod stores null.
						this._ShippingMethodId = ((VALNEVIK.Huxley.Utilities.Context.IEntityServices)value).RealId;
					}
                    else
                    {
						this._ShippingMethodId = default(Nullable<int>);
					}
					this.SendPropertyChanged("ShippingMethod");
					((VALNEVIK.Huxley.Utilities.Context.IEntityServices)this).ForceDetectChanges();
				}
			}
		}

		[Mapped]
		public PFTaxCode TaxCode
        {
			get
            {
				this._LazyLoader?.Load(this, "TaxCode");
				this._LoadInvoker?.Invoke(this._TaxCode);
				return this._TaxCode;
			}
			set
            {
				PFTaxCode thePropertyRef = this._TaxCode;
				if ((object.ReferenceEquals(thePropertyRef, value) == false)) 
                {
					this.SendPropertyChanging();
					if ((thePropertyRef != null))
                    {
						this._TaxCode = null;
						thePropertyRef.CustomerSellingDetails.Remove(this);
					}
					this._TaxCode = value;
					if ((value != null))
                    {
						value.CustomerSellingDetails.Add(this);
						// Both TaxCode and FreightTaxCode take PFTaxCode; this one uses the
						// CustomerSellingDetails collection and TaxCodeId.
						this._TaxCodeId = ((VALNEVIK.Huxley.Utilities.Context.IEntityServices)value).RealId;
					}
                    else
                    {
						this._TaxCodeId = 0;
					}
					this.SendPropertyChanged("TaxCode");
					((VALNEVIK.Huxley.Utilities.Context.IEntityServices)this).ForceDetectChanges();
				}
			}
		}

		[Mapped]
		public PFTaxCode FreightTaxCode
        {
			get
            {
				this._LazyLoader?.Load(this, "FreightTaxCode");
				this._LoadInvoker?.Invoke(this._FreightTaxCode);
				return this._FreightTaxCode;
			}
			set
            {
				PFTaxCode thePropertyRef = this._FreightTaxCode;
				if ((object.ReferenceEquals(thePropertyRef, value) == false)) 
                {
					this.SendPropertyChanging();
					if ((thePropertyRef != null))
                    {
						this._FreightTaxCode = null;
						// The freight link uses the tax code's CustomerSellingDetails_TaxCode1
						// collection, so removing it never disturbs the TaxCode link even when
						// both point at the same tax code.
						thePropertyRef.CustomerSellingDetails_TaxCode1.Remove(this);
					}
					this._FreightTaxCode = value;
					if ((value != null))
                    {
						value.CustomerSellingDetails_TaxCode1.Add(this);
						this._FreightTaxCodeId = ((VALNEVIK.Huxley.Utilities.Context.IEntityServices)value).RealId;
					}
                    else
                    {
						// FreightTaxCodeId is a non-nullable int, so clearing the reference stores
						// 0.
						this._FreightTaxCodeId = 0;
					}
					this.SendPropertyChanged("FreightTaxCode");
					((VALNEVIK.Huxley.Utilities.Context.IEntityServices)this).ForceDetectChanges();
				}
			}
		}

        /// <summary>
        /// This is the id that navigation setters on related entities copy when they point at this
        /// entity.
        /// </summary>
        int VALNEVIK.Huxley.Utilities.Context.IEntityServices.RealId => RecordID;

        #region Notify Property Changing        
        /// <summary>
        /// Handlers are excluded from serialization along with the services.
        /// </summary>
        [field: NonSerialized]
        public event PropertyChangingEventHandler PropertyChanging;
        [field: NonSerialized]
        public event PropertyChangedEventHandler PropertyChanged;
        /// <summary>
        /// Raises nothing when no handler is attached; it always passes the shared empty-name args.
        /// </summary>
        protected virtual void SendPropertyChanging()
        {
            if (this.PropertyChanging != null)
            {
                this.PropertyChanging(this, emptyChangingEventArgs);
            }
        }

        protected virtual void SendPropertyChanged(string propertyName)
        {
            if (this.PropertyChanged != null)
            {
                // Unlike the Changing event, a new args object carries the specific property name.
                this.PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
            }
        }
        #endregion	

        /// <summary>
        /// Calls each factory only for a slot that is still null, so services already set through
        /// the constructor or an earlier call are kept, and a second call changes nothing.
        /// </summary>
        void VALNEVIK.Huxley.Utilities.Context.IEntityServices.SetServices(Func<ILazyLoader> lazyLoader, Func<VALNEVIK.Huxley.Utilities.Context.ILoadInvoker> loadInvoker, Func<VALNEVIK.Huxley.Utilities.Context.IForceDetectChanges> forceDetectChanges)
        {
            if (this._LazyLoader == null)
            {
                this._LazyLoader = lazyLoader();
            }
            if (this._LoadInvoker == null)
            {
                this._LoadInvoker = loadInvoker();
            }
            if (this._ForceDetectChanges == null)
            {
                this._ForceDetectChanges = forceDetectChanges();
            }
        }

        /// <summary>
        /// After this, getters stop loading and setters stop triggering change detection, but
        /// PropertyChanging and PropertyChanged are still raised.
        /// </summary>
        void VALNEVIK.Huxley.Utilities.Context.IEntityServices.ClearServices()
        {
            this._LazyLoader = null;
            this._LoadInvoker = null;
            this._ForceDetectChanges = null;
        }

        void VALNEVIK.Huxley.Utilities.Context.IEntityServices.ForceDetectChanges()
        {
            // With no service attached, the call is a no-op, which lets setters run on an entity
            // that is not attached to anything.
            if (this._ForceDetectChanges != null)
            {
                this._ForceDetectChanges.ForceDetectChanges();
            }
        }

        /// <summary>
        /// Writes the field directly, so no events are raised and change detection is not
        /// requested; ids already copied from RealId into related entities keep their old value.
        /// </summary>
        void VALNEVIK.Huxley.Utilities.Context.IEntityServices.ResetEntityId() {
            _RecordID = 0;
        }
	}
}
