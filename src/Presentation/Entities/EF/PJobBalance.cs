/*
 * Maps one JobBalance row, a job id, an account id and two decimal balances, to a change-notifying
 * entity whose Account and Job references stay in step with those parents' JobBalance collections.
 * Every scalar setter takes one path: return if unchanged, check decimals against a 19-digit,
 * 6-decimal shape, raise PropertyChanging, store, raise PropertyChanged, then ask the injected
 * detector to run. Lazy loading and change detection come from services given to the proxy
 * constructor or SetServices and dropped by ClearServices. With no services set, getters just
 * return their fields and change detection is skipped.
 */
#pragma warning disable 1591

namespace VALNEVIK.Huxley.Presentation.Entities.EF
{
	/// <summary>
	/// Presentation entity mapped onto the JobBalance table
	/// </summary>
	[global::System.Serializable]
	[global::System.ComponentModel.DataAnnotations.Schema.Table("JobBalance")]
	public class PJobBalance : global::VALNEVIK.Huxley.Utilities.Context.IEFPresentationEntity
	{
		#region PJobBalance Fields
		/// <summary>
		/// Primary key, exposed through RealId and zeroed by ResetEntityId without raising any
		/// events.
		/// </summary>
		private int	 _RecordID;
		/// <summary>
		/// Concurrency row-version value; the setter compares array references, so a new array with
		/// the same bytes still counts as a change and raises events.
		/// </summary>
		private byte[]	 _ChangeCtr;
		/// <summary>
		/// Foreign key to the job; the Job setter overwrites it with the job's RealId, or 0 when
		/// the job is cleared, without raising a JobId event.
		/// </summary>
		private int	 _JobId;
		private int	 _AccountId;
		private decimal	 _OpeningBalance;
		private decimal	 _CurrentBalance;
		
		// references
		private PAccount _Account;
		/// <summary>
		/// Backing field for the Job navigation; like _Account it starts null and is filled either
		/// by the setter or by a lazy load on first read.
		/// </summary>
		private PJob _Job;
		#endregion
		
		#region PJobBalance Lazy Initialization
		/// <summary>
		/// Default Constructor
		/// </summary>
		public PJobBalance() 
		{
			_Account = null;
			_Job = null;
		}
		
		/// <summary>
		/// For Proxy Classes of the EF Code First Model
		/// </summary>
		public PJobBalance(global::Microsoft.EntityFrameworkCore.Infrastructure.ILazyLoader lazyLoader, global::VALNEVIK.Huxley.Utilities.Context.ILoadInvoker loadInvoker)
           : this()
		{
			// Services arrive up front on this path, and SetServices only fills services that are
			// still null, so these two are kept; _ForceDetectChanges stays null until SetServices
			// runs.
			_LazyLoader = lazyLoader;
			_LoadInvoker = loadInvoker;
		}
		#endregion
		
		#region PJobBalance Properties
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
				// Equal values return early, so reassigning the same key raises no events and
				// forces no change detection.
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
		/// Represents the OpeningBalance property
		/// </summary>
		[Mapped]
		[global::System.ComponentModel.DataAnnotations.Schema.Column("OpeningBalance")]
		public decimal OpeningBalance
		{
			get { return _OpeningBalance; }
			set
			{
				if(_OpeningBalance != value)
				{
					try
					{
						// Only checks that the value fits precision 19, scale 6; the converted
						// result is discarded, so the field keeps the exact value given. With 6 of
						// the 19 digits after the point, 13 remain before it, so
						// 10,000,000,000,000 (14 digits) fails here.
						System.Data.SqlTypes.SqlDecimal.ConvertToPrecScale(new System.Data.SqlTypes.SqlDecimal(value), 19, 6);
					}
					catch(System.Exception ex)
					{
						// The check runs before SendPropertyChanging, so when it fails, listeners
						// hear nothing and the stored balance is unchanged; the caller gets a
						// HuxleyDataException with the inner error attached.
						throw new VALNEVIK.Huxley.API.HuxleyDataException(VALNEVIK.Huxley.API.ExceptionCodes.Value_conversion_failure, ex);
					}
					SendPropertyChanging();
					_OpeningBalance = value;
					SendPropertyChanged("OpeningBalance");
					((global::VALNEVIK.Huxley.Utilities.Context.IEntityServices)this).ForceDetectChanges();
				}
			}
		}
		
		/// <summary>
		/// Represents the CurrentBalance property
		/// </summary>
		[Mapped]
		[global::System.ComponentModel.DataAnnotations.Schema.Column("CurrentBalance")]
		public decimal CurrentBalance
		{
			get { return _CurrentBalance; }
			set
			{
				if(_CurrentBalance != value)
				{
					try
					{
						// Same 19/6 fit check as OpeningBalance; a rejected value leaves
						// _CurrentBalance and all listeners untouched.
						System.Data.SqlTypes.SqlDecimal.ConvertToPrecScale(new System.Data.SqlTypes.SqlDecimal(value), 19, 6);
					}
					catch(System.Exception ex)
					{
						throw new VALNEVIK.Huxley.API.HuxleyDataException(VALNEVIK.Huxley.API.ExceptionCodes.Value_conversion_failure, ex);
					}
					SendPropertyChanging();
					_CurrentBalance = value;
					SendPropertyChanged("CurrentBalance");
					((global::VALNEVIK.Huxley.Utilities.Context.IEntityServices)this).ForceDetectChanges();
				}
			}
		}
		
