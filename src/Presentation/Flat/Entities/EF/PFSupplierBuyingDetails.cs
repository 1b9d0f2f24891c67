/*
 * Represents one row of the "SupplierBuyingDetails" table as a change-tracked entity. Each scalar
 * setter does nothing when the value is unchanged; otherwise it raises PropertyChanging, stores
 * the value, raises PropertyChanged and then calls the injected change-detection service. Decimal
 * setters check that the value fits precision 19, scale 6 before any event fires. Each navigation
 * getter runs the lazy loader and then the load invoker before returning its field. Each
 * navigation setter keeps the related entity's back-collection in step and copies that entity's
 * RealId into the matching foreign-key field.
 */
namespace VALNEVIK.Huxley.Presentation.Flat.Entities.EF
{
	using System;
	using System.ComponentModel;
	using System.Data.SqlTypes;
	using System.Collections.Generic;
	using System.ComponentModel.DataAnnotations;
	using System.ComponentModel.DataAnnotations.Schema;

	using Microsoft.EntityFrameworkCore.Infrastructure;
	
	using VALNEVIK.Huxley.API;
	using VALNEVIK.Huxley.Utilities.Context;

	/// <summary>
	/// Extended data layer class for table
	/// </summary>
	[Serializable]
	[Table( "SupplierBuyingDetails" )]
	public class PFSupplierBuyingDetails : IEFFlatPresentationEntity
	{

	
		/// <summary>
		/// Lazy-loading service, set by the two-argument constructor or SetServices and excluded
		/// from serialization; while it is null, navigation getters return only what the backing
		/// field already holds.
		/// </summary>
		[NonSerialized]
		protected ILazyLoader _LazyLoader;

		/// <summary>
		/// Called with each navigation value after the lazy load, so it always receives the value
		/// as loaded rather than the value before loading.
		/// </summary>
		[NonSerialized]
		protected ILoadInvoker _LoadInvoker;

		/// <summary>
		/// Only SetServices assigns this, so an instance built by either constructor raises events
		/// but triggers no change detection until SetServices runs.
		/// </summary>
		[NonSerialized]
		protected IForceDetectChanges _ForceDetectChanges;
		
		

		/// <summary>
		/// Leaves every service field null; the navigation fields are cleared so that a fresh
		/// entity starts with no related entities.
		/// </summary>
		public PFSupplierBuyingDetails()
		{
			_Card = null;
			_Term = null;
			_Account = null;
			_Comment = null;
			_ShippingMethod = null;
			_TaxCode = null;
			_FreightTaxCode = null;
		}

		/// <summary>
		/// Chains to the parameterless constructor first, so the navigation fields are cleared
		/// before the services are stored; the change-detection service is still null afterwards.
		/// </summary>
		public PFSupplierBuyingDetails( ILazyLoader lazyLoader, ILoadInvoker loadInvoker )
			: this()
		{			
			_LazyLoader = lazyLoader;
			_LoadInvoker = loadInvoker;		
		}


		#region Class Property Declarations

		/// <summary>
		/// Key value, also exposed as IEntityServices.RealId, which other entities copy into their
		/// own foreign-key fields.
		/// </summary>
		private int _RecordID;
		[Mapped]
		[Key]
		[Column( "RecordID" )]
		public int RecordID
		{
			get { return _RecordID; }
			set
			{
				// The equality guard means that assigning the current value raises no events and
				// triggers no change detection; the same guard and event order are used by every
				// setter below.
				if( _RecordID != value )
				{
					SendPropertyChanging();
					_RecordID = value;
					SendPropertyChanged( "RecordID" );
					((IEntityServices)this).ForceDetectChanges();
				}
			}
		}
		
