/*
 * Holds the money part of a sale order line: links to an account, a job and a tax transaction,
 * plus two amounts and a date. Each setter returns at once when the value is unchanged. Otherwise
 * it validates, raises the changing notice, stores the value, raises the changed notice and forces
 * change detection. Navigation setters also move this line between the parents' SaleOrderLine
 * collections and copy the parent's RealId into the matching id field. Navigation getters first
 * let the lazy loader fill the field. Subclasses reuse all of this and only change the
 * discriminator.
 */
namespace VALNEVIK.Huxley.Presentation.Entities.EF
{
	using System;
	using System.Collections.Generic;
	using System.ComponentModel.DataAnnotations;
	using System.ComponentModel.DataAnnotations.Schema;
	using System.Data.SqlTypes;

	using VALNEVIK.Huxley.API;
	using VALNEVIK.Huxley.Utilities;
	using VALNEVIK.Huxley.Utilities.Context;

	using Microsoft.EntityFrameworkCore.Infrastructure;

	[Serializable]
	public class PSaleOrderFinancialLine : PSaleOrderLineBase
	{
		/// <summary>
		/// The base constructor runs first, then this one. Subclass constructors run after it, so
		/// whichever constructor runs last in the chain overwrites this 4 with its own
		/// discriminator.
		/// </summary>
		public PSaleOrderFinancialLine() : base()
		{
			_Account = null;
			_Job = null;
			_TaxTransaction = null;
			_Type = 4;
		}
		/// <summary>
		/// Chains to the parameterless constructor so the defaults and the discriminator are set
		/// before the loaders are stored. An entity built without loaders skips loading in every
		/// navigation getter.
		/// </summary>
		public PSaleOrderFinancialLine(ILazyLoader lazyLoader, ILoadInvoker loadInvoker) : this()
		{
			_LazyLoader = lazyLoader;
			_LoadInvoker = loadInvoker;
		}
		#region Primitive Properties
	
		[Mapped]
		[Column("AccountId")]
		public Int32? AccountId
		{
			get { return _AccountId; }
			// Changes only the id. _Account and the account's collection stay as they are, whereas
			// the Account setter rewrites this id itself.
			set
			{
				Int32? oldValue = _AccountId;
				Int32? newValue = value;
				
				if( oldValue != newValue )
				{
					SendPropertyChanging();
					_AccountId = value;
					SendPropertyChanged("AccountId");
					((IEntityServices)this).ForceDetectChanges();
				}
			}
		}
		private Int32? _AccountId;
	
		[Mapped]
		[Column("Amount")]
		public Decimal? Amount
		{
			get { return _Amount; }
			set
			{
				Decimal? oldValue = _Amount;
				Decimal? newValue = value;
				
				if( oldValue != newValue )
				{
				// Null skips the check. A value is converted to precision 19, scale 6 only to see
				// whether it fits, and the result is discarded. At most 13 digits fit before the
				// point, so 10,000,000,000,000 (14 digits) throws. The error is wrapped in
				// HuxleyDataException before any notice, and the old value is kept.
				if( value != null )
				{
					try
					{
						SqlDecimal.ConvertToPrecScale( new SqlDecimal( (Decimal)value ), 19, 6 );
					}
					catch(Exception e)
					{
						throw new HuxleyDataException( ExceptionCodes.HuxleyDataException, e );
					}
				}
					SendPropertyChanging();
					_Amount = value;
					SendPropertyChanged("Amount");
					((IEntityServices)this).ForceDetectChanges();
				}
			}
		}
		private Decimal? _Amount;
	
		[Mapped]
		[Column("AmountForeign")]
		public Decimal? AmountForeign
		{
			get { return _AmountForeign; }
			set
			{
				Decimal? oldValue = _AmountForeign;
				Decimal? newValue = value;
				
				if( oldValue != newValue )
				{
				if( value != null )
				{
					try
					{
						SqlDecimal.ConvertToPrecScale( new SqlDecimal( (Decimal)value ), 19, 6 );
					}
					catch(Exception e)
					{
						throw new HuxleyDataException( ExceptionCodes.HuxleyDataException, e );
					}
				}
					SendPropertyChanging();
					_AmountForeign = value;
					SendPropertyChanged("AmountForeign");
					((IEntityServices)this).ForceDetectChanges();
				}
			}
		}
		private Decimal? _AmountForeign;
	
		[Mapped]
		[Column("JobId")]
		public Int32? JobId
		{
			get { return _JobId; }
			set
			{
				Int32? oldValue = _JobId;
				Int32? newValue = value;
				
				if( oldValue != newValue )
				{
					SendPropertyChanging();
					_JobId = value;
					SendPropertyChanged("JobId");
					((IEntityServices)this).ForceDetectChanges();
				}
			}
		}
		private Int32? _JobId;
	
