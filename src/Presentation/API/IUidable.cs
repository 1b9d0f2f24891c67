using System;

namespace VALNEVIK.Huxley.Presentation.API
{
    /// <summary>
    /// A record with a unique id.
    /// </summary>
    public interface IUidable
    {
        Guid? Uid { get; }
    }
}
