/*
 * Marks a presentation entity that exposes an integer RecordID as a settable row identifier.
 */
namespace VALNEVIK.Huxley.Presentation.Entities.EF
{
    using VALNEVIK.Huxley.API;
    using VALNEVIK.Huxley.API.Core;
    using VALNEVIK.Huxley.Presentation.API;
    using VALNEVIK.Huxley.Utilities.Context;
    
    public interface IPresentationTable : IEFPresentationEntity, IEntity
	{
		int RecordID { get; set; }
	}
}