		/// <summary>
		/// Concurrency token marked with [Timestamp].
		/// </summary>
		private byte[] _ChangeCtr;
		[Mapped]
		[Timestamp]
		[Column( "ChangeCtr" )]
		public byte[] ChangeCtr
		{
			get { return _ChangeCtr; }
			set
			{
				// Arrays compare by reference here, so assigning a new array with identical bytes
				// still counts as a change and raises events.
				if( _ChangeCtr != value )
				{
					SendPropertyChanging();
					_ChangeCtr = value;
					SendPropertyChanged( "ChangeCtr" );
					((IEntityServices)this).ForceDetectChanges();
				}
			}
		}
		
		private int _PurchaseLayoutType;
		[Mapped]
		[Column( "PurchaseLayoutType" )]
		public int PurchaseLayoutType
		{
			get { return _PurchaseLayoutType; }
			set
			{
				if( _PurchaseLayoutType != value )
				{
					SendPropertyChanging();
					_PurchaseLayoutType = value;
					SendPropertyChanged( "PurchaseLayoutType" );
					((IEntityServices)this).ForceDetectChanges();
				}
			}
		}
		
		private int _DeliveryType;
		[Mapped]
		[Column( "DeliveryType" )]
		public int DeliveryType
		{
			get { return _DeliveryType; }
			set
			{
				if( _DeliveryType != value )
				{
					SendPropertyChanging();
					_DeliveryType = value;
					SendPropertyChanged( "DeliveryType" );
					((IEntityServices)this).ForceDetectChanges();
				}
			}
		}
		
		/// <summary>
		/// The 4000 length is an annotation only; the setter does not enforce it.
		/// </summary>
		private string _Memo;
		[Mapped]
		[StringLength( 4000 )]
		[Column( "Memo" )]
		public string Memo
		{
			get { return _Memo; }
			set
			{
				if( _Memo != value )
				{
					SendPropertyChanging();
					_Memo = value;
					SendPropertyChanged( "Memo" );
					((IEntityServices)this).ForceDetectChanges();
				}
			}
		}

		private decimal _BillingRate;
		[Mapped]
		[Column( "BillingRate" )]
		public decimal BillingRate
		{
			get { return _BillingRate; }
			set
			{
				if( _BillingRate != value )
				{
					try
					{
						// The conversion result is discarded and the original value is stored
						// unchanged; the call serves only as a range check. Precision 19 with
						// scale 6 leaves at most 13 integer digits, so 1234567890123 (13 digits)
						// passes and 12345678901234 (14 digits) fails.
						SqlDecimal.ConvertToPrecScale( new SqlDecimal( value ), 19, 6 );
					}
					catch( Exception e )
					{
						// Any conversion failure becomes a HuxleyDataException with the
						// PrecisionScaleOverflow code, thrown before PropertyChanging fires, so
						// the stored value and all listeners are left untouched.
						throw new HuxleyDataException( ExceptionCodes.PrecisionScaleOverflow, e );
					}

					SendPropertyChanging();
					_BillingRate = value;
					SendPropertyChanged( "BillingRate" );
					((IEntityServices)this).ForceDetectChanges();
				}
			}
		}
		
		private string _ABNNumber;
		[Mapped]
		[StringLength( 255 )]
		[Column( "ABNNumber" )]
		public string ABNNumber
		{
			get { return _ABNNumber; }
			set
			{
				if( _ABNNumber != value )
				{
					SendPropertyChanging();
					_ABNNumber = value;
					SendPropertyChanged( "ABNNumber" );
					((IEntityServices)this).ForceDetectChanges();
				}
			}
		}
		
		private string _ABNBranch;
		[Mapped]
		[StringLength( 255 )]
		[Column( "ABNBranch" )]
		public string ABNBranch
		{
			get { return _ABNBranch; }
			set
			{
				if( _ABNBranch != value )
				{
					SendPropertyChanging();
					_ABNBranch = value;
					SendPropertyChanged( "ABNBranch" );
					((IEntityServices)this).ForceDetectChanges();
				}
			}
		}
		
