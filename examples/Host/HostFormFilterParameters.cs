using System;
using System.Globalization;
using System.Linq;
using VALNEVIK.Huxley.Presentation.API.Reporting.Forms;

namespace Host
{
    /// <summary>
    /// The records a form is printed for, given on the command line as their ids separated by
    /// commas, for example "3,4".
    /// </summary>
    public class HostFormFilterParameters : IFormFilterParameters
    {
        public int[] FormIds { get; set; } = new int[0];

        public static HostFormFilterParameters Parse(string value)
        {
            return new HostFormFilterParameters
            {
                FormIds = value.Split(',', StringSplitOptions.RemoveEmptyEntries).Select(i => int.Parse(i, CultureInfo.InvariantCulture)).ToArray()
            };
        }
    }
}
