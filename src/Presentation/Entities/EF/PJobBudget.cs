/*
 * Maps one JobBudget row, a job id, an account id and one decimal budget, to a change-notifying
 * entity linked many-to-one to PAccount and PJob. Setters skip unchanged values, check the budget
 * fits 19 digits with 6 decimals, and wrap the store between PropertyChanging and PropertyChanged,
 * followed by a forced change-detection call. The Account and Job setters remove this entity from
 * the old parent's JobBudget collection, add it to the new one, and copy that parent's RealId into
 * the foreign key, or 0 when cleared. Lazy loading and change detection depend on services from
 * the proxy constructor or SetServices; without them, navigation getters just return the cached
 * field.
 */
#pragma warning disable 1591

namespace VALNEVIK.Huxley.Presentation.Entities.EF
{
	/// <summary>
	/// Presentation entity mapped onto the JobBudget table
	/// </summary>
	[global::System.Serializable]
	[global::System.ComponentModel.DataAnnotations.Schema.Table("JobBudget")]
	public class PJobBudget : global::VALNEVIK.Huxley.Utilities.Context.IEFPresentationEntity
	{
		#region PJobBudget Fields
		/// <summary>
		/// Primary key, returned by RealId; ResetEntityId zeroes it silently.
		/// </summary>
		private int	 _RecordID;
		/// <summary>
		/// Timestamp column; the setter's inequality test compares array references, not contents.
		/// </summary>
		private byte[]	 _ChangeCtr;
		private int	 _JobId;
		/// <summary>
		/// Foreign key kept in step by the Account setter, which writes the field directly and so
		/// raises no AccountId event.
		/// </summary>
		private int	 _AccountId;
		private decimal	 _Budget;
		
		// references
		private PAccount _Account;
		private PJob _Job;
		#endregion
		
		#region PJobBudget Lazy Initialization
		/// <summary>
		/// Default Constructor
		/// </summary>
		public PJobBudget() 
		{
			_Account = null;
			_Job = null;
		}
		
		/// <summary>
		/// For Proxy Classes of the EF Code First Model
		/// </summary>
		public PJobBudget(global::Microsoft.EntityFrameworkCore.Infrastructure.ILazyLoader lazyLoader, global::VALNEVIK.Huxley.Utilities.Context.ILoadInvoker loadInvoker)
           : this()
		{
			// ForceDetectChanges is not set here; setters skip change detection until SetServices
			// supplies it.
			_LazyLoader = lazyLoader;
			_LoadInvoker = loadInvoker;
		}
		#endregion
		
		#region PJobBudget Properties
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
				// No events and no detection when the same value is assigned again.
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
		/// Represents the AccountId property
		/// </summary>
		[Mapped]
		[global::System.ComponentModel.DataAnnotations.Schema.Column("AccountId")]
		public int AccountId
		{
			get { return _AccountId; }
			set
			{
				if(_AccountId != value)
				{
					SendPropertyChanging();
					_AccountId = value;
					SendPropertyChanged("AccountId");
					((global::VALNEVIK.Huxley.Utilities.Context.IEntityServices)this).ForceDetectChanges();
				}
			}
		}
		
		/// <summary>
		/// Represents the Budget property
		/// </summary>
		[Mapped]
		[global::System.ComponentModel.DataAnnotations.Schema.Column("Budget")]
		public decimal Budget
		{
			get { return _Budget; }
			set
			{
				if(_Budget != value)
				{
					try
					{
						// The value must fit precision 19, scale 6, which leaves 13 digits before
						// the point; the converted copy is discarded and the original value is
						// stored.
						System.Data.SqlTypes.SqlDecimal.ConvertToPrecScale(new System.Data.SqlTypes.SqlDecimal(value), 19, 6);
					}
					catch(System.Exception ex)
					{
						// The failure surfaces before any event is raised, so _Budget and
						// listeners are left as they were.
						throw new VALNEVIK.Huxley.API.HuxleyDataException(VALNEVIK.Huxley.API.ExceptionCodes.Value_conversion_failure, ex);
					}
					SendPropertyChanging();
					_Budget = value;
					SendPropertyChanged("Budget");
					((global::VALNEVIK.Huxley.Utilities.Context.IEntityServices)this).ForceDetectChanges();
				}
			}
		}
		
