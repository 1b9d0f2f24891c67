/*
 * Holds one row of the BaslinkOptions table as a LINQ to SQL entity that tracks its own changes.
 * Each property setter compares the new value with the stored field and, only when they differ,
 * raises PropertyChanging, writes the field, then raises PropertyChanged with the property name,
 * so a DataContext or bound UI is told before the old value is replaced. The three decimal setters
 * first check that the value fits a Decimal(19,6) column, and they throw before any state changes
 * if it does not. The two event accessors maintain their handler lists without locks, and the
 * handler fields are left out of serialization.
 */
using System;
using System.Data;
using System.Data.Linq;
using System.Data.Linq.Mapping;
using System.ComponentModel;
using VALNEVIK.Huxley.API;

namespace VALNEVIK.Huxley.Presentation.Entities
{
	/// <summary>
	/// With IsVersion on ChangeCtr and UpdateCheck.Never on every other column, LINQ to SQL detects
	/// concurrent edits by comparing only the row version, not the other column values.
	/// </summary>
	[global::System.Data.Linq.Mapping.TableAttribute(Name="BaslinkOptions")]
  [Serializable]
	public class PBaslinkOptions : INotifyPropertyChanging, INotifyPropertyChanged
  {
		/// <summary>
		/// One shared argument object with an empty property name is reused for every
		/// PropertyChanging notification, so no allocation happens per set; listeners learn only
		/// that some property is about to change, not which one.
		/// </summary>
		private static PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs(String.Empty);
		
    /// <summary>
    /// Both handler fields are NonSerialized, so subscribers are not carried along when the entity
    /// is serialized; after deserialization they are null until something subscribes again, which
    /// the null checks in SendPropertyChanging and SendPropertyChanged tolerate.
    /// </summary>
    [NonSerialized]
    private PropertyChangingEventHandler PropertyChangingEvent;

    [NonSerialized]
    private PropertyChangedEventHandler PropertyChangedEvent;
			
		/// <summary>
		/// Each backing field is named in its column's Storage setting, so LINQ to SQL reads and
		/// writes the field directly when it materializes rows, bypassing the setters and their
		/// notifications.
		/// </summary>
		private int _RecordID;
		
		/// <summary>
		/// Holds the rowversion bytes the database assigns; on a new instance it stays null until
		/// the row has been inserted and synchronized back.
		/// </summary>
		private Binary _ChangeCtr;
		
		private double _GSTFreeSalesRate;
		
		private double _GSTFreePurchasesRate;
		
		private decimal _GSTInstalmentAmount;
		
		private decimal _PAYGInstalmentAmount;
		
		private double _PAYGInstalmentRate;
		
		private decimal _FBTInstalmentAmount;
		
		private bool _ShowWarningDialogBox;
		
		private bool _IsSimplifiedAccMethod;
		
		private bool _Is13PeriodUsed;
		
		private bool _HasFBTObligations;
		
		private bool _IsClaimFuelTaxCredits;
		
		private short _GSTOption;
		
		private short _GSTCalcMethod;
		
		private short _GSTAccountingBasis;
		
		private short _GSTReportingFreq;
		
		private short _PAYGWithholdingFreq;
		
		private short _PAYGInstallmentRepFreq;
		
		private short _PAYGInstalmentAcctBasis;
		
		private short _PAYGInstalmentOption;
		
		private short _ReportingFY;
		
		private short _ReportingPeriod;	
		
		/// <summary>
		/// Leaves every field at its default (0, false or null) until it is set or loaded; no
		/// defaults are applied, so the NOT NULL value columns receive zeros and false if a new
		/// instance is inserted unchanged.
		/// </summary>
		public PBaslinkOptions()
		{
		}
		
