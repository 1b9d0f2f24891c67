/*
 * Maps a row of the PayrollCategory table to an Entity Framework entity whose scalar setters raise
 * change notifications and then ask an injected service to re-run change detection, and whose
 * collection getters trigger lazy loading by navigation name. Every scalar setter except Type
 * follows one order: skip if the value is unchanged, raise PropertyChanging, write the field,
 * raise PropertyChanged, then call ForceDetectChanges. Collections start as NotifyingHashSet
 * instances tied to this entity, and for seven of them attach and detach callbacks set the child's
 * back-reference to this category or to null. Services come from the two-argument constructor or
 * SetServices and are dropped by ClearServices; while they are null, loading and change detection
 * quietly do nothing.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using System.Data.SqlTypes;

using VALNEVIK.Huxley.API;
using VALNEVIK.Huxley.Utilities.Context;
using Microsoft.EntityFrameworkCore.Infrastructure;

namespace VALNEVIK.Huxley.Presentation.Entities.EF
{
	/// <summary>
	/// Fields marked NonSerialized (event backing fields and services) come back null after binary
	/// deserialization and must be restored through SetServices.
	/// </summary>
	[Serializable,Table("PayrollCategory")]
	public class PPayrollCategoryBase : VALNEVIK.Huxley.Utilities.Context.IEFPresentationEntity, VALNEVIK.Huxley.Utilities.Context.IEntity, INotifyPropertyChanging, INotifyPropertyChanged, IEntityServices, IPresentationTable
	{
		/// <summary>
		/// Event backing fields are excluded from serialization so subscribers are not carried
		/// along with the entity.
		/// </summary>
		[field: NonSerialized]
		public event PropertyChangingEventHandler PropertyChanging;
		[field: NonSerialized]
		public event PropertyChangedEventHandler PropertyChanged;
		/// <summary>
		/// One shared args instance with an empty property name is reused for every
		/// PropertyChanging raise, so nothing is allocated per change and listeners are never told
		/// which property is about to change.
		/// </summary>
		static PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs(String.Empty);
		/// <summary>
		/// Static list shared by all instances holding the fourteen integers 2 through 15; the
		/// constructor's default of 12 is among them.
		/// </summary>
		[NonSerialized]
		public static IEnumerable<int> PPayrollCategoryBase_TypeIds = new List<int> { 2, 3, 4, 5, 6, 7, 8, 9, 10, 11, 12, 13, 14, 15 };
		
		/// <summary>
		/// _RecordID and _Type are protected so derived classes can write them without the setters'
		/// events, and for _Type without the write-once check.
		/// </summary>
		protected int _RecordID;
        /// <summary>
        /// Compared by reference in the setter, so a new array with equal bytes still counts as a
        /// change and raises both events.
        /// </summary>
        private Byte[] _ChangeCtr;
		
		protected int _Type;
        private String _Description;
        private Boolean _IsSystem;
        private Nullable<Guid> _UID;
        private DateTime _LastModified;
        private Int32 _StpCategory;
        private Int32 _Stp2Category;
		
		/// <summary>
		/// Every navigation field is assigned in the constructor, so none is null on a new instance
		/// unless a setter later assigns null.
		/// </summary>
		private ICollection<PExemptPayrollCategoryMap> _ExemptPayrollCategoryMap;
		private ICollection<PDeductionPayrollCategory> _DeductionPayrollCategoryCalculation;
		private ICollection<PDeductionPayrollCategory> _DeductionPayrollCategoryLimit;
		private ICollection<PEntitlementPayrollCategory> _EntitlementPayrollCategoryCalculation;
		private ICollection<PExpensePayrollCategory> _ExpensepayrollCategoryCalculationBasis;
		private ICollection<PExpensePayrollCategory> _ExpensepayrollCategoryLimit;
		private ICollection<PActivitySlip> _ActivitySlip;
		private ICollection<PPayLiabilityEventLineBase> _PayLiabilityEventLineBase;
		private ICollection<PEmployeePaymentEventLine> _EmployeePaymentEventLine;
		private ICollection<PEmployeePaymentEventHourlyWagesLine> _EntitlementPayrollRecord;
		private ICollection<PEmployeePaymentTemplateLine> _EmployeePaymentTemplateLine;
		private ICollection<PEmployeePaymentTemplateHourlyWagesLine> _EmployeePaymentTemplateLine_PayrollCategory1;
		private ICollection<PEmployeePayrollCategoryRegisters> _EmployeePayrollCategoryRegisters;
		private ICollection<PEmployeePayrollDetailsEntitlementAccrual> _EmployeePayrollDetailsEntitlementAccrual;
		private ICollection<PEmployeePayrollHistoryPayrollCategory> _EmployeePayrollHistoryPayrollCategory;
		private ICollection<PExemptPayrollCategoryMap> _ExemptPayrollCategoryMap_ExemptPayrollCategoryId;
		private ICollection<PReportablePaymentSummaryFieldPayrollCategoryMap> _ReportablePaymentSummaryFieldPayrollCategoryMap;
		private ICollection<PStatePayrollTaxPayrollCategory> _StatePayrollTaxPayrollCategory;
		private ICollection<PTimesheetEntry> _TimesheetEntry;
		
		/// <summary>
		/// Services are not serialized; a deserialized or newly built instance has them null until
		/// the constructor overload or SetServices supplies them.
		/// </summary>
		[NonSerialized]
		protected ILazyLoader _LazyLoader;
		[NonSerialized]
		protected ILoadInvoker _LoadInvoker;
		[NonSerialized]
		protected IForceDetectChanges _ForceDetectChanges;
		/// <summary>
		/// Builds every collection before any property can be read and fixes the type value; since
		/// the Type setter rejects any other value, that value stays unless a derived class writes
		/// _Type.
		/// </summary>
		public PPayrollCategoryBase()
		{
			// The seven collections given attach and detach callbacks are those whose child type
			// has a property pointing back at this category; the rest receive only the owning
			// entity.
			_ExemptPayrollCategoryMap = new NotifyingHashSet<PExemptPayrollCategoryMap>(this,attach_ExemptPayrollCategoryMap,detach_ExemptPayrollCategoryMap);
			_DeductionPayrollCategoryCalculation = new NotifyingHashSet<PDeductionPayrollCategory>(this,attach_DeductionPayrollCategoryCalculation,detach_DeductionPayrollCategoryCalculation);
			_DeductionPayrollCategoryLimit = new NotifyingHashSet<PDeductionPayrollCategory>(this,attach_DeductionPayrollCategoryLimit,detach_DeductionPayrollCategoryLimit);
			_EntitlementPayrollCategoryCalculation = new NotifyingHashSet<PEntitlementPayrollCategory>(this,attach_EntitlementPayrollCategoryCalculation,detach_EntitlementPayrollCategoryCalculation);
			_ExpensepayrollCategoryCalculationBasis = new NotifyingHashSet<PExpensePayrollCategory>(this,attach_ExpensepayrollCategoryCalculationBasis,detach_ExpensepayrollCategoryCalculationBasis);
			_ExpensepayrollCategoryLimit = new NotifyingHashSet<PExpensePayrollCategory>(this,attach_ExpensepayrollCategoryLimit,detach_ExpensepayrollCategoryLimit);
			_ActivitySlip = new NotifyingHashSet<PActivitySlip>(this);
			_PayLiabilityEventLineBase = new NotifyingHashSet<PPayLiabilityEventLineBase>(this);
			_EmployeePaymentEventLine = new NotifyingHashSet<PEmployeePaymentEventLine>(this);
			_EntitlementPayrollRecord = new NotifyingHashSet<PEmployeePaymentEventHourlyWagesLine>(this);
			_EmployeePaymentTemplateLine = new NotifyingHashSet<PEmployeePaymentTemplateLine>(this);
			_EmployeePaymentTemplateLine_PayrollCategory1 = new NotifyingHashSet<PEmployeePaymentTemplateHourlyWagesLine>(this);
			_EmployeePayrollCategoryRegisters = new NotifyingHashSet<PEmployeePayrollCategoryRegisters>(this);
			_EmployeePayrollDetailsEntitlementAccrual = new NotifyingHashSet<PEmployeePayrollDetailsEntitlementAccrual>(this);
			_EmployeePayrollHistoryPayrollCategory = new NotifyingHashSet<PEmployeePayrollHistoryPayrollCategory>(this);
			_ExemptPayrollCategoryMap_ExemptPayrollCategoryId = new NotifyingHashSet<PExemptPayrollCategoryMap>(this,attach_ExemptPayrollCategoryMap_ExemptPayrollCategoryId,detach_ExemptPayrollCategoryMap_ExemptPayrollCategoryId);
			_ReportablePaymentSummaryFieldPayrollCategoryMap = new NotifyingHashSet<PReportablePaymentSummaryFieldPayrollCategoryMap>(this);
			_StatePayrollTaxPayrollCategory = new NotifyingHashSet<PStatePayrollTaxPayrollCategory>(this);
			_TimesheetEntry = new NotifyingHashSet<PTimesheetEntry>(this);
			_Type = 12;
		}

		/// <summary>
		/// Chains to the parameterless constructor so the collections and type exist first;
		/// _ForceDetectChanges is not set here and stays null until SetServices runs.
		/// </summary>
		public PPayrollCategoryBase(ILazyLoader lazyLoader, ILoadInvoker loadInvoker)
			: this()
		{
			_LazyLoader = lazyLoader;
			_LoadInvoker = loadInvoker;
		}
		/// <summary>
		/// Key column; assigning a different value raises both events and requests change detection
		/// like the other scalar setters.
		/// </summary>
		[Mapped]
        [Key]
        [Column("RecordID")]
		public int RecordID
		{
			get { return _RecordID; }
			set
			{
				// The equality guard makes re-assigning the current value a no-op: no events and
				// no change detection.
				if (_RecordID != value)
				{
					SendPropertyChanging();
						
					_RecordID = value;
					// PropertyChanged carries the property name, unlike PropertyChanging, and
					// fires only after the field holds the new value, so handlers read the updated
					// state.
					SendPropertyChanged("RecordID");
					((IEntityServices)this).ForceDetectChanges();
				}
			}
		}	
		/// <summary>
		/// Timestamp marks this as the concurrency token Entity Framework compares when saving
		/// updates.
		/// </summary>
		[Mapped]
		
        [Timestamp]
        [Column("ChangeCtr")]
		public Byte[] ChangeCtr
		{
			get { return _ChangeCtr; }
			set
			{
				if (_ChangeCtr != value)
				{
					SendPropertyChanging();
						
					_ChangeCtr = value;
					SendPropertyChanged("ChangeCtr");
					((IEntityServices)this).ForceDetectChanges();
				}
			}
		}	
		/// <summary>
		/// Reads return the value fixed at construction; the setter never changes it.
		/// </summary>
		[Mapped]
        [Column("Type")]
		public int Type
		{
			get { return _Type; }
			set
			{
				// Example: on a new instance _Type is 12, so setting 12 passes through silently
				// while setting 5 throws with the rejected value attached.
				if (_Type != value)
				{
					//Throw an exception rather than crash elsewhere
					//Discriminator are write once only
					throw new HuxleyDataException(ExceptionCodes.InvalidDiscriminator, "Invalid Discriminator Value", value);
				}
			}
		}	
		/// <summary>
		/// The 255 limit is declared by the attribute for schema and validation; the setter itself
		/// does not check length.
		/// </summary>
		[Mapped]
        [StringLength(255)]
        [Column("Description")]
		public String Description
		{
			get { return _Description; }
			set
			{
				// String inequality compares contents, so assigning an equal string built
				// elsewhere raises no events.
				if (_Description != value)
				{
					SendPropertyChanging();
						
					_Description = value;
					SendPropertyChanged("Description");
					((IEntityServices)this).ForceDetectChanges();
				}
			}
		}	
		[Mapped]
        [Column("IsSystem")]
		public Boolean IsSystem
		{
			get { return _IsSystem; }
			set
			{
				if (_IsSystem != value)
				{
					SendPropertyChanging();
						
					_IsSystem = value;
					SendPropertyChanged("IsSystem");
					((IEntityServices)this).ForceDetectChanges();
				}
			}
		}	
		/// <summary>
		/// Nullable comparison: null to null counts as unchanged, while null to any Guid or back
		/// counts as a change.
		/// </summary>
		[Mapped]
        [Column("UID")]
		public Nullable<Guid> UID
		{
			get { return _UID; }
			set
			{
				if (_UID != value)
				{
					SendPropertyChanging();
						
					_UID = value;
					SendPropertyChanged("UID");
					((IEntityServices)this).ForceDetectChanges();
				}
			}
		}	
		/// <summary>
		/// Stored as SQL datetime, whose range is narrower than DateTime's, hence the range check
		/// in the setter.
		/// </summary>
		[Mapped]
        [Column("LastModified", TypeName = "datetime")]
		public DateTime LastModified
		{
			get { return _LastModified; }
			set
			{
				// The range check sits inside the guard: a new instance holds DateTime.MinValue,
				// so assigning DateTime.MinValue again is silently ignored, while assigning it
				// after any other value throws because it lies below SqlDateTime.MinValue.
				if (_LastModified != value)
				{
					//Value is outside the range considered valid by Sql. Throw an exception rather than crash elsewhere
					if (value < SqlDateTime.MinValue.Value || value > SqlDateTime.MaxValue.Value)
					{
						// Thrown before any event fires, so the field and listeners keep the prior
						// state.
						throw new HuxleyDataException(ExceptionCodes.InvalidDate, "Invalid Date", value);
					}
						
					SendPropertyChanging();
						
					_LastModified = value;
					SendPropertyChanged("LastModified");
					((IEntityServices)this).ForceDetectChanges();
				}
			}
		}	
		[Mapped]
        [Column("StpCategory")]
		public Int32 StpCategory
		{
			get { return _StpCategory; }
			set
			{
				if (_StpCategory != value)
				{
					SendPropertyChanging();
						
					_StpCategory = value;
					SendPropertyChanged("StpCategory");
					((IEntityServices)this).ForceDetectChanges();
				}
			}
		}	
		[Mapped]
        [Column("Stp2Category")]
		public Int32 Stp2Category
		{
			get { return _Stp2Category; }
			set
			{
				if (_Stp2Category != value)
				{
					SendPropertyChanging();
						
					_Stp2Category = value;
					SendPropertyChanged("Stp2Category");
					((IEntityServices)this).ForceDetectChanges();
				}
			}
		}	
		/// <summary>
		/// Collection navigation: each read first asks the lazy loader to load the navigation named
		/// by the string, so that string must match the property name exactly.
		/// </summary>
		[Mapped]
		public ICollection<PExemptPayrollCategoryMap> ExemptPayrollCategoryMap
		{
			get
			{
				_LazyLoader?.Load(this, "ExemptPayrollCategoryMap");
				// When present, the load invoker is then handed the backing collection before it
				// is returned.
				_LoadInvoker?.Invoke(_ExemptPayrollCategoryMap);
				return _ExemptPayrollCategoryMap;
			}
			// Replacing the collection raises no property events; services are injected only when
			// the new value is a NotifyingHashSet, so other ICollection types or null are stored
			// without them.
			set
			{
				_ExemptPayrollCategoryMap = value;
				(value as NotifyingHashSet<PExemptPayrollCategoryMap>)?.InjectEntityServices(this);
				((IEntityServices)this).ForceDetectChanges();
			}
		}
		/// <summary>
		/// Shares its child type with DeductionPayrollCategoryLimit; the attach callbacks decide
		/// the role, setting CalculationBasisPayrollCategory for this collection and
		/// LimitPayrollCategory for the other.
		/// </summary>
		[Mapped]
		public ICollection<PDeductionPayrollCategory> DeductionPayrollCategoryCalculation
		{
			get
			{
				_LazyLoader?.Load(this, "DeductionPayrollCategoryCalculation");
				_LoadInvoker?.Invoke(_DeductionPayrollCategoryCalculation);
				return _DeductionPayrollCategoryCalculation;
			}
			set
			{
				_DeductionPayrollCategoryCalculation = value;
				(value as NotifyingHashSet<PDeductionPayrollCategory>)?.InjectEntityServices(this);
				((IEntityServices)this).ForceDetectChanges();
			}
		}
		[Mapped]
		public ICollection<PDeductionPayrollCategory> DeductionPayrollCategoryLimit
		{
			get
			{
				_LazyLoader?.Load(this, "DeductionPayrollCategoryLimit");
				_LoadInvoker?.Invoke(_DeductionPayrollCategoryLimit);
				return _DeductionPayrollCategoryLimit;
			}
			set
			{
				_DeductionPayrollCategoryLimit = value;
				(value as NotifyingHashSet<PDeductionPayrollCategory>)?.InjectEntityServices(this);
				((IEntityServices)this).ForceDetectChanges();
			}
		}
		[Mapped]
		public ICollection<PEntitlementPayrollCategory> EntitlementPayrollCategoryCalculation
		{
			get
			{
				_LazyLoader?.Load(this, "EntitlementPayrollCategoryCalculation");
				_LoadInvoker?.Invoke(_EntitlementPayrollCategoryCalculation);
				return _EntitlementPayrollCategoryCalculation;
			}
			set
			{
				_EntitlementPayrollCategoryCalculation = value;
				(value as NotifyingHashSet<PEntitlementPayrollCategory>)?.InjectEntityServices(this);
				((IEntityServices)this).ForceDetectChanges();
			}
		}
		/// <summary>
		/// Same split as the deduction pair: children here are linked through
		/// CalculationBasisPayrollCategory, those in ExpensepayrollCategoryLimit through
		/// LimitPayrollCategory.
		/// </summary>
		[Mapped]
		public ICollection<PExpensePayrollCategory> ExpensepayrollCategoryCalculationBasis
		{
			get
			{
				_LazyLoader?.Load(this, "ExpensepayrollCategoryCalculationBasis");
				_LoadInvoker?.Invoke(_ExpensepayrollCategoryCalculationBasis);
				return _ExpensepayrollCategoryCalculationBasis;
			}
			set
			{
				_ExpensepayrollCategoryCalculationBasis = value;
				(value as NotifyingHashSet<PExpensePayrollCategory>)?.InjectEntityServices(this);
				((IEntityServices)this).ForceDetectChanges();
			}
		}
		[Mapped]
		public ICollection<PExpensePayrollCategory> ExpensepayrollCategoryLimit
		{
			get
			{
				_LazyLoader?.Load(this, "ExpensepayrollCategoryLimit");
				_LoadInvoker?.Invoke(_ExpensepayrollCategoryLimit);
				return _ExpensepayrollCategoryLimit;
			}
			set
			{
				_ExpensepayrollCategoryLimit = value;
				(value as NotifyingHashSet<PExpensePayrollCategory>)?.InjectEntityServices(this);
				((IEntityServices)this).ForceDetectChanges();
			}
		}
		/// <summary>
		/// This and the following collections, apart from
		/// ExemptPayrollCategoryMap_ExemptPayrollCategoryId, were built without callbacks, so this
		/// class sets no back-reference on their children.
		/// </summary>
		[Mapped]
		public ICollection<PActivitySlip> ActivitySlip
		{
			get
			{
				_LazyLoader?.Load(this, "ActivitySlip");
				_LoadInvoker?.Invoke(_ActivitySlip);
				return _ActivitySlip;
			}
			set
			{
				_ActivitySlip = value;
				(value as NotifyingHashSet<PActivitySlip>)?.InjectEntityServices(this);
				((IEntityServices)this).ForceDetectChanges();
			}
		}
		[Mapped]
		public ICollection<PPayLiabilityEventLineBase> PayLiabilityEventLineBase
		{
			get
			{
				_LazyLoader?.Load(this, "PayLiabilityEventLineBase");
				_LoadInvoker?.Invoke(_PayLiabilityEventLineBase);
				return _PayLiabilityEventLineBase;
			}
			set
			{
				_PayLiabilityEventLineBase = value;
				(value as NotifyingHashSet<PPayLiabilityEventLineBase>)?.InjectEntityServices(this);
				((IEntityServices)this).ForceDetectChanges();
			}
		}
		[Mapped]
		public ICollection<PEmployeePaymentEventLine> EmployeePaymentEventLine
		{
			get
			{
				_LazyLoader?.Load(this, "EmployeePaymentEventLine");
				_LoadInvoker?.Invoke(_EmployeePaymentEventLine);
				return _EmployeePaymentEventLine;
			}
			set
			{
				_EmployeePaymentEventLine = value;
				(value as NotifyingHashSet<PEmployeePaymentEventLine>)?.InjectEntityServices(this);
				((IEntityServices)this).ForceDetectChanges();
			}
		}
		[Mapped]
		public ICollection<PEmployeePaymentEventHourlyWagesLine> EntitlementPayrollRecord
		{
			get
			{
				_LazyLoader?.Load(this, "EntitlementPayrollRecord");
				_LoadInvoker?.Invoke(_EntitlementPayrollRecord);
				return _EntitlementPayrollRecord;
			}
			set
			{
				_EntitlementPayrollRecord = value;
				(value as NotifyingHashSet<PEmployeePaymentEventHourlyWagesLine>)?.InjectEntityServices(this);
				((IEntityServices)this).ForceDetectChanges();
			}
		}
		[Mapped]
		public ICollection<PEmployeePaymentTemplateLine> EmployeePaymentTemplateLine
		{
			get
			{
				_LazyLoader?.Load(this, "EmployeePaymentTemplateLine");
				_LoadInvoker?.Invoke(_EmployeePaymentTemplateLine);
				return _EmployeePaymentTemplateLine;
			}
			set
			{
				_EmployeePaymentTemplateLine = value;
				(value as NotifyingHashSet<PEmployeePaymentTemplateLine>)?.InjectEntityServices(this);
				((IEntityServices)this).ForceDetectChanges();
			}
		}
		[Mapped]
		public ICollection<PEmployeePaymentTemplateHourlyWagesLine> EmployeePaymentTemplateLine_PayrollCategory1
		{
			get
			{
				_LazyLoader?.Load(this, "EmployeePaymentTemplateLine_PayrollCategory1");
				_LoadInvoker?.Invoke(_EmployeePaymentTemplateLine_PayrollCategory1);
				return _EmployeePaymentTemplateLine_PayrollCategory1;
			}
			set
			{
				_EmployeePaymentTemplateLine_PayrollCategory1 = value;
				(value as NotifyingHashSet<PEmployeePaymentTemplateHourlyWagesLine>)?.InjectEntityServices(this);
				((IEntityServices)this).ForceDetectChanges();
			}
		}
		[Mapped]
		public ICollection<PEmployeePayrollCategoryRegisters> EmployeePayrollCategoryRegisters
		{
			get
			{
				_LazyLoader?.Load(this, "EmployeePayrollCategoryRegisters");
				_LoadInvoker?.Invoke(_EmployeePayrollCategoryRegisters);
				return _EmployeePayrollCategoryRegisters;
			}
			set
			{
				_EmployeePayrollCategoryRegisters = value;
				(value as NotifyingHashSet<PEmployeePayrollCategoryRegisters>)?.InjectEntityServices(this);
				((IEntityServices)this).ForceDetectChanges();
			}
		}
		[Mapped]
		public ICollection<PEmployeePayrollDetailsEntitlementAccrual> EmployeePayrollDetailsEntitlementAccrual
		{
			get
			{
				_LazyLoader?.Load(this, "EmployeePayrollDetailsEntitlementAccrual");
				_LoadInvoker?.Invoke(_EmployeePayrollDetailsEntitlementAccrual);
				return _EmployeePayrollDetailsEntitlementAccrual;
			}
			set
			{
				_EmployeePayrollDetailsEntitlementAccrual = value;
				(value as NotifyingHashSet<PEmployeePayrollDetailsEntitlementAccrual>)?.InjectEntityServices(this);
				((IEntityServices)this).ForceDetectChanges();
			}
		}
		[Mapped]
		public ICollection<PEmployeePayrollHistoryPayrollCategory> EmployeePayrollHistoryPayrollCategory
		{
			get
			{
				_LazyLoader?.Load(this, "EmployeePayrollHistoryPayrollCategory");
				_LoadInvoker?.Invoke(_EmployeePayrollHistoryPayrollCategory);
				return _EmployeePayrollHistoryPayrollCategory;
			}
			set
			{
				_EmployeePayrollHistoryPayrollCategory = value;
				(value as NotifyingHashSet<PEmployeePayrollHistoryPayrollCategory>)?.InjectEntityServices(this);
				((IEntityServices)this).ForceDetectChanges();
			}
		}
		/// <summary>
		/// Second collection of the same map type as ExemptPayrollCategoryMap; its callbacks set
		/// ExemptPayrollCategory instead of PayrollCategoryBase, so a map row can reference
		/// categories in two separate roles.
		/// </summary>
		[Mapped]
		public ICollection<PExemptPayrollCategoryMap> ExemptPayrollCategoryMap_ExemptPayrollCategoryId
		{
			get
			{
				_LazyLoader?.Load(this, "ExemptPayrollCategoryMap_ExemptPayrollCategoryId");
				_LoadInvoker?.Invoke(_ExemptPayrollCategoryMap_ExemptPayrollCategoryId);
				return _ExemptPayrollCategoryMap_ExemptPayrollCategoryId;
			}
			set
			{
				_ExemptPayrollCategoryMap_ExemptPayrollCategoryId = value;
				(value as NotifyingHashSet<PExemptPayrollCategoryMap>)?.InjectEntityServices(this);
				((IEntityServices)this).ForceDetectChanges();
			}
		}
		[Mapped]
		public ICollection<PReportablePaymentSummaryFieldPayrollCategoryMap> ReportablePaymentSummaryFieldPayrollCategoryMap
		{
			get
			{
				_LazyLoader?.Load(this, "ReportablePaymentSummaryFieldPayrollCategoryMap");
				_LoadInvoker?.Invoke(_ReportablePaymentSummaryFieldPayrollCategoryMap);
				return _ReportablePaymentSummaryFieldPayrollCategoryMap;
			}
			set
			{
				_ReportablePaymentSummaryFieldPayrollCategoryMap = value;
				(value as NotifyingHashSet<PReportablePaymentSummaryFieldPayrollCategoryMap>)?.InjectEntityServices(this);
				((IEntityServices)this).ForceDetectChanges();
			}
		}
		[Mapped]
		public ICollection<PStatePayrollTaxPayrollCategory> StatePayrollTaxPayrollCategory
		{
			get
			{
				_LazyLoader?.Load(this, "StatePayrollTaxPayrollCategory");
				_LoadInvoker?.Invoke(_StatePayrollTaxPayrollCategory);
				return _StatePayrollTaxPayrollCategory;
			}
			set
			{
				_StatePayrollTaxPayrollCategory = value;
				(value as NotifyingHashSet<PStatePayrollTaxPayrollCategory>)?.InjectEntityServices(this);
				((IEntityServices)this).ForceDetectChanges();
			}
		}
		[Mapped]
		public ICollection<PTimesheetEntry> TimesheetEntry
		{
			get
			{
				// If the lazy loader is null, for example after ClearServices, the getter returns
				// whatever the backing set already holds without loading.
				_LazyLoader?.Load(this, "TimesheetEntry");
				_LoadInvoker?.Invoke(_TimesheetEntry);
				return _TimesheetEntry;
			}
			set
			{
				_TimesheetEntry = value;
				(value as NotifyingHashSet<PTimesheetEntry>)?.InjectEntityServices(this);
				((IEntityServices)this).ForceDetectChanges();
			}
		}

		/// <summary>
		/// Exposes the raw key to services code without going through the public property.
		/// </summary>
		int IEntityServices.RealId { get => _RecordID; }
		/// <summary>
		/// Virtual so derived classes can change how the notification is raised; called before
		/// every scalar field write and by each attach and detach callback.
		/// </summary>
		protected virtual void SendPropertyChanging()
		{
			// An event with no subscribers is null, so raising it without this check would throw.
			if((PropertyChanging != null))
			{
				PropertyChanging(this, emptyChangingEventArgs);
			}
		}
		protected virtual void SendPropertyChanged(String propertyName)
		{
			if((PropertyChanged != null))
			{
				// A new args object is built on each call because the property name varies.
				PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
			}
		}

		/// <summary>
		/// Raises PropertyChanging on this category, then points the child's PayrollCategoryBase at
		/// this instance.
		/// </summary>
		private void attach_ExemptPayrollCategoryMap(PExemptPayrollCategoryMap entity)
		{
			SendPropertyChanging();
			entity.PayrollCategoryBase = this;
		}

		/// <summary>
		/// Mirror of the attach callback: clears the child's reference instead of pointing it
		/// elsewhere.
		/// </summary>
		private void detach_ExemptPayrollCategoryMap(PExemptPayrollCategoryMap entity)
		{
			SendPropertyChanging();
			entity.PayrollCategoryBase = null;
		}

		/// <summary>
		/// The deduction, entitlement and expense pairs below repeat this attach and detach
		/// pattern; each pair differs only in which child property it sets.
		/// </summary>
		private void attach_DeductionPayrollCategoryCalculation(PDeductionPayrollCategory entity)
		{
			SendPropertyChanging();
			entity.CalculationBasisPayrollCategory = this;
		}

		private void detach_DeductionPayrollCategoryCalculation(PDeductionPayrollCategory entity)
		{
			SendPropertyChanging();
			entity.CalculationBasisPayrollCategory = null;
		}

		private void attach_DeductionPayrollCategoryLimit(PDeductionPayrollCategory entity)
		{
			SendPropertyChanging();
			entity.LimitPayrollCategory = this;
		}

		private void detach_DeductionPayrollCategoryLimit(PDeductionPayrollCategory entity)
		{
			SendPropertyChanging();
			entity.LimitPayrollCategory = null;
		}

		private void attach_EntitlementPayrollCategoryCalculation(PEntitlementPayrollCategory entity)
		{
			SendPropertyChanging();
			entity.CalculationBasisPayrollCategory = this;
		}

		private void detach_EntitlementPayrollCategoryCalculation(PEntitlementPayrollCategory entity)
		{
			SendPropertyChanging();
			entity.CalculationBasisPayrollCategory = null;
		}

		private void attach_ExpensepayrollCategoryCalculationBasis(PExpensePayrollCategory entity)
		{
			SendPropertyChanging();
			entity.CalculationBasisPayrollCategory = this;
		}

		private void detach_ExpensepayrollCategoryCalculationBasis(PExpensePayrollCategory entity)
		{
			SendPropertyChanging();
			entity.CalculationBasisPayrollCategory = null;
		}

		private void attach_ExpensepayrollCategoryLimit(PExpensePayrollCategory entity)
		{
			SendPropertyChanging();
			entity.LimitPayrollCategory = this;
		}

		private void detach_ExpensepayrollCategoryLimit(PExpensePayrollCategory entity)
		{
			SendPropertyChanging();
			entity.LimitPayrollCategory = null;
		}

		/// <summary>
		/// None of these callbacks raises PropertyChanged or calls ForceDetectChanges; from this
		/// side, only PropertyChanging is sent.
		/// </summary>
		private void attach_ExemptPayrollCategoryMap_ExemptPayrollCategoryId(PExemptPayrollCategoryMap entity)
		{
			SendPropertyChanging();
			entity.ExemptPayrollCategory = this;
		}

		private void detach_ExemptPayrollCategoryMap_ExemptPayrollCategoryId(PExemptPayrollCategoryMap entity)
		{
			SendPropertyChanging();
			entity.ExemptPayrollCategory = null;
		}

		/// <summary>
		/// Fills only services that are still null, so those given to the constructor survive and
		/// each factory is invoked only when its service is missing.
		/// </summary>
		void IEntityServices.SetServices(Func<ILazyLoader> lazyLoader, Func<ILoadInvoker> loadInvoker, Func<IForceDetectChanges> forceDetectChanges)
		{
			if (_LazyLoader == null)
			{
				_LazyLoader = lazyLoader();
			}
			if (_LoadInvoker == null)
			{
				_LoadInvoker = loadInvoker();
			}
            if (_ForceDetectChanges == null)
            {
                _ForceDetectChanges = forceDetectChanges();
            }
        }
        
		/// <summary>
		/// Drops all three services; afterwards getters skip loading and setters skip change
		/// detection until SetServices runs again.
		/// </summary>
		void IEntityServices.ClearServices()
		{
			_LazyLoader = null;
			_LoadInvoker = null;
			_ForceDetectChanges = null;
		}
		/// <summary>
		/// Does nothing when no service is set, which lets setters call it on a new, unattached
		/// entity.
		/// </summary>
		void IEntityServices.ForceDetectChanges()
		{
			if (_ForceDetectChanges != null)
			{
				_ForceDetectChanges.ForceDetectChanges();
			}
		}
		/// <summary>
		/// Writes the field directly and bypasses the setter, so the key becomes 0 with no events
		/// raised and no change detection requested.
		/// </summary>
		void IEntityServices.ResetEntityId()
		{
			 _RecordID = 0;
		}
	}
}
