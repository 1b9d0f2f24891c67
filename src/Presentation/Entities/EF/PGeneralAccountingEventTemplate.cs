/*
 * Parent entity of a general accounting event template. It holds an IsCollected flag and two child
 * collections: line templates, and actions that create events from the template. Each collection
 * is a NotifyingHashSet given attach and detach callbacks, so adding a child sets the child's
 * back-reference to this template, and removing a child clears it. Together with the line
 * template's own BusinessEventTemplate setter, this keeps both sides consistent whichever side is
 * changed. Collection getters run the lazy loader and load invoker before returning. Collection
 * setters replace the whole set and inject entity services into it.
 */
using System;
using System.CodeDom.Compiler;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using System.Linq;
using VALNEVIK.Huxley.API;
using VALNEVIK.Huxley.Presentation;
using VALNEVIK.Huxley.Utilities.Context;
using Microsoft.EntityFrameworkCore.Infrastructure;
using System.Data.SqlTypes;

namespace VALNEVIK.Huxley.Presentation.Entities.EF
{
    /*<summary>
    * <para>
    * PGeneralAccountingEventTemplate - Persist Data Entity Class.</para>
    * <para>
                * PGeneralAccountingEventTemplate
                * Inherits from: PBusinessEventTemplate</para>
    * <para>
    * Domain Object Name: GeneralAccountingEventTemplate</para>
    * <para>
    * Doman Name: GeneralAccountingEvent</para>
    * </summary>
    */
    [Serializable]
    public class PGeneralAccountingEventTemplate : PBusinessEventTemplate, IEFPresentationEntity
    {
        private bool _IsCollected;
        private ICollection<PGeneralAccountingEventLineTemplate> _BusinessEventLineTemplate;
        private ICollection<PCreateGeneralAccountingEventFromTemplateAction> _CreateGeneralAccountingEventFromTemplateAction;

        public PGeneralAccountingEventTemplate()
        {
            // Both sets are created here, so a new template never has a null collection. The
            // attach and detach callbacks are bound to this instance.
            _BusinessEventLineTemplate = new NotifyingHashSet<PGeneralAccountingEventLineTemplate>(this, attach_BusinessEventLineTemplate, detach_BusinessEventLineTemplate);
            _CreateGeneralAccountingEventFromTemplateAction = new NotifyingHashSet<PCreateGeneralAccountingEventFromTemplateAction>(this, attach_CreateGeneralAccountingEventFromTemplateAction, detach_CreateGeneralAccountingEventFromTemplateAction);
            // Sets _Type to 2, matching PGeneralAccountingEventTemplate_TypeId.
            _Type = 2;
        }

        /// <summary>
        /// Runs the default constructor first, so the collections exist before the loading services
        /// are stored.
        /// </summary>
        public PGeneralAccountingEventTemplate(ILazyLoader lazyLoader, ILoadInvoker loadInvoker)
            : this()
        {
            _LazyLoader = lazyLoader;
            _LoadInvoker = loadInvoker;
        }

        /*<summary>
        * <para>
        * GeneralAccountingEventTemplate.IsCollected.</para>
        * <para>
        * Typed as BOOL</para>
        * </summary>
        */
        [Mapped]
        [Column("IsCollected")]
        public bool IsCollected
        {
            get
            {
                return _IsCollected;
            }

            set
            {
                // Only a real change raises events and forces change detection.
                if (_IsCollected != value)
                {
                    SendPropertyChanging();
                    _IsCollected = value;
                    SendPropertyChanged("IsCollected");
                    ((IEntityServices)this).ForceDetectChanges();
                }
            }
        }

