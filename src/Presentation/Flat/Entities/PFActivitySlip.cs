/*
 * Maps one row of the ActivitySlip table to an object for LINQ to SQL, and reports changes through
 * INotifyPropertyChanging and INotifyPropertyChanged so a DataContext and data bindings can follow
 * edits. Each scalar setter does nothing when the value is unchanged. Otherwise it validates the
 * value, fires PropertyChanging, stores it and then fires PropertyChanged. Dates outside the SQL
 * Server datetime range, and decimals that don't fit Decimal(19,6), are rejected with
 * HuxleyDataException. Five single references keep their foreign-key ints in step with the
 * referenced object and this slip's place in that object's collection. Three child collections set
 * each member's back-reference through attach and detach callbacks.
 */
using System;
using System.ComponentModel;
using System.Data.Linq;
using System.Data.Linq.Mapping;

namespace VALNEVIK.Huxley.Presentation.Flat.Entities
{
	#pragma warning disable 1591

	/// <summary>
	/// Binds the class to the ActivitySlip table. [Serializable] allows binary serialization, for
	/// which the two event fields further down are excluded.
	/// </summary>
	[global::System.Data.Linq.Mapping.TableAttribute(Name="ActivitySlip")]
	[Serializable]
	public class PFActivitySlip: INotifyPropertyChanging, INotifyPropertyChanged
	{
		/// <summary>
		/// One shared args object with an empty property name is passed on every PropertyChanging
		/// event. A listener therefore learns only that some property of this slip is about to
		/// change, never which one. PropertyChanged, by contrast, builds fresh args carrying the
		/// name.
		/// </summary>
		private static PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs(String.Empty);
		private int _RecordID;
		private Binary _ChangeCtr;
		private string _Identifier;
		private System.DateTime _Date;
		private decimal _UnitCount;
		private string _Notes;
		private decimal _AdjustmentCount;
		private decimal _AlreadyBilledCount;
		private decimal _Rate;
		private decimal _AdjustmentAmount;
		private decimal _AlreadyBilledAmount;
		private System.Nullable<System.DateTime> _StartTime;
		private System.Nullable<System.DateTime> _EndTime;
		private string _StartStopDescription;
		private decimal _HoursPaidAmount;
		private decimal _PaidToEmployeeAmount;
		private System.Nullable<int> _ElapsedTime;
		private System.Nullable<System.Guid> _UID;
		private System.DateTime _LastModified;
		private int _ProviderCardId;
		private System.Nullable<int> _CustomerId;
		private int _ActivityId;
		private System.Nullable<int> _JobId;
		private System.Nullable<int> _HourlySalaryPayrollCategoryId;
		/// <summary>
		/// Single references to related rows. The setter of each association below and the setter
		/// of its foreign-key int both check HasLoadedOrAssignedValue on these fields.
		/// </summary>
		private EntityRef<PFCard> _Card;
		private EntityRef<PFCard> _Customer;
		private EntityRef<PFActivity> _Activity;
		private EntityRef<PFJob> _Job;
		private EntityRef<PFPayrollCategory> _PayrollCategory;
		/// <summary>
		/// Child collections. The constructor creates them with callbacks that point each child's
		/// ActivitySlip at this slip on add and clear it on remove.
		/// </summary>
		private EntitySet<PFActivitySlipTransactionLine> _ActivitySlipTransactionLine;
		private EntitySet<PFEmployeePaymentEventTimeAllocation> _EmployeePaymentEventTimeAllocation;
		private EntitySet<PFEmployeePaymentTemplateTimeAllocation> _EmployeePaymentTemplateTimeAllocation;
		
