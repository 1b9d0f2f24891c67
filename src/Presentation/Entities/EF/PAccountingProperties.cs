/*
 * Holds one row of the AccountingProperties table as an Entity Framework entity whose every mapped
 * property setter follows the same pipeline: skip if the value is unchanged, validate dates, raise
 * PropertyChanging, call the Changing hook, store, call the Changed hook, raise PropertyChanged,
 * then ask the attached change-detection service to run. The lazy-load, load-invoke and
 * change-detection services live in non-serialized fields that are filled by a constructor or by
 * SetServices and emptied by ClearServices. While no change-detection service is attached, setters
 * still raise events but change detection is skipped.
 */
using System;
using System.ComponentModel;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using System.Data.SqlTypes;
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Infrastructure;
using VALNEVIK.Huxley.Utilities.Context;


namespace VALNEVIK.Huxley.Presentation.Entities.EF
{
	[Serializable()]
	[Table("AccountingProperties")]
	public partial class PAccountingProperties : IEFPresentationEntity
	{
	
	    
		#region Private Fields

		private int _RecordID;
		private byte[] _ChangeCtr;
		private DateTime _ConvertDate;
		private int _LastFiscalMonth;
		private int _CurrentFiscalYear;
		private int _NumberPeriods;
		private DateTime? _LastRolloverDate;
		private int? _PreviousLastFiscalMonth;
		private int? _PreviousFiscalYear;
		private DateTime? _RolloverReversalDate;
		private Guid? _UID;
		private DateTime _LastModified;
		#endregion



		#region Extensibility Method Declarations
		/// <summary>
		/// Each property has a Changing hook that receives the incoming value before the field is
		/// written and a Changed hook that runs after the write; both run only when the setter sees
		/// a different value.
		/// </summary>
		partial void OnRecordIDChanging(int value);
		partial void OnRecordIDChanged();
		partial void OnChangeCtrChanging(byte[] value);
		partial void OnChangeCtrChanged();
		partial void OnConvertDateChanging(DateTime value);
		partial void OnConvertDateChanged();
		partial void OnLastFiscalMonthChanging(int value);
		partial void OnLastFiscalMonthChanged();
		partial void OnCurrentFiscalYearChanging(int value);
		partial void OnCurrentFiscalYearChanged();
		partial void OnNumberPeriodsChanging(int value);
		partial void OnNumberPeriodsChanged();
		partial void OnLastRolloverDateChanging(DateTime? value);
		partial void OnLastRolloverDateChanged();
		partial void OnPreviousLastFiscalMonthChanging(int? value);
		partial void OnPreviousLastFiscalMonthChanged();
		partial void OnPreviousFiscalYearChanging(int? value);
		partial void OnPreviousFiscalYearChanged();
		partial void OnRolloverReversalDateChanging(DateTime? value);
		partial void OnRolloverReversalDateChanged();
		partial void OnUIDChanging(Guid? value);
		partial void OnUIDChanged();
		partial void OnLastModifiedChanging(DateTime value);
		partial void OnLastModifiedChanged();
		#endregion

		    
		#region Constructors

		/// <summary>
		/// Leaves every field at its default, so the two service fields stay null until SetServices
		/// or the other constructor provides them.
		/// </summary>
		public PAccountingProperties()
		{
		}
		
		/// <summary>
		/// Services stored here are kept by SetServices, which only fills fields that are still
		/// null; the change-detection service is not set here and stays null until SetServices
		/// supplies it.
		/// </summary>
		public PAccountingProperties(ILazyLoader lazyLoader, ILoadInvoker loadInvoker)
			: this()
		{
			_LazyLoader = lazyLoader;
			_LoadInvoker = loadInvoker;
		}
		#endregion
		
		
		#region Persistent DB-Mapped Properties

