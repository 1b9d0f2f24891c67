/*
 * Maps an employee payment event, which extends PBaseTransferEvent, to database columns and
 * relations for LINQ to SQL. Each column property's setter does nothing when the value is
 * unchanged; otherwise it validates where needed, calls SendPropertyChanging, stores the field,
 * then calls SendPropertyChanged with the property name. Two foreign-key references keep an entity
 * reference and its integer id field in step. Seven child collections are EntitySets whose add and
 * remove callbacks, wired in the constructor, point each child's back reference at this event or
 * clear it.
 */
namespace VALNEVIK.Huxley.Presentation.Entities
{
	using System.Data.Linq;
	using System.Data.Linq.Mapping;
	
	/// <summary>
	/// Allows runtime serialization of instances; the mapping attributes on the properties below
	/// tie each one to a column or a foreign-key association.
	/// </summary>
	[global::System.Serializable]
	public class PEmployeePaymentEvent : PBaseTransferEvent
	{
		/// <summary>
		/// Both pay period bounds are nullable; their setters reject any non-null date that SQL
		/// Server's datetime type cannot hold.
		/// </summary>
		private System.Nullable<System.DateTime> _PayPeriodStart;
		
		private System.Nullable<System.DateTime> _PayPeriodEnd;
		
		private System.Nullable<int> _PayPeriodCount;
		
		/// <summary>
		/// A non-nullable int, so a new event starts with 0 until it is set.
		/// </summary>
		private int _EmployeePaymentMethod;
		
		/// <summary>
		/// This foreign-key id is paired with _TimeSheetEntryTransaction; once that reference is
		/// loaded or assigned, the id can only change through the TimeSheetEntryTransaction
		/// property.
		/// </summary>
		private System.Nullable<int> _TimeSheetEntryTransactionId;
		
		/// <summary>
		/// This foreign-key id is paired with _ActivitySlipTransaction under the same rule as the
		/// time sheet id above.
		/// </summary>
		private System.Nullable<int> _ActivitySlipTransactionId;
		
		private System.Nullable<bool> _IsElectronicallyProcessed;
		
		private bool _ChequeAlreadyPrinted;
		
		private int _DeliveryIntention;
		
		private int _DeliveryAction;
		
		/// <summary>
		/// The column allows 4000 characters, but the setter does not check the length.
		/// </summary>
		private string _Address;
		
		private string _CardFirstName;
		
		private string _CardLastName;
		
		private string _CardCompanyName;
		
		/// <summary>
		/// The setter checks this value against the column's precision of 19 and scale of 6 before
		/// storing it.
		/// </summary>
		private decimal _NumberOfPayPeriods;
		
		private System.Nullable<bool> _TaxablePaymentsReporting;
		
		/// <summary>
		/// The EntityRef fields hold the single parent on each foreign key; they start with no
		/// loaded or assigned value.
		/// </summary>
		private EntityRef<PActivitySlipTransaction> _ActivitySlipTransaction;
		
		private EntityRef<PTimeSheetEntryTransaction> _TimeSheetEntryTransaction;
		
		/// <summary>
		/// These EntitySets hold the one-to-many children whose foreign key points back at this
		/// event's RecordID.
		/// </summary>
		private EntitySet<PEmployeePaymentEventLineBase> _EmployeePaymentEventLine;
		
		private EntitySet<PCashPaymentEventElectronicPaymentFromEmployeePaymentLine> _ElectronicRecord;
		
		private EntitySet<PEmployeePaymentEventAllocation> _EmployeePaymentEventAllocation;
		
		private EntitySet<PEmployeePaymentEventTimeAllocation> _EmployeePaymentEventTimeAllocation;
		
		private EntitySet<PPaySuperannuationEventLine> _PaySuperannuationEventLine;
		
		private EntitySet<PPayLiabilityDetails> _PayLiabilityDetails;
		
		private EntitySet<PEmployeePayEvent> _EmployeePayEvent;
		
