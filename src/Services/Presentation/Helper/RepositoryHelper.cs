namespace VALNEVIK.Huxley.Services.Presentation.Helper
{
    /// <summary>
    /// Texts that several repositories write the same way, such as credit terms.
    /// </summary>
    internal static class RepositoryHelper
    {
        /// <summary>
        /// A card's name as "last, first": a company (or a card not marked as an individual) by
        /// its company name; an individual by its last name, then a comma and its first name when
        /// it has one.
        /// </summary>
        internal static string GetCardNameLastCommaFirst2(bool? isIndividual, string companyName, string name, string name2)
        {
            if (!isIndividual.GetValueOrDefault())
            {
                return companyName;
            }

            return string.IsNullOrEmpty(name2) ? name : name + ", " + name2;
        }
    }
}
