/*
 * Maps one row of the JobCache table, holding six decimal amounts for income, expense and cost,
 * two variants of each, plus a single link to a job. Every decimal setter runs the same checks in
 * the same order: it skips unchanged values, rejects values that do not fit precision 19 and scale
 * 6, raises PropertyChanging, stores the value, raises PropertyChanged and triggers change
 * detection. The Job setter keeps the job's JobCache collection and the JobId key consistent with
 * the reference it holds. The loader, load invoker and change-detection services may be absent,
 * and every use checks for null first.
 */
namespace VALNEVIK.Huxley.Presentation.Flat.Entities.EF {
	using System;
	using System.ComponentModel;
	using System.Collections.Generic;
	using Microsoft.EntityFrameworkCore.Infrastructure;
	using VALNEVIK.Huxley.API;
	using VALNEVIK.Huxley.Utilities.Context;
	using global::System.Data.SqlTypes;
	using DA = System.ComponentModel.DataAnnotations;
	using DAS = System.ComponentModel.DataAnnotations.Schema;

	[Serializable]
	[DAS.Table("JobCache")]
	public class PFJobCache: IEFFlatPresentationEntity, INotifyPropertyChanging, INotifyPropertyChanged, IEntityServices
	{
		/// <summary>
		/// The same empty-name instance is sent with every PropertyChanging event, so subscribers
		/// cannot tell which property is about to change.
		/// </summary>
		private static PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs(String.Empty);

		[field: NonSerialized]
		public event PropertyChangingEventHandler PropertyChanging;
		[field: NonSerialized]
		public event PropertyChangedEventHandler PropertyChanged;

		private int _RecordID;
		private byte[] _ChangeCtr;
		private decimal _Income;
		private decimal _Expense;
		private decimal _Cost;
		private decimal _Income13Period;
		private decimal _Expense13Period;
		private decimal _Cost13Period;
		private Int32 _JobId;
		/// <summary>
		/// These fields are excluded from serialization, so a deserialized instance neither loads
		/// nor reports changes until SetServices is called.
		/// </summary>
		[NonSerialized]
		#pragma warning disable 0169
		protected ILazyLoader _LazyLoader;
		#pragma warning restore 0169

		[NonSerialized]
		#pragma warning disable 0169
		protected ILoadInvoker _LoadInvoker;
		#pragma warning restore 0169
		#pragma warning disable 0169
		[NonSerialized]
		protected IForceDetectChanges _ForceDetectChanges;
		#pragma warning restore 0169
		private PFJob _Job;
		/// <summary>
		/// With this constructor all services are null, so the Job getter returns only a job that
		/// was assigned directly.
		/// </summary>
		public PFJobCache()
		{
			_Job = null;
		}

		/// <summary>
		/// Change detection is not passed here and stays null until SetServices.
		/// </summary>
		public PFJobCache(ILazyLoader lazyLoader, ILoadInvoker loadInvoker): this()
		{
			this._LazyLoader = lazyLoader;
			this._LoadInvoker = loadInvoker;
		}

		[Mapped]
		[DA::Key()]
		[DAS::Column("RecordID")]
		public int RecordID
		{
			get => _RecordID;
			set
			{
				if (_RecordID != value)
				{
					SendPropertyChanging();
					_RecordID = value;
					SendPropertyChanged("RecordID");
					((IEntityServices)this).ForceDetectChanges();
				}
			}
		}

		[Mapped]
		[DA::Timestamp()]
		[DAS::Column("ChangeCtr")]
		public byte[] ChangeCtr
		{
			get => _ChangeCtr;
			set
			{
				// byte[] is compared by reference, so an equal-content copy still counts as a
				// change and triggers change detection.
				if (_ChangeCtr != value)
				{
					SendPropertyChanging();
					_ChangeCtr = value;
					SendPropertyChanged("ChangeCtr");
					((IEntityServices)this).ForceDetectChanges();
				}
			}
		}

