/*
 * Defines the template form of the time billing line, an entity that carries a unit count, unit of
 * measure, unit amounts and an activity link on top of the inherited financial line template. Its
 * setters follow the same pattern as the line entity: nothing happens for an equal value, decimals
 * are checked against SQL decimal precision 19 and scale 6, then the changing notification, the
 * store, the changed notification and forced change detection run in that order. The Activity link
 * is kept in step with the activity's SaleOrderLineTemplate collection and the ActivityId field.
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
  [Serializable]
  public class PSaleOrderTimeBillingLineTemplate : PSaleOrderFinancialLineTemplate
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
        if (_UnitCount != value)
		{
          try
		  {
            // The result is discarded and the field stores the decimal exactly as given; a value
            // needing more than 13 digits before the point is rejected.
            SqlDecimal.ConvertToPrecScale(new SqlDecimal(value), 19, 6);
          }
          catch (Exception inner)
		  {
            // The exception is thrown before any notification or assignment, so a rejected value
            // leaves the property untouched.
            throw new HuxleyDataException(ExceptionCodes.NumericOverflow, inner);
          }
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
        // Null and 0 are told apart through HasValue, because GetValueOrDefault gives 0 for both.
        if (_ActivityId.GetValueOrDefault() != value.GetValueOrDefault() || _ActivityId.HasValue != value.HasValue)
		{
          SendPropertyChanging();
          _ActivityId = value;
          SendPropertyChanged("ActivityId");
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
        // Loading runs only when a loader was injected through the second constructor.
        _LazyLoader?.Load(this, "Activity");
        _LoadInvoker?.Invoke(_Activity);
        return _Activity;
      }
      set
	  {
        PActivity activity = _Activity;
        if (activity != value)
        {
          SendPropertyChanging();
          if (activity != null)
          {
            // Cleared before Remove runs, so during that call the template no longer points at the
            // old activity.
            _Activity = null;
            activity.SaleOrderLineTemplate.Remove(this);
          }
          _Activity = value;
          if (value != null)
          {
            value.SaleOrderLineTemplate.Add(this);
            // The key is written to the field directly, so no ActivityId change notification is
            // raised, and it becomes null when the link is cleared.
            _ActivityId = ((IEntityServices)value).RealId;
          }
          else
            _ActivityId = new int?();
          SendPropertyChanged("Activity");
          ((IEntityServices)this).ForceDetectChanges();
        }
      }
    }

    public PSaleOrderTimeBillingLineTemplate()
    {
      _Activity = null;
      // The same type code 7 as PSaleOrderTimeBillingLineTemplate_TypeId.
      _Type = 7;
    }

    public PSaleOrderTimeBillingLineTemplate(ILazyLoader lazyLoader, ILoadInvoker loadInvoker)
      : this()
    {
      // These loaders are used only by the Activity getter.
      _LazyLoader = lazyLoader;
      _LoadInvoker = loadInvoker;
    }

    [NonSerialized]
    public static int PSaleOrderTimeBillingLineTemplate_TypeId = 7;
  }
}
