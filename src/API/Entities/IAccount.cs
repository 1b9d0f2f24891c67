namespace VALNEVIK.Huxley.API.Entities
{
    /// <summary>
    /// An account of the company file.
    /// </summary>
    public interface IAccount
    {
        int Id { get; }

        string Identifier { get; }

        string Name { get; }

        /// <summary>Header for a header account, Detail for an account that takes postings.</summary>
        AccountType AccountType { get; }
    }
}
