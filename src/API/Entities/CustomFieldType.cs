namespace VALNEVIK.Huxley.API.Entities
{
    /// <summary>
    /// What a custom field belongs to, as stored in CustomField.FieldType.
    /// </summary>
    public enum CustomFieldType
    {
        Customer = 15,
        Supplier = 16,
        Employee = 17,
        Personal = 18,

        /// <summary>The custom lists and fields of jobs.</summary>
        Job = 19,

        /// <summary>The custom lists and fields of items.</summary>
        Inventory = 20
    }
}
