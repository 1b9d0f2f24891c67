    /*
     * Grades transformation complexity by size names from XXS to XL. The values are not
     * consecutive, so use the named members rather than a range.
     */
    namespace VALNEVIK.Huxley.Services.Presentation.Core
{

    using VALNEVIK.Huxley.PresentationDomain;
    using VALNEVIK.Huxley.ServiceModel;
    
    public enum PLTransformationComplexity
    {
        Unknown = 0,
        XXS = 1,
        XS = 2,
        S = 3,
        M = 8,
        L = 13,
        XL = 21
    }
}
