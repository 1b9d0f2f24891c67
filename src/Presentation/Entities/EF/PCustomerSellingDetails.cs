/*
 * Holds one row of the CustomerSellingDetails table as an Entity Framework Core entity: scalar
 * columns, plus references to an account, two cards, a comment, a price level, a shipping method,
 * two tax codes and a term. Every scalar setter runs the same steps: compare, raise
 * PropertyChanging, store, raise PropertyChanged, then ask the injected change detector to detect
 * changes. Navigation getters run the lazy loader and the load invoker before returning the
 * backing field. Navigation setters also keep the other entity's inverse collection and this row's
 * foreign key id in step. Services arrive through the two-argument constructor or SetServices and
 * leave through ClearServices; while they are null, loading and forced detection are skipped.
 */
using VALNEVIK.Huxley.API;
using VALNEVIK.Huxley.Utilities.Context;
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.ChangeTracking;
using Microsoft.EntityFrameworkCore.Infrastructure;
using Microsoft.EntityFrameworkCore.Metadata.Builders;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using System.Data.SqlTypes;

namespace VALNEVIK.Huxley.Presentation.Entities.EF
{
	#region Entity Class
	/// <summary>
	/// The three service fields and both events are excluded from serialization, so a deserialized
	/// copy has no loader, invoker or change detector until SetServices supplies them.
	/// </summary>
	[Serializable]
	[Table("CustomerSellingDetails")] 
	public class PCustomerSellingDetails: IEFPresentationEntity
	{
		#region Variables
		/// <summary>
		/// Key value, exposed as IEntityServices.RealId; ResetEntityId writes it directly,
		/// bypassing the setter's notifications.
		/// </summary>
		private int _RecordID;
		/// <summary>
		/// Compared by reference in the setter, so assigning a new array with identical bytes still
		/// counts as a change and raises both events.
		/// </summary>
		private byte[] _ChangeCtr;
		/// <summary>
		/// Kept in step with the Card navigation; the Card setter writes 0 here when Card is
		/// cleared, because this column is a non-nullable int.
		/// </summary>
		private int _CustomerId;
		private int _InvoiceLayoutType;
		private int _InvoiceDeliveryType;
		private string _Memo;
		private decimal _BillingRate;
		private string _ABNNumber;
		private string _ABNBranch;
		private string _TaxIdNumber;
		private bool _UseCustomerTaxCode;
		private decimal _CreditLimit;
		private decimal _CreditLimitForeign;
		private bool _IsOnHold;
		private double _VolumeDiscount;
		private int _TermsId;
		/// <summary>
		/// Nullable foreign keys: their navigation setters write null here when the reference is
		/// cleared, unlike the int ids, which get 0.
		/// </summary>
		private int? _PriceLevelId;
		private int? _IncomeAccountId;
		private int? _SalesPersonId;
		private int? _CommentId;
		private int? _ShippingMethodId;
		private int _TaxCodeId;
		private int _FreightTaxCodeId;
		private string _PrintedForm;
		private string _NZBNNumber;
		private bool _SendEInvoices;
		/// <summary>
		/// Navigation backing fields. The setters read these fields rather than the properties, so
		/// assigning a reference never triggers a lazy load; a reference that was never loaded
		/// counts as null.
		/// </summary>
		private PAccount _Account;
		private PCard _Card;
		private PComment _Comment;
		private PCard _SalesPerson;
		private PPriceLevel _PriceLevel;
		private PShippingMethod _ShippingMethod;
		private PTaxCode _TaxCode;
		private PTaxCode _FreightTaxCode;
		private PTerm _Term;
		/// <summary>
		/// EF Core lazy loader; Load(this, name) is called with the navigation's property name
		/// before each navigation read.
		/// </summary>
		[NonSerialized]
		protected ILazyLoader _LazyLoader;
		/// <summary>
		/// Handed the current backing value of a navigation right after the lazy load, on every
		/// navigation read.
		/// </summary>
		[NonSerialized]
		protected ILoadInvoker _LoadInvoker;
		/// <summary>
		/// Target of every forced change detection raised by the setters; left null by both
		/// constructors, so only SetServices can supply it.
		/// </summary>
		[NonSerialized]
		protected IForceDetectChanges _ForceDetectChanges;
		#endregion
        
		#region Constructors
		
