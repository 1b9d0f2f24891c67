/*
 * Holds the financial part of a sale order line template. It has account, job and tax code links,
 * two amounts and a date, all set through the same pipeline: return if unchanged, otherwise
 * validate, notify changing, store, notify changed and force change detection. Navigation setters
 * move this template between the parents' SaleOrderLineTemplate collections and copy the parent's
 * RealId into the id field. Unlike the line itself, both amounts here are non-nullable.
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
	public class PSaleOrderFinancialLineTemplate : PSaleOrderLineTemplateBase
	{
		/// <summary>
		/// Sets discriminator 4 after the base constructor. Subclass constructors run afterwards
		/// and replace it with their own value.
		/// </summary>
		public PSaleOrderFinancialLineTemplate() : base()
		{
			_Account = null;
			_Job = null;
			_TaxCode = null;
			_Type = 4;
		}
		/// <summary>
		/// Chains to the parameterless constructor first so the defaults exist before the loaders
		/// are stored.
		/// </summary>
		public PSaleOrderFinancialLineTemplate(ILazyLoader lazyLoader, ILoadInvoker loadInvoker) : this()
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
			// Changes only the id and leaves _Account and its collection untouched.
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
		public Decimal Amount
		{
			get { return _Amount; }
			// The amount cannot be null, so it starts at 0 and every change is checked against
			// precision 19, scale 6. For example, 12.5 passes, while 10,000,000,000,000 has 14
			// integer digits where 13 fit, so it throws HuxleyDataException and the old amount
			// remains.
			set
			{
				Decimal oldValue = _Amount;
				Decimal newValue = value;
				
				if( oldValue != newValue )
				{
				
				try
				{
					SqlDecimal.ConvertToPrecScale( new SqlDecimal( value ), 19, 6 );
				}
				catch(Exception e)
				{
					throw new HuxleyDataException( ExceptionCodes.HuxleyDataException, e );
				}
					SendPropertyChanging();
					_Amount = value;
					SendPropertyChanged("Amount");
					((IEntityServices)this).ForceDetectChanges();
				}
			}
		}
		private Decimal _Amount;
	
		[Mapped]
		[Column("AmountForeign")]
		public Decimal AmountForeign
		{
			get { return _AmountForeign; }
			// Gets the same non-nullable precision check as Amount.
			set
			{
				Decimal oldValue = _AmountForeign;
				Decimal newValue = value;
				
				if( oldValue != newValue )
				{
				
				try
				{
					SqlDecimal.ConvertToPrecScale( new SqlDecimal( value ), 19, 6 );
				}
				catch(Exception e)
				{
					throw new HuxleyDataException( ExceptionCodes.HuxleyDataException, e );
				}
					SendPropertyChanging();
					_AmountForeign = value;
					SendPropertyChanged("AmountForeign");
					((IEntityServices)this).ForceDetectChanges();
				}
			}
		}
		private Decimal _AmountForeign;
	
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
		[Column("TaxCodeId")]
		public Int32? TaxCodeId
		{
			get { return _TaxCodeId; }
			set
			{
				Int32? oldValue = _TaxCodeId;
				Int32? newValue = value;
				
				if( oldValue != newValue )
				{
					SendPropertyChanging();
					_TaxCodeId = value;
					SendPropertyChanged("TaxCodeId");
					((IEntityServices)this).ForceDetectChanges();
				}
			}
		}
		private Int32? _TaxCodeId;
	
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
					// A date outside SqlDateTime's range is refused before any notice, and the
					// stored date is unchanged.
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
			// Loads through the lazy loader and passes the field to the load invoker, skipping
			// whichever of the two is absent.
			get { _LazyLoader?.Load(this, "Account"); _LoadInvoker?.Invoke(_Account); return _Account; }
			set
			{
				PAccount oldValue = _Account;
				PAccount newValue = value;

				if (oldValue != newValue)
				{
					SendPropertyChanging();
					if (oldValue != null)
					{
						// Cleared first so that code reached through the old account's Remove sees
						// this template as detached.
						_Account = null;
						oldValue.SaleOrderLineTemplate.Remove( this );
					}
					_Account = value;
					if (value != null)
					{
						value.SaleOrderLineTemplate.Add( this );
						// Written straight to the field, so AccountId raises no notice of its own.
						// A null account clears the id.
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
						oldValue.SaleOrderLineTemplate.Remove( this );
					}
					_Job = value;
					if (value != null)
					{
						value.SaleOrderLineTemplate.Add( this );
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
		/// TaxCode follows the Account pattern, but against the tax code's SaleOrderLineTemplate
		/// collection.
		/// </summary>
		[Mapped]
		public PTaxCode TaxCode
		{
			get { _LazyLoader?.Load(this, "TaxCode"); _LoadInvoker?.Invoke(_TaxCode); return _TaxCode; }
			set
			{
				PTaxCode oldValue = _TaxCode;
				PTaxCode newValue = value;

				if (oldValue != newValue)
				{
					SendPropertyChanging();
					if (oldValue != null)
					{
						_TaxCode = null;
						oldValue.SaleOrderLineTemplate.Remove( this );
					}
					_TaxCode = value;
					if (value != null)
					{
						value.SaleOrderLineTemplate.Add( this );
						_TaxCodeId = ((IEntityServices)value).RealId;
					}
					else
					{
						_TaxCodeId = null;
					}
					SendPropertyChanged("TaxCode");
					((IEntityServices)this).ForceDetectChanges();
				}
			}
		}
		private PTaxCode _TaxCode;

		#endregion
		#endregion

		/// <summary>
		/// Lists the template discriminators, from this class's 4 up to 10, with 6 used by the
		/// freight template.
		/// </summary>
		[NonSerialized]
		public static IEnumerable<int> PSaleOrderFinancialLineTemplate_TypeIds = new List<int> { 4, 5, 6, 7, 8, 9, 10 };
	}
}