		public PFActivitySlip()
		{
			// The default EntityRef is empty and neither loaded nor assigned. While it stays that
			// way, the matching key setter such as ProviderCardId accepts a raw id.
			this._Card = default(EntityRef<PFCard>);
			this._Customer = default(EntityRef<PFCard>);
			this._Activity = default(EntityRef<PFActivity>);
			this._Job = default(EntityRef<PFJob>);
			this._PayrollCategory = default(EntityRef<PFPayrollCategory>);
			// Each EntitySet gets an attach and a detach callback. When a child is added to or
			// removed from the set, the callback runs, so the child's reference to this slip stays
			// in line with its membership.
			this._ActivitySlipTransactionLine = new EntitySet<PFActivitySlipTransactionLine>(new Action<PFActivitySlipTransactionLine>(this.attach_ActivitySlipTransactionLine), new Action<PFActivitySlipTransactionLine>(this.detach_ActivitySlipTransactionLine));
			this._EmployeePaymentEventTimeAllocation = new EntitySet<PFEmployeePaymentEventTimeAllocation>(new Action<PFEmployeePaymentEventTimeAllocation>(this.attach_EmployeePaymentEventTimeAllocation), new Action<PFEmployeePaymentEventTimeAllocation>(this.detach_EmployeePaymentEventTimeAllocation));
			this._EmployeePaymentTemplateTimeAllocation = new EntitySet<PFEmployeePaymentTemplateTimeAllocation>(new Action<PFEmployeePaymentTemplateTimeAllocation>(this.attach_EmployeePaymentTemplateTimeAllocation), new Action<PFEmployeePaymentTemplateTimeAllocation>(this.detach_EmployeePaymentTemplateTimeAllocation));
		}
		
		/// <summary>
		/// Identity primary key generated by the database. AutoSync.OnInsert makes LINQ to SQL read
		/// the generated value back into this field after an insert; until then it holds whatever
		/// was set, 0 by default.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_RecordID", AutoSync=AutoSync.OnInsert, DbType="Int NOT NULL IDENTITY", IsPrimaryKey=true, IsDbGenerated=true, UpdateCheck=UpdateCheck.Never)]
		public int RecordID
		{
			get
			{
				return this._RecordID;
			}
			set
			{
				if ((this._RecordID != value))
				{
					this.SendPropertyChanging();
					this._RecordID = value;
					this.SendPropertyChanged("RecordID");
				}
			}
		}