        /// <summary>
        /// All navigation fields start null, and the service fields are not touched, so an entity
        /// built here does no lazy loading or forced detection until SetServices runs.
        /// </summary>
        public PCustomerSellingDetails()
        {
			_Account = null;
			_Card = null;
			_Comment = null;
			_SalesPerson = null;
			_PriceLevel = null;
			_ShippingMethod = null;
			_TaxCode = null;
			_FreightTaxCode = null;
			_Term = null;
        }

        /// <summary>
        /// Chains to the parameterless constructor first, then stores the two services. SetServices
        /// later fills only the change detector, because it replaces no field that is already set.
        /// </summary>
        public PCustomerSellingDetails(ILazyLoader lazyLoader, ILoadInvoker loadInvoker)
        :this()
        {
			_LazyLoader = lazyLoader;
			_LoadInvoker = loadInvoker;
        }
		#endregion Constructors

		#region Properties

		/// <summary>
		/// Each scalar setter does nothing when the value is unchanged. Otherwise PropertyChanging
		/// fires before the store, so listeners still see the old value, and PropertyChanged and
		/// forced detection follow with the new value in place.
		/// </summary>
		[Mapped][Key][Column(@"RecordID")]
		public int RecordID {
			get => _RecordID;
        
			set {   
				if (_RecordID != value) 
				{   					
					SendPropertyChanging();
					_RecordID = value;  					
					SendPropertyChanged("RecordID");
					((IEntityServices)this).ForceDetectChanges();
				}
			}
		}    
		
		[Mapped][Timestamp][Column(@"ChangeCtr")]
		public byte[] ChangeCtr {
			get => _ChangeCtr;
        
			set {   
				if (_ChangeCtr != value) 
				{   					
					SendPropertyChanging();
					_ChangeCtr = value;  					
					SendPropertyChanged("ChangeCtr");
					((IEntityServices)this).ForceDetectChanges();
				}
			}
		}    
		
		[Mapped][Column(@"CustomerId")]
		public int CustomerId {
			get => _CustomerId;
        
			set {   
				if (_CustomerId != value) 
				{   					
					SendPropertyChanging();
					_CustomerId = value;  					
					SendPropertyChanged("CustomerId");
					((IEntityServices)this).ForceDetectChanges();
				}
			}
		}    
		
		[Mapped][Column(@"InvoiceLayoutType")]
		public int InvoiceLayoutType {
			get => _InvoiceLayoutType;
        
			set {   
				if (_InvoiceLayoutType != value) 
				{   					
					SendPropertyChanging();
					_InvoiceLayoutType = value;  					
					SendPropertyChanged("InvoiceLayoutType");
					((IEntityServices)this).ForceDetectChanges();
				}
			}
		}    
		
		[Mapped][Column(@"InvoiceDeliveryType")]
		public int InvoiceDeliveryType {
			get => _InvoiceDeliveryType;
        
			set {   
				if (_InvoiceDeliveryType != value) 
				{   					
					SendPropertyChanging();
					_InvoiceDeliveryType = value;  					
					SendPropertyChanged("InvoiceDeliveryType");
					((IEntityServices)this).ForceDetectChanges();
				}
			}
		}    
		
		/// <summary>
		/// String comparison here is by value, so null and an empty string count as different and
		/// raise events. The length limit is not checked in the setter.
		/// </summary>
		[Mapped][Column(@"Memo")] [StringLength(4000)]
		public string Memo {
			get => _Memo;
        
			set {   
				if (_Memo != value) 
				{   					
					SendPropertyChanging();
					_Memo = value;  					
					SendPropertyChanged("Memo");
					((IEntityServices)this).ForceDetectChanges();
				}
			}
		}    
		
		/// <summary>
		/// Assigning a different value first checks that it fits a decimal of precision 19 and
		/// scale 6. For example, 10000000000000 has 14 integer digits, more than the 13 allowed, so
		/// the conversion throws. The converted result is discarded, so the stored value is the
		/// decimal exactly as passed.
		/// </summary>
		[Mapped][Column(@"BillingRate")]
		public decimal BillingRate {
			get => _BillingRate;
        
			set {   
				if (_BillingRate != value) 
				{   
					try 
					{
						SqlDecimal.ConvertToPrecScale(new SqlDecimal(value), 19, 6);
					}
					catch (Exception ex)
					{
						// Any conversion failure is rethrown as a data overflow error wrapping the
						// original exception. This happens before SendPropertyChanging, so a
						// rejected value raises no events and leaves the field unchanged.
						throw new HuxleyDataException(ExceptionCodes.ErrDataTypeOverflow, ex);
					}
					SendPropertyChanging();
					_BillingRate = value;  					
					SendPropertyChanged("BillingRate");
					((IEntityServices)this).ForceDetectChanges();
				}
			}
		}    
		
