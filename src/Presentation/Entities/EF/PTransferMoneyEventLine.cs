/*
 * Represents one line of a money-transfer event: a PBusinessEventLine whose type is set to 76 and
 * whose parent link is kept on both sides. Setting BusinessEvent removes the line from the old
 * event's BusinessEventLine collection, adds it to the new event's, and copies the new event's
 * RealId into ParentBusinessEventId, or null when the parent is cleared.
 */
namespace VALNEVIK.Huxley.Presentation.Entities.EF
{
  using System;
  using System.ComponentModel.DataAnnotations.Schema;
  using Microsoft.EntityFrameworkCore.Infrastructure;
  using VALNEVIK.Huxley.Utilities.Context;
  [Serializable()]
  public class PTransferMoneyEventLine:PBusinessEventLine
  {
    [NonSerialized()]
    public static int PTransferMoneyEventLine_TypeId = 76;
    int? _ParentBusinessEventId;
    PTransferMoneyEvent _BusinessEvent;
    public PTransferMoneyEventLine()
        : base()
    {
      _BusinessEvent = null;
      _Type = 76;
    }

    public PTransferMoneyEventLine(ILazyLoader lazyLoader, ILoadInvoker loadInvoker)
        : this()
    {
      _LazyLoader = lazyLoader;
      _LoadInvoker = loadInvoker;
    }

    /// <summary>
    /// Setting the key directly leaves _BusinessEvent as it is.
    /// </summary>
    [Mapped()]
    [Column("ParentBusinessEventId")]
    public int? ParentBusinessEventId
    {
      get { return _ParentBusinessEventId; }
      set
      {
        if (_ParentBusinessEventId != value)
        {
          SendPropertyChanging();
          _ParentBusinessEventId = value;
          SendPropertyChanged("ParentBusinessEventId");
          ((IEntityServices)this).ForceDetectChanges();
        }
      }
    }

    [Mapped()]
    public PTransferMoneyEvent BusinessEvent
    {
      get
      {
        if (_LazyLoader != null) { _LazyLoader.Load(this, "BusinessEvent"); }
        if(_LoadInvoker != null) { _LoadInvoker.Invoke(_BusinessEvent); }
        return _BusinessEvent;
      }
      set
      {
        var previousValue = _BusinessEvent;
        if(previousValue != value)
        {
          SendPropertyChanging();
          if (previousValue != null)
          {
            // The field is cleared before Remove, so a call back into this setter during the
            // removal finds no previous value and returns at once.
            _BusinessEvent = null;
            previousValue.BusinessEventLine.Remove(this);
          }
          _BusinessEvent = value;
          if (value != null)
          {
              value.BusinessEventLine.Add(this);
              _ParentBusinessEventId = ((IEntityServices)value).RealId;
          }
          else
          {
              _ParentBusinessEventId = null;
          }
          SendPropertyChanged("BusinessEvent");
          ((IEntityServices)this).ForceDetectChanges();
        }
      }
    }
  }
}