		/// <summary>
		/// Rowversion column that SQL Server changes on every write to the row. IsVersion with
		/// AutoSync.Always means it is read back after each insert and update. Every other column
		/// here is UpdateCheck.Never, so optimistic concurrency on update rests on this value
		/// alone.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_ChangeCtr", AutoSync=AutoSync.Always, DbType="rowversion NOT NULL", CanBeNull=false, IsDbGenerated=true, IsVersion=true, UpdateCheck=UpdateCheck.Never)]
		public Binary ChangeCtr
		{
			get
			{
				return this._ChangeCtr;
			}
			set
			{
				if ((this._ChangeCtr != value))
				{
					this.SendPropertyChanging();
					this._ChangeCtr = value;
					this.SendPropertyChanged("ChangeCtr");
				}
			}
		}

		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Identifier", DbType="NVarChar(8)", UpdateCheck=UpdateCheck.Never)]
		public string Identifier
		{
			get
			{
				return this._Identifier;
			}
			set
			{
				if ((this._Identifier != value))
				{
					this.SendPropertyChanging();
					this._Identifier = value;
					this.SendPropertyChanged("Identifier");
				}
			}
		}

		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Date", DbType="DateTime NOT NULL", UpdateCheck=UpdateCheck.Never)]
		public System.DateTime Date
		{
			get
			{
				return this._Date;
			}
			set
			{
				if ((this._Date != value))
				{
					// SQL Server datetime holds a narrower span than System.DateTime, so a value
					// outside SqlDateTime's limits, such as DateTime.MinValue, is refused before
					// any event fires. The check runs only when the value differs. A fresh slip
					// already holds DateTime.MinValue, so assigning DateTime.MinValue to it is a
					// silent no-op rather than an error.
					if (value < System.Data.SqlTypes.SqlDateTime.MinValue.Value || value > System.Data.SqlTypes.SqlDateTime.MaxValue.Value)
					{
						throw new global::VALNEVIK.Huxley.API.HuxleyDataException(global::VALNEVIK.Huxley.API.ExceptionCodes.InvalidDateRange,"Invalid Date",new Object[] {value});
					}

					this.SendPropertyChanging();
					this._Date = value;
					this.SendPropertyChanged("Date");
				}
			}
		}

		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_UnitCount", DbType="Decimal(19,6) NOT NULL", UpdateCheck=UpdateCheck.Never)]
		public decimal UnitCount
		{
			get
			{
				return this._UnitCount;
			}
			set
			{
				if ((this._UnitCount != value))
				{
					try
					{
						// The converted result is discarded; the call is made only for the
						// exception it throws when the value can't be held as Decimal(19,6), which
						// leaves 13 digits before the point. For example, 1234567890123.5m passes
						// and 12345678901234m throws. The failure is rethrown as
						// HuxleyDataException with the caught exception passed along, and the
						// field and events are left untouched.
						System.Data.SqlTypes.SqlDecimal.ConvertToPrecScale(new System.Data.SqlTypes.SqlDecimal(value), 19, 6);
					}
					catch (System.Exception ex)
					{
						throw new global::VALNEVIK.Huxley.API.HuxleyDataException(global::VALNEVIK.Huxley.API.ExceptionCodes.InvalidDateRange,ex);
					}
					this.SendPropertyChanging();
					this._UnitCount = value;
					this.SendPropertyChanged("UnitCount");
				}
			}
		}

		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Notes", DbType="NVarChar(255)", UpdateCheck=UpdateCheck.Never)]
		public string Notes
		{
			get
			{
				return this._Notes;
			}
			set
			{
				if ((this._Notes != value))
				{
					this.SendPropertyChanging();
					this._Notes = value;
					this.SendPropertyChanged("Notes");
				}
			}
		}

		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_AdjustmentCount", DbType="Decimal(19,6) NOT NULL", UpdateCheck=UpdateCheck.Never)]
		public decimal AdjustmentCount
		{
			get
			{
				return this._AdjustmentCount;
			}
			set
			{
				if ((this._AdjustmentCount != value))
				{
					try
					{
						// Same Decimal(19,6) fit check as UnitCount. A value that fails leaves
						// AdjustmentCount unchanged and raises no events.
						System.Data.SqlTypes.SqlDecimal.ConvertToPrecScale(new System.Data.SqlTypes.SqlDecimal(value), 19, 6);
					}
					catch (System.Exception ex)
					{
						throw new global::VALNEVIK.Huxley.API.HuxleyDataException(global::VALNEVIK.Huxley.API.ExceptionCodes.InvalidDateRange,ex);
					}
					this.SendPropertyChanging();
					this._AdjustmentCount = value;
					this.SendPropertyChanged("AdjustmentCount");
				}
			}
		}

		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_AlreadyBilledCount", DbType="Decimal(19,6) NOT NULL", UpdateCheck=UpdateCheck.Never)]
		public decimal AlreadyBilledCount
		{
			get
			{
				return this._AlreadyBilledCount;
			}
			set
			{
				if ((this._AlreadyBilledCount != value))
				{
					try
					{
						// Same fit check as UnitCount, applied to the already-billed count.
						System.Data.SqlTypes.SqlDecimal.ConvertToPrecScale(new System.Data.SqlTypes.SqlDecimal(value), 19, 6);
					}
					catch (System.Exception ex)
					{
						throw new global::VALNEVIK.Huxley.API.HuxleyDataException(global::VALNEVIK.Huxley.API.ExceptionCodes.InvalidDateRange,ex);
					}
					this.SendPropertyChanging();
					this._AlreadyBilledCount = value;
					this.SendPropertyChanged("AlreadyBilledCount");
				}
			}
		}

		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Rate", DbType="Decimal(19,6) NOT NULL", UpdateCheck=UpdateCheck.Never)]
		public decimal Rate
		{
			get
			{
				return this._Rate;
			}
			set
			{
				if ((this._Rate != value))
				{
					try
					{
						// Same Decimal(19,6) fit check. The rate is stored as given, with no
						// relation to UnitCount enforced here.
						System.Data.SqlTypes.SqlDecimal.ConvertToPrecScale(new System.Data.SqlTypes.SqlDecimal(value), 19, 6);
					}
					catch (System.Exception ex)
					{
						throw new global::VALNEVIK.Huxley.API.HuxleyDataException(global::VALNEVIK.Huxley.API.ExceptionCodes.InvalidDateRange,ex);
					}
					this.SendPropertyChanging();
					this._Rate = value;
					this.SendPropertyChanged("Rate");
				}
			}
		}

		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_AdjustmentAmount", DbType="Decimal(19,6) NOT NULL", UpdateCheck=UpdateCheck.Never)]
		public decimal AdjustmentAmount
		{
			get
			{
				return this._AdjustmentAmount;
			}
			set
			{
				if ((this._AdjustmentAmount != value))
				{
					try
					{
						// Same Decimal(19,6) fit check as the other amounts.
						System.Data.SqlTypes.SqlDecimal.ConvertToPrecScale(new System.Data.SqlTypes.SqlDecimal(value), 19, 6);
					}
					catch (System.Exception ex)
					{
						throw new global::VALNEVIK.Huxley.API.HuxleyDataException(global::VALNEVIK.Huxley.API.ExceptionCodes.InvalidDateRange,ex);
					}
					this.SendPropertyChanging();
					this._AdjustmentAmount = value;
					this.SendPropertyChanged("AdjustmentAmount");
				}
			}
		}

		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_AlreadyBilledAmount", DbType="Decimal(19,6) NOT NULL", UpdateCheck=UpdateCheck.Never)]
		public decimal AlreadyBilledAmount
		{
			get
			{
				return this._AlreadyBilledAmount;
			}
			set
			{
				if ((this._AlreadyBilledAmount != value))
				{
					try
					{
						// Same Decimal(19,6) fit check as the other amounts.
						System.Data.SqlTypes.SqlDecimal.ConvertToPrecScale(new System.Data.SqlTypes.SqlDecimal(value), 19, 6);
					}
					catch (System.Exception ex)
					{
						throw new global::VALNEVIK.Huxley.API.HuxleyDataException(global::VALNEVIK.Huxley.API.ExceptionCodes.InvalidDateRange,ex);
					}
					this.SendPropertyChanging();
					this._AlreadyBilledAmount = value;
					this.SendPropertyChanged("AlreadyBilledAmount");
				}
			}
		}

		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_StartTime", DbType="DateTime", UpdateCheck=UpdateCheck.Never)]
		public System.Nullable<System.DateTime> StartTime
		{
			get
			{
				return this._StartTime;
			}
			set
			{
				if ((this._StartTime != value))
				{
					// Null skips the range check, so the start time can be cleared; only a present
					// value must lie within SqlDateTime limits.
					if (value.HasValue == true)
					{
						if (value.Value < System.Data.SqlTypes.SqlDateTime.MinValue.Value || value.Value > System.Data.SqlTypes.SqlDateTime.MaxValue.Value)
						{
							throw new global::VALNEVIK.Huxley.API.HuxleyDataException(global::VALNEVIK.Huxley.API.ExceptionCodes.InvalidDateRange,"Invalid Date",new Object[] {value});
						}
					}

					this.SendPropertyChanging();
					this._StartTime = value;
					this.SendPropertyChanged("StartTime");
				}
			}
		}

		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_EndTime", DbType="DateTime", UpdateCheck=UpdateCheck.Never)]
		public System.Nullable<System.DateTime> EndTime
		{
			get
			{
				return this._EndTime;
			}
			set
			{
				if ((this._EndTime != value))
				{
					if (value.HasValue == true)
					{
						// As with StartTime, null is accepted unchecked, and a present value must
						// fall within SqlDateTime limits. The setter compares it with nothing else
						// on the slip.
						if (value.Value < System.Data.SqlTypes.SqlDateTime.MinValue.Value || value.Value > System.Data.SqlTypes.SqlDateTime.MaxValue.Value)
						{
							throw new global::VALNEVIK.Huxley.API.HuxleyDataException(global::VALNEVIK.Huxley.API.ExceptionCodes.InvalidDateRange,"Invalid Date",new Object[] {value});
						}
					}

					this.SendPropertyChanging();
					this._EndTime = value;
					this.SendPropertyChanged("EndTime");
				}
			}
		}

		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_StartStopDescription", DbType="NVarChar(255)", UpdateCheck=UpdateCheck.Never)]
		public string StartStopDescription
		{
			get
			{
				return this._StartStopDescription;
			}
			set
			{
				if ((this._StartStopDescription != value))
				{
					this.SendPropertyChanging();
					this._StartStopDescription = value;
					this.SendPropertyChanged("StartStopDescription");
				}
			}
		}

		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_HoursPaidAmount", DbType="Decimal(19,6) NOT NULL", UpdateCheck=UpdateCheck.Never)]
		public decimal HoursPaidAmount
		{
			get
			{
				return this._HoursPaidAmount;
			}
			set
			{
				if ((this._HoursPaidAmount != value))
				{
					try
					{
						// Same Decimal(19,6) fit check as UnitCount.
						System.Data.SqlTypes.SqlDecimal.ConvertToPrecScale(new System.Data.SqlTypes.SqlDecimal(value), 19, 6);
					}
					catch (System.Exception ex)
					{
						throw new global::VALNEVIK.Huxley.API.HuxleyDataException(global::VALNEVIK.Huxley.API.ExceptionCodes.InvalidDateRange,ex);
					}
					this.SendPropertyChanging();
					this._HoursPaidAmount = value;
					this.SendPropertyChanged("HoursPaidAmount");
				}
			}
		}

		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_PaidToEmployeeAmount", DbType="Decimal(19,6) NOT NULL", UpdateCheck=UpdateCheck.Never)]
		public decimal PaidToEmployeeAmount
		{
			get
			{
				return this._PaidToEmployeeAmount;
			}
			set
			{
				if ((this._PaidToEmployeeAmount != value))
				{
					try
					{
						// Same Decimal(19,6) fit check as UnitCount.
						System.Data.SqlTypes.SqlDecimal.ConvertToPrecScale(new System.Data.SqlTypes.SqlDecimal(value), 19, 6);
					}
					catch (System.Exception ex)
					{
						throw new global::VALNEVIK.Huxley.API.HuxleyDataException(global::VALNEVIK.Huxley.API.ExceptionCodes.InvalidDateRange,ex);
					}
					this.SendPropertyChanging();
					this._PaidToEmployeeAmount = value;
					this.SendPropertyChanged("PaidToEmployeeAmount");
				}
			}
		}

		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_ElapsedTime", DbType="Int", UpdateCheck=UpdateCheck.Never)]
		public System.Nullable<int> ElapsedTime
		{
			get
			{
				return this._ElapsedTime;
			}
			set
			{
				if ((this._ElapsedTime != value))
				{
					this.SendPropertyChanging();
					this._ElapsedTime = value;
					this.SendPropertyChanged("ElapsedTime");
				}
			}
		}

		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_UID", DbType="UniqueIdentifier", UpdateCheck=UpdateCheck.Never)]
		public System.Nullable<System.Guid> UID
		{
			get
			{
				return this._UID;
			}
			set
			{
				if ((this._UID != value))
				{
					this.SendPropertyChanging();
					this._UID = value;
					this.SendPropertyChanged("UID");
				}
			}
		}

		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_LastModified", DbType="DateTime NOT NULL", UpdateCheck=UpdateCheck.Never)]
		public System.DateTime LastModified
		{
			get
			{
				return this._LastModified;
			}
			set
			{
				if ((this._LastModified != value))
				{
					// Same SqlDateTime range check as Date. This setter stores only the value it
					// is given and computes no timestamp itself.
					if (value < System.Data.SqlTypes.SqlDateTime.MinValue.Value || value > System.Data.SqlTypes.SqlDateTime.MaxValue.Value)
					{
						throw new global::VALNEVIK.Huxley.API.HuxleyDataException(global::VALNEVIK.Huxley.API.ExceptionCodes.InvalidDateRange,"Invalid Date",new Object[] {value});
					}

					this.SendPropertyChanging();
					this._LastModified = value;
					this.SendPropertyChanged("LastModified");
				}
			}
		}

		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_ProviderCardId", DbType="Int NOT NULL", UpdateCheck=UpdateCheck.Never)]
		public int ProviderCardId
		{
			get
			{
				return this._ProviderCardId;
			}
			set
			{
				if ((this._ProviderCardId != value))
				{
					// Once the Card reference has been loaded or assigned, the raw key is locked,
					// because changing it would leave the id and the object disagreeing. LINQ to
					// SQL's ForeignKeyReferenceAlreadyHasValueException is thrown instead. To
					// change the provider, set Card, which writes _ProviderCardId directly.
					if (this._Card.HasLoadedOrAssignedValue)
					{
						throw new System.Data.Linq.ForeignKeyReferenceAlreadyHasValueException();
					}
					this.SendPropertyChanging();
					this._ProviderCardId = value;
					this.SendPropertyChanged("ProviderCardId");
				}
			}
		}

		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_CustomerId", DbType="Int", UpdateCheck=UpdateCheck.Never)]
		public System.Nullable<int> CustomerId
		{
			get
			{
				return this._CustomerId;
			}
			set
			{
				if ((this._CustomerId != value))
				{
					// Same lock as ProviderCardId, tied to the Customer reference. Before that
					// reference is set, null is an allowed id because the column is nullable.
					if (this._Customer.HasLoadedOrAssignedValue)
					{
						throw new System.Data.Linq.ForeignKeyReferenceAlreadyHasValueException();
					}
					this.SendPropertyChanging();
					this._CustomerId = value;
					this.SendPropertyChanged("CustomerId");
				}
			}
		}

		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_ActivityId", DbType="Int NOT NULL", UpdateCheck=UpdateCheck.Never)]
		public int ActivityId
		{
			get
			{
				return this._ActivityId;
			}
			set
			{
				if ((this._ActivityId != value))
				{
					// Locked once Activity is loaded or assigned; after that, change the activity
					// through the Activity property.
					if (this._Activity.HasLoadedOrAssignedValue)
					{
						throw new System.Data.Linq.ForeignKeyReferenceAlreadyHasValueException();
					}
					this.SendPropertyChanging();
					this._ActivityId = value;
					this.SendPropertyChanged("ActivityId");
				}
			}
		}

		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_JobId", DbType="Int", UpdateCheck=UpdateCheck.Never)]
		public System.Nullable<int> JobId
		{
			get
			{
				return this._JobId;
			}
			set
			{
				if ((this._JobId != value))
				{
					// Locked once Job is loaded or assigned; after that, change the job through
					// the Job property.
					if (this._Job.HasLoadedOrAssignedValue)
					{
						throw new System.Data.Linq.ForeignKeyReferenceAlreadyHasValueException();
					}
					this.SendPropertyChanging();
					this._JobId = value;
					this.SendPropertyChanged("JobId");
				}
			}
		}

		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_HourlySalaryPayrollCategoryId", DbType="Int", UpdateCheck=UpdateCheck.Never)]
		public System.Nullable<int> HourlySalaryPayrollCategoryId
		{
			get
			{
				return this._HourlySalaryPayrollCategoryId;
			}
			set
			{
				if ((this._HourlySalaryPayrollCategoryId != value))
				{
					// Locked by the PayrollCategory reference, whose name differs from this key's.
					if (this._PayrollCategory.HasLoadedOrAssignedValue)
					{
						throw new System.Data.Linq.ForeignKeyReferenceAlreadyHasValueException();
					}
					this.SendPropertyChanging();
					this._HourlySalaryPayrollCategoryId = value;
					this.SendPropertyChanged("HourlySalaryPayrollCategoryId");
				}
			}
		}

