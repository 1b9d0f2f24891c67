/*
 * Holds one account as it is read from storage: its record id, stored identifier, name and
 * header-or-detail type, all fixed when it is built.
 */
using VALNEVIK.Huxley.API.Entities;

namespace VALNEVIK.Huxley.BusinessLayer.Accounts
{
    /// <summary>
    /// An account of the company file.
    /// </summary>
    public class Account : IAccount
    {
        /// <summary>
        /// Values are kept just as given, with no checks on null or empty strings.
        /// </summary>
        public Account(int id, string identifier, string name, AccountType accountType)
        {
            Id = id;
            Identifier = identifier;
            Name = name;
            AccountType = accountType;
        }

        public int Id { get; }

        public string Identifier { get; }

        public string Name { get; }

        public AccountType AccountType { get; }
    }
}
