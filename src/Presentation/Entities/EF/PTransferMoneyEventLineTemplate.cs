using VALNEVIK.Huxley.Utilities.Context;
using System;
using System.Collections.Generic;
using System.Linq;
using System.ComponentModel.DataAnnotations.Schema;
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.ChangeTracking.Internal;
using Microsoft.EntityFrameworkCore.Infrastructure;
using Microsoft.EntityFrameworkCore.Metadata;
using System.Xml.Serialization;
using Microsoft.EntityFrameworkCore.Storage;

#pragma warning disable CS0114

namespace VALNEVIK.Huxley.Presentation.Entities.EF
{
    #region PTransferMoneyEventLineTemplate entity

    /// <summary>
    /// Represents the entity (target of an association) mapped onto the 'Transfer Money Line Template' table/view. Description for 'Transfer Money Line Template': Template for creating Transfer Money Event lines. These are created when a User decides to create a new Recurring Event. 
    /// </summary>
    [Serializable]
    public partial class PTransferMoneyEventLineTemplate : PBusinessEventLineTemplate
    {
        #region Class Data Members

        /// <summary>
        /// Stays in step with BusinessEventTemplate: the navigation setter overwrites this field
        /// directly without raising a change for it.
        /// </summary>
        private Nullable<int> _BusinessEventTemplateId;

        private PTransferMoneyEventTemplate _BusinessEventTemplate;

        #endregion
                
        #region Class Constructor

        /// <summary>
        /// Initializes a new instance of the <see cref="PTransferMoneyEventLineTemplate"/> class.
        /// </summary>
        public PTransferMoneyEventLineTemplate()
            : this(null, null)
        {
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="PTransferMoneyEventLineTemplate"/> class.
        /// </summary>
        /// <param name="lazyLoader">The lazy loader.</param>
        /// <param name="loadInvoker">The load invoker.</param>
        public PTransferMoneyEventLineTemplate(ILazyLoader lazyLoader, ILoadInvoker loadInvoker)
        {
            // The navigation starts empty, so a new line template has no parent and a null foreign
            // key until one is assigned.
            _BusinessEventTemplate = null;
            // Type discriminator for this subclass; it must stay equal to
            // PTransferMoneyEventLineTemplate_TypeId.
            _Type = 30;

            // Both services may be null, as the parameterless constructor passes; every use below
            // goes through a null check.
            this._LazyLoader = lazyLoader;
            this._LoadInvoker = loadInvoker;
        }

        #endregion
         
        #region Class Property Declarations

        /// <summary>
        /// Gets or sets the value of the Id field which is the FK to a related entity.
        /// </summary>
        [Mapped]
        [Column("BusinessEventTemplateId")]        
        public Nullable<int> BusinessEventTemplateId
        {
            get
            {
                return _BusinessEventTemplateId;
            }
            
            set
            {
                // Setting the same value again raises no events and triggers no change detection.
                if (_BusinessEventTemplateId != value)
                {
                    this.SendPropertyChanging();
                
                    _BusinessEventTemplateId = value;
                    
                    SendPropertyChanged("BusinessEventTemplateId");
                    ((IEntityServices) this).ForceDetectChanges();
                }
            }
        }
        
        // Many-to-one
        /// <summary>
        /// Gets or sets the BusinessEventTemplate property of the PTransferMoneyEventLineTemplate instance.
        /// </summary>
        [Mapped]
        public PTransferMoneyEventTemplate BusinessEventTemplate
        {
            get
            {
                // Loads the parent on first access when a lazy loader is present; with none, the
                // stored reference is returned as is.
                _LazyLoader?.Load(this, "BusinessEventTemplate");
                _LoadInvoker?.Invoke(_BusinessEventTemplate);
                return _BusinessEventTemplate;
            }
            
            set                
            {
                // Compares by reference, so assigning the parent it already has does nothing and
                // cannot recurse through the collection callbacks.
                var oldValue = _BusinessEventTemplate;
                if (object.ReferenceEquals(oldValue, value) == false)
                {
                    SendPropertyChanging();
                    if (oldValue != null)
                    {
                        // Cleared before removal so that the collection's detach callback, which
                        // sets this property to null, finds the value unchanged and returns.
                        _BusinessEventTemplate = null;
                        // Detach from the "other" side of the relation.
                        oldValue.BusinessEventLineTemplate.Remove(this);
                    }

                    // Set before adding to the new parent's collection, so the attach callback
                    // that assigns this property back sees the same reference and stops.
                    _BusinessEventTemplate = value;

                    if (value != null)
                    {
                        // Attach to the "other" side of the relation.
                        value.BusinessEventLineTemplate.Add(this);    
                        // Copies the parent's key at assignment time; a parent not yet saved can
                        // give 0 here, not its later key.
                        _BusinessEventTemplateId = ((IEntityServices)value).RealId;
                    }
                    else
                    {
                        // A null parent also clears the foreign key, keeping id and navigation
                        // consistent.
                        _BusinessEventTemplateId = default(Nullable<int>);
                    }
                    
                    SendPropertyChanged("BusinessEventTemplate");
                    ((IEntityServices) this).ForceDetectChanges();
                }
            }
        }
        
        #endregion

        /// <summary>
        /// Matches the value given to _Type in the constructor; the two must change together.
        /// </summary>
        [NonSerialized]
        new public static int PTransferMoneyEventLineTemplate_TypeId = 30;
    }

    #endregion


}

#pragma warning restore CS0114
