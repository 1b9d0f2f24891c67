/*
 * Entity for the BaslinkOptions table, holding GST, PAYG and FBT settings keyed by RecordID and
 * versioned by the ChangeCtr timestamp. It implements the notification events and IEntityServices
 * itself, with no base class. Every setter returns early on an unchanged value, raises
 * PropertyChanging, stores the field, raises PropertyChanged with the property name and then asks
 * the change-detection service to detect changes. Services arrive through the two-argument
 * constructor or SetServices and are dropped by ClearServices; while no change-detection service
 * is held, setters only raise the two events. The decimal amounts are range-checked before
 * anything is notified.
 */
using System;
using System.ComponentModel;
using System.Data.SqlTypes;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.ChangeTracking; 
using Microsoft.EntityFrameworkCore.Infrastructure;
using VALNEVIK.Huxley.API;
using VALNEVIK.Huxley.Utilities.Context;
namespace VALNEVIK.Huxley.Presentation.Entities.EF
{
	#region PBaslinkOptions

	/// <summary>
	/// IEntityServices is implemented explicitly, so its members are reached only through an
	/// IEntityServices reference, as the casts in the setters do.
	/// </summary>
	[Serializable]
	[Table(@"BaslinkOptions")]
	public class PBaslinkOptions: IEFPresentationEntity, INotifyPropertyChanging, INotifyPropertyChanged, IEntityServices
	{
		#region Entity Properties and Members

		/// <summary>
		/// Reads the backing field, so it gives 0 after ResetEntityId and for a new instance still
		/// holding the default.
		/// </summary>
		int IEntityServices.RealId
    {
      get
      {
				return _RecordID;
       }
    }

		#region RecordID (PK)

		private int _RecordID = default(int);

		/// <summary>
		/// Primary key; assigning it goes through the same notification path as any other column.
		/// </summary>
		[Mapped]
		[Key]
		[Column(@"RecordID")]
		public int RecordID 
		{
			get
			{
				return _RecordID;
			}
			set
			{
				if (_RecordID != value)
				{
					SendPropertyChanging();
					_RecordID = value;
					SendPropertyChanged("RecordID");
					(this as IEntityServices).ForceDetectChanges();
				}
			}
		}

		#endregion

		#region RecordInfo (DC)

		private byte[] _ChangeCtr;

		/// <summary>
		/// [Timestamp] makes ChangeCtr EF Core's row-version concurrency token, so the stored bytes
		/// take part in the update check.
		/// </summary>
		[Mapped]
		[Timestamp]
		[Column(@"ChangeCtr")]
		public byte[] ChangeCtr 
		{
			get
			{
				return _ChangeCtr;
			}
			set
			{
				// Arrays are compared by reference, so a new array with identical bytes still
				// counts as a change and notifies.
				if (_ChangeCtr != value) {
					SendPropertyChanging();
					_ChangeCtr = value;
					SendPropertyChanged("ChangeCtr");
					(this as IEntityServices).ForceDetectChanges();
				}
			}
		}

		#endregion

		#region GSTFreeSalesRate (F)

		/// <summary>
		/// The double rates are stored with no range check, unlike the decimal amounts.
		/// </summary>
		private double _GSTFreeSalesRate = default(double);

		[Mapped]
		[Column(@"GSTFreeSalesRate")]
		public double GSTFreeSalesRate 
		{
			get
			{
				return _GSTFreeSalesRate;
			}
			set
			{
				if (_GSTFreeSalesRate != value) {
					SendPropertyChanging();
					_GSTFreeSalesRate = value;
					SendPropertyChanged("GSTFreeSalesRate");
					(this as IEntityServices).ForceDetectChanges();
				}
			}
		}

		#endregion

		#region GSTFreePurchasesRate (F)

		private double _GSTFreePurchasesRate = default(double);

		[Mapped]
		[Column(@"GSTFreePurchasesRate")]
		public double GSTFreePurchasesRate 
		{
			get
			{
				return _GSTFreePurchasesRate;
			}
			set
			{
				if (_GSTFreePurchasesRate != value) {
					SendPropertyChanging();
					_GSTFreePurchasesRate = value;
					SendPropertyChanged("GSTFreePurchasesRate");
					(this as IEntityServices).ForceDetectChanges();
				}
			}
		}

