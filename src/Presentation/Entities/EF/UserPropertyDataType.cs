namespace VALNEVIK.Huxley.Presentation.Entities.EF
{
    /// <summary>
    /// The kind of value a user property row holds: its discriminator (Type column).
    /// </summary>
    public enum UserPropertyDataType
    {
        Integer = 1,
        String = 2,
        Float = 3,
        Boolean = 4,
        DateTime = 5,
        Long = 6,
    }
}
