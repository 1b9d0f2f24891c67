/*
 * Represents one row of the BaslinkOptions table as an Entity Framework Core entity: rates,
 * instalment amounts, flags, short-coded options and the reporting year and period. Every mapped
 * property has a backing field, and its setter does nothing when the value is unchanged. On a real
 * change the setter raises PropertyChanging, stores the value, raises PropertyChanged with the
 * property name, then asks the attached change-detection service to run. The three decimal amount
 * setters also check that the value fits the column's precision and scale before anything is
 * stored. Runtime services are held in non-serialized fields and are attached or detached through
 * the explicit IEntityServices members.
 */
using System;
using System.ComponentModel;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using System.Data.SqlTypes;
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Infrastructure;
using VALNEVIK.Huxley.API;
using VALNEVIK.Huxley.Utilities.Context;

namespace VALNEVIK.Huxley.Presentation.Flat.Entities.EF
{
	/// <summary>
	/// Serializable covers only the stored column values, because the events and service fields
	/// below are all marked non-serialized; a deserialized copy has no listeners and no services
	/// until SetServices runs.
	/// </summary>
	[Serializable]
	[Table("BaslinkOptions")]
	public class PFBaslinkOptions : IEFFlatPresentationEntity, IEntity
	{
		#region Primitive Properties
		
		/// <summary>
		/// Backing field for the [Key] column, also returned by IEntityServices.RealId and zeroed
		/// by ResetEntityId without going through the setter.
		/// </summary>
		private int _RecordID;
		[Mapped]
		[Key]
		[Column("RecordID")]
		public int RecordID
		{
			get { return _RecordID; }
			set
			{
				// The guard means assigning the current value raises no events and triggers no
				// change detection; the setter steps that follow keep the order changing event,
				// store, changed event, detect changes.
				if (_RecordID != value)
				{
					this.SendPropertyChanging();
					_RecordID = value;
					this.SendPropertyChanged("RecordID");
					((IEntityServices)this).ForceDetectChanges();
				}
			}
		}

		/// <summary>
		/// Because ChangeCtr is marked [Timestamp], EF Core treats it as a concurrency token.
		/// </summary>
		private byte[] _ChangeCtr;
		[Mapped]
		[Timestamp]
		[Column("ChangeCtr")]
		public byte[] ChangeCtr
		{
			get { return _ChangeCtr; }
			set
			{
				// For an array, != compares references, so assigning a new array with identical
				// bytes still counts as a change and raises both events.
				if (_ChangeCtr != value)
				{
					this.SendPropertyChanging();
					_ChangeCtr = value;
					this.SendPropertyChanged("ChangeCtr");
					((IEntityServices)this).ForceDetectChanges();
				}
			}
		}

		private double _GSTFreeSalesRate;
		[Mapped]
		[Column("GSTFreeSalesRate")]
		public double GSTFreeSalesRate
		{
			get { return _GSTFreeSalesRate; }
			set
			{
				// Double != is true when both sides are NaN, so assigning NaN over NaN still goes
				// through the change path.
				if (_GSTFreeSalesRate != value)
				{
					this.SendPropertyChanging();
					_GSTFreeSalesRate = value;
					this.SendPropertyChanged("GSTFreeSalesRate");
					((IEntityServices)this).ForceDetectChanges();
				}
			}
		}

		private double _GSTFreePurchasesRate;
		[Mapped]
		[Column("GSTFreePurchasesRate")]
		public double GSTFreePurchasesRate
		{
			get { return _GSTFreePurchasesRate; }
			set
			{
				if (_GSTFreePurchasesRate != value)
				{
					this.SendPropertyChanging();
					_GSTFreePurchasesRate = value;
					this.SendPropertyChanged("GSTFreePurchasesRate");
					((IEntityServices)this).ForceDetectChanges();
				}
			}
		}

		/// <summary>
		/// Amount setters validate before raising PropertyChanging, so a value that fails the check
		/// leaves the field unchanged and raises no events.
		/// </summary>
		private decimal _GSTInstalmentAmount;
		[Mapped]
		[Column("GSTInstalmentAmount")]
		public decimal GSTInstalmentAmount
		{
			get { return _GSTInstalmentAmount; }
			set
			{
				if (_GSTInstalmentAmount != value)
				{
					try
					{
						// The converted result is discarded, so this line only checks the value.
						// Precision 19 with scale 6 leaves 13 digits before the point:
						// 9,999,999,999,999 passes, while 10,000,000,000,000 has 14 whole digits.
						SqlDecimal.ConvertToPrecScale(new SqlDecimal(value), 19, 6);
					}
					catch (Exception ex)
					{
						// Any failure of the check, whatever its exception type, is rethrown as a
						// HuxleyDataException with the overflow code and the original exception as
						// the inner one.
						throw new HuxleyDataException(ExceptionCodes.OverflowException, ex);
					}
					this.SendPropertyChanging();
					_GSTInstalmentAmount = value;
					this.SendPropertyChanged("GSTInstalmentAmount");
					((IEntityServices)this).ForceDetectChanges();
				}
			}
		}