		private string _TaxIdNumber;
		[Mapped]
		[StringLength( 255 )]
		[Column( "TaxIdNumber" )]
		public string TaxIdNumber
		{
			get { return _TaxIdNumber; }
			set
			{
				if( _TaxIdNumber != value )
				{
					SendPropertyChanging();
					_TaxIdNumber = value;
					SendPropertyChanged( "TaxIdNumber" );
					((IEntityServices)this).ForceDetectChanges();
				}
			}
		}
		
		private bool _UseSupplierTaxCode;
		[Mapped]
		[Column( "UseSupplierTaxCode" )]
		public bool UseSupplierTaxCode
		{
			get { return _UseSupplierTaxCode; }
			set
			{
				if( _UseSupplierTaxCode != value )
				{
					SendPropertyChanging();
					_UseSupplierTaxCode = value;
					SendPropertyChanged( "UseSupplierTaxCode" );
					((IEntityServices)this).ForceDetectChanges();
				}
			}
		}

		private decimal _CreditLimit;
		[Mapped]
		[Column( "CreditLimit" )]
		public decimal CreditLimit
		{
			get { return _CreditLimit; }
			set
			{
				if( _CreditLimit != value )
				{
					try
					{
						// Same 13-integer-digit range check as BillingRate, done before any event.
						SqlDecimal.ConvertToPrecScale( new SqlDecimal( value ), 19, 6 );
					}
					catch( Exception e )
					{
						throw new HuxleyDataException( ExceptionCodes.PrecisionScaleOverflow, e );
					}

					SendPropertyChanging();
					_CreditLimit = value;
					SendPropertyChanged( "CreditLimit" );
					((IEntityServices)this).ForceDetectChanges();
				}
			}
		}

		private decimal _CreditLimitForeign;
		[Mapped]
		[Column( "CreditLimitForeign" )]
		public decimal CreditLimitForeign
		{
			get { return _CreditLimitForeign; }
			set
			{
				if( _CreditLimitForeign != value )
				{
					try
					{
						// Same range check as CreditLimit, applied to the foreign-currency amount.
						SqlDecimal.ConvertToPrecScale( new SqlDecimal( value ), 19, 6 );
					}
					catch( Exception e )
					{
						throw new HuxleyDataException( ExceptionCodes.PrecisionScaleOverflow, e );
					}

					SendPropertyChanging();
					_CreditLimitForeign = value;
					SendPropertyChanged( "CreditLimitForeign" );
					((IEntityServices)this).ForceDetectChanges();
				}
			}
		}

		/// <summary>
		/// Nullable double with no range check; null and any numeric value are stored as given.
		/// </summary>
		private double? _VolumeDiscount;
		[Mapped]
		[Column( "VolumeDiscount" )]
		public double? VolumeDiscount
		{
			get { return _VolumeDiscount; }
			set
			{
				if( _VolumeDiscount != value )
				{
					SendPropertyChanging();
					_VolumeDiscount = value;
					SendPropertyChanged( "VolumeDiscount" );
					((IEntityServices)this).ForceDetectChanges();
				}
			}
		}

		private decimal? _CostPerHour;
		[Mapped]
		[Column( "CostPerHour" )]
		public decimal? CostPerHour
		{
			get { return _CostPerHour; }
			set
			{
				if( _CostPerHour != value )
				{
					// Null skips the range check, which is also what makes the cast to decimal
					// below safe.
					if( value != null )
					{
						try
						{
							SqlDecimal.ConvertToPrecScale( new SqlDecimal( (decimal)value ), 19, 6 );
						}
						catch( Exception e )
						{
							throw new HuxleyDataException( ExceptionCodes.PrecisionScaleOverflow, e );
						}
					}

					SendPropertyChanging();
					_CostPerHour = value;
					SendPropertyChanged( "CostPerHour" );
					((IEntityServices)this).ForceDetectChanges();
				}
			}
		}
		
