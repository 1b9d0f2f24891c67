/*
 * Extends PCreateFromTemplateAction with a link to a PGeneralAccountingEventTemplate, kept both as
 * the GeneralAccountingEventTemplate navigation and as the int key EventTemplateId. Setting the
 * navigation moves this action between the old and new templates'
 * CreateGeneralAccountingEventFromTemplateAction collections and copies the new template's RealId
 * into the key, writing 0 when cleared. Notifications and forced detection go through inherited
 * members.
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
  public class PCreateGeneralAccountingEventFromTemplateAction : PCreateFromTemplateAction
  {
    #region Fields
    // Field of type Int32, named “EventTemplateId”
    private int _EventTemplateId;

    private PGeneralAccountingEventTemplate _GeneralAccountingEventTemplate;

    /// <summary>
    /// These are the type values for this class; the constructor uses 17, and both 17 and 18 also
    /// appear in the base PCreateFromTemplateAction_TypeIds list.
    /// </summary>
    [NonSerialized]
    public static IEnumerable<int> PCreateGeneralAccountingEventFromTemplateAction_TypeIds = new List<int>() {
      17,
      18
    };

    #endregion

    #region Constructors
    public PCreateGeneralAccountingEventFromTemplateAction()
    {
      _GeneralAccountingEventTemplate = null;

      // The base constructor set _Type to 22 just before this line, so new instances end with 17.
      _Type = 17;
    }

    /// <summary>
    /// This chains to this() rather than to the base two-argument constructor, so the type is 17
    /// before the services are stored.
    /// </summary>
    public PCreateGeneralAccountingEventFromTemplateAction(ILazyLoader lazyLoader, ILoadInvoker loadInvoker) : this()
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
        // Writing the key does not update _GeneralAccountingEventTemplate, so the navigation can
        // keep the old template.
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
    public PGeneralAccountingEventTemplate GeneralAccountingEventTemplate
    {
      get 
      {
        if (_LazyLoader != null)
          _LazyLoader.Load(this, "GeneralAccountingEventTemplate");
        if (_LoadInvoker != null)
          _LoadInvoker.Invoke(_GeneralAccountingEventTemplate);
        return _GeneralAccountingEventTemplate; 
      }
      set
      {
        if (_GeneralAccountingEventTemplate != value)
        {
          PGeneralAccountingEventTemplate previousValue = _GeneralAccountingEventTemplate;
          SendPropertyChanging();

          if (previousValue != null)
          {
            // The field is cleared before Remove, so during the old template's collection update
            // this action no longer refers to it.
            _GeneralAccountingEventTemplate = null;
            previousValue.CreateGeneralAccountingEventFromTemplateAction.Remove(this);
          }

          _GeneralAccountingEventTemplate = value;

          if (value != null)
          {
            value.CreateGeneralAccountingEventFromTemplateAction.Add(this);
            // The key field is written directly from RealId, so the only event raised is
            // GeneralAccountingEventTemplate.
            _EventTemplateId = ((IEntityServices)value).RealId;
          }
          else
          {
            _EventTemplateId = 0;
          }
          SendPropertyChanged("GeneralAccountingEventTemplate");
          ((IEntityServices)this).ForceDetectChanges();
        }
      }
    }
    #endregion
  }
}
