/*
 * Maps one JobCache row to a change-notifying entity holding a job id and six decimal totals,
 * three plain ones and three marked 13Period, each checked to fit 19 digits with 6 decimals before
 * it is stored. Unlike the collection-based links in the JobBalance and JobBudget entities, the
 * single Job reference here pairs with one JobCache reference on PJob, so the Job setter assigns
 * that reference directly on both the old and the new job. Every setter, scalar or navigation,
 * follows the same order: skip if unchanged, raise PropertyChanging, store, raise PropertyChanged,
 * then force change detection when a detector is attached. Services for lazy loading and change
 * detection are injected by the proxy constructor or SetServices and dropped by ClearServices.
 */
#pragma warning disable 1591

namespace VALNEVIK.Huxley.Presentation.Entities.EF
{
	/// <summary>
	/// Presentation entity mapped onto the JobCache table
	/// </summary>
	[global::System.Serializable]
	[global::System.ComponentModel.DataAnnotations.Schema.Table("JobCache")]
	public class PJobCache : global::VALNEVIK.Huxley.Utilities.Context.IEFPresentationEntity
	{
		#region PJobCache Fields
		/// <summary>
		/// Primary key; RealId returns it and ResetEntityId zeroes it without events.
		/// </summary>
		private int	 _RecordID;
		/// <summary>
		/// Row-version value; the setter tests reference inequality, so any new array instance
		/// counts as a change.
		/// </summary>
		private byte[]	 _ChangeCtr;
		/// <summary>
		/// Foreign key set by the Job setter from the job's RealId, or 0 on clear, written directly
		/// without a JobId event.
		/// </summary>
		private int	 _JobId;
		/// <summary>
		/// All six decimal fields pass the same 19/6 fit check in their setters before they are
		/// stored.
		/// </summary>
		private decimal	 _Income;
		private decimal	 _Expense;
		private decimal	 _Cost;
		private decimal	 _Income13Period;
		private decimal	 _Expense13Period;
		private decimal	 _Cost13Period;
		
		// references
		private PJob _Job;
		#endregion
		
		#region PJobCache Lazy Initialization
		/// <summary>
		/// Default Constructor
		/// </summary>
		public PJobCache() 
		{
			_Job = null;
		}
		
		/// <summary>
		/// For Proxy Classes of the EF Code First Model
		/// </summary>
		public PJobCache(global::Microsoft.EntityFrameworkCore.Infrastructure.ILazyLoader lazyLoader, global::VALNEVIK.Huxley.Utilities.Context.ILoadInvoker loadInvoker)
           : this()
		{
			// Injected services are kept by SetServices, which only fills nulls; the change
			// detector still has to come from SetServices.
			_LazyLoader = lazyLoader;
			_LoadInvoker = loadInvoker;
		}
		#endregion
		
		#region PJobCache Properties
		/// <summary>
		/// Represents the RecordID property
		/// </summary>
		[global::System.ComponentModel.DataAnnotations.Key]
		[global::System.ComponentModel.DataAnnotations.Schema.Column("RecordID")]
		[Mapped]
		public int RecordID
		{
			get { return _RecordID; }
			set
			{
				// Unchanged values return at once, without events or detection.
				if(_RecordID != value)
				{
					SendPropertyChanging();
					_RecordID = value;
					SendPropertyChanged("RecordID");
					((global::VALNEVIK.Huxley.Utilities.Context.IEntityServices)this).ForceDetectChanges();
				}
			}
		}
		
		/// <summary>
		/// Represents the ChangeCtr property
		/// </summary>
		[global::System.ComponentModel.DataAnnotations.Timestamp]
		[Mapped]
		[global::System.ComponentModel.DataAnnotations.Schema.Column("ChangeCtr")]
		public byte[] ChangeCtr
		{
			get { return _ChangeCtr; }
			set
			{
				if(_ChangeCtr != value)
				{
					SendPropertyChanging();
					_ChangeCtr = value;
					SendPropertyChanged("ChangeCtr");
					((global::VALNEVIK.Huxley.Utilities.Context.IEntityServices)this).ForceDetectChanges();
				}
			}
		}
		
