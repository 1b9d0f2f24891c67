/*
 * Holds one row of the BusinessEventLineTemplate table as an Entity Framework Core entity that
 * change-tracks itself. Every scalar setter skips unchanged values, validates where needed, raises
 * PropertyChanging, stores the field, raises PropertyChanged, then asks the injected
 * change-detection service to run. The Account, Job and TaxCode setters keep three things in step:
 * the reference, the related entity's BusinessEventLineTemplate collection, and the matching
 * foreign-key field. The lazy loader, load invoker and change-detection service come from the
 * second constructor or SetServices, and ClearServices drops them.
 */
namespace VALNEVIK.Huxley.Presentation.Entities.EF
{
	[System.ComponentModel.DataAnnotations.Schema.TableAttribute("BusinessEventLineTemplate")]
	[global::System.Serializable]
	public class PBusinessEventLineTemplate : VALNEVIK.Huxley.Utilities.Context.IEFPresentationEntity, VALNEVIK.Huxley.Utilities.Context.IEntity, System.ComponentModel.INotifyPropertyChanging, System.ComponentModel.INotifyPropertyChanged, VALNEVIK.Huxley.Utilities.Context.IEntityServices
	{
		/// <summary>
		/// Static, so one list is shared by every instance.
		/// </summary>
		[System.NonSerialized]
		public static System.Collections.Generic.IEnumerable<int> PBusinessEventLineTemplate_TypeIds = new System.Collections.Generic.List<int>(){ 1, 2, 3, 4, 5, 6, 7, 8, 9, 10, 11, 13, 14, 15, 16, 17, 18, 19, 20, 21, 22, 23, 24, 25, 26, 27, 28, 29, 30, 31, 32 };
		/// <summary>
		/// Protected, as is _Type, so derived classes can assign them without going through the
		/// property setters.
		/// </summary>
		protected int _RecordID;
		byte[] _ChangeCtr;
		protected int _Type;
		System.Nullable<int> _AccountId;
		System.Nullable<decimal> _Amount;
		System.Nullable<decimal> _AmountForeign;
		System.Nullable<int> _JobId;
		string _Description;
		System.Nullable<int> _TaxCodeId;
		System.Nullable<int> _SessionId;
		System.Nullable<int> _ForeignCurrencyId;
		System.Nullable<System.DateTime> _Date;
		int _LineNumber;
		VALNEVIK.Huxley.Presentation.Entities.EF.PAccount _Account;
		VALNEVIK.Huxley.Presentation.Entities.EF.PJob _Job;
		VALNEVIK.Huxley.Presentation.Entities.EF.PTaxCode _TaxCode;
		/// <summary>
		/// The three service fields are marked NonSerialized, so a deserialized copy has none of
		/// them until SetServices runs, and every call through them is null-conditional.
		/// </summary>
		[System.NonSerialized]
		protected Microsoft.EntityFrameworkCore.Infrastructure.ILazyLoader _LazyLoader;
		[System.NonSerialized]
		protected VALNEVIK.Huxley.Utilities.Context.ILoadInvoker _LoadInvoker;
		[System.NonSerialized]
		protected VALNEVIK.Huxley.Utilities.Context.IForceDetectChanges _ForceDetectChanges;

		/// <summary>
		/// Sets the discriminator to 1, the only value the Type setter will accept afterwards.
		/// </summary>
		public PBusinessEventLineTemplate()
		{
			this._Account = null;
			this._Job = null;
			this._TaxCode = null;
			this._Type = 1;
		}
		
		/// <summary>
		/// Chains to the parameterless constructor first so the defaults, including the
		/// discriminator, are set before the services are stored; change detection is not passed
		/// here and must come from SetServices.
		/// </summary>
		public PBusinessEventLineTemplate(Microsoft.EntityFrameworkCore.Infrastructure.ILazyLoader lazyLoader, VALNEVIK.Huxley.Utilities.Context.ILoadInvoker loadInvoker) : this()
		{
			this._LazyLoader = lazyLoader;
			this._LoadInvoker = loadInvoker;
		}

