/*
 * Persistence entity for one line of a general accounting event template. It adds a credit flag,
 * an optional unit count and an optional link to a parent PGeneralAccountingEventTemplate. Each
 * setter acts only when the value differs from the stored one: it raises PropertyChanging, stores
 * the value, raises PropertyChanged, then asks the entity services to force change detection. The
 * parent setter keeps both sides in step: it moves this line between the old and new parent's
 * BusinessEventLineTemplate collections and copies the parent's RealId into
 * BusinessEventTemplateId. The parent getter runs the lazy loader and load invoker first when they
 * are set.
 */
using System;
using System.CodeDom.Compiler;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using VALNEVIK.Huxley.API;
using VALNEVIK.Huxley.Presentation;
using VALNEVIK.Huxley.Utilities.Context;
using Microsoft.EntityFrameworkCore.Infrastructure;
using System.Data.SqlTypes;
using VALNEVIK.Huxley.Utilities;

namespace VALNEVIK.Huxley.Presentation.Entities.EF
{
    /*<summary>
    * <para>
    * PGeneralAccountingEventLineTemplate - Persist Data Entity Class.</para>
    * <para>
                * PGeneralAccountingEventLineTemplate
                * Inherits from: PBusinessEventLineTemplate</para>
    * <para>
    * Domain Object Name: GeneralAccountingEventLineTemplate</para>
    * <para>
    * Doman Name: GeneralAccountingEvent</para>
    * </summary>
    */
    [Serializable]
    public class PGeneralAccountingEventLineTemplate : PBusinessEventLineTemplate, IEFPresentationEntity
    {
        /// <summary>
        /// Backing field for IsCredit; false on a new instance.
        /// </summary>
        private bool _IsCredit;
        private decimal? _UnitCount;
        private int? _BusinessEventTemplateId;
        private PGeneralAccountingEventTemplate _BusinessEventTemplate;

        /// <summary>
        /// Sets the inherited _Type to 2, the same value held in
        /// PGeneralAccountingEventLineTemplate_TypeId at the end of the class.
        /// </summary>
        public PGeneralAccountingEventLineTemplate()
        {
            _BusinessEventTemplate = null;
            _Type = 2;
        }

        /// <summary>
        /// Chains to the default constructor first, so _Type and the null parent are set before the
        /// loading services are stored.
        /// </summary>
        public PGeneralAccountingEventLineTemplate(ILazyLoader lazyLoader, ILoadInvoker loadInvoker)
            : this()
        {
            _LazyLoader = lazyLoader;
            _LoadInvoker = loadInvoker;
        }

        /*<summary>
        * <para>
        * GeneralAccountingEventLineTemplate.IsCredit.</para>
        * <para>
        * Typed as BOOL</para>
        * </summary>
        */
        [Mapped]
        [Column("IsCredit")]
        public bool IsCredit
        {
            get
            {
                return _IsCredit;
            }

            set
            {
                // The equality guard keeps a repeated assignment from raising events or forcing
                // change detection.
                if (_IsCredit != value)
                {
                    SendPropertyChanging();
                    _IsCredit = value;
                    SendPropertyChanged("IsCredit");
                    ((IEntityServices)this).ForceDetectChanges();
                }
            }
        }

        /*<summary>
        * <para>
        * GeneralAccountingEventLineTemplate.UnitCount.</para>
        * <para>
        * Typed as NullableDecimal</para>
        * </summary>
        */
        [Mapped]
        [Column("UnitCount")]
        public decimal? UnitCount
        {
            get
            {
                return _UnitCount;
            }

            set
            {
                if (_UnitCount != value)
                {
                    // A null value skips the range check and is stored as is.
                    if (value != null)
                    {
                        try
                        {
                            // Precision 19 with scale 6 leaves 13 digits before the point. A value
                            // the conversion rejects is rethrown as HuxleyDataException, and that
                            // happens before any event is raised or the field is written.
                            SqlDecimal.ConvertToPrecScale(new SqlDecimal((Decimal)value), 19, 6);
                        }
                        catch (Exception ex)
                        {
                            throw new HuxleyDataException(ExceptionCodes.EntityFrameworkPrecisionAndScaleError, ex);
                        }
                    }
                    SendPropertyChanging();
                    _UnitCount = value;
                    SendPropertyChanged("UnitCount");
                    ((IEntityServices)this).ForceDetectChanges();
                }
            }
        }

        /*<summary>
        * <para>
        * Indirect reference to the PGeneralAccountingEventTemplate entity (or null)</para>
        * </summary>
        */
        [Mapped]
        [Column("BusinessEventTemplateId")]
        public int? BusinessEventTemplateId
        {
            get
            {
                return _BusinessEventTemplateId;
            }

            set
            {
                // This setter stores only the id. It does not touch _BusinessEventTemplate.
                if (_BusinessEventTemplateId != value)
                {
                    SendPropertyChanging();
                    _BusinessEventTemplateId = value;
                    SendPropertyChanged("BusinessEventTemplateId");
                    ((IEntityServices)this).ForceDetectChanges();
                }
            }
        }

        #region BusinessEventTemplate, or potentially null
        /*<summary>
        * <para>
        * GeneralAccountingEventLineTemplate.BusinessEventTemplate.</para>
        * <para>
        * Parent PGeneralAccountingEventTemplate (or null) via BusinessEventTemplateId</para>
        * </summary>
        */
        [Mapped]
        public PGeneralAccountingEventTemplate BusinessEventTemplate
        {
            get
            {
                // Loading runs on every read, before the field is returned, and only while the
                // services are attached.
                if (_LazyLoader != null)
                {
                    _LazyLoader.Load(this, "BusinessEventTemplate");
                }

                if (_LoadInvoker != null)
                {
                    _LoadInvoker.Invoke(_BusinessEventTemplate);
                }

                return _BusinessEventTemplate;
            }

            set
            {
                if (_BusinessEventTemplate != value)
                {
                    SendPropertyChanging();
                    // The field is nulled before Remove. When the parent's detach callback sets
                    // BusinessEventTemplate back to null, it meets the equality guard and returns
                    // instead of recursing.
                    PGeneralAccountingEventTemplate previousValue = this._BusinessEventTemplate;
                    if (previousValue != null)
                    {
                        _BusinessEventTemplate = null;
                        previousValue.BusinessEventLineTemplate.Remove(this);
                    }

                    // The field is set before Add, so the parent's attach callback, which assigns
                    // this same parent, finds no change.
                    _BusinessEventTemplate = value;
                    if (value != null)
                    {
                        value.BusinessEventLineTemplate.Add(this);
                        // The foreign key follows the parent's RealId. For example, a parent whose
                        // RealId is 7 gives BusinessEventTemplateId 7.
                        _BusinessEventTemplateId = ((IEntityServices)value).RealId;
                    }
                    else
                    {
                        // Clearing the parent also clears the foreign key to null.
                        _BusinessEventTemplateId = null;
                    }
                    
                    SendPropertyChanged("BusinessEventTemplate");
                    ((IEntityServices)this).ForceDetectChanges();
                }
            }
        }
        #endregion

        /// <summary>
        /// Kept equal to the _Type value set in the constructor.
        /// </summary>
        [NonSerialized]
        public static int PGeneralAccountingEventLineTemplate_TypeId = 2;
    }
}
