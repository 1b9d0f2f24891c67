namespace VALNEVIK.Huxley.Presentation.API.Reporting.Forms
{
    /// <summary>
    /// Which records a printed form is built for.
    /// </summary>
    public interface IFormFilterParameters
    {
        /// <summary>The records to build a form for, in the order the forms are wanted.</summary>
        int[] FormIds { get; }
    }
}