		private string _PrintedForm;
		[Mapped]
		[StringLength( 255 )]
		[Column( "PrintedForm" )]
		public string PrintedForm
		{
			get { return _PrintedForm; }
			set
			{
				if( _PrintedForm != value )
				{
					SendPropertyChanging();
					_PrintedForm = value;
					SendPropertyChanged( "PrintedForm" );
					((IEntityServices)this).ForceDetectChanges();
				}
			}
		}
		
		private bool _IsReportable;
		[Mapped]
		[Column( "IsReportable" )]
		public bool IsReportable
		{
			get { return _IsReportable; }
			set
			{
				if( _IsReportable != value )
				{
					SendPropertyChanging();
					_IsReportable = value;
					SendPropertyChanged( "IsReportable" );
					((IEntityServices)this).ForceDetectChanges();
				}
			}
		}
		
		/// <summary>
		/// Lifted comparison on bool?, so a change from null to false counts as a change and raises
		/// events.
		/// </summary>
		private bool? _TaxablePaymentsReporting;
		[Mapped]
		[Column( "TaxablePaymentsReporting" )]
		public bool? TaxablePaymentsReporting
		{
			get { return _TaxablePaymentsReporting; }
			set
			{
				if( _TaxablePaymentsReporting != value )
				{
					SendPropertyChanging();
					_TaxablePaymentsReporting = value;
					SendPropertyChanged( "TaxablePaymentsReporting" );
					((IEntityServices)this).ForceDetectChanges();
				}
			}
		}
		
		/// <summary>
		/// The Card setter also writes this field, directly, without raising SupplierId events.
		/// </summary>
		private int _SupplierId;
		[Mapped]
		[Column( "SupplierId" )]
		public int SupplierId
		{
			get { return _SupplierId; }
			set
			{
				if( _SupplierId != value )
				{
					SendPropertyChanging();
					_SupplierId = value;
					SendPropertyChanged( "SupplierId" );
					((IEntityServices)this).ForceDetectChanges();
				}
			}
		}
		
		private int _TermsId;
		[Mapped]
		[Column( "TermsId" )]
		public int TermsId
		{
			get { return _TermsId; }
			set
			{
				if( _TermsId != value )
				{
					SendPropertyChanging();
					_TermsId = value;
					SendPropertyChanged( "TermsId" );
					((IEntityServices)this).ForceDetectChanges();
				}
			}
		}
		
		/// <summary>
		/// Nullable, so clearing Account sets it to null, whereas non-nullable keys such as TermsId
		/// fall back to 0.
		/// </summary>
		private int? _ExpenseAccountId;
		[Mapped]
		[Column( "ExpenseAccountId" )]
		public int? ExpenseAccountId
		{
			get { return _ExpenseAccountId; }
			set
			{
				if( _ExpenseAccountId != value )
				{
					SendPropertyChanging();
					_ExpenseAccountId = value;
					SendPropertyChanged( "ExpenseAccountId" );
					((IEntityServices)this).ForceDetectChanges();
				}
			}
		}
		
		private int? _CommentId;
		[Mapped]
		[Column( "CommentId" )]
		public int? CommentId
		{
			get { return _CommentId; }
			set
			{
				if( _CommentId != value )
				{
					SendPropertyChanging();
					_CommentId = value;
					SendPropertyChanged( "CommentId" );
					((IEntityServices)this).ForceDetectChanges();
				}
			}
		}
		
		private int? _ShippingMethodId;
		[Mapped]
		[Column( "ShippingMethodId" )]
		public int? ShippingMethodId
		{
			get { return _ShippingMethodId; }
			set
			{
				if( _ShippingMethodId != value )
				{
					SendPropertyChanging();
					_ShippingMethodId = value;
					SendPropertyChanged( "ShippingMethodId" );
					((IEntityServices)this).ForceDetectChanges();
				}
			}
		}
		