		/// <summary>
		/// Represents the JobId property
		/// </summary>
		[Mapped]
		[global::System.ComponentModel.DataAnnotations.Schema.Column("JobId")]
		public int JobId
		{
			get { return _JobId; }
			set
			{
				if(_JobId != value)
				{
					SendPropertyChanging();
					_JobId = value;
					SendPropertyChanged("JobId");
					((global::VALNEVIK.Huxley.Utilities.Context.IEntityServices)this).ForceDetectChanges();
				}
			}
		}
		
		/// <summary>
		/// Represents the Income property
		/// </summary>
		[Mapped]
		[global::System.ComponentModel.DataAnnotations.Schema.Column("Income")]
		public decimal Income
		{
			get { return _Income; }
			set
			{
				if(_Income != value)
				{
					try
					{
						// Confirms the value fits precision 19 with scale 6, leaving at most 13
						// integer digits; the converted result is unused, so the field stores the
						// value exactly as given.
						System.Data.SqlTypes.SqlDecimal.ConvertToPrecScale(new System.Data.SqlTypes.SqlDecimal(value), 19, 6);
					}
					catch(System.Exception ex)
					{
						// Because the check precedes SendPropertyChanging, a value such as
						// 10,000,000,000,000 (14 integer digits) raises this exception with no
						// event fired and _Income untouched.
						throw new VALNEVIK.Huxley.API.HuxleyDataException(VALNEVIK.Huxley.API.ExceptionCodes.Value_conversion_failure, ex);
					}
					SendPropertyChanging();
					_Income = value;
					SendPropertyChanged("Income");
					((global::VALNEVIK.Huxley.Utilities.Context.IEntityServices)this).ForceDetectChanges();
				}
			}
		}
		
		/// <summary>
		/// Represents the Expense property
		/// </summary>
		[Mapped]
		[global::System.ComponentModel.DataAnnotations.Schema.Column("Expense")]
		public decimal Expense
		{
			get { return _Expense; }
			set
			{
				if(_Expense != value)
				{
					try
					{
						// Same fit check as Income; failure leaves _Expense and listeners
						// untouched.
						System.Data.SqlTypes.SqlDecimal.ConvertToPrecScale(new System.Data.SqlTypes.SqlDecimal(value), 19, 6);
					}
					catch(System.Exception ex)
					{
						throw new VALNEVIK.Huxley.API.HuxleyDataException(VALNEVIK.Huxley.API.ExceptionCodes.Value_conversion_failure, ex);
					}
					SendPropertyChanging();
					_Expense = value;
					SendPropertyChanged("Expense");
					((global::VALNEVIK.Huxley.Utilities.Context.IEntityServices)this).ForceDetectChanges();
				}
			}
		}
		
		/// <summary>
		/// Represents the Cost property
		/// </summary>
		[Mapped]
		[global::System.ComponentModel.DataAnnotations.Schema.Column("Cost")]
		public decimal Cost
		{
			get { return _Cost; }
			set
			{
				if(_Cost != value)
				{
					try
					{
						// Same 19/6 check for Cost.
						System.Data.SqlTypes.SqlDecimal.ConvertToPrecScale(new System.Data.SqlTypes.SqlDecimal(value), 19, 6);
					}
					catch(System.Exception ex)
					{
						throw new VALNEVIK.Huxley.API.HuxleyDataException(VALNEVIK.Huxley.API.ExceptionCodes.Value_conversion_failure, ex);
					}
					SendPropertyChanging();
					_Cost = value;
					SendPropertyChanged("Cost");
					((global::VALNEVIK.Huxley.Utilities.Context.IEntityServices)this).ForceDetectChanges();
				}
			}
		}
		
		/// <summary>
		/// Represents the Income13Period property
		/// </summary>
		[Mapped]
		[global::System.ComponentModel.DataAnnotations.Schema.Column("Income13Period")]
		public decimal Income13Period
		{
			get { return _Income13Period; }
			set
			{
				if(_Income13Period != value)
				{
					try
					{
						// Same 19/6 check; the 13Period totals are validated exactly like the
						// plain ones.
						System.Data.SqlTypes.SqlDecimal.ConvertToPrecScale(new System.Data.SqlTypes.SqlDecimal(value), 19, 6);
					}
					catch(System.Exception ex)
					{
						throw new VALNEVIK.Huxley.API.HuxleyDataException(VALNEVIK.Huxley.API.ExceptionCodes.Value_conversion_failure, ex);
					}
					SendPropertyChanging();
					_Income13Period = value;
					SendPropertyChanged("Income13Period");
					((global::VALNEVIK.Huxley.Utilities.Context.IEntityServices)this).ForceDetectChanges();
				}
			}
		}
		
