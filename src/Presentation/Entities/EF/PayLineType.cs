namespace VALNEVIK.Huxley.Presentation.Entities.EF
{
    /// <summary>
    /// Discriminator values (Type column) of the payment summary fields.
    /// </summary>
    public enum PayLineType
    {
        StandardPaymentSummaryField = 1,
        NameablePaymentSummaryField = 2,
        SuperPaymentSummaryField = 3,
        FringeBenefitPaymentSummaryField = 4,
        ExemptFringeBenefitPaymentSummaryField = 5
    }
}