		/// <summary>
		/// Represents the navigator which is mapped onto the association 'JobBalance.Account - Account.JobBalance (m:1)'
		/// </summary>
		[Mapped]
		public PAccount Account
		{
			get 
			{
				// Lets the lazy loader fill _Account if needed; with no loader attached this is
				// skipped and the field is returned as it stands, possibly null.
				_LazyLoader?.Load(this, "Account");
				_LoadInvoker?.Invoke(_Account);

				return _Account; 
			}
			set
			{
				var oldValue = _Account;
				// Compares references, not keys, so assigning a different PAccount instance runs
				// the full swap even if it has the same key.
				if(!ReferenceEquals(oldValue, value))
				{
					SendPropertyChanging();
					if(oldValue != null)
					{
						// existing -> set
						_Account = null;
						// The field is cleared before leaving the old account's collection, so if
						// that removal calls back into this setter, the reference check sees null
						// and stops instead of recursing.
						oldValue.JobBalance.Remove(this);
					}
				
					// set -> new
					_Account = value;
					if(value != null)
					{
						// Joining the new account's collection keeps both sides of the m:1 link in
						// step; _Account is already set, so a call back from the collection finds
						// nothing to change.
						value.JobBalance.Add(this);
						// The foreign key is written straight to the field from the account's
						// RealId, so no AccountId change event is raised for it.
						_AccountId = ((global::VALNEVIK.Huxley.Utilities.Context.IEntityServices)value).RealId;
					}
					else
					{
						// Clearing the navigation also resets the foreign key to 0.
						_AccountId = 0;
					}
					
					// done
					SendPropertyChanged("Account");
					((global::VALNEVIK.Huxley.Utilities.Context.IEntityServices)this).ForceDetectChanges();
				}
			}
		}

		
		/// <summary>
		/// Represents the navigator which is mapped onto the association 'JobBalance.Job - Job.JobBalance (m:1)'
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
						oldValue.JobBalance.Remove(this);
					}
				
					// set -> new
					_Job = value;
					if(value != null)
					{
						// Same two-sided swap as Account, here on the job's JobBalance collection,
						// with _JobId taken from the job's RealId.
						value.JobBalance.Add(this);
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
		/// One shared args instance with an empty name, so PropertyChanging handlers are never told
		/// which property is about to change.
		/// </summary>
		private static System.ComponentModel.PropertyChangingEventArgs emptyChangingEventArgs = new System.ComponentModel.PropertyChangingEventArgs(string.Empty);
		#endregion

		#region IEntity Properties

		/// <summary>
		/// Gives the raw _RecordID through the entity-services interface; this is the value the
		/// navigation setters in this document read from a parent to fill a foreign key.
		/// </summary>
		int global::VALNEVIK.Huxley.Utilities.Context.IEntityServices.RealId
		{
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
		/// Handlers are left out of serialization, like the PropertyChanging handlers.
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
				PropertyChanging(this, emptyChangingEventArgs);
			}
		}

		protected virtual void SendPropertyChanged(string propertyName)
		{
			// notify listeners
			if(PropertyChanged != null)
			{
				// Each call builds named args; after a navigation change only the navigation name
				// is sent, not the foreign key that changed with it.
				PropertyChanged(this, new global::System.ComponentModel.PropertyChangedEventArgs(propertyName));
			}
		}
		#endregion

		#region ICache Members
		
		/// <summary>
		/// Service fields are not serialized; after deserialization they stay null until
		/// SetServices runs, so getters skip loading and setters skip change detection.
		/// </summary>
		[global::System.NonSerialized]
		protected global::Microsoft.EntityFrameworkCore.Infrastructure.ILazyLoader _LazyLoader;

		[global::System.NonSerialized]
		protected global::VALNEVIK.Huxley.Utilities.Context.ILoadInvoker _LoadInvoker;

		[global::System.NonSerialized]
		protected global::VALNEVIK.Huxley.Utilities.Context.IForceDetectChanges _ForceDetectChanges;
		
		/// <summary>
		/// Fills only services that are still missing, and calls a factory only for those; loaders
		/// given to the proxy constructor are kept.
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
		/// Drops all three services; the entity then behaves as unattached until a later
		/// SetServices installs new ones.
		/// </summary>
		void global::VALNEVIK.Huxley.Utilities.Context.IEntityServices.ClearServices()
		{
			_LazyLoader = null;
			_LoadInvoker = null;
			_ForceDetectChanges = null;
		}
		
		/// <summary>
		/// Every setter ends here; with no detector attached, the call does nothing.
		/// </summary>
		void global::VALNEVIK.Huxley.Utilities.Context.IEntityServices.ForceDetectChanges()
		{
			if(_ForceDetectChanges != null)
				_ForceDetectChanges.ForceDetectChanges();
		}
		
		/// <summary>
		/// Writes the key field directly, so no change events are raised and no change detection is
		/// forced.
		/// </summary>
		void global::VALNEVIK.Huxley.Utilities.Context.IEntityServices.ResetEntityId()
		{
			_RecordID = 0 ;
		}
		#endregion
	}
}

#pragma warning restore 1591
