namespace VALNEVIK.Huxley.API
{
    /// <summary>
    /// A record that a read needs is not in the company file.
    /// </summary>
    public class HuxleyDataNotFoundException : HuxleyDataException
    {
        public HuxleyDataNotFoundException()
            : base(ExceptionCodes.Db_RequiredRecordNotFound)
        {
        }
    }
}