		/// <summary>
		/// Key column; ResetEntityId writes the field directly, which skips both notifications and
		/// change detection.
		/// </summary>
		[System.ComponentModel.DataAnnotations.Key]
		[System.ComponentModel.DataAnnotations.Schema.ColumnAttribute("RecordID")]
		[Mapped]
		public int RecordID
		{
			get 
			{
				return this._RecordID;
			}
			set
			{
				if(this._RecordID != value)
				{
					this.SendPropertyChanging();
					this._RecordID = value;
					this.SendPropertyChanged("RecordID");
					((VALNEVIK.Huxley.Utilities.Context.IEntityServices)this).ForceDetectChanges();
				}
			}
		}

		/// <summary>
		/// Concurrency token. The setter compares arrays by reference, so assigning a new array
		/// with the same bytes still counts as a change and raises notifications.
		/// </summary>
		[System.ComponentModel.DataAnnotations.Timestamp]
		[System.ComponentModel.DataAnnotations.Schema.ColumnAttribute("ChangeCtr")]
		[Mapped]
		public byte[] ChangeCtr
		{
			get 
			{
				return this._ChangeCtr;
			}
			set
			{
				if(this._ChangeCtr != value)
				{
					this.SendPropertyChanging();
					this._ChangeCtr = value;
					this.SendPropertyChanged("ChangeCtr");
					((VALNEVIK.Huxley.Utilities.Context.IEntityServices)this).ForceDetectChanges();
				}
			}
		}
		/// <summary>
		/// The discriminator is fixed: assigning the current value does nothing, and any other
		/// value throws instead of being stored.
		/// </summary>
		[System.ComponentModel.DataAnnotations.Schema.ColumnAttribute("Type")]
		[Mapped]
		public int Type
		{
			get 
			{
				return this._Type;
			}
			set
			{
				if(this._Type != value)
				{
					throw new VALNEVIK.Huxley.API.HuxleyDataException(VALNEVIK.Huxley.API.ExceptionCodes.ERR_HUXLEY_BASE_DISCRIMINATED_VALUE_CONFLICT, "Invalid Discriminator Value", new object[]{ value });
				}
			}
		}
		[System.ComponentModel.DataAnnotations.Schema.ColumnAttribute("AccountId")]
		[Mapped]
		public System.Nullable<int> AccountId
		{
			get 
			{
				return this._AccountId;
			}
			set
			{
				if(this._AccountId != value)
				{
					this.SendPropertyChanging();
					this._AccountId = value;
					this.SendPropertyChanged("AccountId");
					((VALNEVIK.Huxley.Utilities.Context.IEntityServices)this).ForceDetectChanges();
				}
			}
		}
		[System.ComponentModel.DataAnnotations.Schema.ColumnAttribute("Amount")]
		[Mapped]
		public System.Nullable<decimal> Amount
		{
			get 
			{
				return this._Amount;
			}
			set
			{
				// All validation runs before SendPropertyChanging, so a rejected value leaves the
				// field unchanged and raises no events. Null skips the check.
				if(this._Amount != value)
				{
					if(value != null)
					{
						try
						{
							// Checks the value fits SQL decimal(19,6), which leaves 13 digits
							// before the point; for example 10,000,000,000,000 has 14 and fails,
							// and any such failure is rethrown as a field-overflow error.
							System.Data.SqlTypes.SqlDecimal.ConvertToPrecScale(new System.Data.SqlTypes.SqlDecimal((decimal)value), 19, 6);
						}
						catch (System.Exception ex)
						{
							throw new VALNEVIK.Huxley.API.HuxleyDataException(VALNEVIK.Huxley.API.ExceptionCodes.ERR_HUXLEY_BASE_FIELD_OVERFLOW, ex);
						}
					}
					this.SendPropertyChanging();
					this._Amount = value;
					this.SendPropertyChanged("Amount");
					((VALNEVIK.Huxley.Utilities.Context.IEntityServices)this).ForceDetectChanges();
				}
			}
		}
		[System.ComponentModel.DataAnnotations.Schema.ColumnAttribute("AmountForeign")]
		[Mapped]
		public System.Nullable<decimal> AmountForeign
		{
			get 
			{
				return this._AmountForeign;
			}
			set
			{
				if(this._AmountForeign != value)
				{
					if(value != null)
					{
						try
						{
							// Same decimal(19,6) range check as Amount.
							System.Data.SqlTypes.SqlDecimal.ConvertToPrecScale(new System.Data.SqlTypes.SqlDecimal((decimal)value), 19, 6);
						}
						catch (System.Exception ex)
						{
							throw new VALNEVIK.Huxley.API.HuxleyDataException(VALNEVIK.Huxley.API.ExceptionCodes.ERR_HUXLEY_BASE_FIELD_OVERFLOW, ex);
						}
					}
					this.SendPropertyChanging();
					this._AmountForeign = value;
					this.SendPropertyChanged("AmountForeign");
					((VALNEVIK.Huxley.Utilities.Context.IEntityServices)this).ForceDetectChanges();
				}
			}
		}
		[System.ComponentModel.DataAnnotations.Schema.ColumnAttribute("JobId")]
		[Mapped]
		public System.Nullable<int> JobId
		{
			get 
			{
				return this._JobId;
			}
			set
			{
				if(this._JobId != value)
				{
					this.SendPropertyChanging();
					this._JobId = value;
					this.SendPropertyChanged("JobId");
					((VALNEVIK.Huxley.Utilities.Context.IEntityServices)this).ForceDetectChanges();
				}
			}
		}
		/// <summary>
		/// The 1000-character limit is metadata only; this setter does not enforce it.
		/// </summary>
		[System.ComponentModel.DataAnnotations.StringLength(1000)]
		[System.ComponentModel.DataAnnotations.Schema.ColumnAttribute("Description")]
		[Mapped]
		public string Description
		{
			get 
			{
				return this._Description;
			}
			set
			{
				if(this._Description != value)
				{
					this.SendPropertyChanging();
					this._Description = value;
					this.SendPropertyChanged("Description");
					((VALNEVIK.Huxley.Utilities.Context.IEntityServices)this).ForceDetectChanges();
				}
			}
		}
		[System.ComponentModel.DataAnnotations.Schema.ColumnAttribute("TaxCodeId")]
		[Mapped]
		public System.Nullable<int> TaxCodeId
		{
			get 
			{
				return this._TaxCodeId;
			}
			set
			{
				if(this._TaxCodeId != value)
				{
					this.SendPropertyChanging();
					this._TaxCodeId = value;
					this.SendPropertyChanged("TaxCodeId");
					((VALNEVIK.Huxley.Utilities.Context.IEntityServices)this).ForceDetectChanges();
				}
			}
		}
		[System.ComponentModel.DataAnnotations.Schema.ColumnAttribute("SessionId")]
		[Mapped]
		public System.Nullable<int> SessionId
		{
			get 
			{
				return this._SessionId;
			}
			set
			{
				if(this._SessionId != value)
				{
					this.SendPropertyChanging();
					this._SessionId = value;
					this.SendPropertyChanged("SessionId");
					((VALNEVIK.Huxley.Utilities.Context.IEntityServices)this).ForceDetectChanges();
				}
			}
		}
		[System.ComponentModel.DataAnnotations.Schema.ColumnAttribute("ForeignCurrencyId")]
		[Mapped]
		public System.Nullable<int> ForeignCurrencyId
		{
			get 
			{
				return this._ForeignCurrencyId;
			}
			set
			{
				if(this._ForeignCurrencyId != value)
				{
					this.SendPropertyChanging();
					this._ForeignCurrencyId = value;
					this.SendPropertyChanged("ForeignCurrencyId");
					((VALNEVIK.Huxley.Utilities.Context.IEntityServices)this).ForceDetectChanges();
				}
			}
		}
		[System.ComponentModel.DataAnnotations.Schema.ColumnAttribute("Date", TypeName="datetime")]
		[Mapped]
		public System.Nullable<System.DateTime> Date
		{
			get 
			{
				return this._Date;
			}
			set
			{
				if(this._Date != value)
				{
					// Rejects non-null values outside the SQL datetime range, matching the
					// column's datetime type; null is always accepted.
					if(value != null
						&& ((System.DateTime)value < (System.DateTime)System.Data.SqlTypes.SqlDateTime.MinValue
						|| (System.DateTime)value > (System.DateTime)System.Data.SqlTypes.SqlDateTime.MaxValue))
					{
						throw new VALNEVIK.Huxley.API.HuxleyDataException(VALNEVIK.Huxley.API.ExceptionCodes.ERR_HUXLEY_BASE_FIELD_OVERFLOW, "Invalid Date", new object[]{ value });
					}
					this.SendPropertyChanging();
					this._Date = value;
					this.SendPropertyChanged("Date");
					((VALNEVIK.Huxley.Utilities.Context.IEntityServices)this).ForceDetectChanges();
				}
			}
		}
		[System.ComponentModel.DataAnnotations.Schema.ColumnAttribute("LineNumber")]
		[Mapped]
		public int LineNumber
		{
			get 
			{
				return this._LineNumber;
			}
			set
			{
				if(this._LineNumber != value)
				{
					this.SendPropertyChanging();
					this._LineNumber = value;
					this.SendPropertyChanged("LineNumber");
					((VALNEVIK.Huxley.Utilities.Context.IEntityServices)this).ForceDetectChanges();
				}
			}
		}
		/// <summary>
		/// Unlike the Id properties, the navigation setters compare by reference, through object
		/// casts, so overloaded equality on the entity types is not used.
		/// </summary>
		[Mapped]
		public PAccount Account
		{
			get 
			{
				// Asks EF Core to load the reference if it isn't loaded yet, then hands the field,
				// which may still be null, to the load invoker before returning it.
				this._LazyLoader?.Load(this, "Account");
				this._LoadInvoker?.Invoke(this._Account);
				return this._Account;
			}
			set
			{
				VALNEVIK.Huxley.Presentation.Entities.EF.PAccount properties = this._Account;
				if((object)properties != (object)value)
				{
					this.SendPropertyChanging();
					// Clears the field before removing this line from the old owner's collection,
					// so any call back into this setter during that removal finds no change and
					// returns.
					if((object)properties != null)
					{
						this._Account = null;
						properties.BusinessEventLineTemplate.Remove(this);
					}
					this._Account = value;
					if(value != null)
					{
						// Adds this line to the new owner's collection and copies the owner's
						// RealId into the key field. Writing the field directly means no AccountId
						// change notification is raised.
						value.BusinessEventLineTemplate.Add(this);
						this._AccountId = ((VALNEVIK.Huxley.Utilities.Context.IEntityServices)value).RealId;
					}
					else
					{
						// default of a nullable int is null, so unsetting the reference also
						// clears the foreign key.
						this._AccountId = default;
					}
					// PropertyChanged is raised only for Account, even though AccountId may also
					// have changed.
					this.SendPropertyChanged("Account");
					((VALNEVIK.Huxley.Utilities.Context.IEntityServices)this).ForceDetectChanges();
				}
			}
		}
		[Mapped]
		public PJob Job
		{
			get 
			{
				// Same load sequence as Account, for the Job reference.
				this._LazyLoader?.Load(this, "Job");
				this._LoadInvoker?.Invoke(this._Job);
				return this._Job;
			}
			set
			{
				// Same sequence as the Account setter: detach from the old Job's collection,
				// attach to the new one, and sync JobId.
				VALNEVIK.Huxley.Presentation.Entities.EF.PJob properties = this._Job;
				if((object)properties != (object)value)
				{
					this.SendPropertyChanging();
					if((object)properties != null)
					{
						this._Job = null;
						properties.BusinessEventLineTemplate.Remove(this);
					}
					this._Job = value;
					if(value != null)
					{
						value.BusinessEventLineTemplate.Add(this);
						this._JobId = ((VALNEVIK.Huxley.Utilities.Context.IEntityServices)value).RealId;
					}
					else
					{
						this._JobId = default;
					}
					this.SendPropertyChanged("Job");
					((VALNEVIK.Huxley.Utilities.Context.IEntityServices)this).ForceDetectChanges();
				}
			}
		}
		[Mapped]
		public PTaxCode TaxCode
		{
			get 
			{
				// Same load sequence as Account, for the TaxCode reference.
				this._LazyLoader?.Load(this, "TaxCode");
				this._LoadInvoker?.Invoke(this._TaxCode);
				return this._TaxCode;
			}
			set
			{
				// Same sequence as the Account setter, keeping TaxCodeId in step with the TaxCode
				// reference.
				VALNEVIK.Huxley.Presentation.Entities.EF.PTaxCode properties = this._TaxCode;
				if((object)properties != (object)value)
				{
					this.SendPropertyChanging();
					if((object)properties != null)
					{
						this._TaxCode = null;
						properties.BusinessEventLineTemplate.Remove(this);
					}
					this._TaxCode = value;
					if(value != null)
					{
						value.BusinessEventLineTemplate.Add(this);
						this._TaxCodeId = ((VALNEVIK.Huxley.Utilities.Context.IEntityServices)value).RealId;
					}
					else
					{
						this._TaxCodeId = default;
					}
					this.SendPropertyChanged("TaxCode");
					((VALNEVIK.Huxley.Utilities.Context.IEntityServices)this).ForceDetectChanges();
				}
			}
		}
		/// <summary>
		/// Supplies the record key to other entities' navigation setters, which copy it into their
		/// foreign-key fields.
		/// </summary>
		int VALNEVIK.Huxley.Utilities.Context.IEntityServices.RealId
		{
			get 
			{
				return this._RecordID;
			}
		}
		/// <summary>
		/// Keeping the event fields out of serialization means subscribers are not serialized with
		/// the entity.
		/// </summary>
		[field: System.NonSerialized]
		public event System.ComponentModel.PropertyChangingEventHandler PropertyChanging;
		[field: System.NonSerialized]
		public event System.ComponentModel.PropertyChangedEventHandler PropertyChanged;
		/// <summary>
		/// Passes one shared args object with an empty property name, so listeners learn that
		/// something is about to change but not which property.
		/// </summary>
		protected virtual void SendPropertyChanging()
		{
			this.PropertyChanging?.Invoke(this, emptyChangingEventArgs);
		}
		protected virtual void SendPropertyChanged(string propertyName)
		{
			this.PropertyChanged?.Invoke(this, new System.ComponentModel.PropertyChangedEventArgs(propertyName));
		}
		/// <summary>
		/// Fills only the services that are still null, so those set by the constructor are kept.
		/// Each factory is invoked only when its slot is empty.
		/// </summary>
		void VALNEVIK.Huxley.Utilities.Context.IEntityServices.SetServices(System.Func<Microsoft.EntityFrameworkCore.Infrastructure.ILazyLoader> lazyLoader, System.Func<VALNEVIK.Huxley.Utilities.Context.ILoadInvoker> loadInvoker, System.Func<VALNEVIK.Huxley.Utilities.Context.IForceDetectChanges> forceDetectChanges)
		{
			if((object)this._LazyLoader == null)
			{
				this._LazyLoader = lazyLoader();
			}
			if((object)this._LoadInvoker == null)
			{
				this._LoadInvoker = loadInvoker();
			}
			if((object)this._ForceDetectChanges == null)
			{
				this._ForceDetectChanges = forceDetectChanges();
			}
		}
		/// <summary>
		/// After this, lazy loading, the load invoker and forced change detection all become no-ops
		/// through the null-conditional calls, until SetServices runs again.
		/// </summary>
		void VALNEVIK.Huxley.Utilities.Context.IEntityServices.ClearServices()
		{
			this._LazyLoader = null;
			this._LoadInvoker = null;
			this._ForceDetectChanges = null;
		}
		/// <summary>
		/// Called at the end of every successful setter, after PropertyChanged; does nothing while
		/// no service is set.
		/// </summary>
		void VALNEVIK.Huxley.Utilities.Context.IEntityServices.ForceDetectChanges()
		{
			this._ForceDetectChanges?.ForceDetectChanges();
		}
		/// <summary>
		/// Resets the key to 0 without notifications or change detection.
		/// </summary>
		void VALNEVIK.Huxley.Utilities.Context.IEntityServices.ResetEntityId()
		{
			this._RecordID = default;
		}
		/// <summary>
		/// Allocated once and reused for every PropertyChanging event on every instance.
		/// </summary>
		static System.ComponentModel.PropertyChangingEventArgs emptyChangingEventArgs = new System.ComponentModel.PropertyChangingEventArgs(string.Empty);
		
		
	}
	
}
