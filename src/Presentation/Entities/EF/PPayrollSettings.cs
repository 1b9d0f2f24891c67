/*
 * Maps rows of the PayrollSettings table for Entity Framework: payroll defaults, the current year,
 * a withholding payer number and links to an active pay run and an active state payroll tax
 * record. Every setter writes only a changed value, raising PropertyChanging before the write and
 * PropertyChanged after it, then asks the injected change-detection service to run.
 * HoursInWorkWeek also checks that the value fits the column's decimal range before anything is
 * raised. The PayRun and StatePayrollTax navigations keep both ends in step. They move this row
 * between the related entities' PayrollSettings collections and copy their ids into ActivePayRunId
 * and ActiveStatePayrollTaxRecordId.
 */
using System;
using System.Data.SqlTypes;
using System.ComponentModel;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using VALNEVIK.Huxley.API;
using Microsoft.EntityFrameworkCore.Infrastructure;
using VALNEVIK.Huxley.Utilities.Context;

namespace VALNEVIK.Huxley.Presentation.Entities.EF
{
	[Serializable]
	[Table("PayrollSettings")]
	public class PPayrollSettings : IEFPresentationEntity,
		IEntity, 
		INotifyPropertyChanging, 
		INotifyPropertyChanged, 
		IEntityServices
	{
		private int _RecordID;
		/// <summary>
		/// Timestamp column, so it serves as the row's concurrency token.
		/// </summary>
		private byte[] _ChangeCtr;
		private int _CurrentYear;
		private decimal _HoursInWorkWeek;
		private int _RoundNetPay;
		/// <summary>
		/// Nullable ids hold null when no related record is set; the non-nullable category ids
		/// default to 0.
		/// </summary>
		private int? _DefaultSuperannuationFundId;
		private int _DefaultSalaryWagesPayrollCategoryId;
		private int _DefaultHourlyWagesPayrollCategoryId;
		private int _DefaultGrossWagesPayrollCategoryId;
		private int _DefaultGrossHoursPayrollCategoryId;
		private int _DefaultFederalWagesPayrollCategoryId;
		private int _DefaultFederalHoursPayrollCategoryId;
		private string _WithholdingPayerNumber;
		/// <summary>
		/// Written by the StatePayrollTax setter as well as by its own property.
		/// </summary>
		private int? _ActiveStatePayrollTaxRecordId;
		/// <summary>
		/// Written by the PayRun setter as well as by its own property.
		/// </summary>
		private int? _ActivePayRunId;
		private int _SuperRateAssistantExecutionState;

		private PPayRun _PayRun;

		private PStatePayrollTax _StatePayrollTax;

		/// <summary>
		/// Services are not serialized, so after deserialization getters load nothing and setters
		/// skip change detection until SetServices runs.
		/// </summary>
		[NonSerialized] protected ILazyLoader _LazyLoader;
		[NonSerialized] protected ILoadInvoker _LoadInvoker;
		[NonSerialized] protected IForceDetectChanges _ForceDetectChanges;
		
		public PPayrollSettings()
		{
			_PayRun = null;
			_StatePayrollTax = null;
		}

		
		/// <summary>
		/// Supplies loader and invoker only; change detection still needs SetServices.
		/// </summary>
		public PPayrollSettings(ILazyLoader lazyLoader, ILoadInvoker loadInvoker) : this()
		{
			_LazyLoader = lazyLoader;
			_LoadInvoker = loadInvoker;
		}
		
		
		[Mapped]
		[Key]
		[Column("RecordID")]
		public int RecordID
		{
			get => _RecordID;
			set
			{
				if (_RecordID != value)
				{
					SendPropertyChanging();
					_RecordID = value;
					SendPropertyChanged(nameof(RecordID));
					((IEntityServices) this).ForceDetectChanges();
				}
			}
		}

		[Mapped]
		[Timestamp]
		[Column("ChangeCtr")]
		public byte[] ChangeCtr
		{
			get => _ChangeCtr;
			set
			{
				// Byte arrays compare by reference, so a new array with equal content still raises
				// events.
				if (_ChangeCtr != value)
				{
					SendPropertyChanging();
					_ChangeCtr = value;
					SendPropertyChanged(nameof(ChangeCtr));
					((IEntityServices) this).ForceDetectChanges();
				}
			}
		}

		[Mapped]
		[Column("CurrentYear")]
		public int CurrentYear
		{
			get => _CurrentYear;
			set
			{
				if (_CurrentYear != value)
				{
					SendPropertyChanging();
					_CurrentYear = value;
					SendPropertyChanged(nameof(CurrentYear));
					((IEntityServices) this).ForceDetectChanges();
				}
			}
		}

		[Mapped]
		[Column("HoursInWorkWeek")]
		public decimal HoursInWorkWeek
		{
			get => _HoursInWorkWeek;
			set
			{
				if (_HoursInWorkWeek != value)
				{
					// The check runs before PropertyChanging, so a rejected value leaves the field
					// and listeners untouched.
					try
					{
						// Precision 19 with scale 6 leaves 13 digits before the point. So 37.5
						// passes, while 10000000000000 has 14 integer digits and fails. The
						// converted result is discarded; the original decimal is stored.
						SqlDecimal.ConvertToPrecScale(new SqlDecimal(value), 19, 6);
					}
					catch (Exception ex)
					{
						// Any failure of the check, whatever its type, is rethrown as a
						// range-exceeded data exception carrying the original as inner exception.
						throw new HuxleyDataException(ExceptionCodes.ValueRangeExceeded, ex);
					}
					SendPropertyChanging();
					_HoursInWorkWeek = value;
					SendPropertyChanged(nameof(HoursInWorkWeek));
					((IEntityServices) this).ForceDetectChanges();
				}
			}
		}

		[Mapped]
		[Column("RoundNetPay")]
		public int RoundNetPay
		{
			get => _RoundNetPay;
			set
			{
				if (_RoundNetPay != value)
				{
					SendPropertyChanging();
					_RoundNetPay = value;
					SendPropertyChanged(nameof(RoundNetPay));
					((IEntityServices) this).ForceDetectChanges();
				}
			}
		}

		[Mapped]
		[Column("DefaultSuperannuationFundId")]
		public int? DefaultSuperannuationFundId
		{
			get => _DefaultSuperannuationFundId;
			set
			{
				if (_DefaultSuperannuationFundId != value)
				{
					SendPropertyChanging();
					_DefaultSuperannuationFundId = value;
					SendPropertyChanged(nameof(DefaultSuperannuationFundId));
					((IEntityServices) this).ForceDetectChanges();
				}
			}
		}

		[Mapped]
		[Column("DefaultSalaryWagesPayrollCategoryId")]
		public int DefaultSalaryWagesPayrollCategoryId
		{
			get => _DefaultSalaryWagesPayrollCategoryId;
			set
			{
				if (_DefaultSalaryWagesPayrollCategoryId != value)
				{
					SendPropertyChanging();
					_DefaultSalaryWagesPayrollCategoryId = value;
					SendPropertyChanged(nameof(DefaultSalaryWagesPayrollCategoryId));
					((IEntityServices) this).ForceDetectChanges();
				}
			}
		}

		[Mapped]
		[Column("DefaultHourlyWagesPayrollCategoryId")]
		public int DefaultHourlyWagesPayrollCategoryId
		{
			get => _DefaultHourlyWagesPayrollCategoryId;
			set
			{
				if (_DefaultHourlyWagesPayrollCategoryId != value)
				{
					SendPropertyChanging();
					_DefaultHourlyWagesPayrollCategoryId = value;
					SendPropertyChanged(nameof(DefaultHourlyWagesPayrollCategoryId));
					((IEntityServices) this).ForceDetectChanges();
				}
			}
		}

		[Mapped]
		[Column("DefaultGrossWagesPayrollCategoryId")]
		public int DefaultGrossWagesPayrollCategoryId
		{
			get => _DefaultGrossWagesPayrollCategoryId;
			set
			{
				if (_DefaultGrossWagesPayrollCategoryId != value)
				{
					SendPropertyChanging();
					_DefaultGrossWagesPayrollCategoryId = value;
					SendPropertyChanged(nameof(DefaultGrossWagesPayrollCategoryId));
					((IEntityServices) this).ForceDetectChanges();
				}
			}
		}

		[Mapped]
		[Column("DefaultGrossHoursPayrollCategoryId")]
		public int DefaultGrossHoursPayrollCategoryId
		{
			get => _DefaultGrossHoursPayrollCategoryId;
			set
			{
				if (_DefaultGrossHoursPayrollCategoryId != value)
				{
					SendPropertyChanging();
					_DefaultGrossHoursPayrollCategoryId = value;
					SendPropertyChanged(nameof(DefaultGrossHoursPayrollCategoryId));
					((IEntityServices) this).ForceDetectChanges();
				}
			}
		}

		[Mapped]
		[Column("DefaultFederalWagesPayrollCategoryId")]
		public int DefaultFederalWagesPayrollCategoryId
		{
			get => _DefaultFederalWagesPayrollCategoryId;
			set
			{
				if (_DefaultFederalWagesPayrollCategoryId != value)
				{
					SendPropertyChanging();
					_DefaultFederalWagesPayrollCategoryId = value;
					SendPropertyChanged(nameof(DefaultFederalWagesPayrollCategoryId));
					((IEntityServices) this).ForceDetectChanges();
				}
			}
		}

		[Mapped]
		[Column("DefaultFederalHoursPayrollCategoryId")]
		public int DefaultFederalHoursPayrollCategoryId
		{
			get => _DefaultFederalHoursPayrollCategoryId;
			set
			{
				if (_DefaultFederalHoursPayrollCategoryId != value)
				{
					SendPropertyChanging();
					_DefaultFederalHoursPayrollCategoryId = value;
					SendPropertyChanged(nameof(DefaultFederalHoursPayrollCategoryId));
					((IEntityServices) this).ForceDetectChanges();
				}
			}
		}

		/// <summary>
		/// StringLength(255) is only an annotation; the setter itself accepts any length and null.
		/// </summary>
		[Mapped]
		[StringLength(255)]
		[Column("WithholdingPayerNumber")]
		public string WithholdingPayerNumber
		{
			get => _WithholdingPayerNumber;
			set
			{
				if (_WithholdingPayerNumber != value)
				{
					SendPropertyChanging();
					_WithholdingPayerNumber = value;
					SendPropertyChanged(nameof(WithholdingPayerNumber));
					((IEntityServices) this).ForceDetectChanges();
				}
			}
		}

		[Mapped]
		[Column("ActiveStatePayrollTaxRecordId")]
		public int? ActiveStatePayrollTaxRecordId
		{
			get => _ActiveStatePayrollTaxRecordId;
			set
			{
				// Setting this id directly leaves _StatePayrollTax as it is; only the navigation
				// setter updates both.
				if (_ActiveStatePayrollTaxRecordId != value)
				{
					SendPropertyChanging();
					_ActiveStatePayrollTaxRecordId = value;
					SendPropertyChanged(nameof(ActiveStatePayrollTaxRecordId));
					((IEntityServices) this).ForceDetectChanges();
				}
			}
		}

		[Mapped]
		[Column("ActivePayRunId")]
		public int? ActivePayRunId
		{
			get => _ActivePayRunId;
			set
			{
				// Likewise, changing ActivePayRunId here does not touch _PayRun.
				if (_ActivePayRunId != value)
				{
					SendPropertyChanging();
					_ActivePayRunId = value;
					SendPropertyChanged(nameof(ActivePayRunId));
					((IEntityServices) this).ForceDetectChanges();
				}
			}
		}

		[Mapped]
		[Column("SuperRateAssistantExecutionState")]
		public int SuperRateAssistantExecutionState
		{
			get => _SuperRateAssistantExecutionState;
			set
			{
				if (_SuperRateAssistantExecutionState != value)
				{
					SendPropertyChanging();
					_SuperRateAssistantExecutionState = value;
					SendPropertyChanged(nameof(SuperRateAssistantExecutionState));
					((IEntityServices) this).ForceDetectChanges();
				}
			}
		}

		
		
		[Mapped]
		public PPayRun PayRun
		{
			get
			{
				// EF Core's lazy loader fetches the pay run when present; the invoker then
				// receives the current value, which may still be null.
				_LazyLoader?.Load(this, nameof(PayRun));
				_LoadInvoker?.Invoke(_PayRun);
				return _PayRun;
			}

			set
			{
				var previousValue = _PayRun;
				if (previousValue != value)
				{
					SendPropertyChanging();
					// The old pay run loses this row from its PayrollSettings collection, and the
					// field is cleared first so this row no longer points at it during the
					// removal.
					if (previousValue != null)
					{
						_PayRun = null;
						previousValue.PayrollSettings.Remove(this);
					}
					_PayRun = value;
					if (value != null)
					{
						value.PayrollSettings.Add(this);
						// Example: assigning a pay run whose RealId is 7 sets ActivePayRunId to 7
						// through the field, so no separate ActivePayRunId event is raised.
						// Assigning null sets it to null rather than 0.
						_ActivePayRunId = ((IEntityServices) value).RealId;
					}
					else
					{
						_ActivePayRunId = null;
					}
					SendPropertyChanged(nameof(PayRun));
					((IEntityServices) this).ForceDetectChanges();
				}
			}
		}

		
		
		[Mapped]
		public PStatePayrollTax StatePayrollTax
		{
			get
			{
				_LazyLoader?.Load(this, nameof(StatePayrollTax));
				_LoadInvoker?.Invoke(_StatePayrollTax);
				return _StatePayrollTax;
			}

			set
			{
				// Same steps as PayRun: detach from the old tax record's collection, attach to the
				// new one, then mirror its id or null into ActiveStatePayrollTaxRecordId.
				var previousValue = _StatePayrollTax;
				if (previousValue != value)
				{
					SendPropertyChanging();
					if (previousValue != null)
					{
						_StatePayrollTax = null;
						previousValue.PayrollSettings.Remove(this);
					}
					_StatePayrollTax = value;
					if (value != null)
					{
						value.PayrollSettings.Add(this);
						_ActiveStatePayrollTaxRecordId = ((IEntityServices) value).RealId;
					}
					else
					{
						_ActiveStatePayrollTaxRecordId = null;
					}
					SendPropertyChanged(nameof(StatePayrollTax));
					((IEntityServices) this).ForceDetectChanges();
				}
			}
		}

		
		/// <summary>
		/// Returns the key field as is, including 0 after ResetEntityId.
		/// </summary>
		int IEntityServices.RealId => _RecordID;

		
		

		[field: NonSerialized] public event PropertyChangingEventHandler PropertyChanging;

		[field: NonSerialized] public event PropertyChangedEventHandler PropertyChanged;

		/// <summary>
		/// A single shared instance with an empty property name is reused for every changing
		/// notification, so listeners cannot tell which property is about to change.
		/// </summary>
		private static readonly PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs(string.Empty);

		protected virtual void SendPropertyChanging()
		{
			PropertyChanging?.Invoke(this, emptyChangingEventArgs);
		}

		protected virtual void SendPropertyChanged(string propertyName)
		{
			PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(propertyName));
		}
		
		/// <summary>
		/// Each factory runs only when its field is still null, so services from the constructor
		/// are kept and a repeat call changes nothing.
		/// </summary>
		void IEntityServices.SetServices(Func<ILazyLoader> lazyLoader, Func<ILoadInvoker> loadInvoker, Func<IForceDetectChanges> forceDetectChanges)
		{
			if (_LazyLoader == null) _LazyLoader = lazyLoader();
			if (_LoadInvoker == null) _LoadInvoker = loadInvoker();
			if (_ForceDetectChanges == null) _ForceDetectChanges = forceDetectChanges();
		}
		
		/// <summary>
		/// After this, getters stop loading and setters stop forcing detection until SetServices
		/// runs again.
		/// </summary>
		void IEntityServices.ClearServices()
		{
			_LazyLoader = null;
			_LoadInvoker = null;
			_ForceDetectChanges = null;
		}

		void IEntityServices.ForceDetectChanges() => _ForceDetectChanges?.ForceDetectChanges();

		/// <summary>
		/// Sets the key to 0 directly, without events or forced change detection.
		/// </summary>
		void IEntityServices.ResetEntityId()
		{
			_RecordID = 0;
		}
	}
}
