/*
 * Adds to PTaxTransactionComponent a link to an account, using type code 5. The AccountId setter
 * follows the compare, notify, store, notify and detect-changes order. The Account navigation
 * lazily loads the account and keeps it and AccountId in step.
 */
namespace VALNEVIK.Huxley.Presentation.Entities.EF
{
    using System;
    using System.Collections.Generic;
    using System.Data.SqlTypes;
    using Microsoft.EntityFrameworkCore.Infrastructure;
    using VALNEVIK.Huxley.API;
    using VALNEVIK.Huxley.Utilities.Context;
    using System.ComponentModel.DataAnnotations.Schema;

    [Serializable]
    public class PPostEventComponent : PTaxTransactionComponent
    {
        /// <summary>
        /// Type code that the constructor writes into the inherited _Type field.
        /// </summary>
        [NonSerialized]
        public static int PPostEventComponent_TypeId = 5;

        private int _AccountId;

        private PAccount _Account;

        public PPostEventComponent()
        {
            _Account = null;
            _Type = 5;
        }

        /// <summary>
        /// Runs the parameterless constructor first, so _Type is 5 before the inherited loader
        /// fields are set.
        /// </summary>
        public PPostEventComponent(ILazyLoader lazyLoader, ILoadInvoker loadInvoker)
: this()
        {
            _LazyLoader = lazyLoader;
            _LoadInvoker = loadInvoker;
        }

        [Mapped]
        [Column("AccountId")]
        public int AccountId
        {
            get { return _AccountId; }
            set {
                if (_AccountId != value)
                {
                    this.SendPropertyChanging();
                    this._AccountId = value;
                    this.SendPropertyChanged("AccountId");
                    ((IEntityServices)this).ForceDetectChanges();
                }
            }
        }

        [Mapped]
        public PAccount Account
        {
            get
            {
                // The lazy loader runs first, so the load invoker sees the loaded value.
                _LazyLoader?.Load(this, "Account");
                _LoadInvoker?.Invoke(_Account);
                return _Account;
            }
            set
            {
                // Moves this component from the old account's PostEventTaxTransactionComponent
                // collection to the new one's, clearing the field before Remove. AccountId is
                // written directly from the new account's RealId, or reset to 0 on null, without
                // AccountId events.
                PAccount previousValue = _Account;
                if (previousValue != value)
                {
                    this.SendPropertyChanging();
                    if (previousValue != null)
                    {
                        _Account = null;
                        previousValue.PostEventTaxTransactionComponent.Remove(this);
                    }

                    _Account = value;

                    if (value != null)
                    {
                        value.PostEventTaxTransactionComponent.Add(this);
                        _AccountId = ((IEntityServices)value).RealId;
                    }
                    else
                    {
                        _AccountId = default(int);
                    }
                    this.SendPropertyChanged("Account");
                    ((IEntityServices)this).ForceDetectChanges();
                }
            }
        }
    }
}
