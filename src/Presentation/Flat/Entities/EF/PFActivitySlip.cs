/*
 * Maps one row of the ActivitySlip table to an entity that raises change notifications and keeps
 * both sides of its relationships in step. Every scalar setter ignores an unchanged value, checks
 * dates and decimals against the SQL datetime and decimal(19,6) ranges before touching the field,
 * then raises PropertyChanging, stores the value, raises PropertyChanged and asks the injected
 * change detector to run. Navigation getters first let the lazy loader and the load invoker act on
 * the field, and navigation setters unlink this slip from the old parent's collection, link it
 * into the new one and copy the parent's id into the matching foreign-key field. The three child
 * collections are notifying sets whose attach and detach methods point each child's ActivitySlip
 * back at this slip or clear it. Until SetServices supplies the loader, invoker and change
 * detector, the hooks that use them do nothing; the second constructor sets only the loader and
 * invoker.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data.SqlTypes;
using Microsoft.EntityFrameworkCore.Infrastructure;
using VALNEVIK.Huxley.API;
using VALNEVIK.Huxley.Utilities.Context;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace VALNEVIK.Huxley.Presentation.Flat.Entities.EF {
	/// <summary>
	/// Serializable covers the data fields only; the services and both events are marked
	/// NonSerialized, so a deserialized copy has no loader, invoker, detector or listeners until
	/// they are set again.
	/// </summary>
	[Serializable()]
	[Table("ActivitySlip")]
	public class PFActivitySlip : IEFFlatPresentationEntity, IEntity, INotifyPropertyChanging, INotifyPropertyChanged, IEntityServices {
		/// <summary>
		/// One shared args object with an empty property name is sent on every PropertyChanging, so
		/// listeners of that event cannot tell which property is about to change.
		/// </summary>
		private static PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs(String.Empty);
		#region Private Fields

		/// <summary>
		/// Primary key; it is also what IEntityServices.RealId returns and what ResetEntityId sets
		/// to zero.
		/// </summary>
		private Int32 _RecordID;
		private Byte[] _ChangeCtr;
		private String _Identifier;
		private DateTime _Date;
		private Decimal _UnitCount;
		private String _Notes;
		private Decimal _AdjustmentCount;
		private Decimal _AlreadyBilledCount;
		private Decimal _Rate;
		private Decimal _AdjustmentAmount;
		private Decimal _AlreadyBilledAmount;
		private DateTime? _StartTime;
		private DateTime? _EndTime;
		private String _StartStopDescription;
		private Decimal _HoursPaidAmount;
		private Decimal _PaidToEmployeeAmount;
		private Int32? _ElapsedTime;
		private Guid? _UID;
		private DateTime _LastModified;
		/// <summary>
		/// Foreign keys from here down are overwritten directly by the navigation setters, which
		/// bypass these fields' own setters and so raise no events under the id names.
		/// </summary>
		private Int32 _ProviderCardId;
		private Int32? _CustomerId;
		private Int32 _ActivityId;
		private Int32? _JobId;
		private Int32? _HourlySalaryPayrollCategoryId;

		/// <summary>
		/// Reading these fields directly skips the lazy loader, so only the navigation getters
		/// below trigger loading.
		/// </summary>
		private PFCard _Card;
		private PFCard _Customer;
		private PFActivity _Activity;
		private PFJob _Job;
		private PFPayrollCategory _PayrollCategory;
		private ICollection<PFActivitySlipTransactionLine> _ActivitySlipTransactionLine;
		private ICollection<PFEmployeePaymentEventTimeAllocation> _EmployeePaymentEventTimeAllocation;
		private ICollection<PFEmployeePaymentTemplateTimeAllocation> _EmployeePaymentTemplateTimeAllocation;

		#endregion

		#region ctors

		/// <summary>
		/// Starts with no parents and three empty notifying sets, each given this slip and its own
		/// attach and detach methods, so the collection getters never return null on a fresh slip.
		/// </summary>
		public PFActivitySlip()
		{
			this._Card = null;
			this._Customer = null;
			this._Activity = null;
			this._Job = null;
			this._PayrollCategory = null;
			_ActivitySlipTransactionLine = new NotifyingHashSet<PFActivitySlipTransactionLine>(this, attach_ActivitySlipTransactionLine, detach_ActivitySlipTransactionLine);
			_EmployeePaymentEventTimeAllocation = new NotifyingHashSet<PFEmployeePaymentEventTimeAllocation>(this, attach_EmployeePaymentEventTimeAllocation, detach_EmployeePaymentEventTimeAllocation);
			_EmployeePaymentTemplateTimeAllocation = new NotifyingHashSet<PFEmployeePaymentTemplateTimeAllocation>(this, attach_EmployeePaymentTemplateTimeAllocation, detach_EmployeePaymentTemplateTimeAllocation);
		}
		
		/// <summary>
		/// Chains to the parameterless constructor first so the sets exist, then stores the loader
		/// and invoker; the change detector is still null, so setters raise events but change
		/// detection is not forced until SetServices provides a detector.
		/// </summary>
		public PFActivitySlip(ILazyLoader lazyLoader, ILoadInvoker loadInvoker) : this()
		{
			_LazyLoader = lazyLoader;
			_LoadInvoker = loadInvoker;
		}
		#endregion
		#region ORM Model properties

		[Mapped]
[Key]
[Column("RecordID")]
		public Int32 RecordID {
			get {
				return _RecordID;
			}
			set {
				// Same pattern as every scalar setter: assigning the current value raises nothing,
				// otherwise changing is raised, the field stored, changed raised with the property
				// name and change detection forced.
				if (_RecordID != value) {
					SendPropertyChanging();
					_RecordID = value;
					SendPropertyChanged("RecordID");
					((IEntityServices)this).ForceDetectChanges();
				}
			}
		}
		
		[Mapped]
		[Timestamp]
[Column("ChangeCtr")]
		public Byte[] ChangeCtr {
			get {
				return _ChangeCtr;
			}
			set {
				// Arrays are compared by reference, so assigning a new array with the same bytes
				// still counts as a change and raises both events.
				if (_ChangeCtr != value) {
					SendPropertyChanging();
					_ChangeCtr = value;
					SendPropertyChanged("ChangeCtr");
					((IEntityServices)this).ForceDetectChanges();
				}
			}
		}
		
		[Mapped]
		[StringLength(255)]
[Column("Identifier")]
		public String Identifier {
			get {
				return _Identifier;
			}
			set {
				if (_Identifier != value) {
					SendPropertyChanging();
					_Identifier = value;
					SendPropertyChanged("Identifier");
					((IEntityServices)this).ForceDetectChanges();
				}
			}
		}
		
		[Mapped]
[Column("Date", TypeName="datetime")]
		public DateTime Date {
			get {
				return _Date;
			}
			set {
				if (_Date != value) {
				    // The range check runs before SendPropertyChanging, so a rejected value leaves
				    // the field and listeners untouched. A new slip holds default(DateTime), year
				    // 1, which is below SqlDateTime.MinValue; assigning default again is skipped
				    // as unchanged, but any other out-of-range value throws.
				    if (value < (DateTime)System.Data.SqlTypes.SqlDateTime.MinValue || value > (DateTime)System.Data.SqlTypes.SqlDateTime.MaxValue)
				    {
				        throw new HuxleyDataException(ExceptionCodes.ServerModelValidationSqlFailed, "Invalid Date", value);
				    }
					SendPropertyChanging();
					_Date = value;
					SendPropertyChanged("Date");
					((IEntityServices)this).ForceDetectChanges();
				}
			}
		}
		
		[Mapped]
[Column("UnitCount")]
		public Decimal UnitCount {
			get {
				return _UnitCount;
			}
			set {
				if (_UnitCount != value) {
				// Precision 19 with scale 6 leaves 13 digits before the point, and the converted
				// result is discarded, so this only tests that the value fits. For example
				// 9999999999999.5 passes, while 10000000000000 has 14 integer digits and throws;
				// any exception is rewrapped with the ServerModelValidationSqlFailed code before
				// the field changes.
				try { SqlDecimal.ConvertToPrecScale(new SqlDecimal(value), 19, 6); } catch(Exception ex) { throw new HuxleyDataException(ExceptionCodes.ServerModelValidationSqlFailed, ex); } 
					SendPropertyChanging();
					_UnitCount = value;
					SendPropertyChanged("UnitCount");
					((IEntityServices)this).ForceDetectChanges();
				}
			}
		}
		
		[Mapped]
		[StringLength(255)]
[Column("Notes")]
		public String Notes {
			get {
				return _Notes;
			}
			set {
				if (_Notes != value) {
					SendPropertyChanging();
					_Notes = value;
					SendPropertyChanged("Notes");
					((IEntityServices)this).ForceDetectChanges();
				}
			}
		}
		
		[Mapped]
[Column("AdjustmentCount")]
		public Decimal AdjustmentCount {
			get {
				return _AdjustmentCount;
			}
			set {
				if (_AdjustmentCount != value) {
				// Same 13-integer-digit limit as UnitCount.
				try { SqlDecimal.ConvertToPrecScale(new SqlDecimal(value), 19, 6); } catch(Exception ex) { throw new HuxleyDataException(ExceptionCodes.ServerModelValidationSqlFailed, ex); } 
					SendPropertyChanging();
					_AdjustmentCount = value;
					SendPropertyChanged("AdjustmentCount");
					((IEntityServices)this).ForceDetectChanges();
				}
			}
		}
		
		[Mapped]
[Column("AlreadyBilledCount")]
		public Decimal AlreadyBilledCount {
			get {
				return _AlreadyBilledCount;
			}
			set {
				if (_AlreadyBilledCount != value) {
				try { SqlDecimal.ConvertToPrecScale(new SqlDecimal(value), 19, 6); } catch(Exception ex) { throw new HuxleyDataException(ExceptionCodes.ServerModelValidationSqlFailed, ex); } 
					SendPropertyChanging();
					_AlreadyBilledCount = value;
					SendPropertyChanged("AlreadyBilledCount");
					((IEntityServices)this).ForceDetectChanges();
				}
			}
		}
		
		[Mapped]
[Column("Rate")]
		public Decimal Rate {
			get {
				return _Rate;
			}
			set {
				if (_Rate != value) {
				// Same decimal(19,6) fit check; the stored value is the one given, not a converted
				// copy.
				try { SqlDecimal.ConvertToPrecScale(new SqlDecimal(value), 19, 6); } catch(Exception ex) { throw new HuxleyDataException(ExceptionCodes.ServerModelValidationSqlFailed, ex); } 
					SendPropertyChanging();
					_Rate = value;
					SendPropertyChanged("Rate");
					((IEntityServices)this).ForceDetectChanges();
				}
			}
		}
		
		[Mapped]
[Column("AdjustmentAmount")]
		public Decimal AdjustmentAmount {
			get {
				return _AdjustmentAmount;
			}
			set {
				if (_AdjustmentAmount != value) {
				try { SqlDecimal.ConvertToPrecScale(new SqlDecimal(value), 19, 6); } catch(Exception ex) { throw new HuxleyDataException(ExceptionCodes.ServerModelValidationSqlFailed, ex); } 
					SendPropertyChanging();
					_AdjustmentAmount = value;
					SendPropertyChanged("AdjustmentAmount");
					((IEntityServices)this).ForceDetectChanges();
				}
			}
		}
		
		[Mapped]
[Column("AlreadyBilledAmount")]
		public Decimal AlreadyBilledAmount {
			get {
				return _AlreadyBilledAmount;
			}
			set {
				if (_AlreadyBilledAmount != value) {
				try { SqlDecimal.ConvertToPrecScale(new SqlDecimal(value), 19, 6); } catch(Exception ex) { throw new HuxleyDataException(ExceptionCodes.ServerModelValidationSqlFailed, ex); } 
					SendPropertyChanging();
					_AlreadyBilledAmount = value;
					SendPropertyChanged("AlreadyBilledAmount");
					((IEntityServices)this).ForceDetectChanges();
				}
			}
		}
		
		[Mapped]
[Column("StartTime", TypeName="datetime")]
		public DateTime? StartTime {
			get {
				return _StartTime;
			}
			set {
				// Nullable.Equals treats two nulls as equal, so clearing an already-null time
				// raises nothing; null skips the range check and is stored as it is.
				if (!Nullable.Equals(_StartTime, value)) {
				    if (value != null && (value < (DateTime)System.Data.SqlTypes.SqlDateTime.MinValue || value > (DateTime)System.Data.SqlTypes.SqlDateTime.MaxValue))
				    {
				        throw new HuxleyDataException(ExceptionCodes.ServerModelValidationSqlFailed, "Invalid Date", value);
				    }
					SendPropertyChanging();
					_StartTime = value;
					SendPropertyChanged("StartTime");
					((IEntityServices)this).ForceDetectChanges();
				}
			}
		}
		
		[Mapped]
[Column("EndTime", TypeName="datetime")]
		public DateTime? EndTime {
			get {
				return _EndTime;
			}
			set {
				if (!Nullable.Equals(_EndTime, value)) {
				    // Same null handling and range check as StartTime; nothing here compares
				    // EndTime with StartTime.
				    if (value != null && (value < (DateTime)System.Data.SqlTypes.SqlDateTime.MinValue || value > (DateTime)System.Data.SqlTypes.SqlDateTime.MaxValue))
				    {
				        throw new HuxleyDataException(ExceptionCodes.ServerModelValidationSqlFailed, "Invalid Date", value);
				    }
					SendPropertyChanging();
					_EndTime = value;
					SendPropertyChanged("EndTime");
					((IEntityServices)this).ForceDetectChanges();
				}
			}
		}
		
		[Mapped]
		[StringLength(255)]
[Column("StartStopDescription")]
		public String StartStopDescription {
			get {
				return _StartStopDescription;
			}
			set {
				if (_StartStopDescription != value) {
					SendPropertyChanging();
					_StartStopDescription = value;
					SendPropertyChanged("StartStopDescription");
					((IEntityServices)this).ForceDetectChanges();
				}
			}
		}
		
		[Mapped]
[Column("HoursPaidAmount")]
		public Decimal HoursPaidAmount {
			get {
				return _HoursPaidAmount;
			}
			set {
				if (_HoursPaidAmount != value) {
				try { SqlDecimal.ConvertToPrecScale(new SqlDecimal(value), 19, 6); } catch(Exception ex) { throw new HuxleyDataException(ExceptionCodes.ServerModelValidationSqlFailed, ex); } 
					SendPropertyChanging();
					_HoursPaidAmount = value;
					SendPropertyChanged("HoursPaidAmount");
					((IEntityServices)this).ForceDetectChanges();
				}
			}
		}
		
		[Mapped]
[Column("PaidToEmployeeAmount")]
		public Decimal PaidToEmployeeAmount {
			get {
				return _PaidToEmployeeAmount;
			}
			set {
				if (_PaidToEmployeeAmount != value) {
				try { SqlDecimal.ConvertToPrecScale(new SqlDecimal(value), 19, 6); } catch(Exception ex) { throw new HuxleyDataException(ExceptionCodes.ServerModelValidationSqlFailed, ex); } 
					SendPropertyChanging();
					_PaidToEmployeeAmount = value;
					SendPropertyChanged("PaidToEmployeeAmount");
					((IEntityServices)this).ForceDetectChanges();
				}
			}
		}
		
		[Mapped]
[Column("ElapsedTime")]
		public Int32? ElapsedTime {
			get {
				return _ElapsedTime;
			}
			set {
				// Lifted != on Int32? is false for two nulls and true for null against 0, so null
				// and 0 are distinct values here.
				if (_ElapsedTime != value) {
					SendPropertyChanging();
					_ElapsedTime = value;
					SendPropertyChanged("ElapsedTime");
					((IEntityServices)this).ForceDetectChanges();
				}
			}
		}
		
		[Mapped]
[Column("UID")]
		public Guid? UID {
			get {
				return _UID;
			}
			set {
				if (!Nullable.Equals(_UID, value)) {
					SendPropertyChanging();
					_UID = value;
					SendPropertyChanged("UID");
					((IEntityServices)this).ForceDetectChanges();
				}
			}
		}
		
		[Mapped]
[Column("LastModified", TypeName="datetime")]
		public DateTime LastModified {
			get {
				return _LastModified;
			}
			set {
				if (_LastModified != value) {
				    // Same range check as Date, done before any event is raised.
				    if (value < (DateTime)System.Data.SqlTypes.SqlDateTime.MinValue || value > (DateTime)System.Data.SqlTypes.SqlDateTime.MaxValue)
				    {
				        throw new HuxleyDataException(ExceptionCodes.ServerModelValidationSqlFailed, "Invalid Date", value);
				    }
					SendPropertyChanging();
					_LastModified = value;
					SendPropertyChanged("LastModified");
					((IEntityServices)this).ForceDetectChanges();
				}
			}
		}
		
		[Mapped]
[Column("ProviderCardId")]
		public Int32 ProviderCardId {
			get {
				return _ProviderCardId;
			}
			set {
				// Setting the id directly leaves _Card as it is, so Card can refer to a different
				// card until it is reassigned or reloaded.
				if (_ProviderCardId != value) {
					SendPropertyChanging();
					_ProviderCardId = value;
					SendPropertyChanged("ProviderCardId");
					((IEntityServices)this).ForceDetectChanges();
				}
			}
		}
		
		[Mapped]
[Column("CustomerId")]
		public Int32? CustomerId {
			get {
				return _CustomerId;
			}
			set {
				if (_CustomerId != value) {
					SendPropertyChanging();
					_CustomerId = value;
					SendPropertyChanged("CustomerId");
					((IEntityServices)this).ForceDetectChanges();
				}
			}
		}
		
		[Mapped]
[Column("ActivityId")]
		public Int32 ActivityId {
			get {
				return _ActivityId;
			}
			set {
				if (_ActivityId != value) {
					SendPropertyChanging();
					_ActivityId = value;
					SendPropertyChanged("ActivityId");
					((IEntityServices)this).ForceDetectChanges();
				}
			}
		}
		
		[Mapped]
[Column("JobId")]
		public Int32? JobId {
			get {
				return _JobId;
			}
			set {
				if (_JobId != value) {
					SendPropertyChanging();
					_JobId = value;
					SendPropertyChanged("JobId");
					((IEntityServices)this).ForceDetectChanges();
				}
			}
		}
		
		[Mapped]
[Column("HourlySalaryPayrollCategoryId")]
		public Int32? HourlySalaryPayrollCategoryId {
			get {
				return _HourlySalaryPayrollCategoryId;
			}
			set {
				if (_HourlySalaryPayrollCategoryId != value) {
					SendPropertyChanging();
					_HourlySalaryPayrollCategoryId = value;
					SendPropertyChanged("HourlySalaryPayrollCategoryId");
					((IEntityServices)this).ForceDetectChanges();
				}
			}
		}
		#endregion
		#region ORM Model Navigation properties

		[Mapped]
		public PFCard Card {
			get {
				// EF Core's ILazyLoader.Load loads the named navigation if it is not yet loaded,
				// which may fill _Card; the invoker then receives the field's current value, which
				// can still be null.
				if (_LazyLoader != null) {
					_LazyLoader.Load(this, "Card");
				}
				if (_LoadInvoker != null) {
					_LoadInvoker.Invoke(_Card);
				}
				return _Card;
			}
			set {
				PFCard oldValue = _Card;
				// Reference comparison: assigning the card already held does nothing.
				if (oldValue != value){
					SendPropertyChanging();
					if (oldValue != null) {
						// The field is cleared before Remove so that, if the removal calls back
						// into this setter, the callback finds nothing to change and returns
						// instead of recursing.
						_Card = null;
						oldValue.ActivitySlip.Remove(this);
					}
					// Stored before Add for the same reason: a callback that assigns this card
					// again sees it already in place.
					_Card = value;
					if (value != null) {
						value.ActivitySlip.Add(this);
						// The card's RealId is written straight to the backing field, so no
						// ProviderCardId event fires.
						_ProviderCardId = ((IEntityServices)value).RealId;
					}
					else {
						// With no card the non-nullable key falls back to 0.
						_ProviderCardId = (Int32)(default(Int32));
					}
					SendPropertyChanged("Card");
					((IEntityServices)this).ForceDetectChanges();
				}
			}
		}

		[Mapped]
		public PFCard Customer {
			get {
				if (_LazyLoader != null) {
					_LazyLoader.Load(this, "Customer");
				}
				if (_LoadInvoker != null) {
					_LoadInvoker.Invoke(_Customer);
				}
				return _Customer;
			}
			set {
				PFCard oldValue = _Customer;
				if (oldValue != value){
					SendPropertyChanging();
					if (oldValue != null) {
						_Customer = null;
						// Customer is also a PFCard but is tracked in the card's Record
						// collection, not ActivitySlip, so one card can hold this slip in two
						// collections, once as provider and once as customer.
						oldValue.Record.Remove(this);
					}
					_Customer = value;
					if (value != null) {
						value.Record.Add(this);
						_CustomerId = ((IEntityServices)value).RealId;
					}
					else {
						// The key is nullable, so clearing the customer stores null rather than 0.
						_CustomerId = (Int32?)(default(Int32?));
					}
					SendPropertyChanged("Customer");
					((IEntityServices)this).ForceDetectChanges();
				}
			}
		}

		[Mapped]
		public PFActivity Activity {
			get {
				if (_LazyLoader != null) {
					_LazyLoader.Load(this, "Activity");
				}
				if (_LoadInvoker != null) {
					_LoadInvoker.Invoke(_Activity);
				}
				return _Activity;
			}
			set {
				PFActivity oldValue = _Activity;
				if (oldValue != value){
					SendPropertyChanging();
					if (oldValue != null) {
						_Activity = null;
						oldValue.ActivitySlip.Remove(this);
					}
					_Activity = value;
					if (value != null) {
						value.ActivitySlip.Add(this);
						// Activity is required by a non-nullable key, so clearing it below stores
						// 0.
						_ActivityId = ((IEntityServices)value).RealId;
					}
					else {
						_ActivityId = (Int32)(default(Int32));
					}
					SendPropertyChanged("Activity");
					((IEntityServices)this).ForceDetectChanges();
				}
			}
		}

		[Mapped]
		public PFJob Job {
			get {
				if (_LazyLoader != null) {
					_LazyLoader.Load(this, "Job");
				}
				if (_LoadInvoker != null) {
					_LoadInvoker.Invoke(_Job);
				}
				return _Job;
			}
			set {
				PFJob oldValue = _Job;
				if (oldValue != value){
					SendPropertyChanging();
					if (oldValue != null) {
						_Job = null;
						oldValue.ActivitySlip.Remove(this);
					}
					_Job = value;
					if (value != null) {
						value.ActivitySlip.Add(this);
						_JobId = ((IEntityServices)value).RealId;
					}
					else {
						// JobId is nullable, so clearing the job stores null.
						_JobId = (Int32?)(default(Int32?));
					}
					SendPropertyChanged("Job");
					((IEntityServices)this).ForceDetectChanges();
				}
			}
		}

		[Mapped]
		public PFPayrollCategory PayrollCategory {
			get {
				if (_LazyLoader != null) {
					_LazyLoader.Load(this, "PayrollCategory");
				}
				if (_LoadInvoker != null) {
					_LoadInvoker.Invoke(_PayrollCategory);
				}
				return _PayrollCategory;
			}
			set {
				PFPayrollCategory oldValue = _PayrollCategory;
				if (oldValue != value){
					SendPropertyChanging();
					if (oldValue != null) {
						_PayrollCategory = null;
						oldValue.ActivitySlip.Remove(this);
					}
					_PayrollCategory = value;
					if (value != null) {
						value.ActivitySlip.Add(this);
						// The category's id goes into HourlySalaryPayrollCategoryId, whose name
						// differs from this navigation's.
						_HourlySalaryPayrollCategoryId = ((IEntityServices)value).RealId;
					}
					else {
						_HourlySalaryPayrollCategoryId = (Int32?)(default(Int32?));
					}
					SendPropertyChanged("PayrollCategory");
					((IEntityServices)this).ForceDetectChanges();
				}
			}
		}

		[Mapped]
		public ICollection<PFActivitySlipTransactionLine> ActivitySlipTransactionLine {
			get {
				if (_LazyLoader != null) {
					_LazyLoader.Load(this, "ActivitySlipTransactionLine");
				}
				if (_LoadInvoker != null) {
					_LoadInvoker.Invoke(_ActivitySlipTransactionLine);
				}
				return _ActivitySlipTransactionLine;
			}
			set {
				// Replaces the whole set without raising PropertyChanging or PropertyChanged; only
				// a NotifyingHashSet receives this slip's services, any other ICollection is
				// stored as given.
				_ActivitySlipTransactionLine = value;
				if (value is NotifyingHashSet<PFActivitySlipTransactionLine>) {
					((NotifyingHashSet<PFActivitySlipTransactionLine>)value).InjectEntityServices(this);
				}
				((IEntityServices)this).ForceDetectChanges();
			}
		}
		
		[Mapped]
		public ICollection<PFEmployeePaymentEventTimeAllocation> EmployeePaymentEventTimeAllocation {
			get {
				if (_LazyLoader != null) {
					_LazyLoader.Load(this, "EmployeePaymentEventTimeAllocation");
				}
				if (_LoadInvoker != null) {
					_LoadInvoker.Invoke(_EmployeePaymentEventTimeAllocation);
				}
				return _EmployeePaymentEventTimeAllocation;
			}
			set {
				// Same replacement rules as ActivitySlipTransactionLine.
				_EmployeePaymentEventTimeAllocation = value;
				if (value is NotifyingHashSet<PFEmployeePaymentEventTimeAllocation>) {
					((NotifyingHashSet<PFEmployeePaymentEventTimeAllocation>)value).InjectEntityServices(this);
				}
				((IEntityServices)this).ForceDetectChanges();
			}
		}
		
		[Mapped]
		public ICollection<PFEmployeePaymentTemplateTimeAllocation> EmployeePaymentTemplateTimeAllocation {
			get {
				if (_LazyLoader != null) {
					_LazyLoader.Load(this, "EmployeePaymentTemplateTimeAllocation");
				}
				if (_LoadInvoker != null) {
					_LoadInvoker.Invoke(_EmployeePaymentTemplateTimeAllocation);
				}
				return _EmployeePaymentTemplateTimeAllocation;
			}
			set {
				// Same replacement rules as ActivitySlipTransactionLine.
				_EmployeePaymentTemplateTimeAllocation = value;
				if (value is NotifyingHashSet<PFEmployeePaymentTemplateTimeAllocation>) {
					((NotifyingHashSet<PFEmployeePaymentTemplateTimeAllocation>)value).InjectEntityServices(this);
				}
				((IEntityServices)this).ForceDetectChanges();
			}
		}
		#endregion
		/// <summary>
		/// Protected so a subclass can reach them; NonSerialized so they are dropped on
		/// serialization and must be set again.
		/// </summary>
		[NonSerialized]
		protected ILazyLoader _LazyLoader;

		[NonSerialized]
		protected ILoadInvoker _LoadInvoker;
		
		[NonSerialized]
		protected IForceDetectChanges _ForceDetectChanges;
		/// <summary>
		/// Exposes the key so a child or parent can copy it, the same way this slip copies its
		/// parents' RealId.
		/// </summary>
		int IEntityServices.RealId {
			get {
				return _RecordID;
			}
		}
		#region INotifyPropertyChanged logic
		[field: NonSerialized]
		public event PropertyChangingEventHandler PropertyChanging;

		[field: NonSerialized]
		public event PropertyChangedEventHandler PropertyChanged;
		
		/// <summary>
		/// Virtual so a subclass can change how notifications are raised; with no listeners it does
		/// nothing.
		/// </summary>
		protected virtual void SendPropertyChanging() {
			if (PropertyChanging != null) {
				PropertyChanging(this, emptyChangingEventArgs);
			}
		}

		/// <summary>
		/// Unlike the changing event, new args are built per call, so PropertyChanged carries the
		/// real property name.
		/// </summary>
		protected virtual void SendPropertyChanged(String propertyName) {
			if (PropertyChanged != null) {
				PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
			}
		}
		#endregion

		/// <summary>
		/// Handed to the set in the constructor; raises PropertyChanging on this slip, then points
		/// the line's ActivitySlip at this slip, leaving the line's side to its own setter.
		/// </summary>
		private void attach_ActivitySlipTransactionLine(PFActivitySlipTransactionLine entity)
		{
			this.SendPropertyChanging();
			entity.ActivitySlip = this;
		}

		/// <summary>
		/// Clears the line's back-reference; no PropertyChanged is raised on this slip for the
		/// collection.
		/// </summary>
		private void detach_ActivitySlipTransactionLine(PFActivitySlipTransactionLine entity)
		{
			this.SendPropertyChanging();
			entity.ActivitySlip = null;
		}
		/// <summary>
		/// Same as the transaction-line attach, for event time allocations.
		/// </summary>
		private void attach_EmployeePaymentEventTimeAllocation(PFEmployeePaymentEventTimeAllocation entity)
		{
			this.SendPropertyChanging();
			entity.ActivitySlip = this;
		}

		private void detach_EmployeePaymentEventTimeAllocation(PFEmployeePaymentEventTimeAllocation entity)
		{
			this.SendPropertyChanging();
			entity.ActivitySlip = null;
		}
		/// <summary>
		/// Same as the transaction-line attach, for template time allocations.
		/// </summary>
		private void attach_EmployeePaymentTemplateTimeAllocation(PFEmployeePaymentTemplateTimeAllocation entity)
		{
			this.SendPropertyChanging();
			entity.ActivitySlip = this;
		}

		private void detach_EmployeePaymentTemplateTimeAllocation(PFEmployeePaymentTemplateTimeAllocation entity)
		{
			this.SendPropertyChanging();
			entity.ActivitySlip = null;
		}
		/// <summary>
		/// Fills only services that are still null, calling each factory only in that case, so
		/// services from the constructor or an earlier call are kept; ClearServices must run first
		/// for new ones to replace them.
		/// </summary>
		void IEntityServices.SetServices(Func<ILazyLoader> lazyLoader, Func<ILoadInvoker> loadInvoker, Func<IForceDetectChanges> forceDetectChanges) {
			if(_LazyLoader == null) {
				_LazyLoader = lazyLoader();
			}
			if(_LoadInvoker == null) {
				_LoadInvoker = loadInvoker();
			}
			if(_ForceDetectChanges == null) {
				_ForceDetectChanges = forceDetectChanges();
			}
		}

		/// <summary>
		/// After this the getters no longer lazy-load or invoke, and ForceDetectChanges does
		/// nothing until SetServices runs again.
		/// </summary>
		void IEntityServices.ClearServices() {
			_LazyLoader = null;
			_LoadInvoker = null;
			_ForceDetectChanges = null;
		}
		/// <summary>
		/// Every setter calls this through the interface; without a detector it is a no-op.
		/// </summary>
		void IEntityServices.ForceDetectChanges() {
			if(_ForceDetectChanges != null) {
				_ForceDetectChanges.ForceDetectChanges();
			}
		}
		/// <summary>
		/// Zeros the key directly, bypassing the RecordID setter, so no events fire and change
		/// detection is not forced.
		/// </summary>
		void IEntityServices.ResetEntityId() {
			_RecordID = (Int32)0;
		}
	}
}