		[Mapped][Column(@"ABNNumber")] [StringLength(255)]
		public string ABNNumber {
			get => _ABNNumber;
        
			set {   
				if (_ABNNumber != value) 
				{   					
					SendPropertyChanging();
					_ABNNumber = value;  					
					SendPropertyChanged("ABNNumber");
					((IEntityServices)this).ForceDetectChanges();
				}
			}
		}    
		
		[Mapped][Column(@"ABNBranch")] [StringLength(255)]
		public string ABNBranch {
			get => _ABNBranch;
        
			set {   
				if (_ABNBranch != value) 
				{   					
					SendPropertyChanging();
					_ABNBranch = value;  					
					SendPropertyChanged("ABNBranch");
					((IEntityServices)this).ForceDetectChanges();
				}
			}
		}    
		
		[Mapped][Column(@"TaxIdNumber")] [StringLength(255)]
		public string TaxIdNumber {
			get => _TaxIdNumber;
        
			set {   
				if (_TaxIdNumber != value) 
				{   					
					SendPropertyChanging();
					_TaxIdNumber = value;  					
					SendPropertyChanged("TaxIdNumber");
					((IEntityServices)this).ForceDetectChanges();
				}
			}
		}    
		
		[Mapped][Column(@"UseCustomerTaxCode")]
		public bool UseCustomerTaxCode {
			get => _UseCustomerTaxCode;
        
			set {   
				if (_UseCustomerTaxCode != value) 
				{   					
					SendPropertyChanging();
					_UseCustomerTaxCode = value;  					
					SendPropertyChanged("UseCustomerTaxCode");
					((IEntityServices)this).ForceDetectChanges();
				}
			}
		}    
		
		/// <summary>
		/// Runs the same precision 19, scale 6 check as BillingRate, and a failure is wrapped in
		/// the same way.
		/// </summary>
		[Mapped][Column(@"CreditLimit")]
		public decimal CreditLimit {
			get => _CreditLimit;
        
			set {   
				if (_CreditLimit != value) 
				{   
					try 
					{
						SqlDecimal.ConvertToPrecScale(new SqlDecimal(value), 19, 6);
					}
					catch (Exception ex)
					{
						throw new HuxleyDataException(ExceptionCodes.ErrDataTypeOverflow, ex);
					}
					SendPropertyChanging();
					_CreditLimit = value;  					
					SendPropertyChanged("CreditLimit");
					((IEntityServices)this).ForceDetectChanges();
				}
			}
		}    
		
		/// <summary>
		/// Runs the same precision 19, scale 6 check as BillingRate, so a value that does not fit
		/// raises no events and stores nothing.
		/// </summary>
		[Mapped][Column(@"CreditLimitForeign")]
		public decimal CreditLimitForeign {
			get => _CreditLimitForeign;
        
			set {   
				if (_CreditLimitForeign != value) 
				{   
					try 
					{
						SqlDecimal.ConvertToPrecScale(new SqlDecimal(value), 19, 6);
					}
					catch (Exception ex)
					{
						throw new HuxleyDataException(ExceptionCodes.ErrDataTypeOverflow, ex);
					}
					SendPropertyChanging();
					_CreditLimitForeign = value;  					
					SendPropertyChanged("CreditLimitForeign");
					((IEntityServices)this).ForceDetectChanges();
				}
			}
		}    
		
		[Mapped][Column(@"IsOnHold")]
		public bool IsOnHold {
			get => _IsOnHold;
        
			set {   
				if (_IsOnHold != value) 
				{   					
					SendPropertyChanging();
					_IsOnHold = value;  					
					SendPropertyChanged("IsOnHold");
					((IEntityServices)this).ForceDetectChanges();
				}
			}
		}    
		