		/// <summary>
		/// Primary key; the setter raises the same events as the other properties, while
		/// ResetEntityId writes the field directly without any of them.
		/// </summary>
		[Mapped]
		[Key]
		[Column("RecordID")]
		public int RecordID
		{
		    get { return _RecordID; }
		    set
		    {
		        // The inequality check means assigning the current value raises no events and
		        // triggers no change detection.
		        if (_RecordID != value)
		        {
		            // Raising PropertyChanging before the write lets handlers still read the old
		            // value; PropertyChanged follows only after the field holds the new one.
		            SendPropertyChanging();
                    OnRecordIDChanging(value);
						_RecordID = value;
                    OnRecordIDChanged();
                    SendPropertyChanged("RecordID");
                    ((IEntityServices)this).ForceDetectChanges();
		        }
		    }
		}

		/// <summary>
		/// Row-version column used for concurrency; since byte arrays compare by reference,
		/// assigning a different array with identical bytes still counts as a change and raises all
		/// events.
		/// </summary>
		[Mapped]
		[Timestamp]
		[Column("ChangeCtr")]
		public byte[] ChangeCtr
		{
		    get { return _ChangeCtr; }
		    set
		    {
		        if (_ChangeCtr != value)
		        {
		            SendPropertyChanging();
                    OnChangeCtrChanging(value);
						_ChangeCtr = value;
                    OnChangeCtrChanged();
                    SendPropertyChanged("ChangeCtr");
                    ((IEntityServices)this).ForceDetectChanges();
		        }
		    }
		}

		[Mapped]
		[Column("ConvertDate", TypeName = "datetime")]
		public DateTime ConvertDate
		{
		    get { return _ConvertDate; }
		    set
		    {
		        if (_ConvertDate != value)
		        {
                   // Rejects dates outside the SQL Server datetime range, SqlDateTime.MinValue
                   // (1753-01-01) to MaxValue (9999-12-31 23:59:59.997). For example, assigning
                   // 1600-01-01 throws HuxleyDataException; assigning default(DateTime) to a fresh
                   // entity does not throw, because the field already holds that value and the
                   // inequality check skips the whole block.
                   if(value < (System.DateTime)SqlDateTime.MinValue
							|| value > (System.DateTime)SqlDateTime.MaxValue)
		                throw new Huxley.API.HuxleyDataException(Huxley.API.ExceptionCodes.HY_10012_InvalidDate, "Invalid Date", value);

		            SendPropertyChanging();
                    OnConvertDateChanging(value);
						_ConvertDate = value;
                    OnConvertDateChanged();
                    SendPropertyChanged("ConvertDate");
                    ((IEntityServices)this).ForceDetectChanges();
		        }
		    }
		}

		/// <summary>
		/// Accepts any int; this setter enforces no month range.
		/// </summary>
		[Mapped]
		[Column("LastFiscalMonth")]
		public int LastFiscalMonth
		{
		    get { return _LastFiscalMonth; }
		    set
		    {
		        if (_LastFiscalMonth != value)
		        {
		            SendPropertyChanging();
                    OnLastFiscalMonthChanging(value);
						_LastFiscalMonth = value;
                    OnLastFiscalMonthChanged();
                    SendPropertyChanged("LastFiscalMonth");
                    ((IEntityServices)this).ForceDetectChanges();
		        }
		    }
		}

		[Mapped]
		[Column("CurrentFiscalYear")]
		public int CurrentFiscalYear
		{
		    get { return _CurrentFiscalYear; }
		    set
		    {
		        if (_CurrentFiscalYear != value)
		        {
		            SendPropertyChanging();
                    OnCurrentFiscalYearChanging(value);
						_CurrentFiscalYear = value;
                    OnCurrentFiscalYearChanged();
                    SendPropertyChanged("CurrentFiscalYear");
                    ((IEntityServices)this).ForceDetectChanges();
		        }
		    }
		}

