/*
 * Marks a business event template as a build-item template by setting _Type to 10, which matches
 * PBuildItemEventTemplate_TypeId; everything else comes from the base class.
 */
namespace VALNEVIK.Huxley.Presentation.Entities.EF
{
    using Microsoft.EntityFrameworkCore.Infrastructure;
    using VALNEVIK.Huxley.Utilities.Context;
    using NonSerialized = System.NonSerializedAttribute;
    using Serializable = System.SerializableAttribute;

    [Serializable()]
    public class PBuildItemEventTemplate : VALNEVIK.Huxley.Presentation.Entities.EF.PBusinessEventTemplate
    {
        #region Constructors
        
        public PBuildItemEventTemplate() : base()
        {
            _Type = 10;
        }
        
        /// <summary>
        /// Stores the loader and invoker in inherited fields after the parameterless constructor
        /// has set the type.
        /// </summary>
        public PBuildItemEventTemplate(ILazyLoader lazyLoader, ILoadInvoker loadInvoker) : this()
        {
            _LazyLoader = lazyLoader;
            _LoadInvoker = loadInvoker;
        }

        #endregion

        #region Supporting values.
        /// <summary>
        /// Type Id for persistent serialization purposes
        /// </summary>
		[NonSerialized()] 
        public static int PBuildItemEventTemplate_TypeId = 10;
        #endregion
    }
}
