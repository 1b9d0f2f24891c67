/*
 * Marks a flat presentation entity that exposes an integer RecordID as a settable row identifier.
 */
namespace VALNEVIK.Huxley.Presentation.Flat.Entities.EF
{
    using VALNEVIK.Huxley.API;
    using VALNEVIK.Huxley.API.Core;
    using VALNEVIK.Huxley.Presentation.API;
    using VALNEVIK.Huxley.Utilities.Context;
    
public interface IFPresentationTable : IEFFlatPresentationEntity, IEntity
	{
		int RecordID { get; set; }
	}
}
