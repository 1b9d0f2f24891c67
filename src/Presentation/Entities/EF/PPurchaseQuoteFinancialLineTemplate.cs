/*
 * Holds the money amounts and date of a purchase quote line template, and links it to an account,
 * a job and a tax code; the freight template derives from it. Every setter ignores an unchanged
 * value, validates the new value, then raises SendPropertyChanging, stores, raises
 * SendPropertyChanged and calls ForceDetectChanges. Each reference setter moves the template
 * between the related entities' PurchaseQuoteLineTemplate collections and refreshes the matching
 * key field from RealId. Each reference getter lets an injected lazy loader fill the field before
 * returning it.
 */
using System;
using System.Collections.Generic;
using System.Data.SqlTypes;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using System.Data.SqlClient;
using VALNEVIK.Huxley.API;
using System.Collections;

namespace VALNEVIK.Huxley.Presentation.Entities.EF
{
    [Serializable]
    public class PPurchaseQuoteFinancialLineTemplate: PPurchaseQuoteLineTemplateBase
    {	
		
        #region Constructors
                
		/// <summary>
		/// Starts with no account, job or tax code, and with discriminator 4. Derived template
		/// constructors run afterwards and replace _Type.
		/// </summary>
		public PPurchaseQuoteFinancialLineTemplate()
		{
			_Account = null;
			_Job = null;
			_TaxCode = null;
			
			base._Type = 4;	}

        /// <summary>
        /// Chains to the parameterless constructor first, so the nulled references and _Type are
        /// set before the lazy loader and load invoker are stored.
        /// </summary>
        public PPurchaseQuoteFinancialLineTemplate(Microsoft.EntityFrameworkCore.Infrastructure.ILazyLoader lazyLoader, VALNEVIK.Huxley.Utilities.Context.ILoadInvoker loadInvoker) : this()
        {
            _LazyLoader = lazyLoader;
            _LoadInvoker = loadInvoker;
        }

        #endregion
                         
        
        #region Properties

        [Mapped]
        [Column("AccountId")]
        public System.Int32?  AccountId			
        {
			get { return _AccountId;}
			// Only the key changes here. Account stays as it was and is not reloaded or moved
			// between collections.
			set 
			{
                if ((_AccountId != value))
                {
					base.SendPropertyChanging();
					_AccountId = value;
					base.SendPropertyChanged("AccountId");	
					((VALNEVIK.Huxley.Utilities.Context.IEntityServices)this).ForceDetectChanges();
                }
			}
		}

        [Mapped]
        [Column("Amount")]
        public System.Decimal  Amount			
        {
			get { return _Amount;}
			set 
			{
                if ((_Amount != value))
                {
                    // Only the exception matters, because the conversion result is discarded. A
                    // value whose integer part needs more than 13 digits cannot fit precision 19
                    // with scale 6, so the conversion throws and the error is rewrapped as a
                    // HuxleyDataException.
                    try
                    {
                        SqlDecimal.ConvertToPrecScale(new SqlDecimal(value), 19, 6);
                    }
                    catch(Exception ex)
                    {
                        throw new HuxleyDataException(ExceptionCodes.EntityPrecisionScaleInvalid, ex);
                    }

					base.SendPropertyChanging();
					_Amount = value;
					base.SendPropertyChanged("Amount");	
					((VALNEVIK.Huxley.Utilities.Context.IEntityServices)this).ForceDetectChanges();
                }
			}
		}

        [Mapped]
        [Column("AmountForeign")]
        public System.Decimal  AmountForeign			
        {
			get { return _AmountForeign;}
			set 
			{
                if ((_AmountForeign != value))
                {
                    try
                    {
                        SqlDecimal.ConvertToPrecScale(new SqlDecimal(value), 19, 6);
                    }
                    catch(Exception ex)
                    {
                        throw new HuxleyDataException(ExceptionCodes.EntityPrecisionScaleInvalid, ex);
                    }

					base.SendPropertyChanging();
					_AmountForeign = value;
					base.SendPropertyChanged("AmountForeign");	
					((VALNEVIK.Huxley.Utilities.Context.IEntityServices)this).ForceDetectChanges();
                }
			}
		}

        [Mapped]
        [Column("JobId")]
        public System.Int32?  JobId			
        {
			get { return _JobId;}
			set 
			{
                if ((_JobId != value))
                {
					base.SendPropertyChanging();
					_JobId = value;
					base.SendPropertyChanged("JobId");	
					((VALNEVIK.Huxley.Utilities.Context.IEntityServices)this).ForceDetectChanges();
                }
			}
		}

        [Mapped]
        [Column("TaxCodeId")]
        public System.Int32?  TaxCodeId			
        {
			get { return _TaxCodeId;}
			set 
			{
                if ((_TaxCodeId != value))
                {
					base.SendPropertyChanging();
					_TaxCodeId = value;
					base.SendPropertyChanged("TaxCodeId");	
					((VALNEVIK.Huxley.Utilities.Context.IEntityServices)this).ForceDetectChanges();
                }
			}
		}

