namespace VALNEVIK.Huxley.Domain
{
    /// <summary>
    /// The card types that an export can be narrowed to, by the value stored in Card.CardType.
    /// </summary>
    public enum YesNo : short
    {
        CustomerOnly = 15,

        SupplierOnly = 16,

        EmployeeOnly = 17,

        PersonalOnly = 18
    }
}
