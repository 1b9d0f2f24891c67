/*
 * An Entity Framework Core entity mapped to the InvoicePaymentSchedule table, holding one
 * installment tied to a business event through BusinessEventId and the SaleEvent navigation. Each
 * setter acts only when the value really changes: it validates where needed, raises
 * PropertyChanging, stores the field, raises PropertyChanged with the property name, then asks the
 * injected change-detection service to run. The SaleEvent setter keeps both ends of the
 * relationship and the foreign key in step, and its getter goes through an optional lazy loader
 * and load invoker. These three services come from the constructor or from SetServices,
 * ClearServices drops them, and none of them is serialized.
 */
namespace VALNEVIK.Huxley.Presentation.Flat.Entities.EF
{
  using VALNEVIK.Huxley.API;
  using VALNEVIK.Huxley.Utilities.Context;
  using System;
  using System.ComponentModel.DataAnnotations;
  using System.ComponentModel.DataAnnotations.Schema;
  using System.ComponentModel;
  using Microsoft.EntityFrameworkCore.Infrastructure;

  [Serializable()]
  [Table("InvoicePaymentSchedule")]
  public class PFInvoicePaymentSchedule : IEFFlatPresentationEntity
  {

    /// <summary>
    /// One shared instance with an empty property name, reused by every PropertyChanging raise, so
    /// listeners are not told which property is about to change.
    /// </summary>
    private static PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs(String.Empty);

    private int _RecordID;
    private byte[] _ChangeCtr;
    private int _InstallmentNumber;
    private Int32 _PaymentType;
    private System.Decimal _ReceivableAmount;
    private System.Decimal _ReceivedAmount;
    private Nullable<System.DateTime> _DueDate;
    private Int32 _DueType;
    private Int32 _Status;
    private string _Description;
    private Int32 _BusinessEventId;

    private PFBusinessEvent _SaleEvent;

    [NonSerialized()]
    protected ILazyLoader _LazyLoader;

    [NonSerialized()]
    protected ILoadInvoker _LoadInvoker;

    [NonSerialized()]
    protected IForceDetectChanges _ForceDetectChanges;

    /// <summary>
    /// Chains with no services. _ForceDetectChanges is set by neither constructor, so setters skip
    /// change detection until SetServices supplies it.
    /// </summary>
    public PFInvoicePaymentSchedule() : this(null, null)
    {

    }

    public PFInvoicePaymentSchedule(ILazyLoader lazyLoader, ILoadInvoker loadInvoker) : base()
    {

      this._SaleEvent = null;

      this._LazyLoader = lazyLoader;
      this._LoadInvoker = loadInvoker;
    }

    #region Properties
    [Mapped]
    [Key()]
    [Column("RecordID")]
    public Int32 RecordID
    {
      get
      {
        return this._RecordID;
      }

      set
      {
        // The equality guard means assigning the current value raises no events and forces no
        // detection.
        if ((this._RecordID != value))
        {
          this.SendPropertyChanging();

          this._RecordID = value;

          this.SendPropertyChanged("RecordID");
          ((IEntityServices)this).ForceDetectChanges();
        }
      }
    }


    [Mapped()]
    [Timestamp()]
    [Column("ChangeCtr")]
    public byte[] ChangeCtr
    {
      get
      {
        return this._ChangeCtr;
      }

      set
      {
        // Byte arrays compare by reference here, so a new array holding the same bytes still
        // counts as a change.
        if ((this._ChangeCtr != value))
        {
          this.SendPropertyChanging();

          this._ChangeCtr = value;

          this.SendPropertyChanged("ChangeCtr");
          ((IEntityServices)this).ForceDetectChanges();
        }
      }
    }


    [Mapped()]
    [Column("InstallmentNumber")]
    public int InstallmentNumber
    {
      get
      {
        return this._InstallmentNumber;
      }

      set
      {
        if ((this._InstallmentNumber != value))
        {
          this.SendPropertyChanging();

          this._InstallmentNumber = value;

          this.SendPropertyChanged("InstallmentNumber");
          ((IEntityServices)this).ForceDetectChanges();
        }
      }
    }


    [Mapped()]
    [Column("PaymentType")]
    public Int32 PaymentType
    {
      get
      {
        return this._PaymentType;
      }

      set
      {
        if ((this._PaymentType != value))
        {
          this.SendPropertyChanging();

          this._PaymentType = value;

          this.SendPropertyChanged("PaymentType");
          ((IEntityServices)this).ForceDetectChanges();
        }
      }
    }