		private decimal _PAYGInstalmentAmount;
		[Mapped]
		[Column("PAYGInstalmentAmount")]
		public decimal PAYGInstalmentAmount
		{
			get { return _PAYGInstalmentAmount; }
			set
			{
				if (_PAYGInstalmentAmount != value)
				{
					try
					{
						// This is the same 19,6 check as for GSTInstalmentAmount; a failure here
						// also leaves _PAYGInstalmentAmount untouched.
						SqlDecimal.ConvertToPrecScale(new SqlDecimal(value), 19, 6);
					}
					catch (Exception ex)
					{
						throw new HuxleyDataException(ExceptionCodes.OverflowException, ex);
					}
					this.SendPropertyChanging();
					_PAYGInstalmentAmount = value;
					this.SendPropertyChanged("PAYGInstalmentAmount");
					((IEntityServices)this).ForceDetectChanges();
				}
			}
		}

		private double _PAYGInstalmentRate;
		[Mapped]
		[Column("PAYGInstalmentRate")]
		public double PAYGInstalmentRate
		{
			get { return _PAYGInstalmentRate; }
			set
			{
				if (_PAYGInstalmentRate != value)
				{
					this.SendPropertyChanging();
					_PAYGInstalmentRate = value;
					this.SendPropertyChanged("PAYGInstalmentRate");
					((IEntityServices)this).ForceDetectChanges();
				}
			}
		}

		private decimal _FBTInstalmentAmount;
		[Mapped]
		[Column("FBTInstalmentAmount")]
		public decimal FBTInstalmentAmount
		{
			get { return _FBTInstalmentAmount; }
			set
			{
				if (_FBTInstalmentAmount != value)
				{
					try
					{
						// This is the same fit check again. A new decimal amount column needs this
						// try/catch block copied to keep the same behaviour.
						SqlDecimal.ConvertToPrecScale(new SqlDecimal(value), 19, 6);
					}
					catch (Exception ex)
					{
						throw new HuxleyDataException(ExceptionCodes.OverflowException, ex);
					}
					this.SendPropertyChanging();
					_FBTInstalmentAmount = value;
					this.SendPropertyChanged("FBTInstalmentAmount");
					((IEntityServices)this).ForceDetectChanges();
				}
			}
		}

		private bool _ShowWarningDialogBox;
		[Mapped]
		[Column("ShowWarningDialogBox")]
		public bool ShowWarningDialogBox
		{
			get { return _ShowWarningDialogBox; }
			set
			{
				if (_ShowWarningDialogBox != value)
				{
					this.SendPropertyChanging();
					_ShowWarningDialogBox = value;
					this.SendPropertyChanged("ShowWarningDialogBox");
					((IEntityServices)this).ForceDetectChanges();
				}
			}
		}

		private bool _IsSimplifiedAccMethod;
		[Mapped]
		[Column("IsSimplifiedAccMethod")]
		public bool IsSimplifiedAccMethod
		{
			get { return _IsSimplifiedAccMethod; }
			set
			{
				if (_IsSimplifiedAccMethod != value)
				{
					this.SendPropertyChanging();
					_IsSimplifiedAccMethod = value;
					this.SendPropertyChanged("IsSimplifiedAccMethod");
					((IEntityServices)this).ForceDetectChanges();
				}
			}
		}

		private bool _Is13PeriodUsed;
		[Mapped]
		[Column("Is13PeriodUsed")]
		public bool Is13PeriodUsed
		{
			get { return _Is13PeriodUsed; }
			set
			{
				if (_Is13PeriodUsed != value)
				{
					this.SendPropertyChanging();
					_Is13PeriodUsed = value;
					this.SendPropertyChanged("Is13PeriodUsed");
					((IEntityServices)this).ForceDetectChanges();
				}
			}
		}