		private int _TaxCodeId;
		[Mapped]
		[Column( "TaxCodeId" )]
		public int TaxCodeId
		{
			get { return _TaxCodeId; }
			set
			{
				if( _TaxCodeId != value )
				{
					SendPropertyChanging();
					_TaxCodeId = value;
					SendPropertyChanged( "TaxCodeId" );
					((IEntityServices)this).ForceDetectChanges();
				}
			}
		}
		
		private int _FreightTaxCodeId;
		[Mapped]
		[Column( "FreightTaxCodeId" )]
		public int FreightTaxCodeId
		{
			get { return _FreightTaxCodeId; }
			set
			{
				if( _FreightTaxCodeId != value )
				{
					SendPropertyChanging();
					_FreightTaxCodeId = value;
					SendPropertyChanged( "FreightTaxCodeId" );
					((IEntityServices)this).ForceDetectChanges();
				}
			}
		}

		#endregion
		
		
		#region Class Property Declarations
		/// <summary>
		/// Backing fields for the navigation properties; each setter below also writes the matching
		/// foreign-key field.
		/// </summary>
		private PFCard _Card;
		private PFTerm _Term;
		private PFAccount _Account;
		private PFComment _Comment;
		private PFShippingMethod _ShippingMethod;
		private PFTaxCode _TaxCode;
		private PFTaxCode _FreightTaxCode;

