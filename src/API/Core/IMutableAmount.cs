namespace VALNEVIK.Huxley.API.Core
{
    /// <summary>
    /// An amount whose value can be set.
    /// </summary>
    public interface IMutableAmount : IAmount
    {
        new decimal Value { get; set; }
    }
}
