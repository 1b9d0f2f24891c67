/*
 * Marks a presentation entity that may refer to a card through a nullable integer id.
 */
namespace VALNEVIK.Huxley.Presentation.Entities.EF
{
    using System;

    using VALNEVIK.Huxley.API;
    using VALNEVIK.Huxley.API.Core;
    using VALNEVIK.Huxley.Presentation.API;
    using VALNEVIK.Huxley.Utilities.Context;
    
public interface ICardedObject : IEFPresentationEntity, IEntity
	{
		Nullable<int> CardId { get; set; }
	}
}