		[Mapped]
		[Column("TaxTransactionId")]
		public Int32? TaxTransactionId
		{
			get { return _TaxTransactionId; }
			set
			{
				Int32? oldValue = _TaxTransactionId;
				Int32? newValue = value;
				
				if( oldValue != newValue )
				{
					SendPropertyChanging();
					_TaxTransactionId = value;
					SendPropertyChanged("TaxTransactionId");
					((IEntityServices)this).ForceDetectChanges();
				}
			}
		}
		private Int32? _TaxTransactionId;
	
		[Mapped]
		[Column("Date", TypeName="datetime")]
		public DateTime? Date
		{
			get { return _Date; }
			set
			{
				DateTime? oldValue = _Date;
				DateTime? newValue = value;
				
				if( oldValue != newValue )
				{
				if( value != null )
				{
					// The datetime column only takes values between SqlDateTime.MinValue and
					// MaxValue, so a value such as DateTime.MinValue is refused with the old date
					// kept.
					if (((DateTime)value) < (DateTime)SqlDateTime.MinValue || ((DateTime)value) > (DateTime)SqlDateTime.MaxValue)
					{
						throw new HuxleyDataException( ExceptionCodes.HuxleyDataException, "Invalid Date", new object[] { value } );
					}
				}
					SendPropertyChanging();
					_Date = value;
					SendPropertyChanged("Date");
					((IEntityServices)this).ForceDetectChanges();
				}
			}
		}
		private DateTime? _Date;
		#endregion

		#region Complex Properties
		#region 1 to 0..1

		[Mapped]
		public PAccount Account
		{
			// The lazy loader fills _Account on first use, and then the load invoker receives the
			// result. Both steps are skipped when no loaders were supplied.
			get { _LazyLoader?.Load(this, "Account"); _LoadInvoker?.Invoke(_Account); return _Account; }
			set
			{
				PAccount oldValue = _Account;
				PAccount newValue = value;

				if (oldValue != newValue)
				{
					SendPropertyChanging();
					// The field is cleared before the old account's collection is touched, so
					// anything reached through Remove already sees this line as detached.
					if (oldValue != null)
					{
						_Account = null;
						oldValue.SaleOrderLine.Remove( this );
					}
					_Account = value;
					if (value != null)
					{
						value.SaleOrderLine.Add( this );
						// The id field is written directly, so no AccountId notice is raised.
						// Assigning null clears the id as well.
						_AccountId = ((IEntityServices)value).RealId;
					}
					else
					{
						_AccountId = null;
					}
					SendPropertyChanged("Account");
					((IEntityServices)this).ForceDetectChanges();
				}
			}
		}
		private PAccount _Account;

		#endregion
		#region 1 to 0..1

		[Mapped]
		public PJob Job
		{
			get { _LazyLoader?.Load(this, "Job"); _LoadInvoker?.Invoke(_Job); return _Job; }
			set
			{
				PJob oldValue = _Job;
				PJob newValue = value;

				if (oldValue != newValue)
				{
					SendPropertyChanging();
					if (oldValue != null)
					{
						_Job = null;
						oldValue.SaleOrderLine.Remove( this );
					}
					_Job = value;
					if (value != null)
					{
						value.SaleOrderLine.Add( this );
						_JobId = ((IEntityServices)value).RealId;
					}
					else
					{
						_JobId = null;
					}
					SendPropertyChanged("Job");
					((IEntityServices)this).ForceDetectChanges();
				}
			}
		}
		private PJob _Job;

		#endregion
		#region 1 to 0..1

		/// <summary>
		/// Job and TaxTransaction repeat the Account load and link steps, each against its own
		/// parent's SaleOrderLine collection.
		/// </summary>
		[Mapped]
		public PTaxTransaction TaxTransaction
		{
			get { _LazyLoader?.Load(this, "TaxTransaction"); _LoadInvoker?.Invoke(_TaxTransaction); return _TaxTransaction; }
			set
			{
				PTaxTransaction oldValue = _TaxTransaction;
				PTaxTransaction newValue = value;

				if (oldValue != newValue)
				{
					SendPropertyChanging();
					if (oldValue != null)
					{
						_TaxTransaction = null;
						oldValue.SaleOrderLine.Remove( this );
					}
					_TaxTransaction = value;
					if (value != null)
					{
						value.SaleOrderLine.Add( this );
						_TaxTransactionId = ((IEntityServices)value).RealId;
					}
					else
					{
						_TaxTransactionId = null;
					}
					SendPropertyChanged("TaxTransaction");
					((IEntityServices)this).ForceDetectChanges();
				}
			}
		}
		private PTaxTransaction _TaxTransaction;

		#endregion
		#endregion

		/// <summary>
		/// Lists the discriminators handled as financial lines. This class's 4 is included, as are
		/// 6, 8 and 10 from the freight, item and adjustment subclasses.
		/// </summary>
		[NonSerialized]
		public static IEnumerable<int> PSaleOrderFinancialLine_TypeIds = new List<int> { 4, 5, 6, 7, 8, 9, 10, 11, 12 };
	}
}