		/// <summary>
		/// A double compared with !=, so assigning NaN over NaN still counts as a change and raises
		/// both events each time.
		/// </summary>
		[Mapped][Column(@"VolumeDiscount")]
		public double VolumeDiscount {
			get => _VolumeDiscount;
        
			set {   
				if (_VolumeDiscount != value) 
				{   					
					SendPropertyChanging();
					_VolumeDiscount = value;  					
					SendPropertyChanged("VolumeDiscount");
					((IEntityServices)this).ForceDetectChanges();
				}
			}
		}    
		
		/// <summary>
		/// The scalar foreign key setters change only the id. The matching navigation field, here
		/// _Term, keeps whatever entity it already held.
		/// </summary>
		[Mapped][Column(@"TermsId")]
		public int TermsId {
			get => _TermsId;
        
			set {   
				if (_TermsId != value) 
				{   					
					SendPropertyChanging();
					_TermsId = value;  					
					SendPropertyChanged("TermsId");
					((IEntityServices)this).ForceDetectChanges();
				}
			}
		}    
		
		[Mapped][Column(@"PriceLevelId")]
		public int? PriceLevelId {
			get => _PriceLevelId;
        
			set {   
				if (_PriceLevelId != value) 
				{   					
					SendPropertyChanging();
					_PriceLevelId = value;  					
					SendPropertyChanged("PriceLevelId");
					((IEntityServices)this).ForceDetectChanges();
				}
			}
		}    
		
		[Mapped][Column(@"IncomeAccountId")]
		public int? IncomeAccountId {
			get => _IncomeAccountId;
        
			set {   
				if (_IncomeAccountId != value) 
				{   					
					SendPropertyChanging();
					_IncomeAccountId = value;  					
					SendPropertyChanged("IncomeAccountId");
					((IEntityServices)this).ForceDetectChanges();
				}
			}
		}    
		
		[Mapped][Column(@"SalesPersonId")]
		public int? SalesPersonId {
			get => _SalesPersonId;
        
			set {   
				if (_SalesPersonId != value) 
				{   					
					SendPropertyChanging();
					_SalesPersonId = value;  					
					SendPropertyChanged("SalesPersonId");
					((IEntityServices)this).ForceDetectChanges();
				}
			}
		}    
		
		[Mapped][Column(@"CommentId")]
		public int? CommentId {
			get => _CommentId;
        
			set {   
				if (_CommentId != value) 
				{   					
					SendPropertyChanging();
					_CommentId = value;  					
					SendPropertyChanged("CommentId");
					((IEntityServices)this).ForceDetectChanges();
				}
			}
		}    
		
		[Mapped][Column(@"ShippingMethodId")]
		public int? ShippingMethodId {
			get => _ShippingMethodId;
        
			set {   
				if (_ShippingMethodId != value) 
				{   					
					SendPropertyChanging();
					_ShippingMethodId = value;  					
					SendPropertyChanged("ShippingMethodId");
					((IEntityServices)this).ForceDetectChanges();
				}
			}
		}    
		
		[Mapped][Column(@"TaxCodeId")]
		public int TaxCodeId {
			get => _TaxCodeId;
        
			set {   
				if (_TaxCodeId != value) 
				{   					
					SendPropertyChanging();
					_TaxCodeId = value;  					
					SendPropertyChanged("TaxCodeId");
					((IEntityServices)this).ForceDetectChanges();
				}
			}
		}    
		
		[Mapped][Column(@"FreightTaxCodeId")]
		public int FreightTaxCodeId {
			get => _FreightTaxCodeId;
        
			set {   
				if (_FreightTaxCodeId != value) 
				{   					
					SendPropertyChanging();
					_FreightTaxCodeId = value;  					
					SendPropertyChanged("FreightTaxCodeId");
					((IEntityServices)this).ForceDetectChanges();
				}
			}
		}    
		
		[Mapped][Column(@"PrintedForm")] [StringLength(255)]
		public string PrintedForm {
			get => _PrintedForm;
        
			set {   
				if (_PrintedForm != value) 
				{   					
					SendPropertyChanging();
					_PrintedForm = value;  					
					SendPropertyChanged("PrintedForm");
					((IEntityServices)this).ForceDetectChanges();
				}
			}
		}    
		
		[Mapped][Column(@"NZBNNumber")] [StringLength(256)]
		public string NZBNNumber {
			get => _NZBNNumber;
        
			set {   
				if (_NZBNNumber != value) 
				{   					
					SendPropertyChanging();
					_NZBNNumber = value;  					
					SendPropertyChanged("NZBNNumber");
					((IEntityServices)this).ForceDetectChanges();
				}
			}
		}    
		
