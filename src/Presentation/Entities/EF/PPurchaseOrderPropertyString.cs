/*
 * The text kind of purchase-order property: discriminator 2 plus a ValueString column declared
 * with a 255-character limit.
 */
using Microsoft.EntityFrameworkCore.Infrastructure;
using VALNEVIK.Huxley.Utilities.Context;
using System;
using System.ComponentModel.DataAnnotations.Schema;

namespace VALNEVIK.Huxley.Presentation.Entities.EF
{
    [Serializable]
    public class PPurchaseOrderPropertyString : PPurchaseOrderProperty
    {
        /// <summary>
        /// The same number as the constructor's _Type assignment, 2; nothing keeps the two in step.
        /// </summary>
        [NonSerialized] public static int PPurchaseOrderPropertyString_TypeId = 2;

        private string _ValueString;

        public PPurchaseOrderPropertyString()
            : base()
        {
            _Type = 2;
        }

        public PPurchaseOrderPropertyString(ILazyLoader lazyLoader, ILoadInvoker loadInvoker) : this()
        {
            _LazyLoader = lazyLoader;
            _LoadInvoker = loadInvoker;
        }

        /// <summary>
        /// The attribute is fully qualified; its limit describes the column, and the setter stores
        /// a string of any length.
        /// </summary>
        [Mapped, System.ComponentModel.DataAnnotations.StringLength(255), Column("ValueString")]
        public string ValueString
        {
            get { return _ValueString; }
            set
            {
                // String inequality compares content, so assigning an equal but distinct string
                // object does nothing, while null differs from every string.
                if (_ValueString != value)
                {
                    SendPropertyChanging();
                    _ValueString = value;
                    SendPropertyChanged(nameof(ValueString));
                    ((IEntityServices)this).ForceDetectChanges();
                }
            }
        }
    }
}
