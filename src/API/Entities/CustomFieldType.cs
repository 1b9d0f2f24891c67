namespace VALNEVIK.Huxley.API.Entities
{
    /// <summary>
    /// What a custom field belongs to, as stored in CustomField.FieldType.
    /// </summary>
    public enum CustomFieldType
    {
        Customer = 1,
        Supplier = 2,
        Employee = 3,
        Job = 4
    }
}
