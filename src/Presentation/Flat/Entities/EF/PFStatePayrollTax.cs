namespace VALNEVIK.Huxley.Presentation.Flat.Entities.EF
{
	#region Using Directives
	using System;
	using System.Collections.Generic;
	using System.Data.SqlTypes;
	using System.ComponentModel;
	using System.ComponentModel.DataAnnotations;
	using System.ComponentModel.DataAnnotations.Schema;
	using Microsoft.EntityFrameworkCore.Infrastructure;
	using Utilities.Context;
	#endregion

	/// <summary>
	/// Flat persistence model entity class which represents the 'State Payroll Tax' table.
	/// </summary>
	[Serializable]
	[Table("StatePayrollTax")]
	public class PFStatePayrollTax : IEFFlatPresentationEntity
	{
		#region Instance fields...

		private int _RecordId;
		private byte[] _ChangeCtr;
		private int _State;
		private string _RegistrationNumber;
		private string _GroupNumber;
		private decimal _TaxableWagesExceedAmount;
		private decimal _TaxableWagesExceptionAmount;
		private decimal _DeductionReducedByAmount;
		private decimal _DeductionReducedForEveryAmount;
		private decimal _PayrollTaxRatePercentage;
		private decimal _FringeBenefits;
		private decimal _ContractorsPayments;
		private decimal _OtherFees;
		private ICollection<PFPayrollSettings> _PayrollSettings;
		private ICollection<PFStatePayrollTaxPayrollCategory> _StatePayrollTaxPayrollCategory;

		#endregion

		#region Empty Constructor...

		/// <summary>
		/// Empty constructor required for instantiation by persistence.
		/// </summary>
		public PFStatePayrollTax()
		{
			// Each collection is a notifying set wired to the attach and detach callbacks below,
			// so adding a settings row here sets its StatePayrollTax back-reference and removing
			// it clears that reference.
			_PayrollSettings = new NotifyingHashSet<PFPayrollSettings>(this, attach_PayrollSettings, detach_PayrollSettings);
			_StatePayrollTaxPayrollCategory = new NotifyingHashSet<PFStatePayrollTaxPayrollCategory>(this, attach_StatePayrollTaxPayrollCategory, detach_StatePayrollTaxPayrollCategory);
		}

		#endregion

		#region Later Bound Constructor...

		/// <summary>
		/// Later bound constructor.
		/// </summary>
		/// <param name="lazyLoader">Lazy loader instance; provided by persistence.</param>
		/// <param name="loadInvoker">Load wrapper invoker; provided by persistence.</param>
		public PFStatePayrollTax(
				ILazyLoader lazyLoader,
				ILoadInvoker loadInvoker)
				: this()
		{
			_LazyLoader = lazyLoader;
			_LoadInvoker = loadInvoker;
		}

		#endregion

		#region Instance properties...

		/// <summary>
		/// Gets or sets a <see cref="System.Int32"/> which represents the value of the 'RecordId' column.
		/// </summary>
		[Mapped]
		[Key]
		[Column("RecordId")]
		public int RecordId
		{
			get
			{
				return _RecordId;
			}

			set
			{
				if (_RecordId != value)
				{
					SendPropertyChanging();
					_RecordId = value;
					SendPropertyChanged("RecordId");
					((IEntityServices)this).ForceDetectChanges();
				}
			}
		}

		/// <summary>
		/// Gets or sets an array of <see cref="System.Byte"/> which represents the value of the 'ChangeCtr' column.
		/// </summary>
		[Mapped]
		[Timestamp]
		[Column("ChangeCtr")]
		public byte[] ChangeCtr
		{
			get
			{
				return _ChangeCtr;
			}

			set
			{
				if (_ChangeCtr != value)
				{
					SendPropertyChanging();
					_ChangeCtr = value;
					SendPropertyChanged("ChangeCtr");
					((IEntityServices)this).ForceDetectChanges();
				}
			}
		}

		/// <summary>
		/// Gets or sets a <see cref="System.Int32"/> which represents the value of the 'State' column.
		/// </summary>
		[Mapped]
		[Column("State")]
		public int State
		{
			get
			{
				return _State;
			}

			set
			{
				if (_State != value)
				{
					SendPropertyChanging();
					_State = value;
					SendPropertyChanged("State");
					((IEntityServices)this).ForceDetectChanges();
				}
			}
		}

		/// <summary>
		/// Gets or sets a <see cref="System.String"/> which represents the value of the 'RegistrationNumber' column.
		/// </summary>
		[Mapped]
		[StringLength(10)]
		[Column("RegistrationNumber")]
		public string RegistrationNumber
		{
			get
			{
				return _RegistrationNumber;
			}

			set
			{
				if (_RegistrationNumber != value)
				{
					SendPropertyChanging();
					_RegistrationNumber = value;
					SendPropertyChanged("RegistrationNumber");
					((IEntityServices)this).ForceDetectChanges();
				}
			}
		}

		/// <summary>
		/// Gets or sets a <see cref="System.String"/> which represents the value of the 'GroupNumber' column.
		/// </summary>
		[Mapped]
		[StringLength(10)]
		[Column("GroupNumber")]
		public string GroupNumber
		{
			get
			{
				return _GroupNumber;
			}

			set
			{
				if (_GroupNumber != value)
				{
					SendPropertyChanging();
					_GroupNumber = value;
					SendPropertyChanged("GroupNumber");
					((IEntityServices)this).ForceDetectChanges();
				}
			}
		}

		/// <summary>
		/// Gets or sets a <see cref="System.Decimal"/> which represents the value of the 'TaxableWagesExceedAmount' column.
		/// </summary>
		[Mapped]
		[Column("TaxableWagesExceedAmount")]
		public decimal TaxableWagesExceedAmount
		{
			get
			{
				return _TaxableWagesExceedAmount;
			}

			set
			{
				if (_TaxableWagesExceedAmount != value)
				{
					try
					{
						// The call is used only as a range check: a value that will not fit the
						// column's precision 19 and scale 6 throws here, before any change event
						// fires or the field is touched, so a rejected value leaves the entity
						// unchanged.
						SqlDecimal.ConvertToPrecScale(value, 19, 6);
					}
					catch (Exception ex)
					{
						// The conversion failure is wrapped in the data exception with the
						// out-of-range column code; callers catch that type rather than the
						// SqlTypes exception, which is kept as the inner exception.
						throw new Huxley.API.HuxleyDataException(
							Huxley.API.ExceptionCodes.DataAccessTablesColumnsOutOfRange,
							ex);
					}

					SendPropertyChanging();
					_TaxableWagesExceedAmount = value;
					SendPropertyChanged("TaxableWagesExceedAmount");
					((IEntityServices)this).ForceDetectChanges();
				}
			}
		}

		/// <summary>
		/// Gets or sets a <see cref="System.Decimal"/> which represents the value of the 'TaxableWagesExceptionAmount' column.
		/// </summary>
		[Mapped]
		[Column("TaxableWagesExceptionAmount")]
		public decimal TaxableWagesExceptionAmount
		{
			get
			{
				return _TaxableWagesExceptionAmount;
			}

			set
			{
				if (_TaxableWagesExceptionAmount != value)
				{
					try
					{
						SqlDecimal.ConvertToPrecScale(value, 19, 6);
					}
					catch (Exception ex)
					{
						throw new Huxley.API.HuxleyDataException(
							Huxley.API.ExceptionCodes.DataAccessTablesColumnsOutOfRange,
							ex);
					}

					SendPropertyChanging();
					_TaxableWagesExceptionAmount = value;
					SendPropertyChanged("TaxableWagesExceptionAmount");
					((IEntityServices)this).ForceDetectChanges();
				}
			}
		}

		/// <summary>
		/// Gets or sets a <see cref="System.Decimal"/> which represents the value of the 'DeductionReducedByAmount' column.
		/// </summary>
		[Mapped]
		[Column("DeductionReducedByAmount")]
		public decimal DeductionReducedByAmount
		{
			get
			{
				return _DeductionReducedByAmount;
			}

			set
			{
				if (_DeductionReducedByAmount != value)
				{
					try
					{
						SqlDecimal.ConvertToPrecScale(value, 19, 6);
					}
					catch (Exception ex)
					{
						throw new Huxley.API.HuxleyDataException(
							Huxley.API.ExceptionCodes.DataAccessTablesColumnsOutOfRange,
							ex);
					}

					SendPropertyChanging();
					_DeductionReducedByAmount = value;
					SendPropertyChanged("DeductionReducedByAmount");
					((IEntityServices)this).ForceDetectChanges();
				}
			}
		}

		/// <summary>
		/// Gets or sets a <see cref="System.Decimal"/> which represents the value of the 'DeductionReducedForEveryAmount' column.
		/// </summary>
		[Mapped]
		[Column("DeductionReducedForEveryAmount")]
		public decimal DeductionReducedForEveryAmount
		{
			get
			{
				return _DeductionReducedForEveryAmount;
			}

			set
			{
				if (_DeductionReducedForEveryAmount != value)
				{
					try
					{
						SqlDecimal.ConvertToPrecScale(value, 19, 6);
					}
					catch (Exception ex)
					{
						throw new Huxley.API.HuxleyDataException(
							Huxley.API.ExceptionCodes.DataAccessTablesColumnsOutOfRange,
							ex);
					}

					SendPropertyChanging();
					_DeductionReducedForEveryAmount = value;
					SendPropertyChanged("DeductionReducedForEveryAmount");
					((IEntityServices)this).ForceDetectChanges();
				}
			}
		}

		/// <summary>
		/// Gets or sets a <see cref="System.Decimal"/> which represents the value of the 'PayrollTaxRatePercentage' column.
		/// </summary>
		[Mapped]
		[Column("PayrollTaxRatePercentage")]
		public decimal PayrollTaxRatePercentage
		{
			get
			{
				return _PayrollTaxRatePercentage;
			}

			set
			{
				if (_PayrollTaxRatePercentage != value)
				{
					try
					{
						SqlDecimal.ConvertToPrecScale(value, 19, 6);
					}
					catch (Exception ex)
					{
						throw new Huxley.API.HuxleyDataException(
							Huxley.API.ExceptionCodes.DataAccessTablesColumnsOutOfRange,
							ex);
					}

					SendPropertyChanging();
					_PayrollTaxRatePercentage = value;
					SendPropertyChanged("PayrollTaxRatePercentage");
					((IEntityServices)this).ForceDetectChanges();
				}
			}
		}

		/// <summary>
		/// Gets or sets a <see cref="System.Decimal"/> which represents the value of the 'FringeBenefits' column.
		/// </summary>
		[Mapped]
		[Column("FringeBenefits")]
		public decimal FringeBenefits
		{
			get
			{
				return _FringeBenefits;
			}

			set
			{
				if (_FringeBenefits != value)
				{
					try
					{
						SqlDecimal.ConvertToPrecScale(value, 19, 6);
					}
					catch (Exception ex)
					{
						throw new Huxley.API.HuxleyDataException(
							Huxley.API.ExceptionCodes.DataAccessTablesColumnsOutOfRange,
							ex);
					}

					SendPropertyChanging();
					_FringeBenefits = value;
					SendPropertyChanged("FringeBenefits");
					((IEntityServices)this).ForceDetectChanges();
				}
			}
		}

		/// <summary>
		/// Gets or sets a <see cref="System.Decimal"/> which represents the value of the 'ContractorsPayments' column.
		/// </summary>
		[Mapped]
		[Column("ContractorsPayments")]
		public decimal ContractorsPayments
		{
			get
			{
				return _ContractorsPayments;
			}

			set
			{
				if (_ContractorsPayments != value)
				{
					try
					{
						SqlDecimal.ConvertToPrecScale(value, 19, 6);
					}
					catch (Exception ex)
					{
						throw new Huxley.API.HuxleyDataException(
							Huxley.API.ExceptionCodes.DataAccessTablesColumnsOutOfRange,
							ex);
					}

					SendPropertyChanging();
					_ContractorsPayments = value;
					SendPropertyChanged("ContractorsPayments");
					((IEntityServices)this).ForceDetectChanges();
				}
			}
		}

		/// <summary>
		/// Gets or sets a <see cref="System.Decimal"/> which represents the value of the 'OtherFees' column.
		/// </summary>
		[Mapped]
		[Column("OtherFees")]
		public decimal OtherFees
		{
			get
			{
				return _OtherFees;
			}

			set
			{
				if (_OtherFees != value)
				{
					try
					{
						SqlDecimal.ConvertToPrecScale(value, 19, 6);
					}
					catch (Exception ex)
					{
						throw new Huxley.API.HuxleyDataException(
							Huxley.API.ExceptionCodes.DataAccessTablesColumnsOutOfRange,
							ex);
					}

					SendPropertyChanging();
					_OtherFees = value;
					SendPropertyChanged("OtherFees");
					((IEntityServices)this).ForceDetectChanges();
				}
			}
		}

		/// <summary>
		/// Gets or sets <see cref="PFPayrollSettings"/> instance(s) through a 1:n relationship.
		/// </summary>
		[Mapped]
		public ICollection<PFPayrollSettings> PayrollSettings
		{
			get
			{
				// Loading runs on every read; whether a collection already loaded is fetched again
				// is decided by the loader, not here. Both services are null on an instance built
				// with the empty constructor and not yet given services, and then the field is
				// returned as it stands.
				_LazyLoader?.Load(this, "PayrollSettings");
				_LoadInvoker?.Invoke(_PayrollSettings);
				return _PayrollSettings;
			}

			set
			{
				// Assigning replaces the set outright and raises no change events. A replacement
				// that is a notifying set gets this entity's services injected; any other
				// collection type is stored without that wiring, so its adds and removes do not
				// fix up back-references.
				_PayrollSettings = value;
				(value as NotifyingHashSet<PFPayrollSettings>)?.InjectEntityServices(this);
				((IEntityServices)this).ForceDetectChanges();
			}
		}

		/// <summary>
		/// Gets or sets <see cref="PFStatePayrollTaxPayrollCategory"/> instance(s) through a 1:n relationship.
		/// </summary>
		[Mapped]
		public ICollection<PFStatePayrollTaxPayrollCategory> StatePayrollTaxPayrollCategory
		{
			get
			{
				// Same loading order as PayrollSettings: lazy load first, then the load invoker
				// over the field, then return the field.
				_LazyLoader?.Load(this, "StatePayrollTaxPayrollCategory");
				_LoadInvoker?.Invoke(_StatePayrollTaxPayrollCategory);
				return _StatePayrollTaxPayrollCategory;
			}

			set
			{
				_StatePayrollTaxPayrollCategory = value;
				(value as NotifyingHashSet<PFStatePayrollTaxPayrollCategory>)?.InjectEntityServices(this);
				((IEntityServices)this).ForceDetectChanges();
			}
		}

		#endregion

		#region Explicit Entity Services implementation...

		/// <summary>
		/// Gets the actual identifier contained in the Id property.
		/// </summary>
		int IEntityServices.RealId
		{
			get
			{
				return _RecordId;
			}
		}

		#endregion

		#region NotifyPropertyChanged members...

		#region Instance fields...

		/// <summary>
		/// Event subscribers are not serialized with the entity, so a deserialized copy starts with
		/// no listeners.
		/// </summary>
		[field: NonSerialized]
		public event PropertyChangingEventHandler PropertyChanging;
		[field: NonSerialized]
		public event PropertyChangedEventHandler PropertyChanged;

		protected virtual void SendPropertyChanging()
		{
			if (PropertyChanging != null)
			{
				// One shared args instance with an empty property name is sent for every changing
				// notification, so listeners learn that something is about to change but not which
				// property.
				PropertyChanging(this, emptyChangingEventArgs);
			}
		}

		protected virtual void SendPropertyChanged(string propertyName)
		{
			if (PropertyChanged != null)
			{
				PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
			}
		}

		#endregion

		#region Static fields...

		private static PropertyChangingEventArgs emptyChangingEventArgs =
				new PropertyChangingEventArgs(String.Empty);

		#endregion

		#endregion

		#region Lazy Loading implementation...

		#region Instance fields...

		/// <summary>
		/// Persistence services are not serialized either; a deserialized entity cannot lazy load
		/// or force change detection until SetServices runs again.
		/// </summary>
		[NonSerialized]
		protected ILazyLoader _LazyLoader;
		[NonSerialized]
		protected ILoadInvoker _LoadInvoker;
		[NonSerialized]
		protected IForceDetectChanges _ForceDetectChanges;

		#endregion

		#region Internal attach/detach methods...

		private void attach_PayrollSettings(PFPayrollSettings entity)
		{
			// The changing notice is raised on this parent before the child's back-reference is
			// set; the child's own setter then raises its own events.
			SendPropertyChanging();
			// Setting the child's back-reference also adds the child to this set again; the set is
			// expected not to repeat the attach callback for an item it already holds, or the two
			// would call each other without end.
			entity.StatePayrollTax = this;
		}

		private void detach_PayrollSettings(PFPayrollSettings entity)
		{
			SendPropertyChanging();
			entity.StatePayrollTax = null;
		}

		private void attach_StatePayrollTaxPayrollCategory(PFStatePayrollTaxPayrollCategory entity)
		{
			SendPropertyChanging();
			entity.StatePayrollTax = this;
		}

		private void detach_StatePayrollTaxPayrollCategory(PFStatePayrollTaxPayrollCategory entity)
		{
			SendPropertyChanging();
			entity.StatePayrollTax = null;
		}

		#endregion

		#region Explicit IEntityServices implementation...

		void IEntityServices.SetServices(
				Func<ILazyLoader> lazyLoader,
				Func<ILoadInvoker> loadInvoker,
				Func<IForceDetectChanges> forceDetectChanges)
		{
			// Only missing services are filled in, so services given to the later bound
			// constructor or by an earlier call are kept, and a factory is called only for a slot
			// that is null.
			if (_LazyLoader == null)
			{
				_LazyLoader = lazyLoader();
			}

			if (_LoadInvoker == null)
			{
				_LoadInvoker = loadInvoker();
			}

			if (_ForceDetectChanges == null)
			{
				_ForceDetectChanges = forceDetectChanges();
			}
		}

		void IEntityServices.ClearServices()
		{
			_LazyLoader = null;
			_LoadInvoker = null;
			_ForceDetectChanges = null;
		}

		void IEntityServices.ForceDetectChanges()
		{
			// Does nothing until SetServices has supplied a detector, so property setters on a
			// detached entity only raise their events.
			_ForceDetectChanges?.ForceDetectChanges();
		}

		void IEntityServices.ResetEntityId()
		{
			// Writes the field directly, with no change events or change detection, so the zeroed
			// key is not reported to listeners.
			_RecordId = 0;
		}

		#endregion

		#endregion
	}
}