		[Mapped][Column(@"SendEInvoices")]
		public bool SendEInvoices {
			get => _SendEInvoices;
        
			set {   
				if (_SendEInvoices != value) 
				{   					
					SendPropertyChanging();
					_SendEInvoices = value;  					
					SendPropertyChanged("SendEInvoices");
					((IEntityServices)this).ForceDetectChanges();
				}
			}
		}    
		#endregion
	
		#region Navigation Properties

		/// <summary>
		/// Maps to IncomeAccountId. Reading the property runs the lazy loader and the invoker, then
		/// returns the field; with no services set, it returns the field as it stands.
		/// </summary>
		[Mapped]
		public PAccount Account { 
			get { _LazyLoader?.Load(this, nameof(Account)); _LoadInvoker?.Invoke(_Account); return _Account; }

			set
			{
				// Reference comparison means assigning the same instance does nothing. Assigning a
				// different instance, even one with the same id, goes through the full detach and
				// attach sequence.
				var previousValue = _Account;
				if (ReferenceEquals(previousValue, value)==false) 
				{
					SendPropertyChanging();
					if (previousValue != null)
					{
						// The field is nulled before the old account's collection drops this
						// entity, then the new value is stored and added to the new account's
						// collection.
						_Account = null;
						((PAccount)previousValue).CustomerSellingDetails.Remove(this);
					}
					_Account = value;
					if (value != null)
					{
						((PAccount)value).CustomerSellingDetails.Add(this);
						// The foreign key is written to the field directly, not through the
						// IncomeAccountId setter, so no separate id notification fires; only
						// "Account" is announced. The id is the new account's RealId at the moment
						// of assignment.
						_IncomeAccountId = ((IEntityServices)value).RealId;
					}
                    else
                    {
						// Clearing the account also clears the foreign key, so the nullable column
						// becomes null rather than 0.
						_IncomeAccountId = null;
                    }
					SendPropertyChanged("Account");
					((IEntityServices)this).ForceDetectChanges();
				}
			}
		}
		
		[Mapped]
		public PCard Card { 
			// Maps to CustomerId and uses the card's CustomerSellingDetails collection. Because
			// CustomerId is not nullable, clearing writes 0.
			get { _LazyLoader?.Load(this, nameof(Card)); _LoadInvoker?.Invoke(_Card); return _Card; }

			set
			{
				var previousValue = _Card;
				if (ReferenceEquals(previousValue, value)==false) 
				{
					SendPropertyChanging();
					if (previousValue != null)
					{
						_Card = null;
						((PCard)previousValue).CustomerSellingDetails.Remove(this);
					}
					_Card = value;
					if (value != null)
					{
						((PCard)value).CustomerSellingDetails.Add(this);
						_CustomerId = ((IEntityServices)value).RealId;
					}
                    else
                    {
						_CustomerId = 0;
                    }
					SendPropertyChanged("Card");
					((IEntityServices)this).ForceDetectChanges();
				}
			}
		}
		
		[Mapped]
		public PComment Comment { 
			get { _LazyLoader?.Load(this, nameof(Comment)); _LoadInvoker?.Invoke(_Comment); return _Comment; }

			set
			{
				var previousValue = _Comment;
				if (ReferenceEquals(previousValue, value)==false) 
				{
					SendPropertyChanging();
					if (previousValue != null)
					{
						_Comment = null;
						((PComment)previousValue).CustomerSellingDetails.Remove(this);
					}
					_Comment = value;
					if (value != null)
					{
						((PComment)value).CustomerSellingDetails.Add(this);
						_CommentId = ((IEntityServices)value).RealId;
					}
                    else
                    {
						_CommentId = null;
                    }
					SendPropertyChanged("Comment");
					((IEntityServices)this).ForceDetectChanges();
				}
			}
		}
		
