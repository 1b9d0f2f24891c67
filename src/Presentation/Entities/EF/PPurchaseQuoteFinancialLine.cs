/*
 * Holds the money amounts and date of a purchase quote line, and links the line to an account, a
 * job and a tax transaction; the freight, item and adjustment lines derive from it. Every setter
 * returns early when the value is unchanged, validates the value, then calls SendPropertyChanging,
 * stores the value, calls SendPropertyChanged with the property name and finally
 * ForceDetectChanges. Each reference setter also keeps the related entity's PurchaseQuoteLine
 * collection and the matching key field in step. Each reference getter first lets an injected lazy
 * loader fill the reference.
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
    public class PPurchaseQuoteFinancialLine: PPurchaseQuoteLineBase
    {	
		
        #region Constructors
                
		/// <summary>
		/// Nulls the three references and sets the discriminator to 4. Subclass constructors run
		/// after this one and overwrite _Type with their own value.
		/// </summary>
		public PPurchaseQuoteFinancialLine()
		{
			_Account = null;
			_Job = null;
			_TaxTransaction = null;
			
			base._Type = 4;	}

        /// <summary>
        /// EF Core can inject the lazy loader through this constructor. It chains to the
        /// parameterless constructor, so the defaults and _Type are in place before the loader
        /// fields are stored.
        /// </summary>
        public PPurchaseQuoteFinancialLine(Microsoft.EntityFrameworkCore.Infrastructure.ILazyLoader lazyLoader, VALNEVIK.Huxley.Utilities.Context.ILoadInvoker loadInvoker) : this()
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
			// Setting the key alone changes only _AccountId. Account and the account's
			// PurchaseQuoteLine collection are left as they were.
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
                // Decimal equality ignores trailing zeros. Assigning 5.00 when 5.0 is stored
                // therefore raises no events and keeps 5.0.
                if ((_Amount != value))
                {
                    // The converted SqlDecimal is thrown away, so the call only tests that the
                    // value fits a precision 19, scale 6 column, which allows at most 13 digits
                    // before the point. 1234567890123.5 passes. 12345678901234 has 14 integer
                    // digits, so it throws, and the exception is wrapped as a HuxleyDataException.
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
        [Column("TaxTransactionId")]
        public System.Int32?  TaxTransactionId			
        {
			get { return _TaxTransactionId;}
			set 
			{
                if ((_TaxTransactionId != value))
                {
					base.SendPropertyChanging();
					_TaxTransactionId = value;
					base.SendPropertyChanged("TaxTransactionId");	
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
                    // Rejects any value outside the range of SqlDateTime, which backs the datetime
                    // column named above; default(DateTime) lies below SqlDateTime.MinValue and
                    // throws. Null skips the check and clears the date.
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
                // With an injected loader, EF Core fills Account on access. An entity built with
                // the parameterless constructor has no loader and returns whatever _Account holds.
                _LazyLoader?.Load(this, "Account");
                _LoadInvoker?.Invoke(_Account);
				return _Account;
			}
			set 
			{
                // A change is decided by reference. Assigning the same PAccount instance again
                // raises nothing.
                PAccount oldAccount = _Account;
				if (oldAccount != value)
				{
					base.SendPropertyChanging();
					
					if (oldAccount != null)
					{
                        // The field is cleared before the old account's collection removes this
                        // line. Any code reached from Remove therefore already finds the line
                        // detached.
                        this._Account = null;

                        oldAccount.PurchaseQuoteLine.Remove(this);
					}
					
					this._Account = value;

                    if (value != null)
                    {
                        // Adding the line to the new account's collection keeps both ends of the
                        // link in step. AccountId is then copied from the account's RealId.
                        value.PurchaseQuoteLine.Add(this);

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
                // Uses the same order as Account: clear the field, detach from the old
                // PJob.PurchaseQuoteLine, attach to the new collection, then sync JobId.
                PJob oldJob = _Job;
				if (oldJob != value)
				{
					base.SendPropertyChanging();
					
					if (oldJob != null)
					{
                        this._Job = null;

                        oldJob.PurchaseQuoteLine.Remove(this);
					}
					
					this._Job = value;

                    if (value != null)
                    {
                        value.PurchaseQuoteLine.Add(this);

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
        public PTaxTransaction TaxTransaction    
		{
			get 
			{
                _LazyLoader?.Load(this, "TaxTransaction");
                _LoadInvoker?.Invoke(_TaxTransaction);
				return _TaxTransaction;
			}
			set 
			{
                // Follows the same detach, attach and key-sync steps against
                // PTaxTransaction.PurchaseQuoteLine and TaxTransactionId.
                PTaxTransaction oldTaxTransaction = _TaxTransaction;
				if (oldTaxTransaction != value)
				{
					base.SendPropertyChanging();
					
					if (oldTaxTransaction != null)
					{
                        this._TaxTransaction = null;

                        oldTaxTransaction.PurchaseQuoteLine.Remove(this);
					}
					
					this._TaxTransaction = value;

                    if (value != null)
                    {
                        value.PurchaseQuoteLine.Add(this);

                        _TaxTransactionId = ((VALNEVIK.Huxley.Utilities.Context.IEntityServices)value).RealId;
                    }
                    else
                        _TaxTransactionId = null;

					
                    base.SendPropertyChanged("TaxTransaction");
					((VALNEVIK.Huxley.Utilities.Context.IEntityServices)this).ForceDetectChanges();
				}
			}
		}
		
		#endregion

        #region Private Fields
		
                
        /// <summary>
        /// The reference setters write the key fields directly. No AccountId, JobId or
        /// TaxTransactionId change event is raised from those setters.
        /// </summary>
        private System.Int32? _AccountId;

        private PAccount _Account;

        private System.Decimal _Amount;

        private System.Decimal _AmountForeign;

        private System.Int32? _JobId;

        private PJob _Job;

        private System.Int32? _TaxTransactionId;

        private PTaxTransaction _TaxTransaction;

        private System.DateTime? _Date;
        #endregion
        
        #region Entity TypeIds (used for subclasses)

        /// <summary>
        /// Lists the discriminator values counted as this type or its subclasses. This class sets
        /// 4, and the freight, item and adjustment lines set 6, 7 and 9.
        /// </summary>
        [NonSerialized]
        // Hardcoding as required by LLBL Subclass generation
        public static IEnumerable<int> PPurchaseQuoteFinancialLine_TypeIds = new List<int>()
        {
            4,
            5,
            6,
            7,
            8,
            9,
            10,
            11,
        };
        
        #endregion
    }
}
