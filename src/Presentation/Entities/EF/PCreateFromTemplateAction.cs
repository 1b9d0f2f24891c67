/*
 * Serves as the base for the create-from-template actions, adding UseNextSequenceNumber and
 * CustomNumber to PAction and setting type code 22. Subclass constructors overwrite that code with
 * their own. Both setters skip unchanged values, raise PropertyChanging and PropertyChanged, and
 * then call ForceDetectChanges.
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
  public class PCreateFromTemplateAction : PAction
  {
    #region Fields
    // Field of type Boolean, named “UseNextSequenceNumber”
    private bool _UseNextSequenceNumber;
    // Field of type String, named “CustomNumber”, nullable
    private string _CustomNumber;
    #endregion
    
    #region Constructors
    public PCreateFromTemplateAction()
    {
      // Subclass constructors run after this one, so 22 remains only for plain instances;
      // PCreatePurchaseEventFromTemplateAction, for example, ends with 11.
      _Type = 22;
    }

    /// <summary>
    /// This chains to this(), so _Type is 22 when the inherited service fields are set;
    /// _ForceDetectChanges is left as it was.
    /// </summary>
    public PCreateFromTemplateAction(ILazyLoader lazyLoader, ILoadInvoker loadInvoker) : this()
    {
      _LazyLoader = lazyLoader;
      _LoadInvoker = loadInvoker;
    }
    #endregion

    /// <summary>
    /// The PCreateFromTemplateAction type id's
    /// </summary>
    [NonSerialized]
    public static IEnumerable<int> PCreateFromTemplateAction_TypeIds = new List<int>() {
      1, 2, 3, 4, 5, 6, 7, 8, 9, 10, 11, 12, 13, 14, 15, 16, 17, 18, 19, 20, // types without 21
      22 // base
    };

    #region Properties    // Field of type Boolean, named “UseNextSequenceNumber”

    [Mapped]
    [Column("UseNextSequenceNumber")]
    public bool UseNextSequenceNumber
    {
      get { return _UseNextSequenceNumber; }
      set
      {
        if (_UseNextSequenceNumber != value)
        {
          SendPropertyChanging();

          _UseNextSequenceNumber = value;

          SendPropertyChanged("UseNextSequenceNumber");
          ((IEntityServices)this).ForceDetectChanges();
        }
      }
    }
    // Field of type String, named “CustomNumber”, nullable

    [Mapped]
    [StringLength(8)]
    [Column("CustomNumber")]
    public string CustomNumber
    {
      get { return _CustomNumber; }
      set
      {
        // The setter does not check the StringLength(8) limit, so any length is stored.
        if (_CustomNumber != value)
        {
          SendPropertyChanging();

          _CustomNumber = value;

          SendPropertyChanged("CustomNumber");
          ((IEntityServices)this).ForceDetectChanges();
        }
      }
    }
    #endregion
  }
}