		/// <summary>
		/// Represents the navigator which is mapped onto the association 'JobBudget.Account - Account.JobBudget (m:1)'
		/// </summary>
		[Mapped]
		public PAccount Account
		{
			get 
			{
				// Loads the account on first read when a lazy loader is attached; otherwise the
				// cached field is returned unchanged.
				_LazyLoader?.Load(this, "Account");
				_LoadInvoker?.Invoke(_Account);

				return _Account; 
			}
			set
			{
				var oldValue = _Account;
				// Reference comparison, so only a different instance, or null, triggers the swap.
				if(!ReferenceEquals(oldValue, value))
				{
					SendPropertyChanging();
					if(oldValue != null)
					{
						// existing -> set
						_Account = null;
						// Nulling _Account first means a call back into this setter from the
						// collection removal hits the reference check and returns.
						oldValue.JobBudget.Remove(this);
					}
				
					// set -> new
					_Account = value;
					if(value != null)
					{
						// Added to the new account's JobBudget collection after _Account is set,
						// so a call back from the collection sees no change.
						value.JobBudget.Add(this);
						// Foreign key taken from the new account's RealId.
						_AccountId = ((global::VALNEVIK.Huxley.Utilities.Context.IEntityServices)value).RealId;
					}
					else
					{
						// With no account, the foreign key falls back to 0.
						_AccountId = 0;
					}
					
					// done
					SendPropertyChanged("Account");
					((global::VALNEVIK.Huxley.Utilities.Context.IEntityServices)this).ForceDetectChanges();
				}
			}
		}

		
		/// <summary>
		/// Represents the navigator which is mapped onto the association 'JobBudget.Job - Job.JobBudget (m:1)'
		/// </summary>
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
				var oldValue = _Job;
				if(!ReferenceEquals(oldValue, value))
				{
					SendPropertyChanging();
					if(oldValue != null)
					{
						// existing -> set
						_Job = null;
						oldValue.JobBudget.Remove(this);
					}
				
					// set -> new
					_Job = value;
					if(value != null)
					{
						// Mirrors the Account swap on the job side: join the job's JobBudget
						// collection, then copy its RealId into _JobId.
						value.JobBudget.Add(this);
						_JobId = ((global::VALNEVIK.Huxley.Utilities.Context.IEntityServices)value).RealId;
					}
					else
					{
						_JobId = 0;
					}
					
					// done
					SendPropertyChanged("Job");
					((global::VALNEVIK.Huxley.Utilities.Context.IEntityServices)this).ForceDetectChanges();
				}
			}
		}

		/// <summary>
		/// Shared, nameless args for every PropertyChanging call, so handlers cannot tell which
		/// property is changing.
		/// </summary>
		private static System.ComponentModel.PropertyChangingEventArgs emptyChangingEventArgs = new System.ComponentModel.PropertyChangingEventArgs(string.Empty);
		#endregion

		#region IEntity Properties

		int global::VALNEVIK.Huxley.Utilities.Context.IEntityServices.RealId
		{
			// Exposes the raw key without going through the RecordID property.
			get { return _RecordID; }
		}
		#endregion
		
		#region INotifyPropertyChanging/INotifyPropertyChanged
		
		/// <summary>
		/// Event which is raised when a property value is about to change
		/// </summary>
		[field: global::System.NonSerialized]
		public event global::System.ComponentModel.PropertyChangingEventHandler PropertyChanging;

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
				PropertyChanging(this, emptyChangingEventArgs);
			}
		}

		protected virtual void SendPropertyChanged(string propertyName)
		{
			// notify listeners
			if(PropertyChanged != null)
			{
				// Named args are built per call, so PropertyChanged handlers learn which property
				// changed.
				PropertyChanged(this, new global::System.ComponentModel.PropertyChangedEventArgs(propertyName));
			}
		}
		#endregion

		#region ICache Members
		
		/// <summary>
		/// Not serialized; a deserialized copy needs SetServices before it can lazy-load or force
		/// change detection.
		/// </summary>
		[global::System.NonSerialized]
		protected global::Microsoft.EntityFrameworkCore.Infrastructure.ILazyLoader _LazyLoader;

		[global::System.NonSerialized]
		protected global::VALNEVIK.Huxley.Utilities.Context.ILoadInvoker _LoadInvoker;

		[global::System.NonSerialized]
		protected global::VALNEVIK.Huxley.Utilities.Context.IForceDetectChanges _ForceDetectChanges;
		
		/// <summary>
		/// Each factory runs only when its field is still null, so services already present are
		/// kept as they are.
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
		/// After this, getters no longer load and setters no longer force detection.
		/// </summary>
		void global::VALNEVIK.Huxley.Utilities.Context.IEntityServices.ClearServices()
		{
			_LazyLoader = null;
			_LoadInvoker = null;
			_ForceDetectChanges = null;
		}
		
		void global::VALNEVIK.Huxley.Utilities.Context.IEntityServices.ForceDetectChanges()
		{
			// No-op when no detector has been supplied.
			if(_ForceDetectChanges != null)
				_ForceDetectChanges.ForceDetectChanges();
		}
		
		void global::VALNEVIK.Huxley.Utilities.Context.IEntityServices.ResetEntityId()
		{
			// Bypasses the RecordID setter, so no events and no detection.
			_RecordID = 0 ;
		}
		#endregion
	}
}

#pragma warning restore 1591