		[Mapped]
		[DAS::Column("Income")]
		public decimal Income
		{
			get => _Income;
			set
			{
				if (_Income != value)
				{
					try
					{
						// The conversion result is thrown away; the call only tests that the value
						// fits precision 19 and scale 6. With 6 digits reserved after the point,
						// 13 remain before it, so 9999999999999m passes and 10000000000000m fails,
						// and the failure is wrapped in HuxleyDataException. The test comes before
						// any event, so a rejected value leaves state and listeners untouched.
						SqlDecimal.ConvertToPrecScale(new SqlDecimal((decimal)value), 19, 6);
					}
					catch (Exception inner)
					{
						throw new  HuxleyDataException(ExceptionCodes.PrecisionScaleValueError, inner);
					}

					SendPropertyChanging();
					_Income = value;
					SendPropertyChanged("Income");
					((IEntityServices)this).ForceDetectChanges();
				}
			}
		}

		[Mapped]
		[DAS::Column("Expense")]
		public decimal Expense
		{
			get => _Expense;
			set
			{
				if (_Expense != value)
				{
					try
					{
						// Applies the same range test as Income, and throws before any event or
						// store.
						SqlDecimal.ConvertToPrecScale(new SqlDecimal((decimal)value), 19, 6);
					}
					catch (Exception inner)
					{
						throw new  HuxleyDataException(ExceptionCodes.PrecisionScaleValueError, inner);
					}

					SendPropertyChanging();
					_Expense = value;
					SendPropertyChanged("Expense");
					((IEntityServices)this).ForceDetectChanges();
				}
			}
		}

		[Mapped]
		[DAS::Column("Cost")]
		public decimal Cost
		{
			get => _Cost;
			set
			{
				if (_Cost != value)
				{
					try
					{
						// Applies the same range test; for example, 1234567890123.5m fits, with 13
						// digits before the point.
						SqlDecimal.ConvertToPrecScale(new SqlDecimal((decimal)value), 19, 6);
					}
					catch (Exception inner)
					{
						throw new  HuxleyDataException(ExceptionCodes.PrecisionScaleValueError, inner);
					}

					SendPropertyChanging();
					_Cost = value;
					SendPropertyChanged("Cost");
					((IEntityServices)this).ForceDetectChanges();
				}
			}
		}

		[Mapped]
		[DAS::Column("Income13Period")]
		public decimal Income13Period
		{
			get => _Income13Period;
			set
			{
				if (_Income13Period != value)
				{
					try
					{
						// Applies the same precision 19, scale 6 range test as the other amounts.
						SqlDecimal.ConvertToPrecScale(new SqlDecimal((decimal)value), 19, 6);
					}
					catch (Exception inner)
					{
						throw new  HuxleyDataException(ExceptionCodes.PrecisionScaleValueError, inner);
					}

					SendPropertyChanging();
					_Income13Period = value;
					SendPropertyChanged("Income13Period");
					((IEntityServices)this).ForceDetectChanges();
				}
			}
		}

		[Mapped]
		[DAS::Column("Expense13Period")]
		public decimal Expense13Period
		{
			get => _Expense13Period;
			set
			{
				if (_Expense13Period != value)
				{
					try
					{
						// The range test here matches the others, so a failure throws before the
						// field changes.
						SqlDecimal.ConvertToPrecScale(new SqlDecimal((decimal)value), 19, 6);
					}
					catch (Exception inner)
					{
						throw new  HuxleyDataException(ExceptionCodes.PrecisionScaleValueError, inner);
					}

					SendPropertyChanging();
					_Expense13Period = value;
					SendPropertyChanged("Expense13Period");
					((IEntityServices)this).ForceDetectChanges();
				}
			}
		}

		[Mapped]
		[DAS::Column("Cost13Period")]
		public decimal Cost13Period
		{
			get => _Cost13Period;
			set
			{
				if (_Cost13Period != value)
				{
					try
					{
						// Applies the same range test; PrecisionScaleValueError is the code used
						// for every amount in this class.
						SqlDecimal.ConvertToPrecScale(new SqlDecimal((decimal)value), 19, 6);
					}
					catch (Exception inner)
					{
						throw new  HuxleyDataException(ExceptionCodes.PrecisionScaleValueError, inner);
					}

					SendPropertyChanging();
					_Cost13Period = value;
					SendPropertyChanged("Cost13Period");
					((IEntityServices)this).ForceDetectChanges();
				}
			}
		}