        #region BusinessEventLineTemplate, a collection of PGeneralAccountingEventLineTemplate
        /*<summary>
        * <para>
        * GeneralAccountingEventTemplate.BusinessEventLineTemplate.</para>
        * <para>
        * Has NotifyingHashSet of PGeneralAccountingEventLineTemplate via 
        * ParentChildAssociationImplementation, where the 
        * 'GeneralAccountingEventTemplate' class is the Parent in the Association Class: 
        * 'GeneralAccountingEventTemplateToGeneralAccountingEventLineTemplate'</para>
        * </summary>
        */
        [Mapped]
        public ICollection<PGeneralAccountingEventLineTemplate> BusinessEventLineTemplate
        {
            get
            {
                if (_LazyLoader != null)
                {
                    // The navigation name passed to the loader must match the property name
                    // exactly.
                    _LazyLoader.Load(this, "BusinessEventLineTemplate");
                }

                if (_LoadInvoker != null)
                {
                    _LoadInvoker.Invoke(_BusinessEventLineTemplate);
                }

                return _BusinessEventLineTemplate;
            }

            set
            {
                // This setter has no equality guard, so every assignment forces change detection.
                // Only a NotifyingHashSet gets this entity's services injected; any other
                // ICollection is stored as it is.
                _BusinessEventLineTemplate = value;
                (value as NotifyingHashSet<PGeneralAccountingEventLineTemplate>)?.InjectEntityServices(this);
                ((IEntityServices)this).ForceDetectChanges();
            }
        }
        #endregion

        #region CreateGeneralAccountingEventFromTemplateAction, a collection of PCreateGeneralAccountingEventFromTemplateAction
        /*<summary>
        * <para>
        * GeneralAccountingEventTemplate.CreateGeneralAccountingEventFromTemplateAction.</para>
        * <para>
        * Has NotifyingHashSet of PCreateGeneralAccountingEventFromTemplateAction via 
        * ParentChildAssociationImplementation, where the 
        * 'GeneralAccountingEventTemplate' class is the Parent in the Association Class: 
        * 'GeneralAccountingEventTemplateToCreateGeneralAccountingEventFromTemplateAction'</para>
        * </summary>
        */
        [Mapped]
        public ICollection<PCreateGeneralAccountingEventFromTemplateAction> CreateGeneralAccountingEventFromTemplateAction
        {
            get
            {
                if (_LazyLoader != null)
                {
                    _LazyLoader.Load(this, "CreateGeneralAccountingEventFromTemplateAction");
                }

                if (_LoadInvoker != null)
                {
                    _LoadInvoker.Invoke(_CreateGeneralAccountingEventFromTemplateAction);
                }

                return _CreateGeneralAccountingEventFromTemplateAction;
            }

            set
            {
                _CreateGeneralAccountingEventFromTemplateAction = value;
                (value as NotifyingHashSet<PCreateGeneralAccountingEventFromTemplateAction>)?.InjectEntityServices(this);
                ((IEntityServices)this).ForceDetectChanges();
            }
        }
        #endregion

        /// <summary>
        /// Attach callback of the line set. It raises PropertyChanging on the template, then points
        /// the line at this template; the line's setter returns early if it already does.
        /// </summary>
        private void attach_BusinessEventLineTemplate(PGeneralAccountingEventLineTemplate entity)
        {
            this.SendPropertyChanging();
            entity.BusinessEventTemplate = this;
        }

        /// <summary>
        /// Detach callback of the line set. It clears the line's parent; if the line has already
        /// nulled its own field, the assignment is a no-op.
        /// </summary>
        private void detach_BusinessEventLineTemplate(PGeneralAccountingEventLineTemplate entity)
        {
            this.SendPropertyChanging();
            entity.BusinessEventTemplate = null;
        }

        /// <summary>
        /// Attach callback of the action set. It assigns this template to the action's
        /// GeneralAccountingEventTemplate.
        /// </summary>
        private void attach_CreateGeneralAccountingEventFromTemplateAction(PCreateGeneralAccountingEventFromTemplateAction entity)
        {
            this.SendPropertyChanging();
            entity.GeneralAccountingEventTemplate = this;
        }

        /// <summary>
        /// Detach callback of the action set. It sets the action's GeneralAccountingEventTemplate
        /// to null.
        /// </summary>
        private void detach_CreateGeneralAccountingEventFromTemplateAction(PCreateGeneralAccountingEventFromTemplateAction entity)
        {
            this.SendPropertyChanging();
            entity.GeneralAccountingEventTemplate = null;
        }

        /// <summary>
        /// Kept equal to the _Type set in the constructor.
        /// </summary>
        [NonSerialized]
        public static int PGeneralAccountingEventTemplate_TypeId = 2;
    }
}
