/*
 * Maps one row of the JobBalance table, holding opening and current balance amounts plus links to
 * a job and an account. Each setter acts only on a real change: it validates decimals, raises
 * PropertyChanging, stores the value, raises PropertyChanged and then calls the change-detection
 * service. The Job and Account setters keep both ends of each link in step through the parent's
 * JobBalance collection and copy the parent's RealId into the foreign key. Loader and
 * change-detection services come from the constructor or SetServices, and ClearServices removes
 * them.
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
	[DAS.Table("JobBalance")]
	public class PFJobBalance: IEFFlatPresentationEntity, INotifyPropertyChanging, INotifyPropertyChanged, IEntityServices
	{
		/// <summary>
		/// One shared instance with an empty property name serves every PropertyChanging call, so
		/// listeners learn that a change is coming but not which property.
		/// </summary>
		private static PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs(String.Empty);

		[field: NonSerialized]
		public event PropertyChangingEventHandler PropertyChanging;
		[field: NonSerialized]
		public event PropertyChangedEventHandler PropertyChanged;

		private int _RecordID;
		private byte[] _ChangeCtr;
		private decimal _OpeningBalance;
		private decimal _CurrentBalance;
		private Int32 _JobId;
		private Int32 _AccountId;
		/// <summary>
		/// These services are not serialized, so after deserialization they are null until
		/// SetServices fills them; every use below skips the call when null.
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
		private PFAccount _Account;
		public PFJobBalance()
		{
			_Job = null;
			_Account = null;
		}

		/// <summary>
		/// _ForceDetectChanges is left null here, so setters raise events only until SetServices
		/// supplies it.
		/// </summary>
		public PFJobBalance(ILazyLoader lazyLoader, ILoadInvoker loadInvoker): this()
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
				// The != operator on byte[] compares references, so a new array holding identical
				// bytes still counts as a change.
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
		[DAS::Column("OpeningBalance")]
		public decimal OpeningBalance
		{
			get => _OpeningBalance;
			set
			{
				if (_OpeningBalance != value)
				{
					// The converted result is discarded, so the call only checks that the value
					// fits a SQL decimal of precision 19 and scale 6, which allows at most 13
					// digits before the point: 12345678901234m has 14 and is rethrown as
					// HuxleyDataException. The check runs before any event, so a rejected value
					// leaves the field unchanged and notifies no listener.
					try
					{
						SqlDecimal.ConvertToPrecScale(new SqlDecimal((decimal)value), 19, 6);
					}
					catch (Exception inner)
					{
						throw new  HuxleyDataException(ExceptionCodes.PrecisionScaleValueError, inner);
					}

					SendPropertyChanging();
					_OpeningBalance = value;
					SendPropertyChanged("OpeningBalance");
					((IEntityServices)this).ForceDetectChanges();
				}
			}
		}

		[Mapped]
		[DAS::Column("CurrentBalance")]
		public decimal CurrentBalance
		{
			get => _CurrentBalance;
			set
			{
				if (_CurrentBalance != value)
				{
					try
					{
						SqlDecimal.ConvertToPrecScale(new SqlDecimal((decimal)value), 19, 6);
					}
					catch (Exception inner)
					{
						throw new  HuxleyDataException(ExceptionCodes.PrecisionScaleValueError, inner);
					}

					SendPropertyChanging();
					_CurrentBalance = value;
					SendPropertyChanged("CurrentBalance");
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
		[DAS::Column("AccountId")]
		public Int32 AccountId
		{
			get => _AccountId;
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

		[Mapped]
		public PFJob Job
		{
			get
			{
				// Each read asks the EF Core lazy loader for the Job navigation; without a loader
				// the field is returned as it is, possibly null.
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
						// The field is cleared before Remove, so a call back into this setter
						// during Remove finds no current job and stops at the inequality check
						// when given null.
						_Job = null;
						oldRef.JobBalance.Remove(this);
					}
					// The field is set before Add, so a call back with this same job is a no-op.
					this._Job = value;
					if (value != null)
					{
						value.JobBalance.Add(this);
						// The foreign key field is written directly rather than through JobId, so
						// only the Job notification is raised; unlinking sets it to 0.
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

		[Mapped]
		public PFAccount Account
		{
			get
			{
				_LazyLoader?.Load(this, "Account");
				_LoadInvoker?.Invoke(_Account); 
				return _Account;
			}
			set
			{
				var oldRef = _Account;
				if (oldRef != value)
				{
					// Follows the same unlink, relink and key-copy order as Job, using the
					// account's JobBalance collection and AccountId.
					SendPropertyChanging();
					if (oldRef != null)
					{
						_Account = null;
						oldRef.JobBalance.Remove(this);
					}
					this._Account = value;
					if (value != null)
					{
						value.JobBalance.Add(this);
						_AccountId = ((IEntityServices)value).RealId;
					}
					else
					{
						_AccountId = 0;
					}
					SendPropertyChanged("Account");
					((IEntityServices)this).ForceDetectChanges();
				}
			}
		}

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
		/// Fills only services that are still null, so those given to the constructor are kept and
		/// each factory runs only when its service is missing.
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

		void IEntityServices.ClearServices()
		{
			_LazyLoader = null;
			_LoadInvoker = null;
#pragma warning disable 0169
			_ForceDetectChanges = null;
#pragma warning restore 0169
		}

		/// <summary>
		/// Every setter calls this last, after PropertyChanged; with no service it does nothing.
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
		/// Zeroes the key field directly, raising no events and triggering no change detection.
		/// </summary>
		void IEntityServices.ResetEntityId()
		{
			_RecordID = default(int);
		}
	}
}
