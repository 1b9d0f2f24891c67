/*
 * Extends PCreateFromTemplateAction with a link to a PCashReceiptEventTemplate, stored both as the
 * CashReceiptEventTemplate navigation and as the int key EventTemplateId. The navigation setter
 * updates the template's CreateCashReceiptEventFromTemplateAction collection on both sides of the
 * change and copies the template's RealId into the key, writing 0 when the template is cleared.
 * Events and forced detection rely on inherited members.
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
  public class PCreateCashReceiptEventFromTemplateAction : PCreateFromTemplateAction
  {
    #region Fields
    // Field of type Int32, named “EventTemplateId”
    private int _EventTemplateId;

    private PCashReceiptEventTemplate _CashReceiptEventTemplate;

    /// <summary>
    /// These are the type values for this class; the constructor picks 15, and both 15 and 16 also
    /// appear in the base PCreateFromTemplateAction_TypeIds list.
    /// </summary>
    [NonSerialized]
    public static IEnumerable<int> PCreateCashReceiptEventFromTemplateAction_TypeIds = new List<int>() {
      15,
      16
    };

    #endregion

    #region Constructors
    public PCreateCashReceiptEventFromTemplateAction()
    {
      _CashReceiptEventTemplate = null;

      // This runs after the base constructor has set _Type to 22, so an instance ends with 15.
      _Type = 15;
    }

    /// <summary>
    /// This chains to this(), so the template field is null and _Type is 15 before the two services
    /// are assigned.
    /// </summary>
    public PCreateCashReceiptEventFromTemplateAction(ILazyLoader lazyLoader, ILoadInvoker loadInvoker) : this()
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
        // The key setter does not touch _CashReceiptEventTemplate, so the key and the navigation
        // can diverge until the navigation is set.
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
    public PCashReceiptEventTemplate CashReceiptEventTemplate
    {
      get 
      {
        if (_LazyLoader != null)
          _LazyLoader.Load(this, "CashReceiptEventTemplate");
        if (_LoadInvoker != null)
          _LoadInvoker.Invoke(_CashReceiptEventTemplate);
        return _CashReceiptEventTemplate; 
      }
      set
      {
        if (_CashReceiptEventTemplate != value)
        {
          PCashReceiptEventTemplate previousValue = _CashReceiptEventTemplate;
          SendPropertyChanging();

          if (previousValue != null)
          {
            // Nulling the field before Remove means the old template's collection update happens
            // while this action already has no template.
            _CashReceiptEventTemplate = null;
            previousValue.CreateCashReceiptEventFromTemplateAction.Remove(this);
          }

          _CashReceiptEventTemplate = value;

          if (value != null)
          {
            value.CreateCashReceiptEventFromTemplateAction.Add(this);
            // The RealId is written straight into the key field, so no EventTemplateId change
            // event is raised.
            _EventTemplateId = ((IEntityServices)value).RealId;
          }
          else
          {
            _EventTemplateId = 0;
          }
          SendPropertyChanged("CashReceiptEventTemplate");
          ((IEntityServices)this).ForceDetectChanges();
        }
      }
    }
    #endregion
  }
}
