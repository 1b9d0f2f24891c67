using System;

namespace VALNEVIK.Huxley.API
{
    /// <summary>
    /// A foreign key was set while its reference is already loaded with another entity.
    /// </summary>
    public class ForeignKeyReferenceAlreadyHasValueException : InvalidOperationException
    {
        public ForeignKeyReferenceAlreadyHasValueException()
            : base("The foreign key cannot be changed while its reference is loaded.")
        {
        }
    }
}