		[Mapped]
		public PCard SalesPerson { 
			// Also a PCard, but it maps to SalesPersonId and uses the card's
			// CustomerSellingDetails_Employee collection. One card can therefore list this entity
			// both as customer and as sales person without the two lists interfering.
			get { _LazyLoader?.Load(this, nameof(SalesPerson)); _LoadInvoker?.Invoke(_SalesPerson); return _SalesPerson; }

			set
			{
				var previousValue = _SalesPerson;
				if (ReferenceEquals(previousValue, value)==false) 
				{
					SendPropertyChanging();
					if (previousValue != null)
					{
						_SalesPerson = null;
						((PCard)previousValue).CustomerSellingDetails_Employee.Remove(this);
					}
					_SalesPerson = value;
					if (value != null)
					{
						((PCard)value).CustomerSellingDetails_Employee.Add(this);
						_SalesPersonId = ((IEntityServices)value).RealId;
					}
                    else
                    {
						_SalesPersonId = null;
                    }
					SendPropertyChanged("SalesPerson");
					((IEntityServices)this).ForceDetectChanges();
				}
			}
		}
		
		[Mapped]
		public PPriceLevel PriceLevel { 
			// Maps to the nullable PriceLevelId, so clearing the reference writes null.
			get { _LazyLoader?.Load(this, nameof(PriceLevel)); _LoadInvoker?.Invoke(_PriceLevel); return _PriceLevel; }

			set
			{
				var previousValue = _PriceLevel;
				if (ReferenceEquals(previousValue, value)==false) 
				{
					SendPropertyChanging();
					if (previousValue != null)
					{
						_PriceLevel = null;
						((PPriceLevel)previousValue).CustomerSellingDetails.Remove(this);
					}
					_PriceLevel = value;
					if (value != null)
					{
						((PPriceLevel)value).CustomerSellingDetails.Add(this);
						_PriceLevelId = ((IEntityServices)value).RealId;
					}
                    else
                    {
						_PriceLevelId = null;
                    }
					SendPropertyChanged("PriceLevel");
					((IEntityServices)this).ForceDetectChanges();
				}
			}
		}
		
		[Mapped]
		public PShippingMethod ShippingMethod { 
			// Maps to the nullable ShippingMethodId, so clearing writes null.
			get { _LazyLoader?.Load(this, nameof(ShippingMethod)); _LoadInvoker?.Invoke(_ShippingMethod); return _ShippingMethod; }

			set
			{
				var previousValue = _ShippingMethod;
				if (ReferenceEquals(previousValue, value)==false) 
				{
					SendPropertyChanging();
					if (previousValue != null)
					{
						_ShippingMethod = null;
						((PShippingMethod)previousValue).CustomerSellingDetails.Remove(this);
					}
					_ShippingMethod = value;
					if (value != null)
					{
						((PShippingMethod)value).CustomerSellingDetails.Add(this);
						_ShippingMethodId = ((IEntityServices)value).RealId;
					}
                    else
                    {
						_ShippingMethodId = null;
                    }
					SendPropertyChanged("ShippingMethod");
					((IEntityServices)this).ForceDetectChanges();
				}
			}
		}
		
		[Mapped]
		public PTaxCode TaxCode { 
			// Maps to TaxCodeId, which is not nullable, so clearing writes 0. It uses the tax
			// code's CustomerSellingDetails collection.
			get { _LazyLoader?.Load(this, nameof(TaxCode)); _LoadInvoker?.Invoke(_TaxCode); return _TaxCode; }

			set
			{
				var previousValue = _TaxCode;
				if (ReferenceEquals(previousValue, value)==false) 
				{
					SendPropertyChanging();
					if (previousValue != null)
					{
						_TaxCode = null;
						((PTaxCode)previousValue).CustomerSellingDetails.Remove(this);
					}
					_TaxCode = value;
					if (value != null)
					{
						((PTaxCode)value).CustomerSellingDetails.Add(this);
						_TaxCodeId = ((IEntityServices)value).RealId;
					}
                    else
                    {
						_TaxCodeId = 0;
                    }
					SendPropertyChanged("TaxCode");
					((IEntityServices)this).ForceDetectChanges();
				}
			}
		}
		
