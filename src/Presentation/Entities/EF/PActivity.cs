/*
 * Maps one row of the Activity table for Entity Framework Core and keeps the object graph, change
 * notifications and the context's change tracking in step as values are assigned. Each scalar
 * setter compares the new value with the old, raises PropertyChanging, stores the value, raises
 * PropertyChanged and then asks the injected IForceDetectChanges service to detect changes. The
 * reference navigations Account and TaxCode update the other entity's Activity collection and copy
 * its RealId into the matching foreign-key field. Each child collection is a NotifyingHashSet
 * whose attach and detach handlers point the child's Activity at this object or clear it.
 * Navigation getters first ask the lazy loader and load invoker to fill the field, and the three
 * services can be attached through the second constructor or SetServices and removed with
 * ClearServices.
 */
#pragma warning disable 1591, 0168

namespace VALNEVIK.Huxley.Presentation.Entities.EF
{
using System; 
using System.Collections.Generic;
using System.ComponentModel; 
using System.ComponentModel.DataAnnotations; 
using System.ComponentModel.DataAnnotations.Schema; 
using System.Data.SqlTypes; 
using VALNEVIK.Huxley.API; 
using VALNEVIK.Huxley.Utilities.Context; 
using Microsoft.EntityFrameworkCore.Infrastructure; 

/// <summary>
/// The Serializable attribute covers the scalar fields and the collections, but the services and
/// the two events are marked NonSerialized, so a deserialized copy starts with no loader, no change
/// detection and no subscribers until SetServices runs again.
/// </summary>
[Table("Activity")]
[Serializable]
public class PActivity : IEntity,
	INotifyPropertyChanged, INotifyPropertyChanging, IEFPresentationEntity, IEntityServices, IPresentationTable
{
	#region Fields

	/// <summary>
	/// Backing store for the key; it is also exposed as IEntityServices.RealId and set to 0 by
	/// ResetEntityId without raising any events.
	/// </summary>
	private int _RecordID;
	/// <summary>
	/// Concurrency token bytes. The setter compares array references, so assigning a new array with
	/// the same contents still counts as a change and raises both events.
	/// </summary>
	private byte[] _ChangeCtr;
	private string _Identifier;
	private string _Name;
	private string _Description;
	private bool _IsVisible;
	private bool _UseDescriptionOnSales;
	private bool _Chargeable;
	private decimal? _Rate;
	private int? _IncomeAccountId;
	private int? _SoldTaxCodeId;
	private int? _UnitType;
	private string _UnitDescription;
	private int _RateToUse;
	private Guid? _UID;
	private DateTime _LastModified;
	/// <summary>
	/// These two hold the loaded parent entities. Their setters also write _IncomeAccountId and
	/// _SoldTaxCodeId directly, so each navigation and its foreign key agree after an assignment
	/// through the navigation.
	/// </summary>
	private PAccount _Account;
	private PTaxCode _TaxCode;
	/// <summary>
	/// Each of these fields starts as a NotifyingHashSet built in the parameterless constructor. A
	/// collection setter can replace the set with any ICollection, and a collection of another type
	/// gets no entity services injected.
	/// </summary>
	private ICollection<PActivitySlip> _ActivitySlip;
	private ICollection<PActivityTransactionLine> _ActivityTransactionLine;
	private ICollection<PPurchaseOrderLine> _PurchaseOrderLine;
	private ICollection<PPurchaseOrderLineTemplate> _PurchaseOrderLineTemplate;
	private ICollection<PPurchaseQuoteLine> _PurchaseQuoteLine;
	private ICollection<PPurchaseQuoteLineTemplate> _PurchaseQuoteLineTemplate;
	private ICollection<PSaleOrderTimeBillingLine> _SaleOrderLine;
	private ICollection<PSaleOrderTimeBillingLineTemplate> _SaleOrderLineTemplate;
	private ICollection<PSaleQuoteTimeBillingLine> _SaleQuoteLine;
	private ICollection<PSaleQuoteTimeBillingLineTemplate> _SaleQuoteLineTemplate;
	private ICollection<PTimeBillingTaskRegisters> _TimeBillingTaskRegisters;
	private ICollection<PYearlyActivityHistory> _YearlyActivityHistory;
	private ICollection<PSaleEventTimeBillingLine> _BusinessEventLine;
	private ICollection<PSaleEventTimeBillingLineTemplate> _BusinessEventLineTemplate;
	/// <summary>
	/// These services stay null on an object built with the parameterless constructor until
	/// SetServices fills them. While a service is null, every call to it is skipped through ?. or a
	/// null check.
	/// </summary>
	[NonSerialized] protected ILazyLoader _LazyLoader;
	[NonSerialized] protected ILoadInvoker _LoadInvoker;
	[NonSerialized] protected IForceDetectChanges _ForceDetectChanges;
	/// <summary>
	/// One shared instance with an empty property name is reused for every PropertyChanging event,
	/// so listeners cannot tell from the arguments which property is about to change.
	/// </summary>
	private static PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs(String.Empty);
	#endregion

	#region Constructors

	/// <summary>
	/// Creates an entity with no parents and empty child sets. The services stay null, so getters
	/// do no loading and setters do no forced change detection.
	/// </summary>
	public PActivity()
	{
		_Account = null;
		_TaxCode = null;
		// Each set receives this entity and one attach/detach handler pair, so adding a slip to
		// the set makes the slip's Activity point here and removing it clears that link.
		_ActivitySlip = new NotifyingHashSet<PActivitySlip>(this, attach_ActivitySlip, detach_ActivitySlip);
		_ActivityTransactionLine = new NotifyingHashSet<PActivityTransactionLine>(this, attach_ActivityTransactionLine, detach_ActivityTransactionLine);
		_PurchaseOrderLine = new NotifyingHashSet<PPurchaseOrderLine>(this, attach_PurchaseOrderLine, detach_PurchaseOrderLine);
		_PurchaseOrderLineTemplate = new NotifyingHashSet<PPurchaseOrderLineTemplate>(this, attach_PurchaseOrderLineTemplate, detach_PurchaseOrderLineTemplate);
		_PurchaseQuoteLine = new NotifyingHashSet<PPurchaseQuoteLine>(this, attach_PurchaseQuoteLine, detach_PurchaseQuoteLine);
		_PurchaseQuoteLineTemplate = new NotifyingHashSet<PPurchaseQuoteLineTemplate>(this, attach_PurchaseQuoteLineTemplate, detach_PurchaseQuoteLineTemplate);
		_SaleOrderLine = new NotifyingHashSet<PSaleOrderTimeBillingLine>(this, attach_SaleOrderLine, detach_SaleOrderLine);
		_SaleOrderLineTemplate = new NotifyingHashSet<PSaleOrderTimeBillingLineTemplate>(this, attach_SaleOrderLineTemplate, detach_SaleOrderLineTemplate);
		_SaleQuoteLine = new NotifyingHashSet<PSaleQuoteTimeBillingLine>(this, attach_SaleQuoteLine, detach_SaleQuoteLine);
		_SaleQuoteLineTemplate = new NotifyingHashSet<PSaleQuoteTimeBillingLineTemplate>(this, attach_SaleQuoteLineTemplate, detach_SaleQuoteLineTemplate);
		_TimeBillingTaskRegisters = new NotifyingHashSet<PTimeBillingTaskRegisters>(this, attach_TimeBillingTaskRegisters, detach_TimeBillingTaskRegisters);
		_YearlyActivityHistory = new NotifyingHashSet<PYearlyActivityHistory>(this, attach_YearlyActivityHistory, detach_YearlyActivityHistory);
		_BusinessEventLine = new NotifyingHashSet<PSaleEventTimeBillingLine>(this, attach_BusinessEventLine, detach_BusinessEventLine);
		_BusinessEventLineTemplate = new NotifyingHashSet<PSaleEventTimeBillingLineTemplate>(this, attach_BusinessEventLineTemplate, detach_BusinessEventLineTemplate);
	}
	/// <summary>
	/// Runs the parameterless constructor first so that all child sets exist, then stores the
	/// loader and the invoker. _ForceDetectChanges is not set here and stays null until SetServices
	/// fills it.
	/// </summary>
	public PActivity(ILazyLoader lazyLoader, ILoadInvoker loadInvoker) : this()
	{
		_LazyLoader = lazyLoader;
		_LoadInvoker = loadInvoker;
	}

	#endregion

	#region Properties

	[Mapped]
	[Key]
	[Column("RecordID")]
	public int RecordID
	{
		get
		{
			return _RecordID;
		}
		set
		{
			// Every scalar setter follows these steps. Nothing happens when the value is
			// unchanged. Otherwise the Changing event fires before the field changes and the
			// Changed event fires after it, and change detection is requested last, so the tracker
			// sees the stored value.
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
	[Timestamp]
	[Column("ChangeCtr")]
	public byte[] ChangeCtr
	{
		get
		{
			return _ChangeCtr;
		}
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

	[Mapped]
	[StringLength(30)]
	[Column("Identifier")]
	public string Identifier
	{
		get
		{
			return _Identifier;
		}
		set
		{
			// String comparison here is by value. The StringLength limit of 30 is not checked by
			// this setter, so a longer string is stored as given.
			if (_Identifier != value)
			{
				SendPropertyChanging();
				_Identifier = value;
				SendPropertyChanged("Identifier");
				((IEntityServices)this).ForceDetectChanges();
			}
		}
	}

	[Mapped]
	[StringLength(30)]
	[Column("Name")]
	public string Name
	{
		get
		{
			return _Name;
		}
		set
		{
			if (_Name != value)
			{
				SendPropertyChanging();
				_Name = value;
				SendPropertyChanged("Name");
				((IEntityServices)this).ForceDetectChanges();
			}
		}
	}

	[Mapped]
	[StringLength(255)]
	[Column("Description")]
	public string Description
	{
		get
		{
			return _Description;
		}
		set
		{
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
	[Column("IsVisible")]
	public bool IsVisible
	{
		get
		{
			return _IsVisible;
		}
		set
		{
			if (_IsVisible != value)
			{
				SendPropertyChanging();
				_IsVisible = value;
				SendPropertyChanged("IsVisible");
				((IEntityServices)this).ForceDetectChanges();
			}
		}
	}

	[Mapped]
	[Column("UseDescriptionOnSales")]
	public bool UseDescriptionOnSales
	{
		get
		{
			return _UseDescriptionOnSales;
		}
		set
		{
			if (_UseDescriptionOnSales != value)
			{
				SendPropertyChanging();
				_UseDescriptionOnSales = value;
				SendPropertyChanged("UseDescriptionOnSales");
				((IEntityServices)this).ForceDetectChanges();
			}
		}
	}

	[Mapped]
	[Column("Chargeable")]
	public bool Chargeable
	{
		get
		{
			return _Chargeable;
		}
		set
		{
			if (_Chargeable != value)
			{
				SendPropertyChanging();
				_Chargeable = value;
				SendPropertyChanged("Chargeable");
				((IEntityServices)this).ForceDetectChanges();
			}
		}
	}

	[Mapped]
	[Column("Rate")]
	public decimal? Rate
	{
		get
		{
			return _Rate;
		}
		set
		{
			if (_Rate != value)
			{
				// Null needs no range check, so clearing the rate always succeeds. A non-null
				// value must fit a SQL decimal with precision 19 and scale 6, which leaves 13
				// digits before the decimal point. For example, 12345678901234m has 14 such digits
				// and is rejected.
				if (value.HasValue)
				{
					try
					{
						// The converted value is discarded, so this call only tests the fit. The
						// field receives the original decimal, not a value rescaled to 6 places.
						SqlDecimal.ConvertToPrecScale(new SqlDecimal(value.Value), 19, 6);
					}
					catch(Exception ex)
					{
						// The range failure is rethrown as HuxleyDataException with
						// NUMERIC_OUT_OF_RANGE and the original exception inside. The throw
						// happens before SendPropertyChanging, so no event fires and the old rate
						// is kept.
						throw new HuxleyDataException(ExceptionCodes.NUMERIC_OUT_OF_RANGE, ex);
					}
				}
				SendPropertyChanging();
				_Rate = value;
				SendPropertyChanged("Rate");
				((IEntityServices)this).ForceDetectChanges();
			}
		}
	}

	[Mapped]
	[Column("IncomeAccountId")]
	public int? IncomeAccountId
	{
		get
		{
			return _IncomeAccountId;
		}
		set
		{
			if (_IncomeAccountId != value)
			{
				SendPropertyChanging();
				_IncomeAccountId = value;
				SendPropertyChanged("IncomeAccountId");
				((IEntityServices)this).ForceDetectChanges();
			}
		}
	}

	[Mapped]
	[Column("SoldTaxCodeId")]
	public int? SoldTaxCodeId
	{
		get
		{
			return _SoldTaxCodeId;
		}
		set
		{
			if (_SoldTaxCodeId != value)
			{
				SendPropertyChanging();
				_SoldTaxCodeId = value;
				SendPropertyChanged("SoldTaxCodeId");
				((IEntityServices)this).ForceDetectChanges();
			}
		}
	}

	[Mapped]
	[Column("UnitType")]
	public int? UnitType
	{
		get
		{
			return _UnitType;
		}
		set
		{
			if (_UnitType != value)
			{
				SendPropertyChanging();
				_UnitType = value;
				SendPropertyChanged("UnitType");
				((IEntityServices)this).ForceDetectChanges();
			}
		}
	}

	[Mapped]
	[StringLength(5)]
	[Column("UnitDescription")]
	public string UnitDescription
	{
		get
		{
			return _UnitDescription;
		}
		set
		{
			if (_UnitDescription != value)
			{
				SendPropertyChanging();
				_UnitDescription = value;
				SendPropertyChanged("UnitDescription");
				((IEntityServices)this).ForceDetectChanges();
			}
		}
	}

	[Mapped]
	[Column("RateToUse")]
	public int RateToUse
	{
		get
		{
			return _RateToUse;
		}
		set
		{
			if (_RateToUse != value)
			{
				SendPropertyChanging();
				_RateToUse = value;
				SendPropertyChanged("RateToUse");
				((IEntityServices)this).ForceDetectChanges();
			}
		}
	}

	[Mapped]
	[Column("UID")]
	public Guid? UID
	{
		get
		{
			return _UID;
		}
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

	[Mapped]
	[Column("LastModified", TypeName = "datetime")]
	public DateTime LastModified
	{
		get
		{
			return _LastModified;
		}
		set
		{
			if (_LastModified != value)
			{
				// Values outside the SQL Server datetime range are rejected before any event
				// fires. DateTime.MinValue, the initial value of the field, lies outside that
				// range and so cannot be assigned back once the date has changed.
				if (value < (DateTime)SqlDateTime.MinValue || value > (DateTime)SqlDateTime.MaxValue)
				{
					throw new HuxleyDataException(ExceptionCodes.NUMERIC_OUT_OF_RANGE, "Invalid Date", value);
				}
				SendPropertyChanging();
				_LastModified = value;
				SendPropertyChanged("LastModified");
				((IEntityServices)this).ForceDetectChanges();
			}
		}
	}

	[Mapped]
	public PAccount Account
	{
		get
		{
			// Each read asks the lazy loader to load the Account navigation by name, then gives
			// the current field to the load invoker, and returns the field as it stands after both
			// calls.
			_LazyLoader?.Load(this, "Account");
			_LoadInvoker?.Invoke(_Account);
			return _Account;
		}
		set
		{
			if (_Account != value)
			{
				// The old parent is kept so that this entity can be removed from its Activity
				// collection after the field changes.
				var previousValue = _Account;
				SendPropertyChanging();
				if (previousValue != null)
				{
					// The field is cleared before the removal. If the removal calls back into this
					// setter with null, the comparison finds no change and the setter returns
					// without repeating the work.
					_Account = null;
					previousValue.Activity.Remove(this);
				}
				// The field is assigned before the Add call for the same reason: if the add calls
				// back with this same account, the setter sees no change and stops.
				_Account = value;
				if (value != null)
				{
					value.Activity.Add(this);
					// The foreign key is copied from the account's RealId at the moment of
					// assignment. If that id changes later, this field is not updated. For
					// example, an account whose RecordID is still 0 leaves _IncomeAccountId at 0.
					_IncomeAccountId = ((IEntityServices)value).RealId;
				}
				else
				{
					_IncomeAccountId = default(int?);
				}
				// Only an Account change is announced here. The foreign-key field was written
				// directly, so no separate IncomeAccountId Changing or Changed event is raised.
				SendPropertyChanged("Account");
				((IEntityServices)this).ForceDetectChanges();
			}
		}
	}

	[Mapped]
	public PTaxCode TaxCode
	{
		get
		{
			_LazyLoader?.Load(this, "TaxCode");
			_LoadInvoker?.Invoke(_TaxCode);
			return _TaxCode;
		}
		set
		{
			// Works the same way as the Account setter, but moves this entity between
			// TaxCode.Activity collections and keeps _SoldTaxCodeId equal to the tax code's
			// RealId, or null when the tax code is removed.
			if (_TaxCode != value)
			{
				var previousValue = _TaxCode;
				SendPropertyChanging();
				if (previousValue != null)
				{
					_TaxCode = null;
					previousValue.Activity.Remove(this);
				}
				_TaxCode = value;
				if (value != null)
				{
					value.Activity.Add(this);
					_SoldTaxCodeId = ((IEntityServices)value).RealId;
				}
				else
				{
					_SoldTaxCodeId = default(int?);
				}
				SendPropertyChanged("TaxCode");
				((IEntityServices)this).ForceDetectChanges();
			}
		}
	}

	[Mapped]
	public ICollection<PActivitySlip> ActivitySlip
	{
		get
		{
			// Collection getters follow the same steps as the reference getters. The set is handed
			// to the load invoker before it is returned, so callers see it after any loading.
			_LazyLoader?.Load(this, "ActivitySlip");
			_LoadInvoker?.Invoke(_ActivitySlip);
			return _ActivitySlip;
		}
		set
		{
			// Collection setters have no equality check and raise neither property event. They
			// always request change detection, and entity services are injected only when the new
			// value is a NotifyingHashSet.
			_ActivitySlip = value;
			(value as NotifyingHashSet<PActivitySlip>)?.InjectEntityServices((IEntityServices)this);
			((IEntityServices)this).ForceDetectChanges();
		}
	}

	[Mapped]
	public ICollection<PActivityTransactionLine> ActivityTransactionLine
	{
		get
		{
			_LazyLoader?.Load(this, "ActivityTransactionLine");
			_LoadInvoker?.Invoke(_ActivityTransactionLine);
			return _ActivityTransactionLine;
		}
		set
		{
			_ActivityTransactionLine = value;
			(value as NotifyingHashSet<PActivityTransactionLine>)?.InjectEntityServices((IEntityServices)this);
			((IEntityServices)this).ForceDetectChanges();
		}
	}

	[Mapped]
	public ICollection<PPurchaseOrderLine> PurchaseOrderLine
	{
		get
		{
			_LazyLoader?.Load(this, "PurchaseOrderLine");
			_LoadInvoker?.Invoke(_PurchaseOrderLine);
			return _PurchaseOrderLine;
		}
		set
		{
			_PurchaseOrderLine = value;
			(value as NotifyingHashSet<PPurchaseOrderLine>)?.InjectEntityServices((IEntityServices)this);
			((IEntityServices)this).ForceDetectChanges();
		}
	}

	[Mapped]
	public ICollection<PPurchaseOrderLineTemplate> PurchaseOrderLineTemplate
	{
		get
		{
			_LazyLoader?.Load(this, "PurchaseOrderLineTemplate");
			_LoadInvoker?.Invoke(_PurchaseOrderLineTemplate);
			return _PurchaseOrderLineTemplate;
		}
		set
		{
			_PurchaseOrderLineTemplate = value;
			(value as NotifyingHashSet<PPurchaseOrderLineTemplate>)?.InjectEntityServices((IEntityServices)this);
			((IEntityServices)this).ForceDetectChanges();
		}
	}

	[Mapped]
	public ICollection<PPurchaseQuoteLine> PurchaseQuoteLine
	{
		get
		{
			_LazyLoader?.Load(this, "PurchaseQuoteLine");
			_LoadInvoker?.Invoke(_PurchaseQuoteLine);
			return _PurchaseQuoteLine;
		}
		set
		{
			_PurchaseQuoteLine = value;
			(value as NotifyingHashSet<PPurchaseQuoteLine>)?.InjectEntityServices((IEntityServices)this);
			((IEntityServices)this).ForceDetectChanges();
		}
	}

	[Mapped]
	public ICollection<PPurchaseQuoteLineTemplate> PurchaseQuoteLineTemplate
	{
		get
		{
			_LazyLoader?.Load(this, "PurchaseQuoteLineTemplate");
			_LoadInvoker?.Invoke(_PurchaseQuoteLineTemplate);
			return _PurchaseQuoteLineTemplate;
		}
		set
		{
			_PurchaseQuoteLineTemplate = value;
			(value as NotifyingHashSet<PPurchaseQuoteLineTemplate>)?.InjectEntityServices((IEntityServices)this);
			((IEntityServices)this).ForceDetectChanges();
		}
	}

	[Mapped]
	public ICollection<PSaleOrderTimeBillingLine> SaleOrderLine
	{
		get
		{
			_LazyLoader?.Load(this, "SaleOrderLine");
			_LoadInvoker?.Invoke(_SaleOrderLine);
			return _SaleOrderLine;
		}
		set
		{
			_SaleOrderLine = value;
			(value as NotifyingHashSet<PSaleOrderTimeBillingLine>)?.InjectEntityServices((IEntityServices)this);
			((IEntityServices)this).ForceDetectChanges();
		}
	}

	[Mapped]
	public ICollection<PSaleOrderTimeBillingLineTemplate> SaleOrderLineTemplate
	{
		get
		{
			_LazyLoader?.Load(this, "SaleOrderLineTemplate");
			_LoadInvoker?.Invoke(_SaleOrderLineTemplate);
			return _SaleOrderLineTemplate;
		}
		set
		{
			_SaleOrderLineTemplate = value;
			(value as NotifyingHashSet<PSaleOrderTimeBillingLineTemplate>)?.InjectEntityServices((IEntityServices)this);
			((IEntityServices)this).ForceDetectChanges();
		}
	}

	[Mapped]
	public ICollection<PSaleQuoteTimeBillingLine> SaleQuoteLine
	{
		get
		{
			_LazyLoader?.Load(this, "SaleQuoteLine");
			_LoadInvoker?.Invoke(_SaleQuoteLine);
			return _SaleQuoteLine;
		}
		set
		{
			_SaleQuoteLine = value;
			(value as NotifyingHashSet<PSaleQuoteTimeBillingLine>)?.InjectEntityServices((IEntityServices)this);
			((IEntityServices)this).ForceDetectChanges();
		}
	}

	[Mapped]
	public ICollection<PSaleQuoteTimeBillingLineTemplate> SaleQuoteLineTemplate
	{
		get
		{
			_LazyLoader?.Load(this, "SaleQuoteLineTemplate");
			_LoadInvoker?.Invoke(_SaleQuoteLineTemplate);
			return _SaleQuoteLineTemplate;
		}
		set
		{
			_SaleQuoteLineTemplate = value;
			(value as NotifyingHashSet<PSaleQuoteTimeBillingLineTemplate>)?.InjectEntityServices((IEntityServices)this);
			((IEntityServices)this).ForceDetectChanges();
		}
	}

	[Mapped]
	public ICollection<PTimeBillingTaskRegisters> TimeBillingTaskRegisters
	{
		get
		{
			_LazyLoader?.Load(this, "TimeBillingTaskRegisters");
			_LoadInvoker?.Invoke(_TimeBillingTaskRegisters);
			return _TimeBillingTaskRegisters;
		}
		set
		{
			_TimeBillingTaskRegisters = value;
			(value as NotifyingHashSet<PTimeBillingTaskRegisters>)?.InjectEntityServices((IEntityServices)this);
			((IEntityServices)this).ForceDetectChanges();
		}
	}

	[Mapped]
	public ICollection<PYearlyActivityHistory> YearlyActivityHistory
	{
		get
		{
			_LazyLoader?.Load(this, "YearlyActivityHistory");
			_LoadInvoker?.Invoke(_YearlyActivityHistory);
			return _YearlyActivityHistory;
		}
		set
		{
			_YearlyActivityHistory = value;
			(value as NotifyingHashSet<PYearlyActivityHistory>)?.InjectEntityServices((IEntityServices)this);
			((IEntityServices)this).ForceDetectChanges();
		}
	}

	[Mapped]
	public ICollection<PSaleEventTimeBillingLine> BusinessEventLine
	{
		get
		{
			_LazyLoader?.Load(this, "BusinessEventLine");
			_LoadInvoker?.Invoke(_BusinessEventLine);
			return _BusinessEventLine;
		}
		set
		{
			_BusinessEventLine = value;
			(value as NotifyingHashSet<PSaleEventTimeBillingLine>)?.InjectEntityServices((IEntityServices)this);
			((IEntityServices)this).ForceDetectChanges();
		}
	}

	[Mapped]
	public ICollection<PSaleEventTimeBillingLineTemplate> BusinessEventLineTemplate
	{
		get
		{
			_LazyLoader?.Load(this, "BusinessEventLineTemplate");
			_LoadInvoker?.Invoke(_BusinessEventLineTemplate);
			return _BusinessEventLineTemplate;
		}
		set
		{
			_BusinessEventLineTemplate = value;
			(value as NotifyingHashSet<PSaleEventTimeBillingLineTemplate>)?.InjectEntityServices((IEntityServices)this);
			((IEntityServices)this).ForceDetectChanges();
		}
	}

	/// <summary>
	/// Other entities read this value when this activity is assigned to one of their navigations,
	/// in the same way that the Account setter above reads the account's RealId.
	/// </summary>
	int IEntityServices.RealId => _RecordID;

	#endregion

	#region Events

	/// <summary>
	/// The delegates behind both events are not serialized, so subscribers are lost when the object
	/// is serialized and restored.
	/// </summary>
	[field:NonSerialized]
	public event PropertyChangingEventHandler PropertyChanging;
	[field:NonSerialized]
	public event PropertyChangedEventHandler PropertyChanged;

	#endregion

	#region Sender methods

	protected virtual void SendPropertyChanging()
	{
		// Handlers are called only when at least one subscriber exists. The arguments carry an
		// empty property name no matter which property or collection is changing.
		if ((PropertyChanging != null))
		{
			PropertyChanging(this, emptyChangingEventArgs);
		}
	}

	protected virtual void SendPropertyChanged(String propertyName)
	{
		if ((PropertyChanged != null))
		{
			// Unlike the Changing event, a new arguments object naming the changed property is
			// built for each notification.
			PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
		}
	}

	#endregion

	#region Attach handlers

	/// <summary>
	/// Called by the ActivitySlip set when a slip is added. The Changing event fires first, and
	/// then setting the slip's Activity links the child back to this entity.
	/// </summary>
	private void attach_ActivitySlip(PActivitySlip entity)
	{
		SendPropertyChanging();
		entity.Activity = this;
	}

	#endregion

	#region Detach handlers

	/// <summary>
	/// Called when a slip leaves the set. Setting Activity to null clears the child's link to this
	/// entity, with this object's Changing event raised first.
	/// </summary>
	private void detach_ActivitySlip(PActivitySlip entity)
	{
		SendPropertyChanging();
		entity.Activity = null;
	}

	#endregion

	#region Attach handlers

	private void attach_ActivityTransactionLine(PActivityTransactionLine entity)
	{
		SendPropertyChanging();
		entity.Activity = this;
	}

	#endregion

	#region Detach handlers

	private void detach_ActivityTransactionLine(PActivityTransactionLine entity)
	{
		SendPropertyChanging();
		entity.Activity = null;
	}

	#endregion

	#region Attach handlers

	private void attach_PurchaseOrderLine(PPurchaseOrderLine entity)
	{
		SendPropertyChanging();
		entity.Activity = this;
	}

	#endregion

	#region Detach handlers

	private void detach_PurchaseOrderLine(PPurchaseOrderLine entity)
	{
		SendPropertyChanging();
		entity.Activity = null;
	}

	#endregion

	#region Attach handlers

	private void attach_PurchaseOrderLineTemplate(PPurchaseOrderLineTemplate entity)
	{
		SendPropertyChanging();
		entity.Activity = this;
	}

	#endregion

	#region Detach handlers

	private void detach_PurchaseOrderLineTemplate(PPurchaseOrderLineTemplate entity)
	{
		SendPropertyChanging();
		entity.Activity = null;
	}

	#endregion

	#region Attach handlers

	private void attach_PurchaseQuoteLine(PPurchaseQuoteLine entity)
	{
		SendPropertyChanging();
		entity.Activity = this;
	}

	#endregion

	#region Detach handlers

	private void detach_PurchaseQuoteLine(PPurchaseQuoteLine entity)
	{
		SendPropertyChanging();
		entity.Activity = null;
	}

	#endregion

	#region Attach handlers

	private void attach_PurchaseQuoteLineTemplate(PPurchaseQuoteLineTemplate entity)
	{
		SendPropertyChanging();
		entity.Activity = this;
	}

	#endregion

	#region Detach handlers

	private void detach_PurchaseQuoteLineTemplate(PPurchaseQuoteLineTemplate entity)
	{
		SendPropertyChanging();
		entity.Activity = null;
	}

	#endregion

	#region Attach handlers

	private void attach_SaleOrderLine(PSaleOrderTimeBillingLine entity)
	{
		SendPropertyChanging();
		entity.Activity = this;
	}

	#endregion

	#region Detach handlers

	private void detach_SaleOrderLine(PSaleOrderTimeBillingLine entity)
	{
		SendPropertyChanging();
		entity.Activity = null;
	}

	#endregion

	#region Attach handlers

	private void attach_SaleOrderLineTemplate(PSaleOrderTimeBillingLineTemplate entity)
	{
		SendPropertyChanging();
		entity.Activity = this;
	}

	#endregion

	#region Detach handlers

	private void detach_SaleOrderLineTemplate(PSaleOrderTimeBillingLineTemplate entity)
	{
		SendPropertyChanging();
		entity.Activity = null;
	}

	#endregion

	#region Attach handlers

	private void attach_SaleQuoteLine(PSaleQuoteTimeBillingLine entity)
	{
		SendPropertyChanging();
		entity.Activity = this;
	}

	#endregion

	#region Detach handlers

	private void detach_SaleQuoteLine(PSaleQuoteTimeBillingLine entity)
	{
		SendPropertyChanging();
		entity.Activity = null;
	}

	#endregion

	#region Attach handlers

	private void attach_SaleQuoteLineTemplate(PSaleQuoteTimeBillingLineTemplate entity)
	{
		SendPropertyChanging();
		entity.Activity = this;
	}

	#endregion

	#region Detach handlers

	private void detach_SaleQuoteLineTemplate(PSaleQuoteTimeBillingLineTemplate entity)
	{
		SendPropertyChanging();
		entity.Activity = null;
	}

	#endregion

	#region Attach handlers

	private void attach_TimeBillingTaskRegisters(PTimeBillingTaskRegisters entity)
	{
		SendPropertyChanging();
		entity.Activity = this;
	}

	#endregion

	#region Detach handlers

	private void detach_TimeBillingTaskRegisters(PTimeBillingTaskRegisters entity)
	{
		SendPropertyChanging();
		entity.Activity = null;
	}

	#endregion

	#region Attach handlers

	private void attach_YearlyActivityHistory(PYearlyActivityHistory entity)
	{
		SendPropertyChanging();
		entity.Activity = this;
	}

	#endregion

	#region Detach handlers

	private void detach_YearlyActivityHistory(PYearlyActivityHistory entity)
	{
		SendPropertyChanging();
		entity.Activity = null;
	}

	#endregion

	#region Attach handlers

	/// <summary>
	/// The remaining attach handlers, like this one, repeat the ActivitySlip pattern for their own
	/// collection: a Changing event on this entity, then the child's Activity set to this.
	/// </summary>
	private void attach_BusinessEventLine(PSaleEventTimeBillingLine entity)
	{
		SendPropertyChanging();
		entity.Activity = this;
	}

	#endregion

	#region Detach handlers

	private void detach_BusinessEventLine(PSaleEventTimeBillingLine entity)
	{
		SendPropertyChanging();
		entity.Activity = null;
	}

	#endregion

	#region Attach handlers

	private void attach_BusinessEventLineTemplate(PSaleEventTimeBillingLineTemplate entity)
	{
		SendPropertyChanging();
		entity.Activity = this;
	}

	#endregion

	#region Detach handlers

	private void detach_BusinessEventLineTemplate(PSaleEventTimeBillingLineTemplate entity)
	{
		SendPropertyChanging();
		entity.Activity = null;
	}

	#endregion

	#region IEntityServices interface 

	/// <summary>
	/// Each service factory runs only when its slot is empty, so services given to the constructor
	/// are kept and factories for slots that are already filled are never called. Each slot is
	/// checked on its own, so a call can fill some slots and leave others unchanged.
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
	/// Removes all three services. Afterwards getters return the fields without loading, and
	/// setters still raise property events but request no change detection, until SetServices is
	/// called again.
	/// </summary>
	void IEntityServices.ClearServices()
	{
		_LazyLoader = null;
		_LoadInvoker = null;
		_ForceDetectChanges = null;
	}

	/// <summary>
	/// Every setter and collection setter calls this method, and it does nothing while no
	/// change-detection service is attached.
	/// </summary>
	void IEntityServices.ForceDetectChanges()
	{
		if (_ForceDetectChanges != null)
		{
			_ForceDetectChanges.ForceDetectChanges();
		}
	}

	/// <summary>
	/// Writes the key field directly, bypassing the RecordID setter, so no property events fire and
	/// no change detection is requested. RealId then reports 0.
	/// </summary>
	void IEntityServices.ResetEntityId()
	{
		_RecordID = 0;
	}

	#endregion
}
}