		[Mapped]
		[DAS::Column("JobId")]
		public Int32 JobId
		{
			get => _JobId;
			set
			{
				if (_JobId != value)
				{
					SendPropertyChanging();
					_JobId = value;
					SendPropertyChanged("JobId");
					((IEntityServices)this).ForceDetectChanges();
				}
			}
		}

		[Mapped]
		public PFJob Job
		{
			get
			{
				// Each read loads the Job navigation through the EF Core loader when one is set;
				// otherwise it returns whatever is held.
				_LazyLoader?.Load(this, "Job");
				_LoadInvoker?.Invoke(_Job); 
				return _Job;
			}
			set
			{
				var oldRef = _Job;
				if (oldRef != value)
				{
					SendPropertyChanging();
					if (oldRef != null)
					{
						// The field is cleared before removal, so a nested call back with null
						// during Remove ends at the inequality check.
						_Job = null;
						oldRef.JobCache.Remove(this);
					}
					// The field is set before Add, so a nested call back with the same job does
					// nothing.
					this._Job = value;
					if (value != null)
					{
						value.JobCache.Add(this);
						// The key is written directly, so JobId raises no events of its own and
						// only "Job" is announced; with no job the key becomes 0.
						_JobId = ((IEntityServices)value).RealId;
					}
					else
					{
						_JobId = 0;
					}
					SendPropertyChanged("Job");
					((IEntityServices)this).ForceDetectChanges();
				}
			}
		}

		/// <summary>
		/// Reports the row key; the Job setter above reads the job's RealId through this same
		/// interface.
		/// </summary>
		int IEntityServices.RealId
		{
			get => _RecordID;
		}

		protected virtual void SendPropertyChanging()
		{
			if ((PropertyChanging != null))
			{
				PropertyChanging(this, emptyChangingEventArgs);
			}
		}
		protected virtual void SendPropertyChanged(String propertyName)
		{
			if ((PropertyChanged != null))
			{
				PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
			}
		}

		/// <summary>
		/// Each service is filled only if it is missing, so an existing one is never overwritten
		/// and its factory is skipped.
		/// </summary>
		void IEntityServices.SetServices(Func<ILazyLoader> lazyLoader, Func<ILoadInvoker> loadInvoker, Func<IForceDetectChanges> forceDetectChanges)
		{
			if(_LazyLoader == null)
			{
				_LazyLoader = lazyLoader.Invoke();
			}
			if(_LoadInvoker == null)
			{
				_LoadInvoker = loadInvoker.Invoke();
			}
#pragma warning disable 0169
			if(_ForceDetectChanges == null)
			{
				_ForceDetectChanges = forceDetectChanges.Invoke();
			}
#pragma warning restore 0169
		}

		/// <summary>
		/// After clearing, the class behaves as if built with the parameterless constructor until
		/// SetServices runs again.
		/// </summary>
		void IEntityServices.ClearServices()
		{
			_LazyLoader = null;
			_LoadInvoker = null;
#pragma warning disable 0169
			_ForceDetectChanges = null;
#pragma warning restore 0169
		}

		/// <summary>
		/// Every setter calls this after PropertyChanged; it does nothing while no service is set.
		/// </summary>
		void IEntityServices.ForceDetectChanges()
		{
#pragma warning disable 0169
			if(_ForceDetectChanges != null)
			{
				_ForceDetectChanges.ForceDetectChanges();
			}
#pragma warning restore 0169
		}
		/// <summary>
		/// Sets the key to 0 directly, with no notification and no change detection.
		/// </summary>
		void IEntityServices.ResetEntityId()
		{
			_RecordID = default(int);
		}
	}
}
