/*
 * Defines a sale order time billing line entity, mapped to database columns, that adds a unit
 * count, unit of measure, unit amounts, inclusive unit amounts and an activity link to the
 * financial line it inherits from. Each mapped setter does nothing when the value is unchanged.
 * Otherwise it raises a changing notification, stores the value, raises a changed notification and
 * forces change detection. Setters for non-null decimals, and for inclusive amounts that have a
 * value, first check that the value fits a SQL decimal of precision 19 and scale 6. The Activity
 * setter keeps the activity's SaleOrderLine collection and the ActivityId field in step with the
 * link.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using System.Data.SqlTypes;
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.ChangeTracking;
using Microsoft.EntityFrameworkCore.Infrastructure;
using VALNEVIK.Huxley.Utilities.Context;
using VALNEVIK.Huxley.API;

namespace VALNEVIK.Huxley.Presentation.Entities.EF
{
  /// <summary>
  /// The type code 7 is written into the inherited _Type field by the parameterless constructor,
  /// and every other constructor chains to it.
  /// </summary>
  [Serializable]
  public class PSaleOrderTimeBillingLine : PSaleOrderFinancialLine
  {
    private decimal _UnitCount;
    [Mapped][Column("UnitCount")] 
    public decimal UnitCount
	{
      get
	  {
        return _UnitCount;
      }
      set
	  {
        // Assigning an equal value raises no notification and does not force change detection.
        if (_UnitCount != value)
		{
          try
		  {
            // The converted SqlDecimal is thrown away, so this call only checks the value and the
            // field keeps the decimal exactly as given; a value with 14 digits before the point,
            // such as 12345678901234, exceeds the 13 integer digits that precision 19 and scale 6
            // allow.
            SqlDecimal.ConvertToPrecScale(new SqlDecimal(value), 19, 6);
          }
          catch (Exception inner)
		  {
            // Any conversion failure is wrapped with the NumericOverflow code and the original
            // exception kept as inner, and the throw happens before any notification or
            // assignment, so the field is left unchanged.
            throw new HuxleyDataException(ExceptionCodes.NumericOverflow, inner);
          }
          // The changing notification is raised while the field still holds the old value, and the
          // changed notification only after the new value is stored.
          SendPropertyChanging();
          _UnitCount = value;
          SendPropertyChanged("UnitCount");
          ((IEntityServices)this).ForceDetectChanges();
        }
      }
    }

    private string _UnitOfMeasure;
    [Mapped][StringLength(5)][Column("UnitOfMeasure")] 
    public string UnitOfMeasure
	{
      get
	  {
        return _UnitOfMeasure;
      }
      set
	  {
        // C# string inequality compares contents, and the length limit of 5 from the attribute is
        // not checked here.
        if (_UnitOfMeasure != value)
		{
          SendPropertyChanging();
          _UnitOfMeasure = value;
          SendPropertyChanged("UnitOfMeasure");
          ((IEntityServices)this).ForceDetectChanges();
        }
      }
    }

    private decimal _UnitAmount;
    [Mapped][Column("UnitAmount")] 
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
            SqlDecimal.ConvertToPrecScale(new SqlDecimal(value), 19, 6);
          }
          catch (Exception inner)
		  {
            throw new HuxleyDataException(ExceptionCodes.NumericOverflow, inner);
          }
          SendPropertyChanging();
          _UnitAmount = value;
          SendPropertyChanged("UnitAmount");
          ((IEntityServices)this).ForceDetectChanges();
        }
      }
    }

    private decimal _UnitAmountForeign;
    [Mapped][Column("UnitAmountForeign")] 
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
            SqlDecimal.ConvertToPrecScale(new SqlDecimal(value), 19, 6);
          }
          catch (Exception inner)
		  {
            throw new HuxleyDataException(ExceptionCodes.NumericOverflow, inner);
          }
          SendPropertyChanging();
          _UnitAmountForeign = value;
          SendPropertyChanged("UnitAmountForeign");
          ((IEntityServices)this).ForceDetectChanges();
        }
      }
    }

    private int? _ActivityId;
    [Mapped][Column("ActivityId")] 
    public int? ActivityId
	{
      get
	  {
        return _ActivityId;
      }
      set
	  {
        // Both the value and HasValue are compared, so a change from null to 0 counts even though
        // GetValueOrDefault gives 0 for both.
        if (_ActivityId.GetValueOrDefault() != value.GetValueOrDefault() || _ActivityId.HasValue != value.HasValue)
		{
          SendPropertyChanging();
          _ActivityId = value;
          SendPropertyChanged("ActivityId");
          ((IEntityServices)this).ForceDetectChanges();
        }
      }
    }

    private decimal? _UnitAmountInclusive;
    [Mapped][Column("UnitAmountInclusive")] 
    public decimal? UnitAmountInclusive
	{
      get
	  {
        return _UnitAmountInclusive;
      }
      set
	  {
        if (_UnitAmountInclusive.GetValueOrDefault() !=
            value.GetValueOrDefault() ||
            _UnitAmountInclusive.HasValue != value.HasValue)
		{
          // Null is accepted without the precision check.
          if (value.HasValue)
		  {
            try
			{
              SqlDecimal.ConvertToPrecScale(new SqlDecimal(value.Value), 19, 6);
            }
            catch (Exception inner)
			{
              throw new HuxleyDataException(ExceptionCodes.NumericOverflow, inner);
            }
          }
          SendPropertyChanging();
          _UnitAmountInclusive = value;
          SendPropertyChanged("UnitAmountInclusive");
          ((IEntityServices)this).ForceDetectChanges();
        }
      }
    }

    private decimal? _UnitAmountInclusiveForeign;
    [Mapped][Column("UnitAmountInclusiveForeign")] 
    public decimal? UnitAmountInclusiveForeign
	{
      get
	  {
        return _UnitAmountInclusiveForeign;
      }
      set
	  {
        if (_UnitAmountInclusiveForeign.GetValueOrDefault() !=
            value.GetValueOrDefault() ||
            _UnitAmountInclusiveForeign.HasValue != value.HasValue)
		{
          if (value.HasValue)
		  {
            try
			{
              SqlDecimal.ConvertToPrecScale(new SqlDecimal(value.Value), 19, 6);
            }
            catch (Exception inner)
			{
              throw new HuxleyDataException(ExceptionCodes.NumericOverflow, inner);
            }
          }
          SendPropertyChanging();
          _UnitAmountInclusiveForeign = value;
          SendPropertyChanged("UnitAmountInclusiveForeign");
          ((IEntityServices)this).ForceDetectChanges();
        }
      }
    }

    private PActivity _Activity;
    [Mapped] 
    public PActivity Activity
	{
      get
	  {
        // When a lazy loader was injected, the Activity navigation is loaded before the field is
        // read; entities built with the parameterless constructor skip this step.
        _LazyLoader?.Load(this, "Activity");
        // The load invoker is passed the field as it stands after loading, which may be null.
        _LoadInvoker?.Invoke(_Activity);
        return _Activity;
      }
      set
	  {
        // The old activity is kept in a local so that it can be detached after the field changes.
        PActivity activity = _Activity;
        if (activity != value)
        {
          SendPropertyChanging();
          if (activity != null)
          {
            // The field is cleared before Remove runs, so during that call this line no longer
            // points at the old activity.
            _Activity = null;
            activity.SaleOrderLine.Remove(this);
          }
          _Activity = value;
          if (value != null)
          {
            value.SaleOrderLine.Add(this);
            // The foreign key field is written directly and not through the ActivityId setter, so
            // only the Activity change notification is raised; clearing the link sets it to null.
            _ActivityId = ((IEntityServices)value).RealId;
          }
          else
            _ActivityId = new int?();
          SendPropertyChanged("Activity");
          ((IEntityServices)this).ForceDetectChanges();
        }
      }
    }

    public PSaleOrderTimeBillingLine()
    {
      _Activity = null;
      // Matches PSaleOrderTimeBillingLine_TypeId.
      _Type = 7;
    }

    public PSaleOrderTimeBillingLine(ILazyLoader lazyLoader, ILoadInvoker loadInvoker)
      : this()
    {
      // Chains to the parameterless constructor for the type code, then keeps the loaders that the
      // Activity getter uses.
      _LazyLoader = lazyLoader;
      _LoadInvoker = loadInvoker;
    }

    [NonSerialized]
    public static int PSaleOrderTimeBillingLine_TypeId = 7;
  }
}
