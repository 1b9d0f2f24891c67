/*
 * Property subclass with discriminator 5 that adds a date and time value, rejecting values the SQL
 * datetime column type cannot hold before any change notification is raised.
 */
namespace VALNEVIK.Huxley.Presentation.Entities.EF
{
    using System;
    using System.ComponentModel.DataAnnotations.Schema;
    using System.Data.SqlTypes;
    using Microsoft.EntityFrameworkCore;
    using Microsoft.EntityFrameworkCore.Infrastructure;
    using Utilities.Context;
    
    #region DO NOT MODIFY: Generated Code
    
    [Serializable]
    public class PPurchaseQuotePropertyDateTime : PPurchaseQuoteProperty
    {
        [field: NonSerialized]
        public static Int32 PPurchaseQuotePropertyDateTime_TypeId = 5;
        
        public PPurchaseQuotePropertyDateTime() : base()
        {
            _Type = 5;
        }
        
        /// <summary>
        /// The parameterless constructor runs first, so discriminator 5 is set before the services
        /// are stored.
        /// </summary>
        public PPurchaseQuotePropertyDateTime(ILazyLoader lazyLoader, ILoadInvoker loadInvoker)
            : this()
        {
            _LazyLoader = lazyLoader;
            _LoadInvoker = loadInvoker;
        }
        
        private DateTime _ValueDateTime;
        
        [Mapped]
        [Column("ValueDateTime", TypeName="datetime")]
        public DateTime ValueDateTime
        {
            get { return _ValueDateTime; }
            set
            {
                // A new instance holds default(DateTime), which lies below the SQL datetime range;
                // assigning that same value is accepted because the equality test comes before the
                // range check.
                if ((_ValueDateTime != value))
                 {
                    // The check uses SqlDateTime's limits and runs before PropertyChanging, so a
                    // rejected value leaves the old one stored and raises no events.
                    if ((value < (DateTime)System.Data.SqlTypes.SqlDateTime.MinValue || value > (DateTime)System.Data.SqlTypes.SqlDateTime.MaxValue))
                    {
                        throw new VALNEVIK.Huxley.API.HuxleyDataException(VALNEVIK.Huxley.API.ExceptionCodes.HUX_Invalid_Date, "Invalid Date", value);
                    }
                    this.SendPropertyChanging();
                    _ValueDateTime = value;
                    this.SendPropertyChanged("ValueDateTime");

                    ((IEntityServices)this).ForceDetectChanges();
                }
            }
        }
    }
    
    #endregion
}