		[Mapped]
		[Column("NumberPeriods")]
		public int NumberPeriods
		{
		    get { return _NumberPeriods; }
		    set
		    {
		        if (_NumberPeriods != value)
		        {
		            SendPropertyChanging();
                    OnNumberPeriodsChanging(value);
						_NumberPeriods = value;
                    OnNumberPeriodsChanged();
                    SendPropertyChanged("NumberPeriods");
                    ((IEntityServices)this).ForceDetectChanges();
		        }
		    }
		}

		[Mapped]
		[Column("LastRolloverDate", TypeName = "datetime")]
		public DateTime? LastRolloverDate
		{
		    get { return _LastRolloverDate; }
		    set
		    {
		        if (_LastRolloverDate != value)
		        {
		            // A null value skips the range check, so clearing the date is always allowed;
		            // only a non-null date outside the SQL datetime range throws.
		            if (value != null && (value.Value < (System.DateTime)SqlDateTime.MinValue
							|| value.Value > (System.DateTime)SqlDateTime.MaxValue))
		                throw new Huxley.API.HuxleyDataException(Huxley.API.ExceptionCodes.HY_10012_InvalidDate, "Invalid Date", value);

		            SendPropertyChanging();
                    OnLastRolloverDateChanging(value);
						_LastRolloverDate = value;
                    OnLastRolloverDateChanged();
                    SendPropertyChanged("LastRolloverDate");
                    ((IEntityServices)this).ForceDetectChanges();
		        }
		    }
		}

		[Mapped]
		[Column("PreviousLastFiscalMonth")]
		public int? PreviousLastFiscalMonth
		{
		    get { return _PreviousLastFiscalMonth; }
		    set
		    {
		        if (_PreviousLastFiscalMonth != value)
		        {
		            SendPropertyChanging();
                    OnPreviousLastFiscalMonthChanging(value);
						_PreviousLastFiscalMonth = value;
                    OnPreviousLastFiscalMonthChanged();
                    SendPropertyChanged("PreviousLastFiscalMonth");
                    ((IEntityServices)this).ForceDetectChanges();
		        }
		    }
		}

		[Mapped]
		[Column("PreviousFiscalYear")]
		public int? PreviousFiscalYear
		{
		    get { return _PreviousFiscalYear; }
		    set
		    {
		        if (_PreviousFiscalYear != value)
		        {
		            SendPropertyChanging();
                    OnPreviousFiscalYearChanging(value);
						_PreviousFiscalYear = value;
                    OnPreviousFiscalYearChanged();
                    SendPropertyChanged("PreviousFiscalYear");
                    ((IEntityServices)this).ForceDetectChanges();
		        }
		    }
		}

		[Mapped]
		[Column("RolloverReversalDate", TypeName = "datetime")]
		public DateTime? RolloverReversalDate
		{
		    get { return _RolloverReversalDate; }
		    set
		    {
		        if (_RolloverReversalDate != value)
		        {
		            if (value != null && (value.Value < (System.DateTime)SqlDateTime.MinValue
							|| value.Value > (System.DateTime)SqlDateTime.MaxValue))
		                throw new Huxley.API.HuxleyDataException(Huxley.API.ExceptionCodes.HY_10012_InvalidDate, "Invalid Date", value);

		            SendPropertyChanging();
                    OnRolloverReversalDateChanging(value);
						_RolloverReversalDate = value;
                    OnRolloverReversalDateChanged();
                    SendPropertyChanged("RolloverReversalDate");
                    ((IEntityServices)this).ForceDetectChanges();
		        }
		    }
		}

		[Mapped]
		[Column("UID")]
		public Guid? UID
		{
		    get { return _UID; }
		    set
		    {
		        if (_UID != value)
		        {
		            SendPropertyChanging();
                    OnUIDChanging(value);
						_UID = value;
                    OnUIDChanged();
                    SendPropertyChanged("UID");
                    ((IEntityServices)this).ForceDetectChanges();
		        }
		    }
		}