		[Mapped]
		public PTaxCode FreightTaxCode { 
			// Maps to FreightTaxCodeId and uses CustomerSellingDetails_TaxCode1, a collection
			// separate from the one TaxCode uses. The same tax code may serve as both without one
			// setter removing the other's entry.
			get { _LazyLoader?.Load(this, nameof(FreightTaxCode)); _LoadInvoker?.Invoke(_FreightTaxCode); return _FreightTaxCode; }

			set
			{
				var previousValue = _FreightTaxCode;
				if (ReferenceEquals(previousValue, value)==false) 
				{
					SendPropertyChanging();
					if (previousValue != null)
					{
						_FreightTaxCode = null;
						((PTaxCode)previousValue).CustomerSellingDetails_TaxCode1.Remove(this);
					}
					_FreightTaxCode = value;
					if (value != null)
					{
						((PTaxCode)value).CustomerSellingDetails_TaxCode1.Add(this);
						_FreightTaxCodeId = ((IEntityServices)value).RealId;
					}
                    else
                    {
						_FreightTaxCodeId = 0;
                    }
					SendPropertyChanged("FreightTaxCode");
					((IEntityServices)this).ForceDetectChanges();
				}
			}
		}
		
		[Mapped]
		public PTerm Term { 
			// Maps to TermsId, which is not nullable, so clearing the term writes 0 rather than
			// null.
			get { _LazyLoader?.Load(this, nameof(Term)); _LoadInvoker?.Invoke(_Term); return _Term; }

			set
			{
				var previousValue = _Term;
				if (ReferenceEquals(previousValue, value)==false) 
				{
					SendPropertyChanging();
					if (previousValue != null)
					{
						_Term = null;
						((PTerm)previousValue).CustomerSellingDetails.Remove(this);
					}
					_Term = value;
					if (value != null)
					{
						((PTerm)value).CustomerSellingDetails.Add(this);
						_TermsId = ((IEntityServices)value).RealId;
					}
                    else
                    {
						_TermsId = 0;
                    }
					SendPropertyChanged("Term");
					((IEntityServices)this).ForceDetectChanges();
				}
			}
		}

		#endregion

		#region Entity Services implementation
        /// <summary>
        /// Returns RecordID. Other entities' navigation setters read this value to fill their
        /// foreign keys when this entity is assigned to them.
        /// </summary>
        int IEntityServices.RealId { get => this.RecordID; }
		#endregion

		#region INotifyPropertyChange Implementation
		[field:NonSerialized]
		public event PropertyChangingEventHandler PropertyChanging;

		[field:NonSerialized]
		public event PropertyChangedEventHandler PropertyChanged;

		/// <summary>
		/// Every changing notification reuses one shared args object with an empty property name,
		/// so listeners cannot tell which property is about to change; only the changed event
		/// carries the name.
		/// </summary>
		protected virtual void SendPropertyChanging()
		{
			if (PropertyChanging != null)
				PropertyChanging(this, emptyChangingEventArgs);
		}

		protected virtual void SendPropertyChanged(string propertyName)
		{
			if (PropertyChanged != null)
				PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
		}

		/// <summary>
		/// A single static instance is created once and shared by all entities, so no allocation
		/// happens per change.
		/// </summary>
		private static PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs(String.Empty);
		#endregion
		
		#region IEntityServices Implementation

		/// <summary>
		/// Only services still null are filled, and each factory is invoked only when its field is
		/// missing. Services from the constructor therefore survive, and a second call replaces
		/// nothing.
		/// </summary>
		void IEntityServices.SetServices(Func<ILazyLoader> lazyLoader, Func<ILoadInvoker> loadInvoker, Func<IForceDetectChanges> forceDetectChanges)
		{
			if (_LazyLoader is null)
				_LazyLoader = lazyLoader();
			if (_LoadInvoker is null)
				_LoadInvoker = loadInvoker();
			if (_ForceDetectChanges is null)
				_ForceDetectChanges = forceDetectChanges();
		}

		/// <summary>
		/// Afterwards navigation getters return the fields without loading, setters skip forced
		/// detection, and SetServices can install a fresh set.
		/// </summary>
		void IEntityServices.ClearServices()
		{
			_LazyLoader = null;
			_LoadInvoker = null;
			_ForceDetectChanges = null;
		}

		void IEntityServices.ForceDetectChanges()
		{
			// Does nothing while the change detector is null, which is the case after either
			// constructor until SetServices runs.
			_ForceDetectChanges?.ForceDetectChanges();
		}

		void IEntityServices.ResetEntityId()
		{
			// Writes the field directly, so neither event fires and no change detection is forced.
			// RealId returns 0 afterwards, but foreign keys already copied from it into other
			// entities keep the old value.
			_RecordID = 0;
		}
		#endregion
	}
	#endregion Entity Class
}
