/*
 * Property subclass with discriminator 1 that adds a 32-bit integer value in the ValueInt column,
 * using the inherited change-notification sequence.
 */
namespace VALNEVIK.Huxley.Presentation.Entities.EF
{
    using System;
    using System.ComponentModel.DataAnnotations.Schema;
    using Microsoft.EntityFrameworkCore;
    using Microsoft.EntityFrameworkCore.Infrastructure;
    using Utilities.Context;
    
    #region DO NOT MODIFY: Generated Code
    
    [Serializable]
    public class PPurchaseQuotePropertyInt : PPurchaseQuoteProperty
    {
        [field: NonSerialized]
        public static Int32 PPurchaseQuotePropertyInt_TypeId = 1;
        
        public PPurchaseQuotePropertyInt() : base()
        {
            _Type = 1;
        }
        
        /// <summary>
        /// The parameterless constructor runs first, so discriminator 1 is set before the services
        /// are stored.
        /// </summary>
        public PPurchaseQuotePropertyInt(ILazyLoader lazyLoader, ILoadInvoker loadInvoker)
            : this()
        {
            _LazyLoader = lazyLoader;
            _LoadInvoker = loadInvoker;
        }
        
        private Int32 _ValueInt;
        
        [Mapped]
        [Column("ValueInt")]
        public Int32 ValueInt
        {
            get { return _ValueInt; }
            set {
                // A new instance holds 0, so assigning 0 raises nothing; any other value raises
                // both events and triggers change detection.
                if ((_ValueInt != value))
                 {
                    this.SendPropertyChanging();
                    _ValueInt = value;
                    this.SendPropertyChanged("ValueInt");

                    ((IEntityServices)this).ForceDetectChanges();
                }
            }
        }
    }
    
    #endregion
}
