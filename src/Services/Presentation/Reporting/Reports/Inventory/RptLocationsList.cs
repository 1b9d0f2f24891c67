// csharpier-ignore-start

namespace VALNEVIK.Huxley.Services.Presentation.Reporting.Reports.Inventory
{
    using System;
    using VALNEVIK.Huxley.Presentation.API.PresentationEntities;
    using VALNEVIK.Huxley.Presentation.API.Reporting.Reports.Inventory;
    using VALNEVIK.Huxley.Presentation.Entities.EF;

    /// <summary>
    /// Serializable location row whose main values are copied from a PLocation when it is built.
    /// </summary>
    [Serializable]
    public class RptLocationsList : IRptLocationsList
    {
        /// <summary>
        /// Private, so outside code must go through the constructor that takes a PLocation.
        /// </summary>
        private RptLocationsList()
        {
            
        }
        
        /// <summary>
        /// A null location returns at once, leaving every property null, false or 0, including both
        /// status texts.
        /// </summary>
        public RptLocationsList(PLocation location)
        {
            if(location == null)
                return;
            this.Identifier = location.Identifier;
            this.Name = location.Name;
            this.IsVisible = location.IsVisible;
            // Both status texts are fixed from IsVisible and CanSell at construction; setting
            // those flags later through their public setters does not update the texts.
            this.ActiceStatusText = location.IsVisible ? "Active" : "Inactive";
            this.CanSell = location.CanSell;
            this.CanSellStatusText = location.CanSell ? "Ship from this location" : "Do not ship from this location";
            this.Notes = location.Notes;
        }

        /// <summary>
        /// Id and the address and contact fields are not set by the constructor and stay empty
        /// until other code assigns them.
        /// </summary>
        public int Id { get; set; }
        public string Identifier { get; set; }
        public string Name { get; set; }
        public bool IsVisible { get; set; }
        public string ActiceStatusText { get; set; }
        public bool CanSell { get; set; }
        public string CanSellStatusText { get; set; }
        public string Notes { get; set; }
        public string Address { get; set; }
        public string City { get; set; }
        public string State { get; set; }
        public string PostalCode { get; set; }
        public string Country { get; set; }
        public string ContactName { get; set; }
        public string ContactPhone { get; set; }
    }
}
// csharpier-ignore-end