    [Mapped()]
    [Column("ReceivableAmount")]
    public decimal ReceivableAmount
    {
      get
      {
        return this._ReceivableAmount;
      }

      set
      {
        if ((this._ReceivableAmount != value))
        {

          try
          {
            // Only a range check and the result is discarded: precision 19 with scale 6 leaves 13
            // integer digits, so a value such as 10,000,000,000,000 (14 digits) throws.
            System.Data.SqlTypes.SqlDecimal.ConvertToPrecScale(new System.Data.SqlTypes.SqlDecimal(value), 19, 6);
          }
          catch (Exception ex)
          {
            // Any conversion failure becomes a HuxleyDataException and the field stays untouched,
            // with no events raised.
            throw new HuxleyDataException(ExceptionCodes.INVALID_DATA_TYPE, ex);
          }

          this.SendPropertyChanging();

          this._ReceivableAmount = value;

          this.SendPropertyChanged("ReceivableAmount");
          ((IEntityServices)this).ForceDetectChanges();
        }
      }
    }


    [Mapped()]
    [Column("ReceivedAmount")]
    public decimal ReceivedAmount
    {
      get
      {
        return this._ReceivedAmount;
      }

      set
      {
        if ((this._ReceivedAmount != value))
        {

          try
          {
            // Same 19,6 range check as ReceivableAmount, with the same exception on failure.
            System.Data.SqlTypes.SqlDecimal.ConvertToPrecScale(new System.Data.SqlTypes.SqlDecimal(value), 19, 6);
          }
          catch (Exception ex)
          {
            throw new HuxleyDataException(ExceptionCodes.INVALID_DATA_TYPE, ex);
          }

          this.SendPropertyChanging();

          this._ReceivedAmount = value;

          this.SendPropertyChanged("ReceivedAmount");
          ((IEntityServices)this).ForceDetectChanges();
        }
      }
    }


    [Mapped()]
    [Column("DueDate", TypeName = "datetime")]
    public Nullable<System.DateTime> DueDate
    {
      get
      {
        return this._DueDate;
      }

      set
      {
        if ((this._DueDate != value))
        {

          // Null skips the range check and is always accepted.
          if (value.HasValue)
          {
            // Bounded by the SQL Server datetime range, which starts later than DateTime.MinValue,
            // so default(DateTime) is rejected here.
            if ((value.Value < (DateTime)System.Data.SqlTypes.SqlDateTime.MinValue)
                || (value.Value > (DateTime)System.Data.SqlTypes.SqlDateTime.MaxValue))
            {
              throw new HuxleyDataException(ExceptionCodes.INVALID_DATA_TYPE, "Invalid Date", new
              object[] { value });
            }
          }

          this.SendPropertyChanging();

          this._DueDate = value;

          this.SendPropertyChanged("DueDate");
          ((IEntityServices)this).ForceDetectChanges();
        }
      }
    }


    [Mapped()]
    [Column("DueType")]
    public Int32 DueType
    {
      get
      {
        return this._DueType;
      }

      set
      {
        if ((this._DueType != value))
        {
          this.SendPropertyChanging();

          this._DueType = value;

          this.SendPropertyChanged("DueType");
          ((IEntityServices)this).ForceDetectChanges();
        }
      }
    }


    [Mapped()]
    [Column("Status")]
    public Int32 Status
    {
      get
      {
        return this._Status;
      }

      set
      {
        if ((this._Status != value))
        {
          this.SendPropertyChanging();

          this._Status = value;

          this.SendPropertyChanged("Status");
          ((IEntityServices)this).ForceDetectChanges();
        }
      }
    }


    [Mapped()]
    [StringLength(255)]
    [Column("Description")]
    public string Description
    {
      get
      {
        return this._Description;
      }

      set
      {
        // Ordinal compare treats two nulls as equal but null and an empty string as different, so
        // switching between them raises events.
        if ((string.Compare(this._Description, value, StringComparison.Ordinal) != 0))
        {
          this.SendPropertyChanging();

          this._Description = value;

          this.SendPropertyChanged("Description");
          ((IEntityServices)this).ForceDetectChanges();
        }
      }
    }