		#endregion

		#region GSTInstalmentAmount (F)

		private decimal _GSTInstalmentAmount = default(decimal);

		[Mapped]
		[Column(@"GSTInstalmentAmount")]
		public decimal GSTInstalmentAmount 
		{
			get
			{
				return _GSTInstalmentAmount;
			}
			set
			{
				if (_GSTInstalmentAmount != value)
				{
					// Checked against precision 19, scale 6 before any notification:
					// 1234567890123.45 has 13 integer digits and passes, while 12345678901234 has
					// 14 and throws HuxleyDataException with DataOverflow.
					try
					{
						SqlDecimal.ConvertToPrecScale(new SqlDecimal(value), 19, 6);
					 }
					 catch(Exception sqlException)
					 {
						 throw new HuxleyDataException(ExceptionCodes.DataOverflow, sqlException);
					 }
				
					// Notification starts only after the check passes, so a rejected value leaves
					// both the field and the listeners untouched.
					SendPropertyChanging();
					_GSTInstalmentAmount = value;
					SendPropertyChanged("GSTInstalmentAmount");
					(this as IEntityServices).ForceDetectChanges();
				}
			}
		}

		#endregion

		#region PAYGInstalmentAmount (F)

		private decimal _PAYGInstalmentAmount = default(decimal);

		[Mapped]
		[Column(@"PAYGInstalmentAmount")]
		public decimal PAYGInstalmentAmount 
		{
			get
			{
				return _PAYGInstalmentAmount;
			}
			set
			{
				if (_PAYGInstalmentAmount != value)
				{
					try
					{
						// Same precision 19, scale 6 check as GSTInstalmentAmount.
						SqlDecimal.ConvertToPrecScale(new SqlDecimal(value), 19, 6);
					 }
					 catch(Exception sqlException)
					 {
						 throw new HuxleyDataException(ExceptionCodes.DataOverflow, sqlException);
					 }
				
					SendPropertyChanging();
					_PAYGInstalmentAmount = value;
					SendPropertyChanged("PAYGInstalmentAmount");
					(this as IEntityServices).ForceDetectChanges();
				}
			}
		}

		#endregion

		#region PAYGInstalmentRate (F)

		private double _PAYGInstalmentRate = default(double);

		[Mapped]
		[Column(@"PAYGInstalmentRate")]
		public double PAYGInstalmentRate 
		{
			get
			{
				return _PAYGInstalmentRate;
			}
			set
			{
				if (_PAYGInstalmentRate != value) {
					SendPropertyChanging();
					_PAYGInstalmentRate = value;
					SendPropertyChanged("PAYGInstalmentRate");
					(this as IEntityServices).ForceDetectChanges();
				}
			}
		}

		#endregion

		#region FBTInstalmentAmount (F)

		private decimal _FBTInstalmentAmount = default(decimal);

		[Mapped]
		[Column(@"FBTInstalmentAmount")]
		public decimal FBTInstalmentAmount 
		{
			get
			{
				return _FBTInstalmentAmount;
			}
			set
			{
				if (_FBTInstalmentAmount != value)
				{
					try
					{
						// Same precision 19, scale 6 check, applied before any notification.
						SqlDecimal.ConvertToPrecScale(new SqlDecimal(value), 19, 6);
					 }
					 catch(Exception sqlException)
					 {
						 throw new HuxleyDataException(ExceptionCodes.DataOverflow, sqlException);
					 }
				
					SendPropertyChanging();
					_FBTInstalmentAmount = value;
					SendPropertyChanged("FBTInstalmentAmount");
					(this as IEntityServices).ForceDetectChanges();
				}
			}
		}

		#endregion

		#region ShowWarningDialogBox (F)

		/// <summary>
		/// The flags below use the plain path: no validation, and notification only when the value
		/// flips.
		/// </summary>
		private bool _ShowWarningDialogBox = default(bool);

