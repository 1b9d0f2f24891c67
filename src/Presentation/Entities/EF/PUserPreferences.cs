/*
 * Holds one user's preference row from the UserPreferences table as an Entity Framework entity,
 * with a set of on/off flags, several integer settings and a link back to the owning user. Every
 * property setter does nothing when the value is unchanged; otherwise it raises PropertyChanging,
 * stores the field, raises PropertyChanged with the property name and asks the injected
 * IForceDetectChanges service to run change detection. Services arrive either through the
 * two-argument constructor or later through IEntityServices.SetServices, and ClearServices
 * detaches them again. The User navigation property keeps both sides of the relationship in step
 * and copies the user's RealId into UserRecordId.
 */
using Microsoft.EntityFrameworkCore.Infrastructure;
using VALNEVIK.Huxley.Utilities.Context;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace VALNEVIK.Huxley.Presentation.Entities.EF
{
  /// <summary>
  /// Serialization carries only the data fields, because the service fields and the event backing
  /// fields are all marked non-serialized. After deserialization the services are null until
  /// SetServices runs. The setters and the User getter still work then, since they only call a
  /// service when it is present.
  /// </summary>
  [Serializable]
  [Table( "UserPreferences" )]
  public class PUserPreferences : IEFPresentationEntity, INotifyPropertyChanging, INotifyPropertyChanged, IEntityServices
  {
    #region Private fields

    /// <summary>
    /// Primary key value. IEntityServices.RealId returns it, and ResetEntityId sets it to zero
    /// without going through the setter.
    /// </summary>
    private int _RecordID;
    /// <summary>
    /// Concurrency token held as a byte array. The setter compares the array reference and not its
    /// contents.
    /// </summary>
    private byte[] _ChangeCtr;
    /// <summary>
    /// Foreign key to the owning user. The User setter writes this field directly, so no
    /// UserRecordId notification fires when the link changes that way.
    /// </summary>
    private int _UserRecordId;
    private bool _AutoOnNewSale;
    private bool _AutoOnNewPurchase;
    private bool _SaveWindowSizes;
    private bool _ShowCurrencySymbols;
    private bool _EnterEmulatesTab;
    private bool _SearchItemsByName;
    private bool _ApplyCustomerPaymentsToOldestInvoice;
    private bool _ApplyPaymentsToOldestBill;
    private bool _WarnIfCustomerHasOutstandingCredit;
    private bool _WarnIfSupplierOwesMe;
    private bool _PromptForDataBackupOnClose;
    private bool _DefaultChequeAlreadyPrinted;
    private bool _WarnBeforeRecordingPostDatedTransactions;
    private bool _PromptForDataVerificationWhenOpening;
    private bool _UseEasyFill;
    private bool _ShowSupplierInvoiceNumberInPayments;
    private bool _ShowCustomerPurchaseNumber;
    private bool _AutomaticRefreshLists;
    private bool _UseBillingUnitForActivitySlips;
    private bool _RoundTimerCalculatedTime;
    private bool _UseExpandableEntryFields;
    private bool _SearchCustomersById;
    private bool _UseInternetHelp;
    private bool _SearchAccountsByName;
    private bool _IncludeItemsonTimeBillingInvoices;
    private bool _PrintPackingSlips;
    private bool _PrintLabelsWithSales;
    private bool _OpenWithToDoList;
    /// <summary>
    /// The integer settings, this one and those below, accept any int: this class checks no range
    /// and gives no meaning to particular values.
    /// </summary>
    private int _UseTimeBillingAction;
    private int _RoundTimerCalculatedTimeAction;
    private int _RoundTimerCalculatedTimeIncrements;
    private bool _ShowFieldHelp;
    private int _AutoOnNewSaleAction;
    private int _AutoOnNewPurchaseAction;
    private int _PrintPackingSlipsAction;
    private bool _PromptForOldTaxTables;
    /// <summary>
    /// Backing store for User. Read it through the User getter so that lazy loading runs first.
    /// </summary>
    private PUser _User;

    #endregion


    #region Lazy Loader and Load Service

    /// <summary>
    /// Used by the User getter to load the navigation on demand. It is set by the two-argument
    /// constructor or, if still null, by SetServices.
    /// </summary>
    [NonSerialized]
    protected ILazyLoader _LazyLoader;

    /// <summary>
    /// Handed the current _User on every User read. It is filled in the same two ways as
    /// _LazyLoader.
    /// </summary>
    [NonSerialized]
    protected ILoadInvoker _LoadInvoker;

    #endregion


    #region Set Services

    /// <summary>
    /// Only SetServices fills this field, so an entity built with either constructor skips forced
    /// change detection until SetServices is called.
    /// </summary>
    [NonSerialized]
    protected IForceDetectChanges _ForceDetectChanges;

    #endregion


    #region Constructor

    /// <summary>
    /// Builds a detached entity with no services. Its setters then raise events only and trigger no
    /// change detection.
    /// </summary>
    public PUserPreferences()
    {
      _User = null;
    }

    /// <summary>
    /// Chains to the parameterless constructor first, so _User starts null. Only the two loading
    /// services are stored here, which leaves _ForceDetectChanges for SetServices.
    /// </summary>
    public PUserPreferences(ILazyLoader lazyLoader, ILoadInvoker loadInvoker)
      : this()
    {
      _LazyLoader = lazyLoader;
      _LoadInvoker = loadInvoker;
    }

    #endregion


    #region Public Properties

    /// <summary>
    /// Key column. The setter shows the pattern every property follows. PropertyChanging fires
    /// before the write, so listeners still see the old value. PropertyChanged fires after it.
    /// ForceDetectChanges runs last. Writing the current value again fires nothing.
    /// </summary>
    [Mapped]
    [Key]
    [Column( "RecordID" )]
    public int RecordID
    {
      get { return _RecordID; }
      set
      {
        if ( _RecordID != value )
        {
          SendPropertyChanging();
          _RecordID = value;
          SendPropertyChanged( "RecordID" );
          ((IEntityServices) this).ForceDetectChanges();
        }
      }
    }

    /// <summary>
    /// Marked as a timestamp, so EF uses this value as a concurrency token. A new array with the
    /// same bytes still counts as a change here, because != on byte[] compares references.
    /// </summary>
    [Mapped]
    [System.ComponentModel.DataAnnotations.Timestamp]
    [Column( "ChangeCtr" )]
    public byte[] ChangeCtr
    {
      get { return _ChangeCtr; }
      set
      {
        if ( _ChangeCtr != value )
        {
          SendPropertyChanging();
          _ChangeCtr = value;
          SendPropertyChanged( "ChangeCtr" );
          ((IEntityServices) this).ForceDetectChanges();
        }
      }
    }

    /// <summary>
    /// Assigning this directly changes only the key value and leaves _User as it is. The User
    /// setter, in the other direction, rewrites this key from the user's RealId.
    /// </summary>
    [Mapped]
    [Column( "UserRecordId" )]
    public int UserRecordId
    {
      get { return _UserRecordId; }
      set
      {
        if ( _UserRecordId != value )
        {
          SendPropertyChanging();
          _UserRecordId = value;
          SendPropertyChanged( "UserRecordId" );
          ((IEntityServices) this).ForceDetectChanges();
        }
      }
    }

    /// <summary>
    /// Stored independently of AutoOnNewSaleAction; nothing in this class ties the flag to the
    /// action value.
    /// </summary>
    [Mapped]
    [Column( "AutoOnNewSale" )]
    public bool AutoOnNewSale
    {
      get { return _AutoOnNewSale; }
      set
      {
        if ( _AutoOnNewSale != value )
        {
          SendPropertyChanging();
          _AutoOnNewSale = value;
          SendPropertyChanged( "AutoOnNewSale" );
          ((IEntityServices) this).ForceDetectChanges();
        }
      }
    }

    /// <summary>
    /// Independent of AutoOnNewPurchaseAction in the same way that AutoOnNewSale is independent of
    /// its action value.
    /// </summary>
    [Mapped]
    [Column( "AutoOnNewPurchase" )]
    public bool AutoOnNewPurchase
    {
      get { return _AutoOnNewPurchase; }
      set
      {
        if ( _AutoOnNewPurchase != value )
        {
          SendPropertyChanging();
          _AutoOnNewPurchase = value;
          SendPropertyChanged( "AutoOnNewPurchase" );
          ((IEntityServices) this).ForceDetectChanges();
        }
      }
    }

    [Mapped]
    [Column( "SaveWindowSizes" )]
    public bool SaveWindowSizes
    {
      get { return _SaveWindowSizes; }
      set
      {
        if ( _SaveWindowSizes != value )
        {
          SendPropertyChanging();
          _SaveWindowSizes = value;
          SendPropertyChanged( "SaveWindowSizes" );
          ((IEntityServices) this).ForceDetectChanges();
        }
      }
    }

    [Mapped]
    [Column( "ShowCurrencySymbols" )]
    public bool ShowCurrencySymbols
    {
      get { return _ShowCurrencySymbols; }
      set
      {
        if ( _ShowCurrencySymbols != value )
        {
          SendPropertyChanging();
          _ShowCurrencySymbols = value;
          SendPropertyChanged( "ShowCurrencySymbols" );
          ((IEntityServices) this).ForceDetectChanges();
        }
      }
    }

    [Mapped]
    [Column( "EnterEmulatesTab" )]
    public bool EnterEmulatesTab
    {
      get { return _EnterEmulatesTab; }
      set
      {
        if ( _EnterEmulatesTab != value )
        {
          SendPropertyChanging();
          _EnterEmulatesTab = value;
          SendPropertyChanged( "EnterEmulatesTab" );
          ((IEntityServices) this).ForceDetectChanges();
        }
      }
    }

    [Mapped]
    [Column( "SearchItemsByName" )]
    public bool SearchItemsByName
    {
      get { return _SearchItemsByName; }
      set
      {
        if ( _SearchItemsByName != value )
        {
          SendPropertyChanging();
          _SearchItemsByName = value;
          SendPropertyChanged( "SearchItemsByName" );
          ((IEntityServices) this).ForceDetectChanges();
        }
      }
    }

    [Mapped]
    [Column( "ApplyCustomerPaymentsToOldestInvoice" )]
    public bool ApplyCustomerPaymentsToOldestInvoice
    {
      get { return _ApplyCustomerPaymentsToOldestInvoice; }
      set
      {
        if ( _ApplyCustomerPaymentsToOldestInvoice != value )
        {
          SendPropertyChanging();
          _ApplyCustomerPaymentsToOldestInvoice = value;
          SendPropertyChanged( "ApplyCustomerPaymentsToOldestInvoice" );
          ((IEntityServices) this).ForceDetectChanges();
        }
      }
    }

    [Mapped]
    [Column( "ApplyPaymentsToOldestBill" )]
    public bool ApplyPaymentsToOldestBill
    {
      get { return _ApplyPaymentsToOldestBill; }
      set
      {
        if ( _ApplyPaymentsToOldestBill != value )
        {
          SendPropertyChanging();
          _ApplyPaymentsToOldestBill = value;
          SendPropertyChanged( "ApplyPaymentsToOldestBill" );
          ((IEntityServices) this).ForceDetectChanges();
        }
      }
    }

    [Mapped]
    [Column( "WarnIfCustomerHasOutstandingCredit" )]
    public bool WarnIfCustomerHasOutstandingCredit
    {
      get { return _WarnIfCustomerHasOutstandingCredit; }
      set
      {
        if ( _WarnIfCustomerHasOutstandingCredit != value )
        {
          SendPropertyChanging();
          _WarnIfCustomerHasOutstandingCredit = value;
          SendPropertyChanged( "WarnIfCustomerHasOutstandingCredit" );
          ((IEntityServices) this).ForceDetectChanges();
        }
      }
    }

    [Mapped]
    [Column( "WarnIfSupplierOwesMe" )]
    public bool WarnIfSupplierOwesMe
    {
      get { return _WarnIfSupplierOwesMe; }
      set
      {
        if ( _WarnIfSupplierOwesMe != value )
        {
          SendPropertyChanging();
          _WarnIfSupplierOwesMe = value;
          SendPropertyChanged( "WarnIfSupplierOwesMe" );
          ((IEntityServices) this).ForceDetectChanges();
        }
      }
    }

    /// <summary>
    /// Same guarded pattern. Assigning false to a field that is already false raises no events and
    /// triggers no change detection.
    /// </summary>
    [Mapped]
    [Column( "PromptForDataBackupOnClose" )]
    public bool PromptForDataBackupOnClose
    {
      get { return _PromptForDataBackupOnClose; }
      set
      {
        if ( _PromptForDataBackupOnClose != value )
        {
          SendPropertyChanging();
          _PromptForDataBackupOnClose = value;
          SendPropertyChanged( "PromptForDataBackupOnClose" );
          ((IEntityServices) this).ForceDetectChanges();
        }
      }
    }

    [Mapped]
    [Column( "DefaultChequeAlreadyPrinted" )]
    public bool DefaultChequeAlreadyPrinted
    {
      get { return _DefaultChequeAlreadyPrinted; }
      set
      {
        if ( _DefaultChequeAlreadyPrinted != value )
        {
          SendPropertyChanging();
          _DefaultChequeAlreadyPrinted = value;
          SendPropertyChanged( "DefaultChequeAlreadyPrinted" );
          ((IEntityServices) this).ForceDetectChanges();
        }
      }
    }

    [Mapped]
    [Column( "WarnBeforeRecordingPostDatedTransactions" )]
    public bool WarnBeforeRecordingPostDatedTransactions
    {
      get { return _WarnBeforeRecordingPostDatedTransactions; }
      set
      {
        if ( _WarnBeforeRecordingPostDatedTransactions != value )
        {
          SendPropertyChanging();
          _WarnBeforeRecordingPostDatedTransactions = value;
          SendPropertyChanged( "WarnBeforeRecordingPostDatedTransactions" );
          ((IEntityServices) this).ForceDetectChanges();
        }
      }
    }

    [Mapped]
    [Column( "PromptForDataVerificationWhenOpening" )]
    public bool PromptForDataVerificationWhenOpening
    {
      get { return _PromptForDataVerificationWhenOpening; }
      set
      {
        if ( _PromptForDataVerificationWhenOpening != value )
        {
          SendPropertyChanging();
          _PromptForDataVerificationWhenOpening = value;
          SendPropertyChanged( "PromptForDataVerificationWhenOpening" );
          ((IEntityServices) this).ForceDetectChanges();
        }
      }
    }

    [Mapped]
    [Column( "UseEasyFill" )]
    public bool UseEasyFill
    {
      get { return _UseEasyFill; }
      set
      {
        if ( _UseEasyFill != value )
        {
          SendPropertyChanging();
          _UseEasyFill = value;
          SendPropertyChanged( "UseEasyFill" );
          ((IEntityServices) this).ForceDetectChanges();
        }
      }
    }

    [Mapped]
    [Column( "ShowSupplierInvoiceNumberInPayments" )]
    public bool ShowSupplierInvoiceNumberInPayments
    {
      get { return _ShowSupplierInvoiceNumberInPayments; }
      set
      {
        if ( _ShowSupplierInvoiceNumberInPayments != value )
        {
          SendPropertyChanging();
          _ShowSupplierInvoiceNumberInPayments = value;
          SendPropertyChanged( "ShowSupplierInvoiceNumberInPayments" );
          ((IEntityServices) this).ForceDetectChanges();
        }
      }
    }

    [Mapped]
    [Column( "ShowCustomerPurchaseNumber" )]
    public bool ShowCustomerPurchaseNumber
    {
      get { return _ShowCustomerPurchaseNumber; }
      set
      {
        if ( _ShowCustomerPurchaseNumber != value )
        {
          SendPropertyChanging();
          _ShowCustomerPurchaseNumber = value;
          SendPropertyChanged( "ShowCustomerPurchaseNumber" );
          ((IEntityServices) this).ForceDetectChanges();
        }
      }
    }

    [Mapped]
    [Column( "AutomaticRefreshLists" )]
    public bool AutomaticRefreshLists
    {
      get { return _AutomaticRefreshLists; }
      set
      {
        if ( _AutomaticRefreshLists != value )
        {
          SendPropertyChanging();
          _AutomaticRefreshLists = value;
          SendPropertyChanged( "AutomaticRefreshLists" );
          ((IEntityServices) this).ForceDetectChanges();
        }
      }
    }

    [Mapped]
    [Column( "UseBillingUnitForActivitySlips" )]
    public bool UseBillingUnitForActivitySlips
    {
      get { return _UseBillingUnitForActivitySlips; }
      set
      {
        if ( _UseBillingUnitForActivitySlips != value )
        {
          SendPropertyChanging();
          _UseBillingUnitForActivitySlips = value;
          SendPropertyChanged( "UseBillingUnitForActivitySlips" );
          ((IEntityServices) this).ForceDetectChanges();
        }
      }
    }

    /// <summary>
    /// This flag, RoundTimerCalculatedTimeAction and RoundTimerCalculatedTimeIncrements are three
    /// separate columns. Changing one does not adjust the others.
    /// </summary>
    [Mapped]
    [Column( "RoundTimerCalculatedTime" )]
    public bool RoundTimerCalculatedTime
    {
      get { return _RoundTimerCalculatedTime; }
      set
      {
        if ( _RoundTimerCalculatedTime != value )
        {
          SendPropertyChanging();
          _RoundTimerCalculatedTime = value;
          SendPropertyChanged( "RoundTimerCalculatedTime" );
          ((IEntityServices) this).ForceDetectChanges();
        }
      }
    }

    [Mapped]
    [Column( "UseExpandableEntryFields" )]
    public bool UseExpandableEntryFields
    {
      get { return _UseExpandableEntryFields; }
      set
      {
        if ( _UseExpandableEntryFields != value )
        {
          SendPropertyChanging();
          _UseExpandableEntryFields = value;
          SendPropertyChanged( "UseExpandableEntryFields" );
          ((IEntityServices) this).ForceDetectChanges();
        }
      }
    }

    [Mapped]
    [Column( "SearchCustomersById" )]
    public bool SearchCustomersById
    {
      get { return _SearchCustomersById; }
      set
      {
        if ( _SearchCustomersById != value )
        {
          SendPropertyChanging();
          _SearchCustomersById = value;
          SendPropertyChanged( "SearchCustomersById" );
          ((IEntityServices) this).ForceDetectChanges();
        }
      }
    }

    [Mapped]
    [Column( "UseInternetHelp" )]
    public bool UseInternetHelp
    {
      get { return _UseInternetHelp; }
      set
      {
        if ( _UseInternetHelp != value )
        {
          SendPropertyChanging();
          _UseInternetHelp = value;
          SendPropertyChanged( "UseInternetHelp" );
          ((IEntityServices) this).ForceDetectChanges();
        }
      }
    }

    [Mapped]
    [Column( "SearchAccountsByName" )]
    public bool SearchAccountsByName
    {
      get { return _SearchAccountsByName; }
      set
      {
        if ( _SearchAccountsByName != value )
        {
          SendPropertyChanging();
          _SearchAccountsByName = value;
          SendPropertyChanged( "SearchAccountsByName" );
          ((IEntityServices) this).ForceDetectChanges();
        }
      }
    }

    [Mapped]
    [Column( "IncludeItemsonTimeBillingInvoices" )]
    public bool IncludeItemsonTimeBillingInvoices
    {
      get { return _IncludeItemsonTimeBillingInvoices; }
      set
      {
        if ( _IncludeItemsonTimeBillingInvoices != value )
        {
          SendPropertyChanging();
          _IncludeItemsonTimeBillingInvoices = value;
          SendPropertyChanged( "IncludeItemsonTimeBillingInvoices" );
          ((IEntityServices) this).ForceDetectChanges();
        }
      }
    }

    /// <summary>
    /// Independent of PrintPackingSlipsAction, which is stored separately further down.
    /// </summary>
    [Mapped]
    [Column( "PrintPackingSlips" )]
    public bool PrintPackingSlips
    {
      get { return _PrintPackingSlips; }
      set
      {
        if ( _PrintPackingSlips != value )
        {
          SendPropertyChanging();
          _PrintPackingSlips = value;
          SendPropertyChanged( "PrintPackingSlips" );
          ((IEntityServices) this).ForceDetectChanges();
        }
      }
    }

    [Mapped]
    [Column( "PrintLabelsWithSales" )]
    public bool PrintLabelsWithSales
    {
      get { return _PrintLabelsWithSales; }
      set
      {
        if ( _PrintLabelsWithSales != value )
        {
          SendPropertyChanging();
          _PrintLabelsWithSales = value;
          SendPropertyChanged( "PrintLabelsWithSales" );
          ((IEntityServices) this).ForceDetectChanges();
        }
      }
    }

    [Mapped]
    [Column( "OpenWithToDoList" )]
    public bool OpenWithToDoList
    {
      get { return _OpenWithToDoList; }
      set
      {
        if ( _OpenWithToDoList != value )
        {
          SendPropertyChanging();
          _OpenWithToDoList = value;
          SendPropertyChanged( "OpenWithToDoList" );
          ((IEntityServices) this).ForceDetectChanges();
        }
      }
    }

    /// <summary>
    /// Integer-coded setting. Any value, including negatives, is stored and reported as a change
    /// whenever it differs from the current one.
    /// </summary>
    [Mapped]
    [Column( "UseTimeBillingAction" )]
    public int UseTimeBillingAction
    {
      get { return _UseTimeBillingAction; }
      set
      {
        if ( _UseTimeBillingAction != value )
        {
          SendPropertyChanging();
          _UseTimeBillingAction = value;
          SendPropertyChanged( "UseTimeBillingAction" );
          ((IEntityServices) this).ForceDetectChanges();
        }
      }
    }

    [Mapped]
    [Column( "RoundTimerCalculatedTimeAction" )]
    public int RoundTimerCalculatedTimeAction
    {
      get { return _RoundTimerCalculatedTimeAction; }
      set
      {
        if ( _RoundTimerCalculatedTimeAction != value )
        {
          SendPropertyChanging();
          _RoundTimerCalculatedTimeAction = value;
          SendPropertyChanged( "RoundTimerCalculatedTimeAction" );
          ((IEntityServices) this).ForceDetectChanges();
        }
      }
    }

    /// <summary>
    /// No lower bound is enforced here. For example, setting 0 after 15 stores 0 and raises both
    /// events like any other change.
    /// </summary>
    [Mapped]
    [Column( "RoundTimerCalculatedTimeIncrements" )]
    public int RoundTimerCalculatedTimeIncrements
    {
      get { return _RoundTimerCalculatedTimeIncrements; }
      set
      {
        if ( _RoundTimerCalculatedTimeIncrements != value )
        {
          SendPropertyChanging();
          _RoundTimerCalculatedTimeIncrements = value;
          SendPropertyChanged( "RoundTimerCalculatedTimeIncrements" );
          ((IEntityServices) this).ForceDetectChanges();
        }
      }
    }

    [Mapped]
    [Column( "ShowFieldHelp" )]
    public bool ShowFieldHelp
    {
      get { return _ShowFieldHelp; }
      set
      {
        if ( _ShowFieldHelp != value )
        {
          SendPropertyChanging();
          _ShowFieldHelp = value;
          SendPropertyChanged( "ShowFieldHelp" );
          ((IEntityServices) this).ForceDetectChanges();
        }
      }
    }

    [Mapped]
    [Column( "AutoOnNewSaleAction" )]
    public int AutoOnNewSaleAction
    {
      get { return _AutoOnNewSaleAction; }
      set
      {
        if ( _AutoOnNewSaleAction != value )
        {
          SendPropertyChanging();
          _AutoOnNewSaleAction = value;
          SendPropertyChanged( "AutoOnNewSaleAction" );
          ((IEntityServices) this).ForceDetectChanges();
        }
      }
    }

    [Mapped]
    [Column( "AutoOnNewPurchaseAction" )]
    public int AutoOnNewPurchaseAction
    {
      get { return _AutoOnNewPurchaseAction; }
      set
      {
        if ( _AutoOnNewPurchaseAction != value )
        {
          SendPropertyChanging();
          _AutoOnNewPurchaseAction = value;
          SendPropertyChanged( "AutoOnNewPurchaseAction" );
          ((IEntityServices) this).ForceDetectChanges();
        }
      }
    }

    /// <summary>
    /// Integer setting paired by name with PrintPackingSlips. Its setter neither reads nor changes
    /// that flag.
    /// </summary>
    [Mapped]
    [Column( "PrintPackingSlipsAction" )]
    public int PrintPackingSlipsAction
    {
      get { return _PrintPackingSlipsAction; }
      set
      {
        if ( _PrintPackingSlipsAction != value )
        {
          SendPropertyChanging();
          _PrintPackingSlipsAction = value;
          SendPropertyChanged( "PrintPackingSlipsAction" );
          ((IEntityServices) this).ForceDetectChanges();
        }
      }
    }

    /// <summary>
    /// Last scalar column. It uses the same guarded notify-then-detect setter as the other
    /// properties.
    /// </summary>
    [Mapped]
    [Column( "PromptForOldTaxTables" )]
    public bool PromptForOldTaxTables
    {
      get { return _PromptForOldTaxTables; }
      set
      {
        if ( _PromptForOldTaxTables != value )
        {
          SendPropertyChanging();
          _PromptForOldTaxTables = value;
          SendPropertyChanged( "PromptForOldTaxTables" );
          ((IEntityServices) this).ForceDetectChanges();
        }
      }
    }

    #endregion


    #region Navigation Properties

    /// <summary>
    /// Navigation to the owning user. Reads trigger loading; writes keep the user's UserPreferences
    /// collection and UserRecordId consistent with the new reference.
    /// </summary>
    [Mapped]
    public PUser User
    {
      get
      {
        // Asks the lazy loader for "User" on every read while a loader is attached. Repeat loads
        // are left to that loader to handle.
        if ( _LazyLoader != null )
        {
          _LazyLoader.Load( this, "User" );
        }
        if ( _LoadInvoker != null )
        {
          // Invoked even when _User is still null after loading, so the invoker must tolerate
          // null.
          _LoadInvoker.Invoke( _User );
        }
        return _User;
      }
      set
      {
        var previousValue = _User;
        // Compares references, so assigning a different object that is equal by value still counts
        // as a change.
        if ( !ReferenceEquals( previousValue, value ) )
        {
          SendPropertyChanging();

          if ( previousValue != null )
          {
            // Clears the field before removing this entity from the old user's collection. If that
            // removal sets User back to null on this entity, the nested setter finds _User already
            // null and returns at once.
            _User = null;
            previousValue.UserPreferences.Remove( this );
          }

          // Assigned before the Add below. If the collection sets User to the same user again, the
          // nested setter sees the same reference and does nothing.
          _User = value;

          if ( value != null )
          {
            value.UserPreferences.Add( this );
            // Copies the key through IEntityServices.RealId: a user whose RealId is 42 gives
            // UserRecordId 42. A user whose RealId is still 0 gives 0.
            _UserRecordId = ((IEntityServices) value).RealId;
          }
          else
          {
            // With no user, the foreign key falls back to 0.
            _UserRecordId = default( int );
          }

          // Only "User" is announced, even though UserRecordId may also have changed above.
          SendPropertyChanged( "User" );
          ((IEntityServices) this).ForceDetectChanges();
        }
      }
    }

    #endregion


    #region Change Tracking

    /// <summary>
    /// One shared instance with an empty property name is used for every change. PropertyChanging
    /// listeners therefore cannot tell which property is about to change; an empty name by
    /// convention means all of them.
    /// </summary>
    private static PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs( String.Empty );

    /// <summary>
    /// The event fields are excluded from serialization, so subscribers are not carried across and
    /// must subscribe again after deserialization.
    /// </summary>
    [field: NonSerialized]
    public event PropertyChangingEventHandler PropertyChanging;

    [field: NonSerialized]
    public event PropertyChangedEventHandler PropertyChanged;

    /// <summary>
    /// Called by every setter before the field is written. It does nothing when no handler is
    /// attached.
    /// </summary>
    protected virtual void SendPropertyChanging()
    {
      if ( PropertyChanging != null )
      {
        PropertyChanging( this, emptyChangingEventArgs );
      }
    }

    /// <summary>
    /// Unlike the changing event, this one allocates fresh arguments that carry the property name,
    /// so listeners can tell which property changed.
    /// </summary>
    protected virtual void SendPropertyChanged( String propertyName )
    {
      if ( PropertyChanged != null )
      {
        PropertyChanged( this, new PropertyChangedEventArgs( propertyName ) );
      }
    }

    #endregion


    #region EntityServices Implementation

    /// <summary>
    /// Exposes the raw key. Other entities' navigation setters read it the same way this class
    /// reads it from PUser.
    /// </summary>
    int IEntityServices.RealId
    {
      get { return _RecordID; }
    }

    /// <summary>
    /// Fills only the slots that are still empty, so a loader passed to the constructor wins over
    /// the one built here. A factory is called only when its slot is null, and its result is stored
    /// even if it is null.
    /// </summary>
    void IEntityServices.SetServices( Func<ILazyLoader> lazyLoader, Func<ILoadInvoker> loadInvoker, Func<IForceDetectChanges> forceDetectChanges )
    {
      if ( _LazyLoader == null )
      {
        _LazyLoader = lazyLoader();
      }

      if ( _LoadInvoker == null )
      {
        _LoadInvoker = loadInvoker();
      }

      if ( _ForceDetectChanges == null )
      {
        _ForceDetectChanges = forceDetectChanges();
      }
    }

    /// <summary>
    /// After this call, User reads skip loading and invoking, and setters no longer force change
    /// detection. Events still fire.
    /// </summary>
    void IEntityServices.ClearServices()
    {
      _LazyLoader = null;
      _LoadInvoker = null;
      _ForceDetectChanges = null;
    }

    /// <summary>
    /// Called at the end of every successful set. It does nothing while no service is attached, for
    /// example after ClearServices or before SetServices.
    /// </summary>
    void IEntityServices.ForceDetectChanges()
    {
      if ( _ForceDetectChanges != null )
      {
        _ForceDetectChanges.ForceDetectChanges();
      }
    }

    /// <summary>
    /// Writes the field directly: no events fire, change detection is not forced, and ChangeCtr and
    /// UserRecordId stay as they were.
    /// </summary>
    void IEntityServices.ResetEntityId()
    {
      _RecordID = 0;
    }

    #endregion
  }
}
