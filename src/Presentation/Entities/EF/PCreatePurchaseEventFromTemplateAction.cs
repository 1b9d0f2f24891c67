/*
 * Extends PCreateFromTemplateAction with a link to a PPurchaseEventTemplate, held as the
 * PurchaseEventTemplate navigation and as the int key EventTemplateId. The navigation setter
 * removes this action from the old template's CreatePurchaseEventFromTemplateAction collection,
 * adds it to the new one and copies the new template's RealId into the key, writing 0 when
 * cleared. Events and forced detection come from inherited members.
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
  public class PCreatePurchaseEventFromTemplateAction : PCreateFromTemplateAction
  {
    #region Fields
    // Field of type Int32, named “EventTemplateId”
    private int _EventTemplateId;

    private PPurchaseEventTemplate _PurchaseEventTemplate;

    /// <summary>
    /// These are the type values for this class; the constructor uses 11, and both 11 and 12 are
    /// also listed in the base PCreateFromTemplateAction_TypeIds.
    /// </summary>
    [NonSerialized]
    public static IEnumerable<int> PCreatePurchaseEventFromTemplateAction_TypeIds = new List<int>() {
      11,
      12
    };

    #endregion

    #region Constructors
    public PCreatePurchaseEventFromTemplateAction()
    {
      _PurchaseEventTemplate = null;

      // This overwrites the 22 set by the base constructor, so a new instance has type 11.
      _Type = 11;
    }

    /// <summary>
    /// This chains to this(), so _Type is 11 when the two services are assigned, and
    /// _ForceDetectChanges is not set here.
    /// </summary>
    public PCreatePurchaseEventFromTemplateAction(ILazyLoader lazyLoader, ILoadInvoker loadInvoker) : this()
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
        // Changing the key alone leaves _PurchaseEventTemplate as it is.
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
    public PPurchaseEventTemplate PurchaseEventTemplate
    {
      get 
      {
        if (_LazyLoader != null)
          _LazyLoader.Load(this, "PurchaseEventTemplate");
        if (_LoadInvoker != null)
          _LoadInvoker.Invoke(_PurchaseEventTemplate);
        return _PurchaseEventTemplate; 
      }
      set
      {
        if (_PurchaseEventTemplate != value)
        {
          PPurchaseEventTemplate previousValue = _PurchaseEventTemplate;
          SendPropertyChanging();

          if (previousValue != null)
          {
            // Clearing the field before Remove means this action is already detached when the old
            // template's collection changes.
            _PurchaseEventTemplate = null;
            previousValue.CreatePurchaseEventFromTemplateAction.Remove(this);
          }

          _PurchaseEventTemplate = value;

          if (value != null)
          {
            value.CreatePurchaseEventFromTemplateAction.Add(this);
            // The key is written to the field directly, so no EventTemplateId event fires; only
            // PurchaseEventTemplate is reported.
            _EventTemplateId = ((IEntityServices)value).RealId;
          }
          else
          {
            _EventTemplateId = 0;
          }
          SendPropertyChanged("PurchaseEventTemplate");
          ((IEntityServices)this).ForceDetectChanges();
        }
      }
    }
    #endregion
  }
}
