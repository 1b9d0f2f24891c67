using VALNEVIK.Huxley.PresentationDomain.PresentationEntities;

namespace Host
{
    /// <summary>
    /// An item to be built from components, given on the command line as "Name=value;..." (for
    /// example "Id=1;ItemId=7;ItemNumber=KIT1;QuantityBuilt=1;QuantityToBeBuilt=5", its auto-build
    /// record id in Id), as an item of a list of them separated by commas.
    /// </summary>
    public class HostAutoBuildItemSummary : AutoBuildItemSummary
    {
        public static HostAutoBuildItemSummary Parse(string value)
        {
            return HostFilterText.Fill(new HostAutoBuildItemSummary(), value);
        }
    }
}