		/// <summary>
		/// Represents the Expense13Period property
		/// </summary>
		[Mapped]
		[global::System.ComponentModel.DataAnnotations.Schema.Column("Expense13Period")]
		public decimal Expense13Period
		{
			get { return _Expense13Period; }
			set
			{
				if(_Expense13Period != value)
				{
					try
					{
						// Same check as Income13Period, applied to the expense total.
						System.Data.SqlTypes.SqlDecimal.ConvertToPrecScale(new System.Data.SqlTypes.SqlDecimal(value), 19, 6);
					}
					catch(System.Exception ex)
					{
						throw new VALNEVIK.Huxley.API.HuxleyDataException(VALNEVIK.Huxley.API.ExceptionCodes.Value_conversion_failure, ex);
					}
					SendPropertyChanging();
					_Expense13Period = value;
					SendPropertyChanged("Expense13Period");
					((global::VALNEVIK.Huxley.Utilities.Context.IEntityServices)this).ForceDetectChanges();
				}
			}
		}
		
		/// <summary>
		/// Represents the Cost13Period property
		/// </summary>
		[Mapped]
		[global::System.ComponentModel.DataAnnotations.Schema.Column("Cost13Period")]
		public decimal Cost13Period
		{
			get { return _Cost13Period; }
			set
			{
				if(_Cost13Period != value)
				{
					try
					{
						// Last of the six identical checks; on failure _Cost13Period keeps its old
						// value.
						System.Data.SqlTypes.SqlDecimal.ConvertToPrecScale(new System.Data.SqlTypes.SqlDecimal(value), 19, 6);
					}
					catch(System.Exception ex)
					{
						throw new VALNEVIK.Huxley.API.HuxleyDataException(VALNEVIK.Huxley.API.ExceptionCodes.Value_conversion_failure, ex);
					}
					SendPropertyChanging();
					_Cost13Period = value;
					SendPropertyChanged("Cost13Period");
					((global::VALNEVIK.Huxley.Utilities.Context.IEntityServices)this).ForceDetectChanges();
				}
			}
		}
		
		/// <summary>
		/// Represents the navigator which is mapped onto the association 'JobCache.Job - Job.JobCache (m:1)'
		/// </summary>
		[Mapped]
		public PJob Job
		{
			get 
			{
				// Loads the job on first read when a lazy loader is attached; otherwise the cached
				// field is returned, possibly null.
				_LazyLoader?.Load(this, "Job");
				// The invoker, if present, receives the job after the load step and before it is
				// returned.
				_LoadInvoker?.Invoke(_Job);

				return _Job; 
			}
			set
			{
				var oldValue = _Job;
				// Only a different instance, or a change to or from null, starts the swap.
				if(!ReferenceEquals(oldValue, value))
				{
					SendPropertyChanging();
					if(oldValue != null)
					{
						// existing -> set
						_Job = null;
						// _Job is nulled first so that, if the old job's JobCache setter calls
						// back into this one, the reference check sees null and returns; this
						// detaches the old job's single reference to this cache.
						oldValue.JobCache = null;
					}
				
					// set -> new
					_Job = value;
					if(value != null)
					{
						// Points the new job's one JobCache reference at this entity; _Job is
						// already assigned, so a call back into this setter finds no change.
						value.JobCache = this;
						// Foreign key copied from the job's RealId and written straight to the
						// field.
						_JobId = ((global::VALNEVIK.Huxley.Utilities.Context.IEntityServices)value).RealId;
					}
					else
					{
						// Clearing the job also resets the foreign key to 0.
						_JobId = 0;
					}
					
					// done
					SendPropertyChanged("Job");
					((global::VALNEVIK.Huxley.Utilities.Context.IEntityServices)this).ForceDetectChanges();
				}
			}
		}

