namespace VALNEVIK.Huxley.API.Entities
{
    /// <summary>
    /// An employee's gender.
    /// </summary>
    public enum Gender
    {

    }
}