		[Mapped]
		public PFCard Card
		{
			get
			{
				// The lazy loader receives the navigation name, so each getter loads only its own
				// reference.
				_LazyLoader?.Load( this, "Card" );

				_LoadInvoker?.Invoke( _Card );

				return _Card;
			}
			set
			{
				// The old value is captured so it can be detached from its back-collection after
				// the field has been replaced.
				PFCard tempItem = _Card;
				if( tempItem != value )
				{
					SendPropertyChanging();
					if( tempItem != null )
					{
						// The field is cleared before the removal, so while the old entity's
						// collection is being updated this entity no longer points at it.
						_Card = null;
						tempItem.SupplierBuyingDetails.Remove( this );
					}
					
					_Card = value;
				
					if ( value != null )
					{
						// Adding this entity to the new entity's collection keeps both sides in
						// step; the key is copied from RealId, so a Card whose RecordID is 42 sets
						// _SupplierId to 42, and an unsaved Card whose RecordID is 0 sets it to 0.
						value.SupplierBuyingDetails.Add( this );
						// Writing the backing field skips the SupplierId setter, so no separate
						// SupplierId events fire and only the single change-detection call below
						// runs.
						_SupplierId = ((IEntityServices)value).RealId;
					}
					else
					{
						// Clearing Card sets the non-nullable key to 0.
						_SupplierId = 0;
					}

					SendPropertyChanged( "Card" );
					((IEntityServices)this).ForceDetectChanges();
				}	
				
			}
			
		} 
		[Mapped]
		public PFTerm Term
		{
			get
			{
				_LazyLoader?.Load( this, "Term" );

				_LoadInvoker?.Invoke( _Term );

				return _Term;
			}
			set
			{
				// Same detach, attach and key-copy steps as Card, with TermsId as the key and 0
				// used when the term is cleared.
				PFTerm tempItem = _Term;
				if( tempItem != value )
				{
					SendPropertyChanging();
					if( tempItem != null )
					{
						_Term = null;
						tempItem.SupplierBuyingDetails.Remove( this );
					}
					
					_Term = value;
				
					if ( value != null )
					{
						value.SupplierBuyingDetails.Add( this );
						_TermsId = ((IEntityServices)value).RealId;
					}
					else
					{
						_TermsId = 0;
					}

					SendPropertyChanged( "Term" );
					((IEntityServices)this).ForceDetectChanges();
				}	
				
			}
			
		} 
		[Mapped]
		public PFAccount Account
		{
			get
			{
				_LazyLoader?.Load( this, "Account" );

				_LoadInvoker?.Invoke( _Account );

				return _Account;
			}
			set
			{
				PFAccount tempItem = _Account;
				if( tempItem != value )
				{
					SendPropertyChanging();
					if( tempItem != null )
					{
						_Account = null;
						tempItem.SupplierBuyingDetails.Remove( this );
					}
					
					_Account = value;
				
					if ( value != null )
					{
						value.SupplierBuyingDetails.Add( this );
						_ExpenseAccountId = ((IEntityServices)value).RealId;
					}
					else
					{
						// The key is nullable, so clearing Account stores null rather than 0.
						_ExpenseAccountId = null;
					}

					SendPropertyChanged( "Account" );
					((IEntityServices)this).ForceDetectChanges();
				}	
				
			}
			
		} 
		[Mapped]
		public PFComment Comment
		{
			get
			{
				_LazyLoader?.Load( this, "Comment" );

				_LoadInvoker?.Invoke( _Comment );

				return _Comment;
			}
			set
			{
				PFComment tempItem = _Comment;
				if( tempItem != value )
				{
					SendPropertyChanging();
					if( tempItem != null )
					{
						_Comment = null;
						tempItem.SupplierBuyingDetails.Remove( this );
					}
					
					_Comment = value;
				
					if ( value != null )
					{
						value.SupplierBuyingDetails.Add( this );
						_CommentId = ((IEntityServices)value).RealId;
					}
					else
					{
						// The key is nullable, so clearing Comment stores null.
						_CommentId = null;
					}

					SendPropertyChanged( "Comment" );
					((IEntityServices)this).ForceDetectChanges();
				}	
				
			}
			
		} 
		[Mapped]
		public PFShippingMethod ShippingMethod
		{
			get
			{
				_LazyLoader?.Load( this, "ShippingMethod" );

				_LoadInvoker?.Invoke( _ShippingMethod );

				return _ShippingMethod;
			}
			set
			{
				PFShippingMethod tempItem = _ShippingMethod;
				if( tempItem != value )
				{
					SendPropertyChanging();
					if( tempItem != null )
					{
						_ShippingMethod = null;
						tempItem.SupplierBuyingDetails.Remove( this );
					}
					
					_ShippingMethod = value;
				
					if ( value != null )
					{
						value.SupplierBuyingDetails.Add( this );
						_ShippingMethodId = ((IEntityServices)value).RealId;
					}
					else
					{
						// The key is nullable, so clearing ShippingMethod stores null.
						_ShippingMethodId = null;
					}

					SendPropertyChanged( "ShippingMethod" );
					((IEntityServices)this).ForceDetectChanges();
				}	
				
			}
			
		} 
		[Mapped]
		public PFTaxCode TaxCode
		{
			get
			{
				_LazyLoader?.Load( this, "TaxCode" );

				_LoadInvoker?.Invoke( _TaxCode );

				return _TaxCode;
			}
			set
			{
				PFTaxCode tempItem = _TaxCode;
				if( tempItem != value )
				{
					SendPropertyChanging();
					if( tempItem != null )
					{
						_TaxCode = null;
						tempItem.SupplierBuyingDetails.Remove( this );
					}
					
					_TaxCode = value;
				
					if ( value != null )
					{
						value.SupplierBuyingDetails.Add( this );
						_TaxCodeId = ((IEntityServices)value).RealId;
					}
					else
					{
						// The key is non-nullable, so clearing TaxCode stores 0.
						_TaxCodeId = 0;
					}

					SendPropertyChanged( "TaxCode" );
					((IEntityServices)this).ForceDetectChanges();
				}	
				
			}
			
		} 
		[Mapped]
		public PFTaxCode FreightTaxCode
		{
			get
			{
				_LazyLoader?.Load( this, "FreightTaxCode" );

				_LoadInvoker?.Invoke( _FreightTaxCode );

				return _FreightTaxCode;
			}
			set
			{
				PFTaxCode tempItem = _FreightTaxCode;
				if( tempItem != value )
				{
					SendPropertyChanging();
					if( tempItem != null )
					{
						_FreightTaxCode = null;
						// FreightTaxCode uses the SupplierBuyingDetails_TaxCode1 collection, while
						// TaxCode uses SupplierBuyingDetails, so one tax-code entity can serve
						// both roles and track each membership separately.
						tempItem.SupplierBuyingDetails_TaxCode1.Remove( this );
					}
					
					_FreightTaxCode = value;
				
					if ( value != null )
					{
						value.SupplierBuyingDetails_TaxCode1.Add( this );
						// The freight key gets the tax code's RealId, independently of _TaxCodeId,
						// even when both reference the same entity.
						_FreightTaxCodeId = ((IEntityServices)value).RealId;
					}
					else
					{
						_FreightTaxCodeId = 0;
					}

					SendPropertyChanged( "FreightTaxCode" );
					((IEntityServices)this).ForceDetectChanges();
				}	
				
			}
			
		} 
		#endregion
		
		
		#region INotifyPropertyChanging and INotifyPropertyChanged Members
		/// <summary>
		/// A single shared instance with an empty property name, so every PropertyChanging event
		/// reports no specific property, while PropertyChanged always names it.
		/// </summary>
		private static PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs( String.Empty );