    [Mapped()]
    [Column("BusinessEventId")]
    public int BusinessEventId
    {
      get
      {
        return this._BusinessEventId;
      }

      set
      {
        if ((this._BusinessEventId != value))
        {
          this.SendPropertyChanging();

          this._BusinessEventId = value;

          this.SendPropertyChanged("BusinessEventId");
          ((IEntityServices)this).ForceDetectChanges();
        }
      }
    }

    [Mapped()]
    public PFBusinessEvent SaleEvent
    {
      get
      {
        // The navigation name passed must match the property name for the loader to find it; the
        // loader runs before the field is read so the returned value reflects the load.
        if (this._LazyLoader != null)
        {
          this._LazyLoader.Load(this, "SaleEvent");
        }

        if (this._LoadInvoker != null)
        {
          // The invoker receives the current related event, possibly null, after lazy loading has
          // had its chance.
          this._LoadInvoker.Invoke(this._SaleEvent);
        }

        return this._SaleEvent;
      }

      set
      {
        var item = this._SaleEvent;

        // Object casts force reference comparison, so any equality override on PFBusinessEvent is
        // ignored.
        if (((object)item != (object)value))
        {
          this.SendPropertyChanging();

          if ((item != null))
          {
            // The link is cleared on this side before the old event's collection drops this
            // schedule.
            this._SaleEvent = null;
            item.InvoicePaymentSchedule.Remove(this);
          }

          this._SaleEvent = value;

          if ((value != null))
          {
            // The new event's collection gains this schedule so both sides agree without a reload.
            value.InvoicePaymentSchedule.Add(this);
            // Written to the backing field, so BusinessEventId raises no change events of its own;
            // it takes whatever RealId the new event reports at this moment.
            this._BusinessEventId = ((IEntityServices)value).RealId;
          }
          else
          {
            // Clearing the navigation also sets the foreign key to 0.
            this._BusinessEventId = 0;
          }

          this.SendPropertyChanged("SaleEvent");
          ((IEntityServices)this).ForceDetectChanges();
        }
      }

    }
    #endregion

    int IEntityServices.RealId
    {
      // Reports the primary key through the service interface, as the SaleEvent setter uses on
      // parent events.
      get { return this._RecordID; }
    }

    #region INotifyPropertyChanging & INotifyPropertyChanged
    [field: NonSerialized()]
    public event PropertyChangingEventHandler PropertyChanging;

    [field: NonSerialized()]
    public event PropertyChangedEventHandler PropertyChanged;

    protected virtual void SendPropertyChanging()
    {
      if ((this.PropertyChanging != null))
      {
        // Always passes the shared empty-name arguments.
        this.PropertyChanging((this), PFInvoicePaymentSchedule.emptyChangingEventArgs);
      }
    }

    protected virtual void SendPropertyChanged(string propertyName)
    {
      if ((this.PropertyChanged != null))
      {
        // Allocates fresh arguments on each raise carrying the changed property's name.
        this.PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
      }
    }
    #endregion

    void IEntityServices.SetServices(Func<ILazyLoader> lazyLoader, Func<ILoadInvoker> loadInvoker, Func<IForceDetectChanges> forceDetectChanges)
    {
      // Each service is filled only when still null, so services given to the constructor are kept
      // and their factories are not called.
      if (this._LazyLoader == null)
      {
        this._LazyLoader = lazyLoader();
      }

      if (this._LoadInvoker == null)
      {
        this._LoadInvoker = loadInvoker();
      }

      if (this._ForceDetectChanges == null)
      {
        this._ForceDetectChanges = forceDetectChanges();
      }
    }

    void IEntityServices.ClearServices()
    {
      // With all three cleared, the SaleEvent getter loads nothing and setters force no detection
      // until SetServices runs again.
      this._LazyLoader = null;
      this._LoadInvoker = null;
      this._ForceDetectChanges = null;
    }

    void IEntityServices.ForceDetectChanges()
    {
      // Without a detection service this is silently a no-op.
      if (this._ForceDetectChanges != null)
      {
        this._ForceDetectChanges.ForceDetectChanges();
      }
    }

    void IEntityServices.ResetEntityId() 
    {
      // Writes the field directly, so no change events fire and detection is not forced, unlike
      // the RecordID setter.
      this._RecordID = 0;
    }
  }
}