		private bool _HasFBTObligations;
		[Mapped]
		[Column("HasFBTObligations")]
		public bool HasFBTObligations
		{
			get { return _HasFBTObligations; }
			set
			{
				if (_HasFBTObligations != value)
				{
					this.SendPropertyChanging();
					_HasFBTObligations = value;
					this.SendPropertyChanged("HasFBTObligations");
					((IEntityServices)this).ForceDetectChanges();
				}
			}
		}

		private bool _IsClaimFuelTaxCredits;
		[Mapped]
		[Column("IsClaimFuelTaxCredits")]
		public bool IsClaimFuelTaxCredits
		{
			get { return _IsClaimFuelTaxCredits; }
			set
			{
				if (_IsClaimFuelTaxCredits != value)
				{
					this.SendPropertyChanging();
					_IsClaimFuelTaxCredits = value;
					this.SendPropertyChanged("IsClaimFuelTaxCredits");
					((IEntityServices)this).ForceDetectChanges();
				}
			}
		}

		/// <summary>
		/// The short-coded options store raw numbers only; this class places no range or meaning on
		/// them.
		/// </summary>
		private short _GSTOption;
		[Mapped]
		[Column("GSTOption")]
		public short GSTOption
		{
			get { return _GSTOption; }
			set
			{
				if (_GSTOption != value)
				{
					this.SendPropertyChanging();
					_GSTOption = value;
					this.SendPropertyChanged("GSTOption");
					((IEntityServices)this).ForceDetectChanges();
				}
			}
		}

		private short _GSTCalcMethod;
		[Mapped]
		[Column("GSTCalcMethod")]
		public short GSTCalcMethod
		{
			get { return _GSTCalcMethod; }
			set
			{
				if (_GSTCalcMethod != value)
				{
					this.SendPropertyChanging();
					_GSTCalcMethod = value;
					this.SendPropertyChanged("GSTCalcMethod");
					((IEntityServices)this).ForceDetectChanges();
				}
			}
		}

		private short _GSTAccountingBasis;
		[Mapped]
		[Column("GSTAccountingBasis")]
		public short GSTAccountingBasis
		{
			get { return _GSTAccountingBasis; }
			set
			{
				if (_GSTAccountingBasis != value)
				{
					this.SendPropertyChanging();
					_GSTAccountingBasis = value;
					this.SendPropertyChanged("GSTAccountingBasis");
					((IEntityServices)this).ForceDetectChanges();
				}
			}
		}

		private short _GSTReportingFreq;
		[Mapped]
		[Column("GSTReportingFreq")]
		public short GSTReportingFreq
		{
			get { return _GSTReportingFreq; }
			set
			{
				if (_GSTReportingFreq != value)
				{
					this.SendPropertyChanging();
					_GSTReportingFreq = value;
					this.SendPropertyChanged("GSTReportingFreq");
					((IEntityServices)this).ForceDetectChanges();
				}
			}
		}

		private short _PAYGWithholdingFreq;
		[Mapped]
		[Column("PAYGWithholdingFreq")]
		public short PAYGWithholdingFreq
		{
			get { return _PAYGWithholdingFreq; }
			set
			{
				if (_PAYGWithholdingFreq != value)
				{
					this.SendPropertyChanging();
					_PAYGWithholdingFreq = value;
					this.SendPropertyChanged("PAYGWithholdingFreq");
					((IEntityServices)this).ForceDetectChanges();
				}
			}
		}

		private short _PAYGInstallmentRepFreq;
		[Mapped]
		[Column("PAYGInstallmentRepFreq")]
		public short PAYGInstallmentRepFreq
		{
			get { return _PAYGInstallmentRepFreq; }
			set
			{
				if (_PAYGInstallmentRepFreq != value)
				{
					this.SendPropertyChanging();
					_PAYGInstallmentRepFreq = value;
					this.SendPropertyChanged("PAYGInstallmentRepFreq");
					((IEntityServices)this).ForceDetectChanges();
				}
			}
		}

		private short _PAYGInstalmentAcctBasis;
		[Mapped]
		[Column("PAYGInstalmentAcctBasis")]
		public short PAYGInstalmentAcctBasis
		{
			get { return _PAYGInstalmentAcctBasis; }
			set
			{
				if (_PAYGInstalmentAcctBasis != value)
				{
					this.SendPropertyChanging();
					_PAYGInstalmentAcctBasis = value;
					this.SendPropertyChanged("PAYGInstalmentAcctBasis");
					((IEntityServices)this).ForceDetectChanges();
				}
			}
		}

