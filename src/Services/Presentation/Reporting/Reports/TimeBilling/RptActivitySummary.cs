/*
 * Copies the listed activity fields from either of two activity entity types into a serializable
 * summary. The two entity constructors are identical, field for field. A third constructor sets
 * only the four identifying values. Every property has a private setter, so values are fixed once
 * construction ends.
 */
using System;
using VALNEVIK.Huxley.Presentation.API.Reporting.Reports.TimeBilling;
using VALNEVIK.Huxley.Presentation.Entities.EF;
using VALNEVIK.Huxley.Presentation.Flat.Entities.EF;


namespace VALNEVIK.Huxley.Services.Presentation.Reporting.Reports.TimeBilling
{
    [Serializable]
    public class RptActivitySummary : IRptActivitySummary
    {
        #region Constructors

        /// <summary>
        /// Protected, so only derived types can create an instance with every property left at its
        /// default.
        /// </summary>
        protected RptActivitySummary()
        {
        }

        public RptActivitySummary(PActivity activity)
        {
            // A null activity yields an instance with Id 0, null strings and rate, false flags and
            // RateToUse 0, rather than an exception.
            if (activity == null)
                return;

            Id = activity.RecordID;
            Identifier = activity.Identifier;
            Name = activity.Name;
            IsVisible = activity.IsVisible;
            Description = activity.Description;
            Rate = activity.Rate;
            IncomeAccountId = activity.IncomeAccountId;
            SoldTaxCodeId = activity.SoldTaxCodeId;
            UnitType = activity.UnitType;
            UnitDescription = activity.UnitDescription;
            RateToUse = activity.RateToUse;
            // The entity's Chargeable value is stored as IsChargeable.
            IsChargeable = activity.Chargeable;
            UseDescriptionOnSales = activity.UseDescriptionOnSales;
        }

        /// <summary>
        /// Mirrors the PActivity constructor member for member; a field added to one constructor
        /// needs adding to the other.
        /// </summary>
        public RptActivitySummary(PFActivity activity)
        {
            if (activity == null)
                return;

            Id = activity.RecordID;
            Identifier = activity.Identifier;
            Name = activity.Name;
            IsVisible = activity.IsVisible;
            Description = activity.Description;
            Rate = activity.Rate;
            IncomeAccountId = activity.IncomeAccountId;
            SoldTaxCodeId = activity.SoldTaxCodeId;
            UnitType = activity.UnitType;
            UnitDescription = activity.UnitDescription;
            RateToUse = activity.RateToUse;
            IsChargeable = activity.Chargeable;
            UseDescriptionOnSales = activity.UseDescriptionOnSales;
        }

        /// <summary>
        /// Only these four values are set; Rate and the other nullables stay null, RateToUse stays
        /// 0 and the flags stay false.
        /// </summary>
        public RptActivitySummary(int id, string identifier, string name, bool isVisible)
        {
            Id = id;
            Identifier = identifier;
            Name = name;
            IsVisible = isVisible;
        }

        #endregion

        #region Instance Properties

        public int Id { get; private set; }
        public string Identifier { get; private set; }
        public string Name { get; private set; }
        public string Description { get; private set; }
        public bool IsVisible { get; private set; }
        public bool UseDescriptionOnSales { get; private set; }
        public bool IsChargeable { get; private set; }
        public decimal? Rate { get; private set; }
        public int? IncomeAccountId { get; private set; }
        public int? SoldTaxCodeId { get; private set; }
        public int? UnitType { get; private set; }
        public string UnitDescription { get; private set; }
        public int RateToUse { get; private set; }

        #endregion
    }
}