		/// <summary>
		/// The field-targeted attribute keeps subscribers out of serialization, so a deserialized
		/// instance starts with no handlers.
		/// </summary>
		[field: NonSerialized]
		public event PropertyChangingEventHandler PropertyChanging;

		[field: NonSerialized]
		public event PropertyChangedEventHandler PropertyChanged;




		/// <summary>
		/// Every setter calls this before it stores a new value; a subclass may override it.
		/// </summary>
		protected virtual void SendPropertyChanging()
		{
			PropertyChanging?.Invoke( this, emptyChangingEventArgs );
		}

		/// <summary>
		/// Every setter calls this after it stores the value and before change detection runs.
		/// </summary>
		protected virtual void SendPropertyChanged( String propertyName )
		{
			PropertyChanged?.Invoke( this, new PropertyChangedEventArgs( propertyName ) );
		}		
		#endregion
				
		#region IEntityServices Methods

		int IEntityServices.RealId
		{
			// Reads the field directly, so callers such as the navigation setters get the key
			// without touching any getter.
			get { return _RecordID; }
		}
	
		/// <summary>
		/// Fills only the slots that are still null, so services supplied by the constructor are
		/// kept and each factory runs only when its slot is empty; calling this a second time
		/// replaces nothing.
		/// </summary>
		void IEntityServices.SetServices( Func<ILazyLoader> lazyLoader, Func<ILoadInvoker> loadInvoker, Func<IForceDetectChanges> forceDetectChanges )
		{
			if ( _LazyLoader == null )
			{
				_LazyLoader = lazyLoader();
			}

			if ( _LoadInvoker == null )
			{
				_LoadInvoker = loadInvoker();
			}

			if ( _ForceDetectChanges == null )
			{
				_ForceDetectChanges = forceDetectChanges();
			}
		}

		/// <summary>
		/// Clears all three services; after this, getters stop lazy loading and setters stop change
		/// detection until SetServices runs again.
		/// </summary>
		void IEntityServices.ClearServices()
		{
			_LazyLoader = null;

			_LoadInvoker = null;

			_ForceDetectChanges = null;
		}


		void IEntityServices.ForceDetectChanges()
		{
			// Does nothing when no service is set, which is the case for any instance where
			// SetServices has not run.
			if ( _ForceDetectChanges != null )
			{
				_ForceDetectChanges.ForceDetectChanges();
			}
		}

		void IEntityServices.ResetEntityId()
		{
			// Writes the field directly, so no events fire and no change detection runs; entities
			// that already copied the old id into a foreign key keep that value.
			_RecordID = 0;
		}
		#endregion

	}
}
