namespace VALNEVIK.Huxley.Services.Presentation.Services
{
    /// <summary>
    /// Formatting that several presentation repositories share.
    /// </summary>
    public static class RepositoryHelper
    {
        /// <summary>
        /// A company's name, or an individual's as "Last, First" ("Last" alone without a first
        /// name).
        /// </summary>
        public static string GetCardNameLastCommaFirst(bool isIndividual, string companyName, string lastName, string firstName)
        {
            if (!isIndividual)
            {
                return companyName;
            }

            return string.IsNullOrEmpty(firstName) ? lastName : lastName + ", " + firstName;
        }
    }
}