		/// <summary>
		/// Association through ProviderCardId. It pairs with PFCard.ActivitySlip, the card-side
		/// collection for this key.
		/// </summary>
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="FK_ActivitySlip_Card", Storage="_Card", ThisKey="ProviderCardId", OtherKey="RecordID", IsForeignKey=true)]
		public PFCard Card
		{
			get
			{
				return this._Card.Entity;
			}
			set
			{
				PFCard previousValue = this._Card.Entity;
				// Runs when the object differs, or when the reference has never been loaded or
				// assigned. So even assigning null to a fresh slip counts as an assignment, and
				// from then on ProviderCardId can't be set directly.
				if (((previousValue != value) 
							|| (this._Card.HasLoadedOrAssignedValue == false)))
				{
					this.SendPropertyChanging();
					if ((previousValue != null))
					{
						// The reference is cleared before this slip is removed from the old card's
						// collection. Any re-entry into this setter during that removal then finds
						// no previous card.
						this._Card.Entity = null;
						previousValue.ActivitySlip.Remove(this);
					}
					this._Card.Entity = value;
					if ((value != null))
					{
						value.ActivitySlip.Add(this);
						// The key is copied from the card's RecordID at the moment of assignment.
						// For example, a card with RecordID 42 makes ProviderCardId 42.
						this._ProviderCardId = value.RecordID;
					}
					else
					{
						// Clearing the card sets the NOT NULL key to 0, not null.
						this._ProviderCardId = default(int);
					}
					this.SendPropertyChanged("Card");
				}
			}
		}

		/// <summary>
		/// Second association to PFCard, through CustomerId. Because the card table is referenced
		/// twice, this one pairs with PFCard.Record rather than PFCard.ActivitySlip, which keeps
		/// the card's two collections of slips apart.
		/// </summary>
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="FK_ActivitySlip_Card1", Storage="_Customer", ThisKey="CustomerId", OtherKey="RecordID", IsForeignKey=true)]
		public PFCard Customer
		{
			get
			{
				return this._Customer.Entity;
			}
			set
			{
				PFCard previousValue = this._Customer.Entity;
				if (((previousValue != value) 
							|| (this._Customer.HasLoadedOrAssignedValue == false)))
				{
					this.SendPropertyChanging();
					if ((previousValue != null))
					{
						this._Customer.Entity = null;
						// Removes this slip from the previous customer's Record collection, not
						// from its ActivitySlip collection.
						previousValue.Record.Remove(this);
					}
					this._Customer.Entity = value;
					if ((value != null))
					{
						value.Record.Add(this);
						this._CustomerId = value.RecordID;
					}
					else
					{
						// Removing the customer leaves CustomerId null, matching the nullable
						// column.
						this._CustomerId = default(Nullable<int>);
					}
					this.SendPropertyChanged("Customer");
				}
			}
		}

		/// <summary>
		/// Same pattern as Card, keeping ActivityId and PFActivity.ActivitySlip in step. Clearing
		/// it sets the NOT NULL key to 0.
		/// </summary>
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="FK_ActivitySlip_Activity", Storage="_Activity", ThisKey="ActivityId", OtherKey="RecordID", IsForeignKey=true)]
		public PFActivity Activity
		{
			get
			{
				return this._Activity.Entity;
			}
			set
			{
				PFActivity previousValue = this._Activity.Entity;
				if (((previousValue != value) 
							|| (this._Activity.HasLoadedOrAssignedValue == false)))
				{
					this.SendPropertyChanging();
					if ((previousValue != null))
					{
						this._Activity.Entity = null;
						previousValue.ActivitySlip.Remove(this);
					}
					this._Activity.Entity = value;
					if ((value != null))
					{
						value.ActivitySlip.Add(this);
						this._ActivityId = value.RecordID;
					}
					else
					{
						this._ActivityId = default(int);
					}
					this.SendPropertyChanged("Activity");
				}
			}
		}

		/// <summary>
		/// Same pattern as Card for PFJob. Clearing the job sets JobId to null.
		/// </summary>
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="FK_ActivitySlip_Job", Storage="_Job", ThisKey="JobId", OtherKey="RecordID", IsForeignKey=true)]
		public PFJob Job
		{
			get
			{
				return this._Job.Entity;
			}
			set
			{
				PFJob previousValue = this._Job.Entity;
				if (((previousValue != value) 
							|| (this._Job.HasLoadedOrAssignedValue == false)))
				{
					this.SendPropertyChanging();
					if ((previousValue != null))
					{
						this._Job.Entity = null;
						previousValue.ActivitySlip.Remove(this);
					}
					this._Job.Entity = value;
					if ((value != null))
					{
						value.ActivitySlip.Add(this);
						this._JobId = value.RecordID;
					}
					else
					{
						this._JobId = default(Nullable<int>);
					}
					this.SendPropertyChanged("Job");
				}
			}
		}

		/// <summary>
		/// Same pattern as Card. The key it maintains is HourlySalaryPayrollCategoryId, and the
		/// payroll category's ActivitySlip collection is updated alongside. Clearing it sets the
		/// key to null.
		/// </summary>
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="FK_ActivitySlip_PayrollCategory", Storage="_PayrollCategory", ThisKey="HourlySalaryPayrollCategoryId", OtherKey="RecordID", IsForeignKey=true)]
		public PFPayrollCategory PayrollCategory
		{
			get
			{
				return this._PayrollCategory.Entity;
			}
			set
			{
				PFPayrollCategory previousValue = this._PayrollCategory.Entity;
				if (((previousValue != value) 
							|| (this._PayrollCategory.HasLoadedOrAssignedValue == false)))
				{
					this.SendPropertyChanging();
					if ((previousValue != null))
					{
						this._PayrollCategory.Entity = null;
						previousValue.ActivitySlip.Remove(this);
					}
					this._PayrollCategory.Entity = value;
					if ((value != null))
					{
						value.ActivitySlip.Add(this);
						this._HourlySalaryPayrollCategoryId = value.RecordID;
					}
					else
					{
						this._HourlySalaryPayrollCategoryId = default(Nullable<int>);
					}
					this.SendPropertyChanged("PayrollCategory");
				}
			}
		}

		/// <summary>
		/// Holds the transaction lines whose ActivitySlipId equals this slip's RecordID. DeleteRule
		/// NO ACTION records that the foreign key has no cascading delete.
		/// </summary>
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="FK_ActivitySlipTransactionLine_ActivitySlip", Storage="_ActivitySlipTransactionLine", ThisKey="RecordID", OtherKey="ActivitySlipId", DeleteRule="NO ACTION")]
		public EntitySet<PFActivitySlipTransactionLine> ActivitySlipTransactionLine
		{
			get
			{
				return this._ActivitySlipTransactionLine;
			}
			set
			{
				// Assign replaces the set's contents with the given entities and keeps the same
				// set instance. The detach and attach callbacks run for the items removed and
				// added.
				this._ActivitySlipTransactionLine.Assign(value);
			}
		}

		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="FK_EmployeePaymentEventTimeAllocation_ActivitySlip", Storage="_EmployeePaymentEventTimeAllocation", ThisKey="RecordID", OtherKey="ActivitySlipId", DeleteRule="NO ACTION")]
		public EntitySet<PFEmployeePaymentEventTimeAllocation> EmployeePaymentEventTimeAllocation
		{
			get
			{
				return this._EmployeePaymentEventTimeAllocation;
			}
			set
			{
				// Same Assign semantics as ActivitySlipTransactionLine: the contents are swapped
				// and the callbacks fire per item.
				this._EmployeePaymentEventTimeAllocation.Assign(value);
			}
		}

		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="FK_EmployeePaymentTemplateTimeAllocation_ActivitySlip", Storage="_EmployeePaymentTemplateTimeAllocation", ThisKey="RecordID", OtherKey="ActivitySlipId", DeleteRule="NO ACTION")]
		public EntitySet<PFEmployeePaymentTemplateTimeAllocation> EmployeePaymentTemplateTimeAllocation
		{
			get
			{
				return this._EmployeePaymentTemplateTimeAllocation;
			}
			set
			{
				// Same Assign semantics as the other child collections.
				this._EmployeePaymentTemplateTimeAllocation.Assign(value);
			}
		}
		
		/// <summary>
		/// NonSerialized on the backing field keeps subscribers out of binary serialization. After
		/// deserialization, both events have no handlers until something subscribes again.
		/// </summary>
		[field: NonSerialized]
		public event PropertyChangingEventHandler PropertyChanging;
		
		[field: NonSerialized]
		public event PropertyChangedEventHandler PropertyChanged;
		
		/// <summary>
		/// Called by every setter before it stores a new value, and by the attach and detach
		/// callbacks. LINQ to SQL's change tracker listens here so it can record the object before
		/// modification. The method is virtual, so a subclass can intercept it.
		/// </summary>
		protected virtual void SendPropertyChanging()
		{
			if ((this.PropertyChanging != null))
			{
				this.PropertyChanging(this, emptyChangingEventArgs);
			}
		}
		
		/// <summary>
		/// Raised after the field is stored and carries the property name, for example "UnitCount",
		/// which bindings use to refresh just that property.
		/// </summary>
		protected virtual void SendPropertyChanged(String propertyName)
		{
			if ((this.PropertyChanged != null))
			{
				this.PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
			}
		}
		
		/// <summary>
		/// Called by the EntitySet when a line is added. Firing PropertyChanging first lets the
		/// change tracker note this slip before the line's back-reference is pointed at it.
		/// </summary>
		private void attach_ActivitySlipTransactionLine(PFActivitySlipTransactionLine entity)
		{
			this.SendPropertyChanging();
			entity.ActivitySlip = this;
		}
		
		/// <summary>
		/// Called when a line is removed from the set. Setting the line's ActivitySlip to null
		/// leaves it no longer referring to this slip.
		/// </summary>
		private void detach_ActivitySlipTransactionLine(PFActivitySlipTransactionLine entity)
		{
			this.SendPropertyChanging();
			entity.ActivitySlip = null;
		}
		
		/// <summary>
		/// Same attach behaviour for event time allocations: it notifies, then points the
		/// allocation at this slip.
		/// </summary>
		private void attach_EmployeePaymentEventTimeAllocation(PFEmployeePaymentEventTimeAllocation entity)
		{
			this.SendPropertyChanging();
			entity.ActivitySlip = this;
		}
		
		/// <summary>
		/// Detach counterpart for event time allocations, which clears the allocation's
		/// back-reference.
		/// </summary>
		private void detach_EmployeePaymentEventTimeAllocation(PFEmployeePaymentEventTimeAllocation entity)
		{
			this.SendPropertyChanging();
			entity.ActivitySlip = null;
		}
		
		/// <summary>
		/// Same attach behaviour for template time allocations.
		/// </summary>
		private void attach_EmployeePaymentTemplateTimeAllocation(PFEmployeePaymentTemplateTimeAllocation entity)
		{
			this.SendPropertyChanging();
			entity.ActivitySlip = this;
		}
		
		/// <summary>
		/// Detach counterpart for template time allocations.
		/// </summary>
		private void detach_EmployeePaymentTemplateTimeAllocation(PFEmployeePaymentTemplateTimeAllocation entity)
		{
			this.SendPropertyChanging();
			entity.ActivitySlip = null;
		}
	}
	#pragma warning restore 1591
}