		/// <summary>
		/// Builds each child set with an add callback and a remove callback, so changes to a set
		/// also update the child's own reference to this event.
		/// </summary>
		public PEmployeePaymentEvent()
		{
			// A default EntityRef has no loaded or assigned value, which the id setters and the
			// reference setters below depend on.
			this._ActivitySlipTransaction = default(EntityRef<PActivitySlipTransaction>);
			this._TimeSheetEntryTransaction = default(EntityRef<PTimeSheetEntryTransaction>);
			this._EmployeePaymentEventLine = new EntitySet<PEmployeePaymentEventLineBase>(new System.Action<PEmployeePaymentEventLineBase>(this.attach_EmployeePaymentEventLine), new System.Action<PEmployeePaymentEventLineBase>(this.detach_EmployeePaymentEventLine));
			this._ElectronicRecord = new EntitySet<PCashPaymentEventElectronicPaymentFromEmployeePaymentLine>(new System.Action<PCashPaymentEventElectronicPaymentFromEmployeePaymentLine>(this.attach_ElectronicRecord), new System.Action<PCashPaymentEventElectronicPaymentFromEmployeePaymentLine>(this.detach_ElectronicRecord));
			this._EmployeePaymentEventAllocation = new EntitySet<PEmployeePaymentEventAllocation>(new System.Action<PEmployeePaymentEventAllocation>(this.attach_EmployeePaymentEventAllocation), new System.Action<PEmployeePaymentEventAllocation>(this.detach_EmployeePaymentEventAllocation));
			this._EmployeePaymentEventTimeAllocation = new EntitySet<PEmployeePaymentEventTimeAllocation>(new System.Action<PEmployeePaymentEventTimeAllocation>(this.attach_EmployeePaymentEventTimeAllocation), new System.Action<PEmployeePaymentEventTimeAllocation>(this.detach_EmployeePaymentEventTimeAllocation));
			this._PaySuperannuationEventLine = new EntitySet<PPaySuperannuationEventLine>(new System.Action<PPaySuperannuationEventLine>(this.attach_PaySuperannuationEventLine), new System.Action<PPaySuperannuationEventLine>(this.detach_PaySuperannuationEventLine));
			this._PayLiabilityDetails = new EntitySet<PPayLiabilityDetails>(new System.Action<PPayLiabilityDetails>(this.attach_PayLiabilityDetails), new System.Action<PPayLiabilityDetails>(this.detach_PayLiabilityDetails));
			this._EmployeePayEvent = new EntitySet<PEmployeePayEvent>(new System.Action<PEmployeePayEvent>(this.attach_EmployeePayEvent), new System.Action<PEmployeePayEvent>(this.detach_EmployeePayEvent));
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_PayPeriodStart", DbType="DateTime")]
		public System.Nullable<System.DateTime> PayPeriodStart
		{
			get
			{
				return this._PayPeriodStart;
			}
			set
			{
				// Assigning the current value raises no notifications and skips validation.
				if ((this._PayPeriodStart != value))
				{
					if ((value.HasValue == true))
					{
						// SqlDateTime spans 1753-01-01 to 9999-12-31, so for example
						// DateTime.MinValue (0001-01-01) fails here, while null skips the check
						// entirely.
						if (((value.Value < System.Data.SqlTypes.SqlDateTime.MinValue.Value) 
									|| (value.Value > System.Data.SqlTypes.SqlDateTime.MaxValue.Value)))
						{
							// The throw comes before SendPropertyChanging, so a rejected date
							// leaves the field and change notifications untouched.
							throw new global::VALNEVIK.Huxley.API.HuxleyDataException(global::VALNEVIK.Huxley.API.ExceptionCodes.ValueOutRangeError, "Invalid Date", new object[] {
									value});
						}
					}
					// Changing is raised before the field is written and Changed after it, so
					// listeners see the old value first and the new value second.
					this.SendPropertyChanging();
					this._PayPeriodStart = value;
					this.SendPropertyChanged("PayPeriodStart");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_PayPeriodEnd", DbType="DateTime")]
		public System.Nullable<System.DateTime> PayPeriodEnd
		{
			get
			{
				return this._PayPeriodEnd;
			}
			set
			{
				// Uses the same range check and notification order as PayPeriodStart.
				if ((this._PayPeriodEnd != value))
				{
					if ((value.HasValue == true))
					{
						if (((value.Value < System.Data.SqlTypes.SqlDateTime.MinValue.Value) 
									|| (value.Value > System.Data.SqlTypes.SqlDateTime.MaxValue.Value)))
						{
							throw new global::VALNEVIK.Huxley.API.HuxleyDataException(global::VALNEVIK.Huxley.API.ExceptionCodes.ValueOutRangeError, "Invalid Date", new object[] {
									value});
						}
					}
					this.SendPropertyChanging();
					this._PayPeriodEnd = value;
					this.SendPropertyChanged("PayPeriodEnd");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_PayPeriodCount", DbType="Int")]
		public System.Nullable<int> PayPeriodCount
		{
			get
			{
				return this._PayPeriodCount;
			}
			set
			{
				// Nullable comparison treats null and 0 as different, so changing null to 0 raises
				// notifications.
				if ((this._PayPeriodCount != value))
				{
					this.SendPropertyChanging();
					this._PayPeriodCount = value;
					this.SendPropertyChanged("PayPeriodCount");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_EmployeePaymentMethod", DbType="Int")]
		public int EmployeePaymentMethod
		{
			get
			{
				return this._EmployeePaymentMethod;
			}
			set
			{
				if ((this._EmployeePaymentMethod != value))
				{
					this.SendPropertyChanging();
					this._EmployeePaymentMethod = value;
					this.SendPropertyChanged("EmployeePaymentMethod");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_TimeSheetEntryTransactionId", DbType="Int")]
		public System.Nullable<int> TimeSheetEntryTransactionId
		{
			get
			{
				return this._TimeSheetEntryTransactionId;
			}
			set
			{
				if ((this._TimeSheetEntryTransactionId != value))
				{
					// Throws ForeignKeyReferenceAlreadyHasValueException once the reference is
					// loaded or assigned, even if it was assigned null; assigning
					// TimeSheetEntryTransaction updates this id instead.
					if (this._TimeSheetEntryTransaction.HasLoadedOrAssignedValue)
					{
						throw new System.Data.Linq.ForeignKeyReferenceAlreadyHasValueException();
					}
					this.SendPropertyChanging();
					this._TimeSheetEntryTransactionId = value;
					this.SendPropertyChanged("TimeSheetEntryTransactionId");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_ActivitySlipTransactionId", DbType="Int")]
		public System.Nullable<int> ActivitySlipTransactionId
		{
			get
			{
				return this._ActivitySlipTransactionId;
			}
			set
			{
				if ((this._ActivitySlipTransactionId != value))
				{
					// Applies the same guard as TimeSheetEntryTransactionId, using the
					// ActivitySlipTransaction reference.
					if (this._ActivitySlipTransaction.HasLoadedOrAssignedValue)
					{
						throw new System.Data.Linq.ForeignKeyReferenceAlreadyHasValueException();
					}
					this.SendPropertyChanging();
					this._ActivitySlipTransactionId = value;
					this.SendPropertyChanged("ActivitySlipTransactionId");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_IsElectronicallyProcessed", DbType="Bit")]
		public System.Nullable<bool> IsElectronicallyProcessed
		{
			get
			{
				return this._IsElectronicallyProcessed;
			}
			set
			{
				// Has three states, so moving from null to false counts as a change and raises
				// notifications.
				if ((this._IsElectronicallyProcessed != value))
				{
					this.SendPropertyChanging();
					this._IsElectronicallyProcessed = value;
					this.SendPropertyChanged("IsElectronicallyProcessed");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_ChequeAlreadyPrinted", DbType="Bit")]
		public bool ChequeAlreadyPrinted
		{
			get
			{
				return this._ChequeAlreadyPrinted;
			}
			set
			{
				// A plain bool that is false on a new event.
				if ((this._ChequeAlreadyPrinted != value))
				{
					this.SendPropertyChanging();
					this._ChequeAlreadyPrinted = value;
					this.SendPropertyChanged("ChequeAlreadyPrinted");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_DeliveryIntention", DbType="Int")]
		public int DeliveryIntention
		{
			get
			{
				return this._DeliveryIntention;
			}
			set
			{
				// A plain int with no range check, so any integer is accepted.
				if ((this._DeliveryIntention != value))
				{
					this.SendPropertyChanging();
					this._DeliveryIntention = value;
					this.SendPropertyChanged("DeliveryIntention");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_DeliveryAction", DbType="Int")]
		public int DeliveryAction
		{
			get
			{
				return this._DeliveryAction;
			}
			set
			{
				if ((this._DeliveryAction != value))
				{
					this.SendPropertyChanging();
					this._DeliveryAction = value;
					this.SendPropertyChanged("DeliveryAction");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Address", DbType="NVarChar(4000)")]
		public string Address
		{
			get
			{
				return this._Address;
			}
			set
			{
				// String inequality compares contents, so setting an equal string is ignored,
				// while null and an empty string count as different.
				if ((this._Address != value))
				{
					this.SendPropertyChanging();
					this._Address = value;
					this.SendPropertyChanged("Address");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_CardFirstName", DbType="NVarChar(255)")]
		public string CardFirstName
		{
			get
			{
				return this._CardFirstName;
			}
			set
			{
				// The column allows 255 characters, but the setter does not check the length, and
				// the same holds for the two card name properties that follow.
				if ((this._CardFirstName != value))
				{
					this.SendPropertyChanging();
					this._CardFirstName = value;
					this.SendPropertyChanged("CardFirstName");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_CardLastName", DbType="NVarChar(255)")]
		public string CardLastName
		{
			get
			{
				return this._CardLastName;
			}
			set
			{
				if ((this._CardLastName != value))
				{
					this.SendPropertyChanging();
					this._CardLastName = value;
					this.SendPropertyChanged("CardLastName");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_CardCompanyName", DbType="NVarChar(255)")]
		public string CardCompanyName
		{
			get
			{
				return this._CardCompanyName;
			}
			set
			{
				if ((this._CardCompanyName != value))
				{
					this.SendPropertyChanging();
					this._CardCompanyName = value;
					this.SendPropertyChanged("CardCompanyName");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_NumberOfPayPeriods", DbType="Decimal(19,6)")]
		public decimal NumberOfPayPeriods
		{
			get
			{
				return this._NumberOfPayPeriods;
			}
			set
			{
				// Validation runs only when the value changes and before any notification is
				// raised.
				if ((this._NumberOfPayPeriods != value))
				{
					try
					{
						// Only checks that the value fits; the converted result is discarded. At
						// most 13 digits may sit before the decimal point (19 minus 6), so
						// 9999999999999 passes and 10000000000000 throws.
						global::System.Data.SqlTypes.SqlDecimal.ConvertToPrecScale(new System.Data.SqlTypes.SqlDecimal(value), 19, 6);
					}
					catch (System.Exception exception)
					{
						// Wraps whatever the conversion threw as the inner exception of a range
						// error, so callers see one exception type for bad values.
						throw new global::VALNEVIK.Huxley.API.HuxleyDataException(global::VALNEVIK.Huxley.API.ExceptionCodes.ValueOutRangeError, exception);
					}
					this.SendPropertyChanging();
					this._NumberOfPayPeriods = value;
					this.SendPropertyChanged("NumberOfPayPeriods");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_TaxablePaymentsReporting", DbType="Bit")]
		public System.Nullable<bool> TaxablePaymentsReporting
		{
			get
			{
				return this._TaxablePaymentsReporting;
			}
			set
			{
				if ((this._TaxablePaymentsReporting != value))
				{
					this.SendPropertyChanging();
					this._TaxablePaymentsReporting = value;
					this.SendPropertyChanged("TaxablePaymentsReporting");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="FK_BusinessEvent_ActivitySlipTransaction", Storage="_ActivitySlipTransaction", ThisKey="ActivitySlipTransactionId", OtherKey="RecordID", IsForeignKey=true)]
		public PActivitySlipTransaction ActivitySlipTransaction
		{
			get
			{
				return this._ActivitySlipTransaction.Entity;
			}
			set
			{
				// The old parent is captured first because it must be detached after the field is
				// cleared.
				PActivitySlipTransaction previousValue = this._ActivitySlipTransaction.Entity;
				// The second test lets the first assignment go through even when it is null, which
				// marks the reference as assigned.
				if (((previousValue != value) 
							|| (this._ActivitySlipTransaction.HasLoadedOrAssignedValue == false)))
				{
					this.SendPropertyChanging();
					// Clearing the reference before removing this event from the old parent's
					// collection means that a reassignment to null during that removal sees a null
					// previous value and an assigned reference, and returns without doing
					// anything.
					if ((previousValue != null))
					{
						this._ActivitySlipTransaction.Entity = null;
						previousValue.EmployeePaymentEvent.Remove(this);
					}
					// After storing the new parent, this event is added to the parent's collection
					// and the id field is written directly, because the id setter would now throw.
					this._ActivitySlipTransaction.Entity = value;
					if ((value != null))
					{
						value.EmployeePaymentEvent.Add(this);
						this._ActivitySlipTransactionId = value.RecordID;
					}
					else
					{
						// A null parent also clears the foreign-key id, so the id and the
						// reference stay consistent.
						this._ActivitySlipTransactionId = default(System.Nullable<int>);
					}
					this.SendPropertyChanged("ActivitySlipTransaction");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="FK_BusinessEvent_TimeSheetEntryTransaction", Storage="_TimeSheetEntryTransaction", ThisKey="TimeSheetEntryTransactionId", OtherKey="RecordID", IsForeignKey=true)]
		public PTimeSheetEntryTransaction TimeSheetEntryTransaction
		{
			get
			{
				return this._TimeSheetEntryTransaction.Entity;
			}
			set
			{
				// Follows the same detach, attach and id-copy steps as ActivitySlipTransaction,
				// using the time sheet parent's RecordID.
				PTimeSheetEntryTransaction previousValue = this._TimeSheetEntryTransaction.Entity;
				if (((previousValue != value) 
							|| (this._TimeSheetEntryTransaction.HasLoadedOrAssignedValue == false)))
				{
					this.SendPropertyChanging();
					if ((previousValue != null))
					{
						this._TimeSheetEntryTransaction.Entity = null;
						previousValue.EmployeePaymentEvent.Remove(this);
					}
					this._TimeSheetEntryTransaction.Entity = value;
					if ((value != null))
					{
						value.EmployeePaymentEvent.Add(this);
						this._TimeSheetEntryTransactionId = value.RecordID;
					}
					else
					{
						this._TimeSheetEntryTransactionId = default(System.Nullable<int>);
					}
					this.SendPropertyChanged("TimeSheetEntryTransaction");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="FK_EmployeePaymentEventLine_BusinessEvent", Storage="_EmployeePaymentEventLine", ThisKey="RecordID", OtherKey="EmployeePaymentEventId", DeleteRule="NO ACTION")]
		public EntitySet<PEmployeePaymentEventLineBase> EmployeePaymentEventLine
		{
			get
			{
				return this._EmployeePaymentEventLine;
			}
			set
			{
				// Assign replaces the set's contents with those of value instead of replacing the
				// set object, so the callbacks from the constructor stay in place.
				this._EmployeePaymentEventLine.Assign(value);
			}
		}
		
		/// <summary>
		/// These children are linked through their OriginalEventId column, and their back reference
		/// is OriginalEvent, not EmployeePaymentEvent.
		/// </summary>
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="FK_BusinessEventLine_BusinessEventOriginal", Storage="_ElectronicRecord", ThisKey="RecordID", OtherKey="OriginalEventId", DeleteRule="NO ACTION")]
		public EntitySet<PCashPaymentEventElectronicPaymentFromEmployeePaymentLine> ElectronicRecord
		{
			get
			{
				return this._ElectronicRecord;
			}
			set
			{
				this._ElectronicRecord.Assign(value);
			}
		}
		
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="FK_EmployeePaymentEventAllocation_BusinessEvent", Storage="_EmployeePaymentEventAllocation", ThisKey="RecordID", OtherKey="EmployeePaymentEventId", DeleteRule="NO ACTION")]
		public EntitySet<PEmployeePaymentEventAllocation> EmployeePaymentEventAllocation
		{
			get
			{
				return this._EmployeePaymentEventAllocation;
			}
			set
			{
				this._EmployeePaymentEventAllocation.Assign(value);
			}
		}
		
		/// <summary>
		/// These children link through EmployeePaymentEventId, but their back-reference property is
		/// BusinessEvent.
		/// </summary>
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="FK_EmployeePaymentEventTimeAllocation_BusinessEvent", Storage="_EmployeePaymentEventTimeAllocation", ThisKey="RecordID", OtherKey="EmployeePaymentEventId", DeleteRule="NO ACTION")]
		public EntitySet<PEmployeePaymentEventTimeAllocation> EmployeePaymentEventTimeAllocation
		{
			get
			{
				return this._EmployeePaymentEventTimeAllocation;
			}
			set
			{
				this._EmployeePaymentEventTimeAllocation.Assign(value);
			}
		}
		
		/// <summary>
		/// The association name does not follow the pattern of the others, but the link is
		/// EmployeePaymentEventId to this RecordID, like the sets around it.
		/// </summary>
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="FK_BusinessEventLine_BusinessEvent1", Storage="_PaySuperannuationEventLine", ThisKey="RecordID", OtherKey="EmployeePaymentEventId", DeleteRule="NO ACTION")]
		public EntitySet<PPaySuperannuationEventLine> PaySuperannuationEventLine
		{
			get
			{
				return this._PaySuperannuationEventLine;
			}
			set
			{
				this._PaySuperannuationEventLine.Assign(value);
			}
		}
		
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="FK_PayLiabilityDetails_BusinessEvent", Storage="_PayLiabilityDetails", ThisKey="RecordID", OtherKey="EmployeePaymentEventId", DeleteRule="NO ACTION")]
		public EntitySet<PPayLiabilityDetails> PayLiabilityDetails
		{
			get
			{
				return this._PayLiabilityDetails;
			}
			set
			{
				this._PayLiabilityDetails.Assign(value);
			}
		}
		
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="FK_EmployeePayEvent_BusinessEvent", Storage="_EmployeePayEvent", ThisKey="RecordID", OtherKey="EmployeePaymentEventId", DeleteRule="NO ACTION")]
		public EntitySet<PEmployeePayEvent> EmployeePayEvent
		{
			get
			{
				return this._EmployeePayEvent;
			}
			set
			{
				this._EmployeePayEvent.Assign(value);
			}
		}
		
		/// <summary>
		/// Called by the line set when a line is added; it raises this event's change notice, then
		/// points the line's EmployeePaymentEvent at this event.
		/// </summary>
		private void attach_EmployeePaymentEventLine(PEmployeePaymentEventLineBase entity)
		{
			this.SendPropertyChanging();
			entity.EmployeePaymentEvent = this;
		}
		
		/// <summary>
		/// Called when a line is removed from the set; it clears the line's back reference so the
		/// line no longer points at this event.
		/// </summary>
		private void detach_EmployeePaymentEventLine(PEmployeePaymentEventLineBase entity)
		{
			this.SendPropertyChanging();
			entity.EmployeePaymentEvent = null;
		}
		
		/// <summary>
		/// Sets OriginalEvent rather than EmployeePaymentEvent, matching the OriginalEventId key of
		/// this association.
		/// </summary>
		private void attach_ElectronicRecord(PCashPaymentEventElectronicPaymentFromEmployeePaymentLine entity)
		{
			this.SendPropertyChanging();
			entity.OriginalEvent = this;
		}
		
		/// <summary>
		/// Clears OriginalEvent when an electronic record leaves the set.
		/// </summary>
		private void detach_ElectronicRecord(PCashPaymentEventElectronicPaymentFromEmployeePaymentLine entity)
		{
			this.SendPropertyChanging();
			entity.OriginalEvent = null;
		}
		
		private void attach_EmployeePaymentEventAllocation(PEmployeePaymentEventAllocation entity)
		{
			this.SendPropertyChanging();
			entity.EmployeePaymentEvent = this;
		}
		
		private void detach_EmployeePaymentEventAllocation(PEmployeePaymentEventAllocation entity)
		{
			this.SendPropertyChanging();
			entity.EmployeePaymentEvent = null;
		}
		
		/// <summary>
		/// The time allocation child is linked through its BusinessEvent property, so that is the
		/// property set here.
		/// </summary>
		private void attach_EmployeePaymentEventTimeAllocation(PEmployeePaymentEventTimeAllocation entity)
		{
			this.SendPropertyChanging();
			entity.BusinessEvent = this;
		}
		
		/// <summary>
		/// Clears BusinessEvent when a time allocation leaves the set.
		/// </summary>
		private void detach_EmployeePaymentEventTimeAllocation(PEmployeePaymentEventTimeAllocation entity)
		{
			this.SendPropertyChanging();
			entity.BusinessEvent = null;
		}
		
		/// <summary>
		/// Points a newly added superannuation line at this event through its EmployeePaymentEvent
		/// property.
		/// </summary>
		private void attach_PaySuperannuationEventLine(PPaySuperannuationEventLine entity)
		{
			this.SendPropertyChanging();
			entity.EmployeePaymentEvent = this;
		}
		
		/// <summary>
		/// Clears the superannuation line's back reference when it leaves the set.
		/// </summary>
		private void detach_PaySuperannuationEventLine(PPaySuperannuationEventLine entity)
		{
			this.SendPropertyChanging();
			entity.EmployeePaymentEvent = null;
		}
		
		/// <summary>
		/// Points a newly added liability detail at this event.
		/// </summary>
		private void attach_PayLiabilityDetails(PPayLiabilityDetails entity)
		{
			this.SendPropertyChanging();
			entity.EmployeePaymentEvent = this;
		}
		
		/// <summary>
		/// Clears the liability detail's back reference when it leaves the set.
		/// </summary>
		private void detach_PayLiabilityDetails(PPayLiabilityDetails entity)
		{
			this.SendPropertyChanging();
			entity.EmployeePaymentEvent = null;
		}
		
		/// <summary>
		/// Points a newly added pay event at this event.
		/// </summary>
		private void attach_EmployeePayEvent(PEmployeePayEvent entity)
		{
			this.SendPropertyChanging();
			entity.EmployeePaymentEvent = this;
		}
		
		/// <summary>
		/// Clears the pay event's back reference when it is removed from the set; like every
		/// callback here, it raises this event's change notice first.
		/// </summary>
		private void detach_EmployeePayEvent(PEmployeePayEvent entity)
		{
			this.SendPropertyChanging();
			entity.EmployeePaymentEvent = null;
		}
	}
}