		[Mapped]
		[Column(@"ShowWarningDialogBox")]
		public bool ShowWarningDialogBox 
		{
			get
			{
				return _ShowWarningDialogBox;
			}
			set
			{
				if (_ShowWarningDialogBox != value) {
					SendPropertyChanging();
					_ShowWarningDialogBox = value;
					SendPropertyChanged("ShowWarningDialogBox");
					(this as IEntityServices).ForceDetectChanges();
				}
			}
		}

		#endregion

		#region IsSimplifiedAccMethod (F)

		private bool _IsSimplifiedAccMethod = default(bool);

		[Mapped]
		[Column(@"IsSimplifiedAccMethod")]
		public bool IsSimplifiedAccMethod 
		{
			get
			{
				return _IsSimplifiedAccMethod;
			}
			set
			{
				if (_IsSimplifiedAccMethod != value) {
					SendPropertyChanging();
					_IsSimplifiedAccMethod = value;
					SendPropertyChanged("IsSimplifiedAccMethod");
					(this as IEntityServices).ForceDetectChanges();
				}
			}
		}

		#endregion

		#region Is13PeriodUsed (F)

		private bool _Is13PeriodUsed = default(bool);

		[Mapped]
		[Column(@"Is13PeriodUsed")]
		public bool Is13PeriodUsed 
		{
			get
			{
				return _Is13PeriodUsed;
			}
			set
			{
				if (_Is13PeriodUsed != value) {
					SendPropertyChanging();
					_Is13PeriodUsed = value;
					SendPropertyChanged("Is13PeriodUsed");
					(this as IEntityServices).ForceDetectChanges();
				}
			}
		}

		#endregion

		#region HasFBTObligations (F)

		private bool _HasFBTObligations = default(bool);

		[Mapped]
		[Column(@"HasFBTObligations")]
		public bool HasFBTObligations 
		{
			get
			{
				return _HasFBTObligations;
			}
			set
			{
				if (_HasFBTObligations != value) {
					SendPropertyChanging();
					_HasFBTObligations = value;
					SendPropertyChanged("HasFBTObligations");
					(this as IEntityServices).ForceDetectChanges();
				}
			}
		}

		#endregion

		#region IsClaimFuelTaxCredits (F)

		private bool _IsClaimFuelTaxCredits = default(bool);

		[Mapped]
		[Column(@"IsClaimFuelTaxCredits")]
		public bool IsClaimFuelTaxCredits 
		{
			get
			{
				return _IsClaimFuelTaxCredits;
			}
			set
			{
				if (_IsClaimFuelTaxCredits != value) {
					SendPropertyChanging();
					_IsClaimFuelTaxCredits = value;
					SendPropertyChanged("IsClaimFuelTaxCredits");
					(this as IEntityServices).ForceDetectChanges();
				}
			}
		}

		#endregion

		#region GSTOption (F)

		/// <summary>
		/// The short settings from here on accept any short value; no range is checked.
		/// </summary>
		private short _GSTOption = default(short);

		[Mapped]
		[Column(@"GSTOption")]
		public short GSTOption 
		{
			get
			{
				return _GSTOption;
			}
			set
			{
				if (_GSTOption != value) {
					SendPropertyChanging();
					_GSTOption = value;
					SendPropertyChanged("GSTOption");
					(this as IEntityServices).ForceDetectChanges();
				}
			}
		}

		#endregion

		#region GSTCalcMethod (F)

		private short _GSTCalcMethod = default(short);

		[Mapped]
		[Column(@"GSTCalcMethod")]
		public short GSTCalcMethod 
		{
			get
			{
				return _GSTCalcMethod;
			}
			set
			{
				if (_GSTCalcMethod != value) {
					SendPropertyChanging();
					_GSTCalcMethod = value;
					SendPropertyChanged("GSTCalcMethod");
					(this as IEntityServices).ForceDetectChanges();
				}
			}
		}

		#endregion

		#region GSTAccountingBasis (F)

		private short _GSTAccountingBasis = default(short);

