/*
 * Maps one row of the JobBudget table, holding a budget amount plus links to a job and an account,
 * and raises PropertyChanging and PropertyChanged around every effective change. The Budget setter
 * rejects amounts that do not fit precision 19 and scale 6 before it changes anything. The Job and
 * Account setters move this row between the parents' JobBudget collections and write the parent's
 * RealId into JobId or AccountId. Every setter finishes by calling the injected change-detection
 * service when one is present.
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
	[DAS.Table("JobBudget")]
	public class PFJobBudget: IEFFlatPresentationEntity, INotifyPropertyChanging, INotifyPropertyChanged, IEntityServices
	{
		/// <summary>
		/// PropertyChanging always receives this shared empty-name instance, so it never identifies
		/// the property.
		/// </summary>
		private static PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs(String.Empty);

		[field: NonSerialized]
		public event PropertyChangingEventHandler PropertyChanging;
		[field: NonSerialized]
		public event PropertyChangedEventHandler PropertyChanged;

		private int _RecordID;
		private byte[] _ChangeCtr;
		private decimal _Budget;
		private Int32 _JobId;
		private Int32 _AccountId;
		/// <summary>
		/// These fields are not serialized; a deserialized instance has no loader or change
		/// detection until SetServices runs.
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
		public PFJobBudget()
		{
			_Job = null;
			_Account = null;
		}

		/// <summary>
		/// Only the loader and load invoker are taken here; change detection stays off until
		/// SetServices.
		/// </summary>
		public PFJobBudget(ILazyLoader lazyLoader, ILoadInvoker loadInvoker): this()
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
				// This is a reference comparison, so assigning a different array with equal
				// contents still raises both events.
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
		[DAS::Column("Budget")]
		public decimal Budget
		{
			get => _Budget;
			set
			{
				if (_Budget != value)
				{
					// This is used only as a range test: a value needing more than 13 integer
					// digits, such as 10000000000000m, cannot be converted and is rethrown as
					// HuxleyDataException before any event fires.
					try
					{
						SqlDecimal.ConvertToPrecScale(new SqlDecimal((decimal)value), 19, 6);
					}
					catch (Exception inner)
					{
						throw new  HuxleyDataException(ExceptionCodes.PrecisionScaleValueError, inner);
					}

					SendPropertyChanging();
					_Budget = value;
					SendPropertyChanged("Budget");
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
				// Each read triggers the loader for the Job navigation by name, then hands the
				// current field to the load invoker.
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
						// The field is nulled before leaving the old job's collection, so any call
						// back into this setter with null during Remove finds nothing to change.
						_Job = null;
						oldRef.JobBudget.Remove(this);
					}
					this._Job = value;
					if (value != null)
					{
						// The field already holds the new job here, so a call back from Add with
						// the same job passes the inequality check as a no-op.
						value.JobBudget.Add(this);
						// The key is copied straight into the field, so JobId raises no events of
						// its own; a null job leaves the key at 0.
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
					// Mirrors the Job setter, using the account's JobBudget collection and
					// AccountId.
					SendPropertyChanging();
					if (oldRef != null)
					{
						_Account = null;
						oldRef.JobBudget.Remove(this);
					}
					this._Account = value;
					if (value != null)
					{
						value.JobBudget.Add(this);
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
		/// Services already present, such as those given to the constructor, are never replaced,
		/// and their factories are not invoked.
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
		/// Afterwards navigation reads no longer load anything and setters no longer trigger change
		/// detection.
		/// </summary>
		void IEntityServices.ClearServices()
		{
			_LazyLoader = null;
			_LoadInvoker = null;
#pragma warning disable 0169
			_ForceDetectChanges = null;
#pragma warning restore 0169
		}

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
		/// The key is reset without events or change detection.
		/// </summary>
		void IEntityServices.ResetEntityId()
		{
			_RecordID = default(int);
		}
	}
}