		/// <summary>
		/// A single shared args object with an empty property name serves every PropertyChanging
		/// call.
		/// </summary>
		private static System.ComponentModel.PropertyChangingEventArgs emptyChangingEventArgs = new System.ComponentModel.PropertyChangingEventArgs(string.Empty);
		#endregion

		#region IEntity Properties

		int global::VALNEVIK.Huxley.Utilities.Context.IEntityServices.RealId
		{
			// Raw key value, read without the RecordID property or its events.
			get { return _RecordID; }
		}
		#endregion
		
		#region INotifyPropertyChanging/INotifyPropertyChanged
		
		/// <summary>
		/// Event which is raised when a property value is about to change
		/// </summary>
		[field: global::System.NonSerialized]
		public event global::System.ComponentModel.PropertyChangingEventHandler PropertyChanging;

		/// <summary>
		/// Handlers are excluded from serialization, as are the PropertyChanging handlers.
		/// </summary>
		[field: global::System.NonSerialized]
		public event global::System.ComponentModel.PropertyChangedEventHandler PropertyChanged;
		
		/// <summary>
		/// Sends the PropertyChanging event if the event is subscribed
		/// </summary>
		protected virtual void SendPropertyChanging()
		{
			// notify listeners
			if(PropertyChanging!=null)
			{
				// Always sent with the shared nameless args, so handlers cannot tell which
				// property is about to change.
				PropertyChanging(this, emptyChangingEventArgs);
			}
		}

		protected virtual void SendPropertyChanged(string propertyName)
		{
			// notify listeners
			if(PropertyChanged != null)
			{
				// Only the named property is reported; a Job change reports "Job", not the JobId
				// that changed with it.
				PropertyChanged(this, new global::System.ComponentModel.PropertyChangedEventArgs(propertyName));
			}
		}
		#endregion

		#region ICache Members
		
		/// <summary>
		/// Not serialized; after deserialization these are null, so navigation getters return bare
		/// fields and setters skip detection until SetServices runs.
		/// </summary>
		[global::System.NonSerialized]
		protected global::Microsoft.EntityFrameworkCore.Infrastructure.ILazyLoader _LazyLoader;

		[global::System.NonSerialized]
		protected global::VALNEVIK.Huxley.Utilities.Context.ILoadInvoker _LoadInvoker;

		[global::System.NonSerialized]
		protected global::VALNEVIK.Huxley.Utilities.Context.IForceDetectChanges _ForceDetectChanges;
		
		/// <summary>
		/// Calls each factory only when its service is still null, so services already present,
		/// such as those from the proxy constructor, are kept.
		/// </summary>
		void global::VALNEVIK.Huxley.Utilities.Context.IEntityServices.SetServices(
			global::System.Func<global::Microsoft.EntityFrameworkCore.Infrastructure.ILazyLoader> lazyLoader,
			global::System.Func<global::VALNEVIK.Huxley.Utilities.Context.ILoadInvoker> loadInvoker,
			global::System.Func<global::VALNEVIK.Huxley.Utilities.Context.IForceDetectChanges> forceDetectChanges)
		{
			if(_LazyLoader == null)
				_LazyLoader = lazyLoader();
			if(_LoadInvoker == null)
				_LoadInvoker = loadInvoker();
			if(_ForceDetectChanges == null)
				_ForceDetectChanges = forceDetectChanges();
		}
		
		/// <summary>
		/// Clears all three services together; a later SetServices can attach new ones.
		/// </summary>
		void global::VALNEVIK.Huxley.Utilities.Context.IEntityServices.ClearServices()
		{
			_LazyLoader = null;
			_LoadInvoker = null;
			_ForceDetectChanges = null;
		}
		
		void global::VALNEVIK.Huxley.Utilities.Context.IEntityServices.ForceDetectChanges()
		{
			// Every setter routes here; with no detector attached the call does nothing.
			if(_ForceDetectChanges != null)
				_ForceDetectChanges.ForceDetectChanges();
		}
		
		void global::VALNEVIK.Huxley.Utilities.Context.IEntityServices.ResetEntityId()
		{
			// Resets the key directly, bypassing the RecordID setter, so no events fire and no
			// detection is forced.
			_RecordID = 0 ;
		}
		#endregion
	}
}

#pragma warning restore 1591
