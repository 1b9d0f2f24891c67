/*
 * Extends PCreateFromTemplateAction with a link to a PCashPaymentEventTemplate, held both as the
 * CashPaymentEventTemplate navigation and as the int key EventTemplateId. The navigation setter
 * keeps the template's CreateCashPaymentEventFromTemplateAction collection in step and copies its
 * RealId into the key, writing 0 when the template is cleared. Change events and forced detection
 * use the members inherited from the base classes.
 */
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Infrastructure;
using System;
using System.Collections.Generic;
using VALNEVIK.Huxley.Utilities.Context;

namespace VALNEVIK.Huxley.Presentation.Entities.EF
{
  [System.Serializable]
  public class PCreateCashPaymentEventFromTemplateAction : PCreateFromTemplateAction
  {
    #region Fields
    // Field of type Int32, named “EventTemplateId”
    private int _EventTemplateId;

    private PCashPaymentEventTemplate _CashPaymentEventTemplate;

    /// <summary>
    /// These are the type values for this class; the parameterless constructor uses 13, and both 13
    /// and 14 also appear in PCreateFromTemplateAction_TypeIds.
    /// </summary>
    [NonSerialized]
    public static IEnumerable<int> PCreateCashPaymentEventFromTemplateAction_TypeIds = new List<int>() {
      13,
      14
    };

    #endregion

    #region Constructors
    /// <summary>
    /// The base constructors run first and set _Type to 22, so this assignment leaves the final
    /// value at 13.
    /// </summary>
    public PCreateCashPaymentEventFromTemplateAction()
    {
      _CashPaymentEventTemplate = null;

      _Type = 13;
    }

    /// <summary>
    /// This chains to this() rather than to the base two-argument constructor, so _Type is already
    /// 13 before the services are stored.
    /// </summary>
    public PCreateCashPaymentEventFromTemplateAction(ILazyLoader lazyLoader, ILoadInvoker loadInvoker) : this()
    {
      _LazyLoader = lazyLoader;
      _LoadInvoker = loadInvoker;
    }
    #endregion

    #region Properties  // Field of type Int32, named “EventTemplateId”

    [Mapped]
    [Column("EventTemplateId")]
    public int EventTemplateId
    {
      get { return _EventTemplateId; }
      set
      {
        // Changing the key alone leaves _CashPaymentEventTemplate untouched, so the navigation may
        // still name the old template.
        if (_EventTemplateId != value)
        {
          SendPropertyChanging();

          _EventTemplateId = value;

          SendPropertyChanged("EventTemplateId");
          ((IEntityServices)this).ForceDetectChanges();
        }
      }
    }

    [Mapped]
    public PCashPaymentEventTemplate CashPaymentEventTemplate
    {
      get 
      {
        if (_LazyLoader != null)
          _LazyLoader.Load(this, "CashPaymentEventTemplate");
        if (_LoadInvoker != null)
          _LoadInvoker.Invoke(_CashPaymentEventTemplate);
        return _CashPaymentEventTemplate; 
      }
      set
      {
        if (_CashPaymentEventTemplate != value)
        {
          PCashPaymentEventTemplate previousValue = _CashPaymentEventTemplate;
          SendPropertyChanging();

          if (previousValue != null)
          {
            // The field is cleared before Remove, so this action is already detached while the old
            // template's collection updates.
            _CashPaymentEventTemplate = null;
            previousValue.CreateCashPaymentEventFromTemplateAction.Remove(this);
          }

          _CashPaymentEventTemplate = value;

          if (value != null)
          {
            value.CreateCashPaymentEventFromTemplateAction.Add(this);
            // The key field is written directly, so only the CashPaymentEventTemplate event is
            // raised.
            _EventTemplateId = ((IEntityServices)value).RealId;
          }
          else
          {
            _EventTemplateId = 0;
          }
          SendPropertyChanged("CashPaymentEventTemplate");
          ((IEntityServices)this).ForceDetectChanges();
        }
      }
    }
    #endregion
  }
}
