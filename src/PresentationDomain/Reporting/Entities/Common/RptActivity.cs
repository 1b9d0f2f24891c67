using System;
using VALNEVIK.Huxley.Presentation.API.Reporting.Reports.Common;

namespace VALNEVIK.Huxley.PresentationDomain.Reporting.Entities.Common
{
    /// <summary>
    /// An activity as a report shows it.
    /// </summary>
    [Serializable]
    public class RptActivity : IRptActivity
    {
        public RptActivity(int id, string identifier, string name)
        {
            Id = id;
            Identifier = identifier;
            Name = name;
        }

        public int Id { get; set; }

        public string Identifier { get; set; }

        public string Name { get; set; }

        public string Description { get; set; }

        /// <summary>The activity's own rate; null where the activity has none.</summary>
        public decimal? Rate { get; set; }

        public string UnitDescription { get; set; }
    }
}
