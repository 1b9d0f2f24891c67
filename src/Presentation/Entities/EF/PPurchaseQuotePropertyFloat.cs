/*
 * Property subclass with discriminator 3 that adds a double-precision value in the ValueFloat
 * column, using the inherited change-notification sequence.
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
    public class PPurchaseQuotePropertyFloat : PPurchaseQuoteProperty
    {
        [field: NonSerialized]
        public static Int32 PPurchaseQuotePropertyFloat_TypeId = 3;
        
        public PPurchaseQuotePropertyFloat() : base()
        {
            _Type = 3;
        }
        
        /// <summary>
        /// The parameterless constructor runs first, so discriminator 3 is set before the services
        /// are stored.
        /// </summary>
        public PPurchaseQuotePropertyFloat(ILazyLoader lazyLoader, ILoadInvoker loadInvoker)
            : this()
        {
            _LazyLoader = lazyLoader;
            _LoadInvoker = loadInvoker;
        }
        
        private Double _ValueFloat;
        
        [Mapped]
        [Column("ValueFloat")]
        public Double ValueFloat
        {
            get { return _ValueFloat; }
            set {
                // NaN never equals itself, so assigning NaN while NaN is stored still raises both
                // events and change detection; a new instance starts at 0.
                if ((_ValueFloat != value))
                 {
                    this.SendPropertyChanging();
                    _ValueFloat = value;
                    this.SendPropertyChanged("ValueFloat");

                    ((IEntityServices)this).ForceDetectChanges();
                }
            }
        }
    }
    
    #endregion
}