		/// <summary>
		/// Identity primary key: IsDbGenerated keeps it out of INSERT statements, and
		/// AutoSync.OnInsert copies the generated value back into _RecordID once SubmitChanges has
		/// inserted the row.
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
				// The equality guard makes assigning the current value a no-op that raises no
				// events. Every setter here follows the same changing, write, changed sequence,
				// and the changing call must come before the write so a change tracker can still
				// capture the original value.
				if ((this._RecordID != value))
				{					
					this.SendPropertyChanging();
					this._RecordID = value;
					this.SendPropertyChanged("RecordID");
				}
			}
		}
		
		/// <summary>
		/// Row version for optimistic concurrency: the database regenerates it on every change,
		/// AutoSync.Always refreshes it after each insert or update, and an update conflicts if the
		/// stored version differs from the one held here.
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
		
		/// <summary>
		/// Float NOT NULL maps to double; the double setters store any value with no range or
		/// precision check, unlike the decimal setters.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_GSTFreeSalesRate", DbType="Float NOT NULL", UpdateCheck=UpdateCheck.Never)]
		public double GSTFreeSalesRate
		{
			get
			{
				return this._GSTFreeSalesRate;
			}
			
			set
			{
				if ((this._GSTFreeSalesRate != value))
				{					
					this.SendPropertyChanging();
					this._GSTFreeSalesRate = value;
					this.SendPropertyChanged("GSTFreeSalesRate");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_GSTFreePurchasesRate", DbType="Float NOT NULL", UpdateCheck=UpdateCheck.Never)]
		public double GSTFreePurchasesRate
		{
			get
			{
				return this._GSTFreePurchasesRate;
			}
			
			set
			{
				if ((this._GSTFreePurchasesRate != value))
				{					
					this.SendPropertyChanging();
					this._GSTFreePurchasesRate = value;
					this.SendPropertyChanged("GSTFreePurchasesRate");
				}
			}
		}
		
		/// <summary>
		/// Decimal(19,6) allows 19 significant digits with 6 after the point, which leaves at most
		/// 13 before it.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_GSTInstalmentAmount", DbType="Decimal(19,6) NOT NULL", UpdateCheck=UpdateCheck.Never)]
		public decimal GSTInstalmentAmount
		{
			get
			{
				return this._GSTInstalmentAmount;
			}
			
			set
			{
				if ((this._GSTInstalmentAmount != value))
				{
				  // Validation runs before SendPropertyChanging, so an oversized value throws with
				  // the field unchanged and no notification sent. The result of ConvertToPrecScale
				  // is discarded: the call serves only as a check, and the unconverted value is
				  // what gets stored. For example, 1234567890123.5 has 13 integer digits and
				  // passes, while 12345678901234 has 14 and throws.
				  try
				  {
				    System.Data.SqlTypes.SqlDecimal.ConvertToPrecScale(new System.Data.SqlTypes.SqlDecimal(value), 19, 6);
				  }
				  catch (Exception ex)
				  {
				    // Any exception from the conversion is turned into a HuxleyDataException with
				    // the DataFieldMaximumLengthExceeded code, and the original exception is
				    // passed along with it.
				    throw new HuxleyDataException(ExceptionCodes.DataFieldMaximumLengthExceeded, ex);
				  }
				  
					this.SendPropertyChanging();
					this._GSTInstalmentAmount = value;
					this.SendPropertyChanged("GSTInstalmentAmount");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_PAYGInstalmentAmount", DbType="Decimal(19,6) NOT NULL", UpdateCheck=UpdateCheck.Never)]
		public decimal PAYGInstalmentAmount
		{
			get
			{
				return this._PAYGInstalmentAmount;
			}
			
			set
			{
				if ((this._PAYGInstalmentAmount != value))
				{
				  // Same Decimal(19,6) check as GSTInstalmentAmount, done before any notification
				  // or write.
				  try
				  {
				    System.Data.SqlTypes.SqlDecimal.ConvertToPrecScale(new System.Data.SqlTypes.SqlDecimal(value), 19, 6);
				  }
				  catch (Exception ex)
				  {
				    throw new HuxleyDataException(ExceptionCodes.DataFieldMaximumLengthExceeded, ex);
				  }
				  
					this.SendPropertyChanging();
					this._PAYGInstalmentAmount = value;
					this.SendPropertyChanged("PAYGInstalmentAmount");
				}
			}
		}
		
		/// <summary>
		/// A double like the two GST rate properties, so unlike the instalment amounts it gets no
		/// precision check before it is stored.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_PAYGInstalmentRate", DbType="Float NOT NULL", UpdateCheck=UpdateCheck.Never)]
		public double PAYGInstalmentRate
		{
			get
			{
				return this._PAYGInstalmentRate;
			}
			
			set
			{
				if ((this._PAYGInstalmentRate != value))
				{					
					this.SendPropertyChanging();
					this._PAYGInstalmentRate = value;
					this.SendPropertyChanged("PAYGInstalmentRate");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_FBTInstalmentAmount", DbType="Decimal(19,6) NOT NULL", UpdateCheck=UpdateCheck.Never)]
		public decimal FBTInstalmentAmount
		{
			get
			{
				return this._FBTInstalmentAmount;
			}
			
			set
			{
				if ((this._FBTInstalmentAmount != value))
				{
				  // Same Decimal(19,6) check and exception wrapping as the other two instalment
				  // amounts.
				  try
				  {
				    System.Data.SqlTypes.SqlDecimal.ConvertToPrecScale(new System.Data.SqlTypes.SqlDecimal(value), 19, 6);
				  }
				  catch (Exception ex)
				  {
				    throw new HuxleyDataException(ExceptionCodes.DataFieldMaximumLengthExceeded, ex);
				  }
				  
					this.SendPropertyChanging();
					this._FBTInstalmentAmount = value;
					this.SendPropertyChanged("FBTInstalmentAmount");
				}
			}
		}
		
		/// <summary>
		/// Bit NOT NULL columns map to plain bool, so these flags have no null state either in
		/// memory or in the table.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_ShowWarningDialogBox", DbType="Bit NOT NULL", UpdateCheck=UpdateCheck.Never)]
		public bool ShowWarningDialogBox
		{
			get
			{
				return this._ShowWarningDialogBox;
			}
			
			set
			{
				if ((this._ShowWarningDialogBox != value))
				{					
					this.SendPropertyChanging();
					this._ShowWarningDialogBox = value;
					this.SendPropertyChanged("ShowWarningDialogBox");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_IsSimplifiedAccMethod", DbType="Bit NOT NULL", UpdateCheck=UpdateCheck.Never)]
		public bool IsSimplifiedAccMethod
		{
			get
			{
				return this._IsSimplifiedAccMethod;
			}
			
			set
			{
				if ((this._IsSimplifiedAccMethod != value))
				{					
					this.SendPropertyChanging();
					this._IsSimplifiedAccMethod = value;
					this.SendPropertyChanged("IsSimplifiedAccMethod");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Is13PeriodUsed", DbType="Bit NOT NULL", UpdateCheck=UpdateCheck.Never)]
		public bool Is13PeriodUsed
		{
			get
			{
				return this._Is13PeriodUsed;
			}
			
			set
			{
				if ((this._Is13PeriodUsed != value))
				{					
					this.SendPropertyChanging();
					this._Is13PeriodUsed = value;
					this.SendPropertyChanged("Is13PeriodUsed");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_HasFBTObligations", DbType="Bit NOT NULL", UpdateCheck=UpdateCheck.Never)]
		public bool HasFBTObligations
		{
			get
			{
				return this._HasFBTObligations;
			}
			
			set
			{
				if ((this._HasFBTObligations != value))
				{					
					this.SendPropertyChanging();
					this._HasFBTObligations = value;
					this.SendPropertyChanged("HasFBTObligations");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_IsClaimFuelTaxCredits", DbType="Bit NOT NULL", UpdateCheck=UpdateCheck.Never)]
		public bool IsClaimFuelTaxCredits
		{
			get
			{
				return this._IsClaimFuelTaxCredits;
			}
			
			set
			{
				if ((this._IsClaimFuelTaxCredits != value))
				{					
					this.SendPropertyChanging();
					this._IsClaimFuelTaxCredits = value;
					this.SendPropertyChanged("IsClaimFuelTaxCredits");
				}
			}
		}
		
		/// <summary>
		/// The short properties map to SmallInt columns; their setters accept any short value, with
		/// no range checking here.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_GSTOption", DbType="SmallInt NOT NULL", UpdateCheck=UpdateCheck.Never)]
		public short GSTOption
		{
			get
			{
				return this._GSTOption;
			}
			
			set
			{
				if ((this._GSTOption != value))
				{					
					this.SendPropertyChanging();
					this._GSTOption = value;
					this.SendPropertyChanged("GSTOption");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_GSTCalcMethod", DbType="SmallInt NOT NULL", UpdateCheck=UpdateCheck.Never)]
		public short GSTCalcMethod
		{
			get
			{
				return this._GSTCalcMethod;
			}
			
			set
			{
				if ((this._GSTCalcMethod != value))
				{					
					this.SendPropertyChanging();
					this._GSTCalcMethod = value;
					this.SendPropertyChanged("GSTCalcMethod");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_GSTAccountingBasis", DbType="SmallInt NOT NULL", UpdateCheck=UpdateCheck.Never)]
		public short GSTAccountingBasis
		{
			get
			{
				return this._GSTAccountingBasis;
			}
			
			set
			{
				if ((this._GSTAccountingBasis != value))
				{					
					this.SendPropertyChanging();
					this._GSTAccountingBasis = value;
					this.SendPropertyChanged("GSTAccountingBasis");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_GSTReportingFreq", DbType="SmallInt NOT NULL", UpdateCheck=UpdateCheck.Never)]
		public short GSTReportingFreq
		{
			get
			{
				return this._GSTReportingFreq;
			}
			
			set
			{
				if ((this._GSTReportingFreq != value))
				{					
					this.SendPropertyChanging();
					this._GSTReportingFreq = value;
					this.SendPropertyChanged("GSTReportingFreq");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_PAYGWithholdingFreq", DbType="SmallInt NOT NULL", UpdateCheck=UpdateCheck.Never)]
		public short PAYGWithholdingFreq
		{
			get
			{
				return this._PAYGWithholdingFreq;
			}
			
			set
			{
				if ((this._PAYGWithholdingFreq != value))
				{					
					this.SendPropertyChanging();
					this._PAYGWithholdingFreq = value;
					this.SendPropertyChanged("PAYGWithholdingFreq");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_PAYGInstallmentRepFreq", DbType="SmallInt NOT NULL", UpdateCheck=UpdateCheck.Never)]
		public short PAYGInstallmentRepFreq
		{
			get
			{
				return this._PAYGInstallmentRepFreq;
			}
			
			set
			{
				if ((this._PAYGInstallmentRepFreq != value))
				{					
					this.SendPropertyChanging();
					this._PAYGInstallmentRepFreq = value;
					this.SendPropertyChanged("PAYGInstallmentRepFreq");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_PAYGInstalmentAcctBasis", DbType="SmallInt NOT NULL", UpdateCheck=UpdateCheck.Never)]
		public short PAYGInstalmentAcctBasis
		{
			get
			{
				return this._PAYGInstalmentAcctBasis;
			}
			
			set
			{
				if ((this._PAYGInstalmentAcctBasis != value))
				{					
					this.SendPropertyChanging();
					this._PAYGInstalmentAcctBasis = value;
					this.SendPropertyChanged("PAYGInstalmentAcctBasis");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_PAYGInstalmentOption", DbType="SmallInt NOT NULL", UpdateCheck=UpdateCheck.Never)]
		public short PAYGInstalmentOption
		{
			get
			{
				return this._PAYGInstalmentOption;
			}
			
			set
			{
				if ((this._PAYGInstalmentOption != value))
				{					
					this.SendPropertyChanging();
					this._PAYGInstalmentOption = value;
					this.SendPropertyChanged("PAYGInstalmentOption");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_ReportingFY", DbType="SmallInt NOT NULL", UpdateCheck=UpdateCheck.Never)]
		public short ReportingFY
		{
			get
			{
				return this._ReportingFY;
			}
			
			set
			{
				if ((this._ReportingFY != value))
				{					
					this.SendPropertyChanging();
					this._ReportingFY = value;
					this.SendPropertyChanged("ReportingFY");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_ReportingPeriod", DbType="SmallInt NOT NULL", UpdateCheck=UpdateCheck.Never)]
		public short ReportingPeriod
		{
			get
			{
				return this._ReportingPeriod;
			}
			
			set
			{
				if ((this._ReportingPeriod != value))
				{					
					this.SendPropertyChanging();
					this._ReportingPeriod = value;
					this.SendPropertyChanged("ReportingPeriod");
				}
			}
		}			
      
    /// <summary>
    /// Custom accessors replace the compiler-generated event field, so subscribers are kept in the
    /// NonSerialized PropertyChangingEvent field.
    /// </summary>
    public event PropertyChangingEventHandler PropertyChanging
    {
	    add
	    {
		    PropertyChangingEventHandler h = PropertyChangingEvent;
		    PropertyChangingEventHandler propertyChangingEventHandler;
		    // Lock-free update: read the current list, build the combined list, and publish it
		    // with CompareExchange only if the field still holds what was read. If another thread
		    // changed it in the meantime, h receives the newer list and the loop retries, so no
		    // concurrent add is lost.
		    do
		    {
			    propertyChangingEventHandler = h;
			    PropertyChangingEventHandler value2 = (PropertyChangingEventHandler)Delegate.Combine(propertyChangingEventHandler, value);
			    h = System.Threading.Interlocked.CompareExchange(ref PropertyChangingEvent, value2, propertyChangingEventHandler);
		    }
		    while (h != propertyChangingEventHandler);
	    }
	    remove
	    {
		    PropertyChangingEventHandler h = PropertyChangingEvent;
		    PropertyChangingEventHandler propertyChangingEventHandler;
		    do
		    {
			    propertyChangingEventHandler = h;
			    // Delegate.Remove returns the list unchanged when the handler is not subscribed,
			    // so removing an unknown handler has no effect and the loop ends after one pass.
			    PropertyChangingEventHandler value2 = (PropertyChangingEventHandler)Delegate.Remove(propertyChangingEventHandler, value);
			    h = System.Threading.Interlocked.CompareExchange(ref PropertyChangingEvent, value2, propertyChangingEventHandler);
		    }
		    while (h != propertyChangingEventHandler);
	    }
    }
		
		/// <summary>
		/// Same lock-free combine-and-retry pattern as PropertyChanging, applied to the
		/// PropertyChanged handler list.
		/// </summary>
		public event PropertyChangedEventHandler PropertyChanged
		{
		    add
		    {
			    PropertyChangedEventHandler h = PropertyChangedEvent;
			    PropertyChangedEventHandler propertyChangedEventHandler;
			    do
			    {
				    propertyChangedEventHandler = h;
				    PropertyChangedEventHandler value2 = (PropertyChangedEventHandler)Delegate.Combine(propertyChangedEventHandler, value);
				    h = System.Threading.Interlocked.CompareExchange(ref PropertyChangedEvent, value2, propertyChangedEventHandler);
			    }
			    while (h != propertyChangedEventHandler);
		    }
		    remove
		    {
			    PropertyChangedEventHandler h = PropertyChangedEvent;
			    PropertyChangedEventHandler propertyChangedEventHandler;
			    do
			    {
				    propertyChangedEventHandler = h;
				    PropertyChangedEventHandler value2 = (PropertyChangedEventHandler)Delegate.Remove(propertyChangedEventHandler, value);
				    h = System.Threading.Interlocked.CompareExchange(ref PropertyChangedEvent, value2, propertyChangedEventHandler);
			    }
			    while (h != propertyChangedEventHandler);
		    }
	    }

    /// <summary>
    /// Called by every setter before the field is written, always with the shared empty-name
    /// arguments; it is virtual so a derived class can extend or replace the notification.
    /// </summary>
    protected virtual void SendPropertyChanging()
    {
      if ((PropertyChangingEvent != null))
      {
        this.PropertyChangingEvent(this, emptyChangingEventArgs);
      }
    }

		/// <summary>
		/// Called after the field is written, with the property's name; it allocates new arguments
		/// on each call and does nothing when no handler is subscribed.
		/// </summary>
		protected virtual void SendPropertyChanged(string propertyName)
    {
      if ((PropertyChangedEvent != null))
      {
        this.PropertyChangedEvent(this, new PropertyChangedEventArgs(propertyName));
      }
    }		
	}
	
}
