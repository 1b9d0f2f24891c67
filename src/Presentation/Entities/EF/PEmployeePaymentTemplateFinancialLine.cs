/*
 * Base for payment template lines that carry an amount and an account, and owner of the line's job
 * allocations. Its constructor creates a NotifyingHashSet wired to two handlers: one points an
 * added allocation back at this line, the other clears that link. The Account setter keeps the
 * account's EmployeePaymentTemplateLine collection and AccountId in step with the object. Setters
 * raise the changing and changed notifications and then force change detection.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using System.Data.SqlTypes;
using VALNEVIK.Huxley.API;
using VALNEVIK.Huxley.Utilities.Context;

namespace VALNEVIK.Huxley.Presentation.Entities.EF
{
	[Serializable]
	public class PEmployeePaymentTemplateFinancialLine: PEmployeePaymentTemplateLineBase
	{
		private Int32 _AccountId;
		private Decimal _Amount;
		private PAccount _Account;
		private ICollection<PEmployeePaymentTemplateLineJobAllocation> _EmployeePaymentTemplateLineJobAllocation;

		public PEmployeePaymentTemplateFinancialLine(): base()
		{
			_Account = null;
			// Passes this line as owner, together with the hook and unhook handlers defined below.
			_EmployeePaymentTemplateLineJobAllocation = new NotifyingHashSet<PEmployeePaymentTemplateLineJobAllocation>(this,
				HookEvent_EmployeePaymentTemplateLineJobAllocation,
				UnhookEvent_EmployeePaymentTemplateLineJobAllocation);
			_Type = (int)11;
		}

		public PEmployeePaymentTemplateFinancialLine(Microsoft.EntityFrameworkCore.Infrastructure.ILazyLoader lazyLoader, ILoadInvoker loadInvoker): this()
		{
			_LazyLoader = lazyLoader;
			_LoadInvoker = loadInvoker;
		}

		/// <summary>
		/// Corresponds to PEmployeePaymentTemplateFinancialLineEntityType.AccountId property
		/// </summary>
		[Mapped]
		[Column("AccountId")]
		public Int32 AccountId
		{
			get { return _AccountId; }
			set
			{
				if (_AccountId != value)
				{
					SendPropertyChanging();
					_AccountId = value;
					SendPropertyChanged("AccountId");
					((IEntityServices)this).ForceDetectChanges();
				}
			}
		}
		/// <summary>
		/// Corresponds to PEmployeePaymentTemplateFinancialLineEntityType.Amount property
		/// </summary>
		[Mapped]
		[Column("Amount")]
		public Decimal Amount
		{
			get { return _Amount;}
			set
			{
				if (_Amount != value)
				{
					try
					{
						// The same decimal(19,6) range check as Hours; only an overflow matters,
						// and the converted value is unused.
						SqlDecimal.ConvertToPrecScale(new SqlDecimal(value), 19, 6);
					}
					catch (Exception ex)
					{
						throw new HuxleyDataException(ExceptionCodes.ReportDataCorrupted, ex);
					}
					SendPropertyChanging();
					_Amount = value;
					SendPropertyChanged("Amount");
					((IEntityServices)this).ForceDetectChanges();
				}
			}
		}
		/// <summary>
		/// Corresponds to PEmployeePaymentTemplateFinancialLineEntityType.Account navigation property
		/// </summary>
		[Mapped]
		public PAccount Account
		{
			get
			{
				_LazyLoader?.Load(this, nameof (Account));
				_LoadInvoker?.Invoke(_Account);
				return _Account;
			}
			set
			{
				var previousValue = _Account;
				if (previousValue != value)
				{
					SendPropertyChanging();
					if (previousValue != null)
					{
						// The field is cleared before Remove, so a call back into this setter from
						// the old account's collection finds null and does nothing.
						_Account = null;
						previousValue.EmployeePaymentTemplateLine.Remove(this);
					}
					_Account = value;
					if (value != null)
					{
						value.EmployeePaymentTemplateLine.Add(this);
					// A null account maps to 0 because AccountId is a non-nullable Int32.
					_AccountId = ((IEntityServices)value).RealId;
					}
					else
						_AccountId = 0;
					SendPropertyChanged("Account");
					((IEntityServices)this).ForceDetectChanges();
				}
			}
		}
		/// <summary>
		/// Corresponds to PEmployeePaymentTemplateFinancialLineEntityType.EmployeePaymentTemplateLineJobAllocation navigation property
		/// </summary>
		[Mapped]
		public ICollection<PEmployeePaymentTemplateLineJobAllocation> EmployeePaymentTemplateLineJobAllocation
		{
			get
			{
				_LazyLoader?.Load(this, nameof (EmployeePaymentTemplateLineJobAllocation));
				_LoadInvoker?.Invoke(_EmployeePaymentTemplateLineJobAllocation);
				return _EmployeePaymentTemplateLineJobAllocation;
			}
			set
			{
				// The replacement is stored as given. Only a NotifyingHashSet has this line
				// injected as its owner; any other ICollection is kept as it is.
				_EmployeePaymentTemplateLineJobAllocation = value;
				(value as NotifyingHashSet<PEmployeePaymentTemplateLineJobAllocation>)?.InjectEntityServices(this);
				((IEntityServices)this).ForceDetectChanges();
			}
		}
		/// <summary>
		/// Receives the allocation being added. It raises changing on this line, then points the
		/// allocation's EmployeePaymentTemplateLine at this line so both sides agree.
		/// </summary>
		private void HookEvent_EmployeePaymentTemplateLineJobAllocation(PEmployeePaymentTemplateLineJobAllocation entity)
		{
			SendPropertyChanging();
			entity.EmployeePaymentTemplateLine = this;
		}
		/// <summary>
		/// Receives the allocation being removed and sets its EmployeePaymentTemplateLine to null.
		/// </summary>
		private void UnhookEvent_EmployeePaymentTemplateLineJobAllocation(PEmployeePaymentTemplateLineJobAllocation entity)
		{
			SendPropertyChanging();
			entity.EmployeePaymentTemplateLine = null;
		}

		/// <summary>
		/// Holds 11 for this class plus the values of the lines derived from it, such as 1, 5, 6
		/// and 13. It leaves out 4 and 12, which belong to the hourly branch.
		/// </summary>
		[NonSerialized]
		public static IEnumerable<int> PEmployeePaymentTemplateFinancialLine_TypeIds = new List<int> { 1, 2, 3, 5, 6, 7, 8, 9, 11, 13 };

	}
}