		[Mapped]
		[Column(@"GSTAccountingBasis")]
		public short GSTAccountingBasis 
		{
			get
			{
				return _GSTAccountingBasis;
			}
			set
			{
				if (_GSTAccountingBasis != value) {
					SendPropertyChanging();
					_GSTAccountingBasis = value;
					SendPropertyChanged("GSTAccountingBasis");
					(this as IEntityServices).ForceDetectChanges();
				}
			}
		}

		#endregion

		#region GSTReportingFreq (F)

		private short _GSTReportingFreq = default(short);

		[Mapped]
		[Column(@"GSTReportingFreq")]
		public short GSTReportingFreq 
		{
			get
			{
				return _GSTReportingFreq;
			}
			set
			{
				if (_GSTReportingFreq != value) {
					SendPropertyChanging();
					_GSTReportingFreq = value;
					SendPropertyChanged("GSTReportingFreq");
					(this as IEntityServices).ForceDetectChanges();
				}
			}
		}

		#endregion

		#region PAYGWithholdingFreq (F)

		private short _PAYGWithholdingFreq = default(short);

		[Mapped]
		[Column(@"PAYGWithholdingFreq")]
		public short PAYGWithholdingFreq 
		{
			get
			{
				return _PAYGWithholdingFreq;
			}
			set
			{
				if (_PAYGWithholdingFreq != value) {
					SendPropertyChanging();
					_PAYGWithholdingFreq = value;
					SendPropertyChanged("PAYGWithholdingFreq");
					(this as IEntityServices).ForceDetectChanges();
				}
			}
		}

		#endregion

		#region PAYGInstallmentRepFreq (F)

		private short _PAYGInstallmentRepFreq = default(short);

		[Mapped]
		[Column(@"PAYGInstallmentRepFreq")]
		public short PAYGInstallmentRepFreq 
		{
			get
			{
				return _PAYGInstallmentRepFreq;
			}
			set
			{
				if (_PAYGInstallmentRepFreq != value) {
					SendPropertyChanging();
					_PAYGInstallmentRepFreq = value;
					SendPropertyChanged("PAYGInstallmentRepFreq");
					(this as IEntityServices).ForceDetectChanges();
				}
			}
		}

		#endregion

		#region PAYGInstalmentAcctBasis (F)

		private short _PAYGInstalmentAcctBasis = default(short);

		[Mapped]
		[Column(@"PAYGInstalmentAcctBasis")]
		public short PAYGInstalmentAcctBasis 
		{
			get
			{
				return _PAYGInstalmentAcctBasis;
			}
			set
			{
				if (_PAYGInstalmentAcctBasis != value) {
					SendPropertyChanging();
					_PAYGInstalmentAcctBasis = value;
					SendPropertyChanged("PAYGInstalmentAcctBasis");
					(this as IEntityServices).ForceDetectChanges();
				}
			}
		}

		#endregion

		#region PAYGInstalmentOption (F)

		private short _PAYGInstalmentOption = default(short);

		[Mapped]
		[Column(@"PAYGInstalmentOption")]
		public short PAYGInstalmentOption 
		{
			get
			{
				return _PAYGInstalmentOption;
			}
			set
			{
				if (_PAYGInstalmentOption != value) {
					SendPropertyChanging();
					_PAYGInstalmentOption = value;
					SendPropertyChanged("PAYGInstalmentOption");
					(this as IEntityServices).ForceDetectChanges();
				}
			}
		}

		#endregion

		#region ReportingFY (F)

		private short _ReportingFY = default(short);

		[Mapped]
		[Column(@"ReportingFY")]
		public short ReportingFY 
		{
			get
			{
				return _ReportingFY;
			}
			set
			{
				if (_ReportingFY != value) {
					SendPropertyChanging();
					_ReportingFY = value;
					SendPropertyChanged("ReportingFY");
					(this as IEntityServices).ForceDetectChanges();
				}
			}
		}

		#endregion

		#region ReportingPeriod (F)

		private short _ReportingPeriod = default(short);

