/*
 * Property subclass with discriminator 2 that adds a string value in the ValueString column, using
 * the inherited change-notification sequence.
 */
namespace VALNEVIK.Huxley.Presentation.Entities.EF
{
    using System;
    using System.ComponentModel.DataAnnotations;
    using System.ComponentModel.DataAnnotations.Schema;
    using Microsoft.EntityFrameworkCore;
    using Microsoft.EntityFrameworkCore.Infrastructure;
    using Utilities.Context;
    
    #region DO NOT MODIFY: Generated Code
    
    [Serializable]
    public class PPurchaseQuotePropertyString : PPurchaseQuoteProperty
    {
        [field: NonSerialized]
        public static Int32 PPurchaseQuotePropertyString_TypeId = 2;
        
        public PPurchaseQuotePropertyString() : base()
        {
            _Type = 2;
        }
        
        /// <summary>
        /// The parameterless constructor runs first, so discriminator 2 is set before the services
        /// are stored.
        /// </summary>
        public PPurchaseQuotePropertyString(ILazyLoader lazyLoader, ILoadInvoker loadInvoker)
            : this()
        {
            _LazyLoader = lazyLoader;
            _LoadInvoker = loadInvoker;
        }
        
        private String _ValueString;
        
        [Mapped]
        [StringLength(255)]
        [Column("ValueString")]
        public String ValueString
        {
            get { return _ValueString; }
            set {
                // String inequality compares contents ordinally, so an equal string from another
                // source is no change while a case difference is; the 255 limit is not checked
                // here.
                if ((_ValueString != value))
                 {
                    this.SendPropertyChanging();
                    _ValueString = value;
                    this.SendPropertyChanged("ValueString");

                    ((IEntityServices)this).ForceDetectChanges();
                }
            }
        }
    }
    
    #endregion
}