		private short _PAYGInstalmentOption;
		[Mapped]
		[Column("PAYGInstalmentOption")]
		public short PAYGInstalmentOption
		{
			get { return _PAYGInstalmentOption; }
			set
			{
				if (_PAYGInstalmentOption != value)
				{
					this.SendPropertyChanging();
					_PAYGInstalmentOption = value;
					this.SendPropertyChanged("PAYGInstalmentOption");
					((IEntityServices)this).ForceDetectChanges();
				}
			}
		}

		private short _ReportingFY;
		[Mapped]
		[Column("ReportingFY")]
		public short ReportingFY
		{
			get { return _ReportingFY; }
			set
			{
				if (_ReportingFY != value)
				{
					this.SendPropertyChanging();
					_ReportingFY = value;
					this.SendPropertyChanged("ReportingFY");
					((IEntityServices)this).ForceDetectChanges();
				}
			}
		}

		private short _ReportingPeriod;
		[Mapped]
		[Column("ReportingPeriod")]
		public short ReportingPeriod
		{
			get { return _ReportingPeriod; }
			set
			{
				if (_ReportingPeriod != value)
				{
					this.SendPropertyChanging();
					_ReportingPeriod = value;
					this.SendPropertyChanged("ReportingPeriod");
					((IEntityServices)this).ForceDetectChanges();
				}
			}
		}

		#endregion
		#region Navigation Properties

		/// <summary>
		/// The lazy loader is set either by the two-argument constructor or by SetServices, and no
		/// property in this class reads it.
		/// </summary>
		[NonSerialized]
		protected ILazyLoader _LazyLoader;

		#endregion
		#region Non-database Runtime Services

		[NonSerialized]
		protected ILoadInvoker _LoadInvoker;

		/// <summary>
		/// This field is set only through SetServices. While it is null, every setter still raises
		/// its events but skips change detection.
		/// </summary>
		[NonSerialized]
		protected IForceDetectChanges _ForceDetectChanges;

		#endregion
		#region Constructors

		/// <summary>
		/// A parameterless constructor leaves all three services null.
		/// </summary>
		public PFBaslinkOptions() { }

		/// <summary>
		/// The lazy loader and load invoker are stored here, but change detection stays off until
		/// SetServices supplies _ForceDetectChanges.
		/// </summary>
		public PFBaslinkOptions(
			ILazyLoader lazyLoader,
			ILoadInvoker loadInvoker
			): this()
		{
			_LazyLoader = lazyLoader;
			_LoadInvoker = loadInvoker;
		}

		#endregion
		#region IEntity

		/// <summary>
		/// Returns the backing field directly, so it raises no events and matches RecordID.
		/// </summary>
		int IEntityServices.RealId
		{
			get { return _RecordID; }
		}

		#endregion
		#region INotifyPropertyChanging

		/// <summary>
		/// A single shared args object with an empty property name, so PropertyChanging listeners
		/// are not told which property is about to change.
		/// </summary>
		private static PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs(String.Empty);

		[field: NonSerialized]
		public event PropertyChangingEventHandler PropertyChanging;

		/// <summary>
		/// The handler is read twice here, and listeners get the shared empty-name args every time.
		/// </summary>
		protected virtual void SendPropertyChanging()
		{
			if ((PropertyChanging != null))
			{
				PropertyChanging(this, emptyChangingEventArgs);
			}
		}

		#endregion
		#region INotifyPropertyChanged

		[field: NonSerialized]
		public event PropertyChangedEventHandler PropertyChanged;

		/// <summary>
		/// Unlike the changing event, this one allocates new args carrying the real property name.
		/// </summary>
		protected virtual void SendPropertyChanged(String propertyName)
		{
			if ((PropertyChanged != null))
			{
				PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
			}
		}

		#endregion
		#region Public Entity Services

		/// <summary>
		/// Each service is filled only if it is still null, and its factory is invoked only in that
		/// case. Calling this again keeps the services already set, so ClearServices must run first
		/// to replace them.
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
		/// After this, setters skip change detection until SetServices is called again.
		/// </summary>
		void IEntityServices.ClearServices()
		{
			_LazyLoader = null;
			_LoadInvoker = null;
			_ForceDetectChanges = null;
		}

		void IEntityServices.ForceDetectChanges()
		{
			if (_ForceDetectChanges != null)
			{
				// Called from every setter after PropertyChanged, so listeners run before change
				// detection does.
				_ForceDetectChanges.ForceDetectChanges();
			}
		}

		/// <summary>
		/// Writes the field directly, so no events fire and no change detection runs. Afterwards
		/// RealId and RecordID both read 0.
		/// </summary>
		void IEntityServices.ResetEntityId()
		{
			_RecordID = 0;
		}

		#endregion
	}
}
