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
    #region PTransferMoneyEventTemplate entity

    /// <summary>
    /// Represents the entity (target of an association) mapped onto the 'Transfer Money Template' table/view. Description for 'Transfer Money Template': Template defining characteristics for creating Transfer Money Event lines. There is at most one Transfer Money Event Template per Business Event Template. 
    /// </summary>
    [Serializable]
    public partial class PTransferMoneyEventTemplate : PBaseTransferEventTemplate
    {
        #region Class Data Members

        private Nullable<int> _AccountId;

        private PAccount _Account;
        
        /// <summary>
        /// A NotifyingHashSet whose add and remove callbacks set the line template's back
        /// reference, so changes from either side keep both in step.
        /// </summary>
        private ICollection<PTransferMoneyEventLineTemplate> _BusinessEventLineTemplate;

        private ICollection<PCreateTransferMoneyEventFromTemplateAction> _CreateTransferMoneyEventFromTemplateAction;

        #endregion
        
		#region Class Constructor

        /// <summary>
        /// Initializes a new instance of the <see cref="PTransferMoneyEventTemplate"/> class.
        /// </summary>
        public PTransferMoneyEventTemplate()
            : this(null, null)
        {
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="PTransferMoneyEventTemplate"/> class.
        /// </summary>
        /// <param name="lazyLoader">The lazy loader.</param>
        /// <param name="loadInvoker">The load invoker.</param>
        public PTransferMoneyEventTemplate(ILazyLoader lazyLoader, ILoadInvoker loadInvoker)
        {
            this._Account = null;
            // Attach and detach callbacks let Add and Remove on this collection update each line's
            // BusinessEventTemplate.
            this._BusinessEventLineTemplate = new NotifyingHashSet<PTransferMoneyEventLineTemplate>(
                this, 
                attach_BusinessEventLineTemplate, 
                detach_BusinessEventLineTemplate);
            this._CreateTransferMoneyEventFromTemplateAction = new NotifyingHashSet<PCreateTransferMoneyEventFromTemplateAction>(this, attach_CreateTransferMoneyEventFromTemplateAction, detach_CreateTransferMoneyEventFromTemplateAction);
            // Type discriminator for this subclass; it must stay equal to
            // PTransferMoneyEventTemplate_TypeId.
            _Type = 9;

            this._LazyLoader = lazyLoader;
            this._LoadInvoker = loadInvoker;
        }

        #endregion
         
        #region Class Property Declarations

        /// <summary>
        /// Gets or sets the value of the Id field which is the FK to a related entity.
        /// </summary>
        [Mapped]
        [Column("AccountId")]        
        public Nullable<int> AccountId
        {
            get
            {
                return _AccountId;
            }
            
            set
            {
                // Setting the same value again raises no events and triggers no change detection.
                if (_AccountId != value)
                {
                    this.SendPropertyChanging();
                
                    _AccountId = value;
                    
                    SendPropertyChanged("AccountId");
                    ((IEntityServices) this).ForceDetectChanges();
                }
            }
        }
        
        // Many-to-one
        /// <summary>
        /// Gets or sets the Account property of the PTransferMoneyEventTemplate instance.
        /// </summary>
        [Mapped]
        public PAccount Account
        {
            get
            {
                _LazyLoader?.Load(this, "Account");
                _LoadInvoker?.Invoke(_Account);
                return _Account;
            }
            
            set                
            {
                // Compares by reference, so reassigning the current account does nothing and
                // cannot loop through the account's collection.
                var oldValue = _Account;
                if (object.ReferenceEquals(oldValue, value) == false)
                {
                    SendPropertyChanging();
                    if (oldValue != null)
                    {
                        // Cleared before leaving the old account so a detach callback on that side
                        // sees no change and does not call back into this setter.
                        _Account = null;
                        // Detach from the "other" side of the relation.
                        oldValue.TransferMoneyEventTemplate.Remove(this);
                    }

                    // Set before joining the new account's collection so a callback assigning this
                    // property back ends the cycle at the reference check.
                    _Account = value;

                    if (value != null)
                    {
                        // Attach to the "other" side of the relation.
                        value.TransferMoneyEventTemplate.Add(this);    
                        // Takes the account's key at assignment time; an unsaved account can give
                        // 0 here, not its later key.
                        _AccountId = ((IEntityServices)value).RealId;
                    }
                    else
                    {
                        // A null account also clears AccountId so the id and navigation agree.
                        _AccountId = default(Nullable<int>);
                    }
                    
                    SendPropertyChanged("Account");
                    ((IEntityServices) this).ForceDetectChanges();
                }
            }
        }
        
        // One-to-many
        /// <summary>
        /// Gets or sets the BusinessEventLineTemplate property of the PTransferMoneyEventTemplate instance.
        /// </summary>
        [Mapped]
        public ICollection<PTransferMoneyEventLineTemplate> BusinessEventLineTemplate
        {
            get
            {
                _LazyLoader?.Load(this, "BusinessEventLineTemplate");
                _LoadInvoker?.Invoke(_BusinessEventLineTemplate);
                return _BusinessEventLineTemplate;
            }
            set
            {
                // The replacement is used as given; only a NotifyingHashSet gets entity services
                // injected, so any other collection type has no attach or detach callbacks.
                _BusinessEventLineTemplate = value;
                (value as NotifyingHashSet<PTransferMoneyEventLineTemplate>)?.InjectEntityServices(this);
                ((IEntityServices) this).ForceDetectChanges();
            }
        }

        // One-to-many
        /// <summary>
        /// Gets or sets the CreateTransferMoneyEventFromTemplateAction property of the PTransferMoneyEventTemplate instance.
        /// </summary>
        [Mapped]
        public ICollection<PCreateTransferMoneyEventFromTemplateAction> CreateTransferMoneyEventFromTemplateAction
        {
            get
            {
                _LazyLoader?.Load(this, "CreateTransferMoneyEventFromTemplateAction");
                _LoadInvoker?.Invoke(_CreateTransferMoneyEventFromTemplateAction);
                return _CreateTransferMoneyEventFromTemplateAction;
            }
            set
            {
                _CreateTransferMoneyEventFromTemplateAction = value;
                (value as NotifyingHashSet<PCreateTransferMoneyEventFromTemplateAction>)?.InjectEntityServices(this);
                ((IEntityServices) this).ForceDetectChanges();
            }
        }
        
        #endregion

        /// <summary>
        /// Called when a line is added to BusinessEventLineTemplate; setting the line's parent
        /// leads back to Add, which the hash set ignores for an item already present.
        /// </summary>
        private void attach_BusinessEventLineTemplate(PTransferMoneyEventLineTemplate entity)
        {
            SendPropertyChanging();
            entity.BusinessEventTemplate = this;
        }
        
        /// <summary>
        /// Called on removal; the line's setter then clears its foreign key.
        /// </summary>
        private void detach_BusinessEventLineTemplate(PTransferMoneyEventLineTemplate entity)
        {
            SendPropertyChanging();
            entity.BusinessEventTemplate = null;
        }

        /// <summary>
        /// Called when an action is added to CreateTransferMoneyEventFromTemplateAction; sets the
        /// action's back reference to this template.
        /// </summary>
        private void attach_CreateTransferMoneyEventFromTemplateAction(PCreateTransferMoneyEventFromTemplateAction entity)
        {
            SendPropertyChanging();
            entity.TransferMoneyEventTemplate = this;
        }
        
        /// <summary>
        /// Called on removal; clears the action's back reference to this template.
        /// </summary>
        private void detach_CreateTransferMoneyEventFromTemplateAction(PCreateTransferMoneyEventFromTemplateAction entity)
        {
            SendPropertyChanging();
            entity.TransferMoneyEventTemplate = null;
        }
        /// <summary>
        /// Matches the value given to _Type in the constructor; the two must change together.
        /// </summary>
        [NonSerialized]
        new public static int PTransferMoneyEventTemplate_TypeId = 9;
    }

    #endregion

}

#pragma warning restore CS0114
