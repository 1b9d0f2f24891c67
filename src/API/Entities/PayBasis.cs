namespace VALNEVIK.Huxley.API.Entities
{
    /// <summary>
    /// An employee's pay basis (the PayBasis column).
    /// </summary>
    public enum PayBasis
    {
        Salaried = 1
    }
}