		[Mapped]
		[Column("LastModified", TypeName = "datetime")]
		public DateTime LastModified
		{
		    get { return _LastModified; }
		    set
		    {
		        if (_LastModified != value)
		        {
                   // Same datetime range rule as ConvertDate; the check runs only after the value
                   // is known to differ from the stored one.
                   if(value < (System.DateTime)SqlDateTime.MinValue
							|| value > (System.DateTime)SqlDateTime.MaxValue)
		                throw new Huxley.API.HuxleyDataException(Huxley.API.ExceptionCodes.HY_10012_InvalidDate, "Invalid Date", value);

		            SendPropertyChanging();
                    OnLastModifiedChanging(value);
						_LastModified = value;
                    OnLastModifiedChanged();
                    SendPropertyChanged("LastModified");
                    ((IEntityServices)this).ForceDetectChanges();
		        }
		    }
		}
		#endregion
		
		
		#region INotifyPropertyChanged Members

		/// <summary>
		/// NonSerialized on the backing field keeps subscribers out of the serialized entity, so a
		/// deserialized instance starts with no handlers.
		/// </summary>
		[field: NonSerialized()]
		public event PropertyChangingEventHandler PropertyChanging;

		[field: NonSerialized()]
		public event PropertyChangedEventHandler PropertyChanged;

		/// <summary>
		/// Passes the shared empty-name argument, so handlers learn that some property is about to
		/// change but not which one; the name arrives only with PropertyChanged.
		/// </summary>
		protected virtual void SendPropertyChanging()
		{
		    if (PropertyChanging != null)
		        PropertyChanging(this, emptyChangingEventArgs);
		}
		
		protected virtual void SendPropertyChanged(String propertyName)
		{
		    if (PropertyChanged != null)
		        PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
		}
		#endregion
	    /// <summary>
	    /// Reads the backing field, so it reports 0 right after ResetEntityId.
	    /// </summary>
	    int IEntityServices.RealId
	    {
	        get { return _RecordID; }
	    }

        #region Lazy-Load Services
        [NonSerialized]
        protected ILazyLoader _LazyLoader;
		[NonSerialized]
		protected ILoadInvoker _LoadInvoker;
		[NonSerialized]
		protected IForceDetectChanges _ForceDetectChanges;

        /// <summary>
        /// Each factory is invoked only when its field is null, so services already present,
        /// including those from the second constructor, are kept; after ClearServices, the next
        /// call fills all three again.
        /// </summary>
        void IEntityServices.SetServices(Func<ILazyLoader> lazyLoader, Func<ILoadInvoker> loadInvoker, Func<IForceDetectChanges> forceDetectChanges)
		{
			// only allow setting once, so it can never be changed
			if (_LazyLoader == null) _LazyLoader = lazyLoader();
		    if (_LoadInvoker == null) _LoadInvoker = loadInvoker();
		    if (_ForceDetectChanges == null) _ForceDetectChanges = forceDetectChanges();
		}

		/// <summary>
		/// Detaches all three services, after which lazy loading stops and setters no longer
		/// trigger change detection.
		/// </summary>
		void IEntityServices.ClearServices()
		{
		    _LazyLoader = null;
		    _LoadInvoker = null;
		    _ForceDetectChanges = null;
		}

		/// <summary>
		/// Does nothing when no change-detection service is attached, which makes every setter
		/// usable on a detached entity.
		/// </summary>
		void IEntityServices.ForceDetectChanges()
		{
			if(_ForceDetectChanges != null) _ForceDetectChanges.ForceDetectChanges();
		}

		/// <summary>
		/// Zeroes the key without raising events or change detection, so listeners and the
		/// change-detection service are not told.
		/// </summary>
		void IEntityServices.ResetEntityId()
		{
			_RecordID = 0;
		}
		
		/// <summary>
		/// One shared instance serves every PropertyChanging call on every entity of this class.
		/// </summary>
		private static System.ComponentModel.PropertyChangingEventArgs emptyChangingEventArgs = new System.ComponentModel.PropertyChangingEventArgs(String.Empty);
		#endregion

	}
}
