/*
 * Represents a money-transfer business event built on PBusinessEvent, adding an optional account,
 * two cached amounts, a deposited flag and a set of transfer lines. The scalar setters follow the
 * equality guard, change events and forced change detection path, and both amounts must fit
 * precision 19 with scale 6. The Account setter only copies the account's RealId into AccountId.
 * The attach and detach handlers of the line collection set or clear each line's BusinessEvent
 * reference. The loader, invoker and type fields come from the base class.
 */
namespace VALNEVIK.Huxley.Presentation.Entities.EF
{
  using System;
  using System.Collections.Generic;
  using System.ComponentModel.DataAnnotations;
  using System.ComponentModel.DataAnnotations.Schema;
  using System.Data.SqlTypes;
  using VALNEVIK.Huxley.API;
  using Microsoft.EntityFrameworkCore.Infrastructure;
  using VALNEVIK.Huxley.Utilities.Context;
  [Serializable()]
  public class PTransferMoneyEvent:PBusinessEvent
  {
    /// <summary>
    /// The parameterless constructor assigns the literal 20 to _Type rather than reading this
    /// static field, so changing the field does not change the type of new events.
    /// </summary>
    [NonSerialized()]
    public static int PTransferMoneyEvent_TypeId = 20;
    int? _AccountId;
    decimal _CachedAmount;
    decimal _CachedAmountForeign;
    bool? _IsDeposited;
    PAccount _Account;
    ICollection<PTransferMoneyEventLine> _BusinessEventLine;
    public PTransferMoneyEvent()
        : base()
    {
      _Account = null;
      // Lines join through a NotifyingHashSet that holds this event and the attach and detach
      // handlers defined at the end of the class.
      _BusinessEventLine = new NotifyingHashSet<PTransferMoneyEventLine>(this, attach_BusinessEventLine, detach_BusinessEventLine);
      _Type = 20;
    }

    public PTransferMoneyEvent(ILazyLoader lazyLoader, ILoadInvoker loadInvoker)
        : this()
    {
      _LazyLoader = lazyLoader;
      _LoadInvoker = loadInvoker;
    }

    [Mapped()]
    [Column("AccountId")]
    public int? AccountId
    {
      get { return _AccountId; }
      set
      {
        if (_AccountId != value)
        {
          SendPropertyChanging();
          _AccountId = value;
          SendPropertyChanged("AccountId");
          ((IEntityServices)this).ForceDetectChanges();
        }
      }
    }

    [Mapped()]
    [Column("CachedAmount")]
    public decimal CachedAmount
    {
      get { return _CachedAmount; }
      set
      {
        if (_CachedAmount != value)
        {
          try
          {
            // Only checks the value: a value needing more than 13 digits before the point cannot
            // fit 19,6 and is reported as an out-of-range HuxleyDataException; the stored value is
            // not rounded.
            SqlDecimal.ConvertToPrecScale(new SqlDecimal(value), 19, 6);
          }
          catch (Exception ex)
          {
            throw new HuxleyDataException(ExceptionCodes.HuxleyDataEntityPropertyValueOutOfRange, ex);
          }
          SendPropertyChanging();
          _CachedAmount = value;
          SendPropertyChanged("CachedAmount");
          ((IEntityServices)this).ForceDetectChanges();
        }
      }
    }

    [Mapped()]
    [Column("CachedAmountForeign")]
    public decimal CachedAmountForeign
    {
      get { return _CachedAmountForeign; }
      set
      {
        if (_CachedAmountForeign != value)
        {
          try
          {
            SqlDecimal.ConvertToPrecScale(new SqlDecimal(value), 19, 6);
          }
          catch (Exception ex)
          {
            throw new HuxleyDataException(ExceptionCodes.HuxleyDataEntityPropertyValueOutOfRange, ex);
          }
          SendPropertyChanging();
          _CachedAmountForeign = value;
          SendPropertyChanged("CachedAmountForeign");
          ((IEntityServices)this).ForceDetectChanges();
        }
      }
    }

    [Mapped()]
    [Column("IsDeposited")]
    public bool? IsDeposited
    {
      get { return _IsDeposited; }
      set
      {
        if (_IsDeposited != value)
        {
          SendPropertyChanging();
          _IsDeposited = value;
          SendPropertyChanged("IsDeposited");
          ((IEntityServices)this).ForceDetectChanges();
        }
      }
    }

    [Mapped()]
    public PAccount Account
    {
      get
      {
        if (_LazyLoader != null) { _LazyLoader.Load(this, "Account"); }
        if(_LoadInvoker != null) { _LoadInvoker.Invoke(_Account); }
        return _Account;
      }
      set
      {
        // No inverse collection is kept on the account, and a null account sets AccountId to null.
        // PropertyChanged fires before the key is updated.
        if(_Account != value)
        {
          SendPropertyChanging();
          _Account = value;
          SendPropertyChanged("Account");
          if (value != null)
          {
              _AccountId = ((IEntityServices)value).RealId;
          }
          else
          {
              _AccountId = null;
          }
          ((IEntityServices)this).ForceDetectChanges();
        }
      }
    }

    [Mapped()]
    public ICollection<PTransferMoneyEventLine> BusinessEventLine
    {
      get
      {
        if (_LazyLoader != null) { _LazyLoader.Load(this, "BusinessEventLine"); }
        if(_LoadInvoker != null) { _LoadInvoker.Invoke(_BusinessEventLine); }
        return _BusinessEventLine;
      }
      set
      {
        // Replacing the set skips any equality check and always forces change detection; only a
        // NotifyingHashSet receives this event's services.
        _BusinessEventLine = value;
        (value as NotifyingHashSet<PTransferMoneyEventLine>)?.InjectEntityServices(this);
        ((IEntityServices)this).ForceDetectChanges();
      }
    }

    /// <summary>
    /// Raises PropertyChanging on the event, then points the line back at it; the detach handler
    /// does the same but sets the reference to null.
    /// </summary>
    void attach_BusinessEventLine(PTransferMoneyEventLine entity)
    {
      SendPropertyChanging();
      entity.BusinessEvent = this;
    }

    void detach_BusinessEventLine(PTransferMoneyEventLine entity)
    {
      SendPropertyChanging();
      entity.BusinessEvent = null;
    }
  }
}