		[Mapped]
		[Column(@"ReportingPeriod")]
		public short ReportingPeriod 
		{
			get
			{
				return _ReportingPeriod;
			}
			set
			{
				if (_ReportingPeriod != value) {
					SendPropertyChanging();
					_ReportingPeriod = value;
					SendPropertyChanged("ReportingPeriod");
					(this as IEntityServices).ForceDetectChanges();
				}
			}
		}

		#endregion
		#region Lazy Load
		/// <summary>
		/// NonSerialized keeps the services out of serialized data, so a deserialized instance has
		/// none until SetServices runs.
		/// </summary>
		[NonSerialized]
		protected ILazyLoader _LazyLoader;
		[NonSerialized]
		protected ILoadInvoker _LoadInvoker;
		/// <summary>
		/// While this is null, ForceDetectChanges does nothing and setters only raise the two
		/// events.
		/// </summary>
		[NonSerialized]
		protected IForceDetectChanges _ForceDetectChanges;

		#endregion
		#endregion
		
		#region Events

		/// <summary>
		/// The field: target applies NonSerialized to the event's delegate field, so subscribers
		/// are not carried along when the entity is serialized.
		/// </summary>
		[field: NonSerialized]
		public event PropertyChangingEventHandler PropertyChanging;

		[field: NonSerialized]
		public event PropertyChangedEventHandler PropertyChanged;

		/// <summary>
		/// Raised before the field changes, always with the shared emptyChangingEventArgs, so
		/// handlers cannot tell from it which property is changing; PropertyChanged afterwards
		/// carries the name.
		/// </summary>
		protected virtual void SendPropertyChanging()
		{
			if (PropertyChanging != null)
			{
				PropertyChanging(this, emptyChangingEventArgs);
			}
		}

		protected virtual void SendPropertyChanged(String propertyName)
		{
			if (PropertyChanged != null)
			{
				PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
			}
		}

		#endregion

		#region Constructors

		/// <summary>
		/// Leaves every field at its default and sets no services.
		/// </summary>
		public PBaslinkOptions()
		{}

		/// <summary>
		/// Stores the two loaders only; _ForceDetectChanges stays null until SetServices supplies
		/// it, and SetServices keeps the loaders set here.
		/// </summary>
		public PBaslinkOptions(ILazyLoader lazyLoader, ILoadInvoker loadInvoker)
			: this()
		{
			_LazyLoader = lazyLoader;
			_LoadInvoker = loadInvoker;
		}

		#endregion

		#region Methods

		/// <summary>
		/// Each factory is invoked only for a slot that is still null, so services already present
		/// are kept and repeated calls replace nothing.
		/// </summary>
		void IEntityServices.SetServices(Func<ILazyLoader> lazyLoader, Func<ILoadInvoker> loadInvoker, Func<IForceDetectChanges> forceDetectChanges)
		{
			if (_LazyLoader == null)
				_LazyLoader = lazyLoader();
			if (_LoadInvoker == null)
				_LoadInvoker = loadInvoker();
			if (_ForceDetectChanges == null)
				_ForceDetectChanges = forceDetectChanges();
		}

		/// <summary>
		/// Drops all three services; setters stop forcing change detection until SetServices runs
		/// again.
		/// </summary>
		void IEntityServices.ClearServices()
		{
			_LazyLoader = null;
			_LoadInvoker = null;
			_ForceDetectChanges = null;
		}

		/// <summary>
		/// Called at the end of each setter; forwards to the service only when one is held.
		/// </summary>
		void IEntityServices.ForceDetectChanges()
		{
			if (_ForceDetectChanges != null)
				_ForceDetectChanges.ForceDetectChanges();
		}

		/// <summary>
		/// Writes the field directly, so RecordID becomes 0 without PropertyChanging,
		/// PropertyChanged or change detection.
		/// </summary>
		void IEntityServices.ResetEntityId()
		{
			_RecordID = 0;
		}

		/// <summary>
		/// One static instance is reused for every PropertyChanging event raised by any
		/// PBaslinkOptions.
		/// </summary>
		static private PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs(String.Empty);
		#endregion
	}

	#endregion
}
