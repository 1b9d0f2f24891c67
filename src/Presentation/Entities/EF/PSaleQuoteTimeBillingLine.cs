/*
 * Holds one time-billing line of a sale quote: a unit count, a unit amount in local and foreign
 * currency, optional inclusive amounts, a unit of measure and an optional link to an activity.
 * Each setter acts only when the value differs from the stored one. Decimal setters first check
 * that the value fits a SQL decimal(19,6). Each setter then raises PropertyChanging, stores the
 * value, raises PropertyChanged for that property and asks the entity services to force change
 * detection. The Activity setter keeps both sides of the link in step: it moves this line between
 * the activities' SaleQuoteLine collections and copies the new activity's RealId into ActivityId.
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
  public class PSaleQuoteTimeBillingLine : PSaleQuoteFinancialLine
  {
    #region Static Fields
    /// <summary>
    /// Discriminator value for this line type, shared by all instances; the constructor writes the
    /// same number 7 into the inherited _Type field.
    /// </summary>
    [NonSerialized]
    public static int PSaleQuoteTimeBillingLine_TypeId = 7;
    #endregion

    #region Fields
    private decimal _UnitCount;
    private decimal _UnitAmount;
    private string _UnitOfMeasure;
    private decimal _UnitAmountForeign;
    private int? _ActivityId;
    private decimal? _UnitAmountInclusive;
    private decimal? _UnitAmountInclusiveForeign;
    private PActivity _Activity;
    #endregion

    #region Constructors

    public PSaleQuoteTimeBillingLine() : base()
    {
      _Activity = null;
      _Type = 7;
    }

    /// <summary>
    /// Chains to the parameterless constructor first, so _Type is already 7 before the loader and
    /// invoker are stored in the inherited fields.
    /// </summary>
    public PSaleQuoteTimeBillingLine(ILazyLoader lazyLoader, ILoadInvoker loadInvoker) : this()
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
            // Only the exception matters here, because the converted result is discarded and the
            // field keeps the value exactly as passed in. A value that cannot be held as
            // decimal(19,6) is rejected before any event is raised.
            System.Data.SqlTypes.SqlDecimal.ConvertToPrecScale(value, 19, 6);
          }
          catch (Exception exception)
          {
            // Any conversion failure is rethrown as the invalid-decimal data exception, with the
            // original exception inside, and the property is left unchanged.
            throw new HuxleyDataException(ExceptionCodes.HuxleyDataException_Invalid_Decimal, exception);
          }

          // PropertyChanging fires while the old value is still stored. PropertyChanged and
          // ForceDetectChanges follow only after the new value is in place.
          SendPropertyChanging();
          _UnitCount = value;
          SendPropertyChanged("UnitCount");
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
    [Column("UnitAmountInclusive")]
    public decimal? UnitAmountInclusive
    {
      get
      {
        return _UnitAmountInclusive;
      }

      set
      {
        if (_UnitAmountInclusive != value)
        {
          // This if governs the whole try/catch, so a null value skips validation and is stored as
          // null.
          if (value != null)
          try
          {
            System.Data.SqlTypes.SqlDecimal.ConvertToPrecScale(value.Value, 19, 6);
          }
          catch (Exception exception)
          {
            throw new HuxleyDataException(ExceptionCodes.HuxleyDataException_Invalid_Decimal, exception);
          }

          SendPropertyChanging();
          _UnitAmountInclusive = value;
          SendPropertyChanged("UnitAmountInclusive");
          ((IEntityServices)this).ForceDetectChanges();
        }
      }
    }

    [Mapped]
    [Column("UnitAmountInclusiveForeign")]
    public decimal? UnitAmountInclusiveForeign
    {
      get
      {
        return _UnitAmountInclusiveForeign;
      }

      set
      {
        if (_UnitAmountInclusiveForeign != value)
        {
          if (value != null)
          try
          {
            System.Data.SqlTypes.SqlDecimal.ConvertToPrecScale(value.Value, 19, 6);
          }
          catch (Exception exception)
          {
            throw new HuxleyDataException(ExceptionCodes.HuxleyDataException_Invalid_Decimal, exception);
          }

          SendPropertyChanging();
          _UnitAmountInclusiveForeign = value;
          SendPropertyChanged("UnitAmountInclusiveForeign");
          ((IEntityServices)this).ForceDetectChanges();
        }
      }
    }

    [Mapped]
    public PActivity Activity
    {
      get
      {
        // Each read first asks the lazy loader to fill Activity and then hands the current value
        // to the load invoker. Both steps are skipped when no services were supplied.
        _LazyLoader?.Load(this, "Activity");
        _LoadInvoker?.Invoke(_Activity);
        return _Activity;
      }
      set
      {
        // Reference comparison is used, so assigning a different instance counts as a change.
        if (ReferenceEquals(_Activity, value) == false)
        {
          SendPropertyChanging();
          PActivity oldValue = _Activity;

          if (oldValue != null)
          {
            // The field is cleared before the old activity drops this line. If the collection's
            // remove hook sets Activity back to null, it then meets the ReferenceEquals check and
            // returns without a second removal.
            _Activity = null;
            oldValue.SaleQuoteLine.Remove(this);
          }

          // The field is set before the add for the same reason. If an add hook assigns this
          // activity again, the hook finds it already in place and returns.
          _Activity = value;

          if (value != null)
          {
            value.SaleQuoteLine.Add(this);
            // ActivityId is written to the field directly, so no separate ActivityId change events
            // are raised. For example, linking an activity whose RealId is 42 leaves ActivityId at
            // 42.
            _ActivityId = ((IEntityServices)value).RealId;
          }
          else
          {
            // Clearing the activity also clears the foreign key, to null.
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