        [Mapped]
        [Column("Date", TypeName = "datetime")]
        public System.DateTime?  Date			
        {
			get { return _Date;}
			set 
			{
                if ((_Date != value))
                {
                    // Null passes and clears the date. A non-null value must lie between
                    // SqlDateTime.MinValue and MaxValue, so default(DateTime) throws the same
                    // precision-scale exception code.
                    if (value != null && ((value.Value < (DateTime)SqlDateTime.MinValue) || (value.Value > (DateTime)SqlDateTime.MaxValue)))
                        throw new HuxleyDataException(ExceptionCodes.EntityPrecisionScaleInvalid, "Invalid Date", value);

					base.SendPropertyChanging();
					_Date = value;
					base.SendPropertyChanged("Date");	
					((VALNEVIK.Huxley.Utilities.Context.IEntityServices)this).ForceDetectChanges();
                }
			}
		}

        [Mapped]
        public PAccount Account    
		{
			get 
			{
                // A reference is loaded only when a loader was injected through the second
                // constructor. Without one, the getter returns the current field.
                _LazyLoader?.Load(this, "Account");
                _LoadInvoker?.Invoke(_Account);
				return _Account;
			}
			set 
			{
                PAccount oldAccount = _Account;
				// Compares by reference, so reassigning the same PAccount object does nothing.
				if (oldAccount != value)
				{
					base.SendPropertyChanging();
					
					if (oldAccount != null)
					{
                        // The field is nulled before the old account's
                        // PurchaseQuoteLineTemplate.Remove call. During that call, the template
                        // already reads as having no account.
                        this._Account = null;

                        oldAccount.PurchaseQuoteLineTemplate.Remove(this);
					}
					
					this._Account = value;

                    if (value != null)
                    {
                        // Registering with the new account's collection keeps both sides
                        // consistent. _AccountId is assigned directly from RealId, so the
                        // AccountId property raises no event of its own.
                        value.PurchaseQuoteLineTemplate.Add(this);

                        _AccountId = ((VALNEVIK.Huxley.Utilities.Context.IEntityServices)value).RealId;
                    }
                    else
                        _AccountId = null;

					
                    base.SendPropertyChanged("Account");
					((VALNEVIK.Huxley.Utilities.Context.IEntityServices)this).ForceDetectChanges();
				}
			}
		}

        [Mapped]
        public PJob Job    
		{
			get 
			{
                _LazyLoader?.Load(this, "Job");
                _LoadInvoker?.Invoke(_Job);
				return _Job;
			}
			set 
			{
                // Applies the Account steps to Job: detach from the old
                // PJob.PurchaseQuoteLineTemplate, attach to the new one, then set _JobId or null
                // it.
                PJob oldJob = _Job;
				if (oldJob != value)
				{
					base.SendPropertyChanging();
					
					if (oldJob != null)
					{
                        this._Job = null;

                        oldJob.PurchaseQuoteLineTemplate.Remove(this);
					}
					
					this._Job = value;

                    if (value != null)
                    {
                        value.PurchaseQuoteLineTemplate.Add(this);

                        _JobId = ((VALNEVIK.Huxley.Utilities.Context.IEntityServices)value).RealId;
                    }
                    else
                        _JobId = null;

					
                    base.SendPropertyChanged("Job");
					((VALNEVIK.Huxley.Utilities.Context.IEntityServices)this).ForceDetectChanges();
				}
			}
		}

        [Mapped]
        public PTaxCode TaxCode    
		{
			get 
			{
                _LazyLoader?.Load(this, "TaxCode");
                _LoadInvoker?.Invoke(_TaxCode);
				return _TaxCode;
			}
			set 
			{
                // Mirrors the other reference setters for PTaxCode and TaxCodeId. Clearing with
                // null also clears _TaxCodeId.
                PTaxCode oldTaxCode = _TaxCode;
				if (oldTaxCode != value)
				{
					base.SendPropertyChanging();
					
					if (oldTaxCode != null)
					{
                        this._TaxCode = null;

                        oldTaxCode.PurchaseQuoteLineTemplate.Remove(this);
					}
					
					this._TaxCode = value;

                    if (value != null)
                    {
                        value.PurchaseQuoteLineTemplate.Add(this);

                        _TaxCodeId = ((VALNEVIK.Huxley.Utilities.Context.IEntityServices)value).RealId;
                    }
                    else
                        _TaxCodeId = null;

					
                    base.SendPropertyChanged("TaxCode");
					((VALNEVIK.Huxley.Utilities.Context.IEntityServices)this).ForceDetectChanges();
				}
			}
		}
		
		#endregion

        #region Private Fields
		
                
        /// <summary>
        /// The key fields are set either by their own properties or, without an event for the key,
        /// by the matching reference setter.
        /// </summary>
        private System.Int32? _AccountId;

        private PAccount _Account;

        private System.Decimal _Amount;

        private System.Decimal _AmountForeign;

        private System.Int32? _JobId;

        private PJob _Job;

        private System.Int32? _TaxCodeId;

        private PTaxCode _TaxCode;

        private System.DateTime? _Date;
        #endregion
        
        #region Entity TypeIds (used for subclasses)

        /// <summary>
        /// Discriminator values counted as this template type or its subclasses. This class sets 4
        /// and the freight template sets 6.
        /// </summary>
        [NonSerialized]
        // Hardcoding as required by LLBL Subclass generation
        public static IEnumerable<int> PPurchaseQuoteFinancialLineTemplate_TypeIds = new List<int>()
        {
            4,
            5,
            6,
            7,
            8,
            9,
        };
        
        #endregion
    }
}
