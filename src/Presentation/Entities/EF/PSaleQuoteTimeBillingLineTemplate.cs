/*
 * Holds a template for a time-billing sale quote line: unit count, unit of measure, unit amounts
 * in local and foreign currency, and an optional activity. Setters follow the same sequence as the
 * quote line: they skip unchanged values and check decimals against decimal(19,6). They then raise
 * PropertyChanging, store the value, raise PropertyChanged and force change detection. The
 * Activity setter moves this template between the activities' SaleQuoteLineTemplate collections
 * and copies the activity's RealId into ActivityId.
 */
using System;
using System.ComponentModel.DataAnnotations;
using VALNEVIK.Huxley.API;
using VALNEVIK.Huxley.Utilities.Context;
using Microsoft.EntityFrameworkCore.Infrastructure;
using System.Diagnostics;
using System.ComponentModel.DataAnnotations.Schema;
using System.Collections.Generic;
using System.Xml.Serialization;

namespace VALNEVIK.Huxley.Presentation.Entities.EF
{
  [Serializable]
  public class PSaleQuoteTimeBillingLineTemplate : PSaleQuoteFinancialLineTemplate
  {
    #region Static Fields
    /// <summary>
    /// Discriminator value shared by all instances; the constructor writes the same 7 into the
    /// inherited _Type field.
    /// </summary>
    [NonSerialized]
    public static int PSaleQuoteTimeBillingLineTemplate_TypeId = 7;
    #endregion

    #region Fields
    private decimal _UnitCount;
    private string _UnitOfMeasure;
    private decimal _UnitAmount;
    private decimal _UnitAmountForeign;
    private int? _ActivityId;
    private PActivity _Activity;
    #endregion

    #region Constructors

    public PSaleQuoteTimeBillingLineTemplate() : base()
    {
      _Activity = null;
      _Type = 7;
    }

    /// <summary>
    /// Runs the parameterless constructor first so _Type is set, then keeps the loader and invoker
    /// used when Activity is read.
    /// </summary>
    public PSaleQuoteTimeBillingLineTemplate(ILazyLoader lazyLoader, ILoadInvoker loadInvoker) : this()
    {
      _LazyLoader = lazyLoader;
      _LoadInvoker = loadInvoker;
    }
    #endregion
    #region Properties

    [Mapped]
    [Column("UnitCount")]
    public decimal UnitCount
    {
      get
      {
        return _UnitCount;
      }

      set
      {
        if (_UnitCount != value)
        {
          try
          {
            // The converted result is discarded, so this call only rejects values that cannot be
            // held as decimal(19,6). Failures surface as the invalid-decimal data exception.
            System.Data.SqlTypes.SqlDecimal.ConvertToPrecScale(value, 19, 6);
          }
          catch (Exception exception)
          {
            throw new HuxleyDataException(ExceptionCodes.HuxleyDataException_Invalid_Decimal, exception);
          }

          SendPropertyChanging();
          _UnitCount = value;
          SendPropertyChanged("UnitCount");
          ((IEntityServices)this).ForceDetectChanges();
        }
      }
    }

    [Mapped]
    [Column("UnitOfMeasure")]
    [StringLength(5)]
    public string UnitOfMeasure
    {
      get
      {
        return _UnitOfMeasure;
      }

      set
      {
        // Null and empty strings compare as different here, so switching between them still raises
        // both events.
        if (_UnitOfMeasure != value)
        {
          SendPropertyChanging();
          _UnitOfMeasure = value;
          SendPropertyChanged("UnitOfMeasure");
          ((IEntityServices)this).ForceDetectChanges();
        }
      }
    }

    [Mapped]
    [Column("UnitAmount")]
    public decimal UnitAmount
    {
      get
      {
        return _UnitAmount;
      }

      set
      {
        if (_UnitAmount != value)
        {
          try
          {
            System.Data.SqlTypes.SqlDecimal.ConvertToPrecScale(value, 19, 6);
          }
          catch (Exception exception)
          {
            throw new HuxleyDataException(ExceptionCodes.HuxleyDataException_Invalid_Decimal, exception);
          }

          SendPropertyChanging();
          _UnitAmount = value;
          SendPropertyChanged("UnitAmount");
          ((IEntityServices)this).ForceDetectChanges();
        }
      }
    }

    [Mapped]
    [Column("UnitAmountForeign")]
    public decimal UnitAmountForeign
    {
      get
      {
        return _UnitAmountForeign;
      }

      set
      {
        if (_UnitAmountForeign != value)
        {
          try
          {
            System.Data.SqlTypes.SqlDecimal.ConvertToPrecScale(value, 19, 6);
          }
          catch (Exception exception)
          {
            throw new HuxleyDataException(ExceptionCodes.HuxleyDataException_Invalid_Decimal, exception);
          }

          SendPropertyChanging();
          _UnitAmountForeign = value;
          SendPropertyChanged("UnitAmountForeign");
          ((IEntityServices)this).ForceDetectChanges();
        }
      }
    }

    [Mapped]
    [Column("ActivityId")]
    public int? ActivityId
    {
      get
      {
        return _ActivityId;
      }

      set
      {
        if (_ActivityId != value)
        {
          SendPropertyChanging();
          _ActivityId = value;
          SendPropertyChanged("ActivityId");
          ((IEntityServices)this).ForceDetectChanges();
        }
      }
    }

    [Mapped]
    public PActivity Activity
    {
      get
      {
        // On each read, the lazy loader fills Activity and the invoker receives the current value.
        // Either step is skipped when its service is null.
        _LazyLoader?.Load(this, "Activity");
        _LoadInvoker?.Invoke(_Activity);
        return _Activity;
      }
      set
      {
        if (ReferenceEquals(_Activity, value) == false)
        {
          SendPropertyChanging();
          PActivity oldValue = _Activity;

          if (oldValue != null)
          {
            // Nulling the field before Remove means a remove hook that clears Activity finds
            // nothing to change and returns.
            _Activity = null;
            oldValue.SaleQuoteLineTemplate.Remove(this);
          }

          _Activity = value;

          if (value != null)
          {
            value.SaleQuoteLineTemplate.Add(this);
            // The foreign key is taken from the activity's RealId and written straight to the
            // field, without ActivityId change events.
            _ActivityId = ((IEntityServices)value).RealId;
          }
          else
          {
            _ActivityId = default(int?);
          }

          SendPropertyChanged("Activity");
          ((IEntityServices)this).ForceDetectChanges();
        }
      }
    }
    #endregion
  }
}
