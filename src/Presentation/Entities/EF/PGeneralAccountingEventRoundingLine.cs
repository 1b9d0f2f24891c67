/*
 * Rounding-line subtype of PGeneralAccountingEventLine that adds no properties of its own; it only
 * sets the inherited _Type discriminator to 37, the value also exposed as its static type id.
 */
using System;
using System.CodeDom.Compiler;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using VALNEVIK.Huxley.API;
using VALNEVIK.Huxley.Presentation;
using VALNEVIK.Huxley.Utilities.Context;
using Microsoft.EntityFrameworkCore.Infrastructure;
using System.Data.SqlTypes;

namespace VALNEVIK.Huxley.Presentation.Entities.EF
{
    /*<summary>
    * <para>
    * PGeneralAccountingEventRoundingLine - Persist Data Entity Class.</para>
    * <para>
                * PGeneralAccountingEventRoundingLine
                * Inherits from: PGeneralAccountingEventLine</para>
    * <para>
    * Domain Object Name: GeneralAccountingEventRoundingLine</para>
    * <para>
    * Doman Name: GeneralAccountingEvent</para>
    * </summary>
    */
    [Serializable]
    public class PGeneralAccountingEventRoundingLine : PGeneralAccountingEventLine, IEFPresentationEntity
    {
        public PGeneralAccountingEventRoundingLine()
        {
            _Type = 37;
        }

        /// <summary>
        /// Chains to the default constructor so _Type is 37 before the loading services are stored.
        /// </summary>
        public PGeneralAccountingEventRoundingLine(ILazyLoader lazyLoader, ILoadInvoker loadInvoker)
            : this()
        {
            _LazyLoader = lazyLoader;
            _LoadInvoker = loadInvoker;
        }

        /// <summary>
        /// Must stay equal to the _Type set in the constructor.
        /// </summary>
        [NonSerialized]
        public static int PGeneralAccountingEventRoundingLine_TypeId = 37;
    }
}
