/*
 * Property subclass with discriminator 4 that adds one boolean value in the ValueBool column,
 * using the same change-notification sequence as the inherited setters.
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
    public class PPurchaseQuotePropertyBool : PPurchaseQuoteProperty
    {
        [field: NonSerialized]
        public static Int32 PPurchaseQuotePropertyBool_TypeId = 4;
        
        public PPurchaseQuotePropertyBool() : base()
        {
            _Type = 4;
        }
        
        /// <summary>
        /// The parameterless constructor runs first, so discriminator 4 is set before the services
        /// are stored.
        /// </summary>
        public PPurchaseQuotePropertyBool(ILazyLoader lazyLoader, ILoadInvoker loadInvoker)
            : this()
        {
            _LazyLoader = lazyLoader;
            _LoadInvoker = loadInvoker;
        }
        
        private Boolean _ValueBool;
        
        [Mapped]
        [Column("ValueBool")]
        public Boolean ValueBool
        {
            get { return _ValueBool; }
            set {
                // A new instance holds false, so assigning false raises no events and triggers no
                // change detection; only a real flip does.
                if ((_ValueBool != value))
                 {
                    this.SendPropertyChanging();
                    _ValueBool = value;
                    this.SendPropertyChanged("ValueBool");

                    ((IEntityServices)this).ForceDetectChanges();
                }
            }
        }
    }
    
    #endregion
}
