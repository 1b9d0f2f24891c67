/*
 * Maps business event line types to short register source codes and to inventory source types for
 * reporting. Both maps cover the same five line types, so indexing either with any other type
 * throws KeyNotFoundException.
 */
using VALNEVIK.Huxley.Presentation.API.PresentationEntities;
using VALNEVIK.Huxley.API.Enums;
using System.Collections.Generic;

namespace VALNEVIK.Huxley.Services.Presentation.Reporting {
	internal static class ReportInventoryHelper {
		/// <summary>
		/// The purchase types share PJ, and the adjustment and build-up types share IJ, so codes
		/// cannot be mapped back to one line type.
		/// </summary>
		public static readonly Dictionary<BusinessEventLineTypes, string> ItemRegisterSourceTypeMap = new Dictionary<BusinessEventLineTypes, string> {
			{ BusinessEventLineTypes.InventorySale, ItemRegisterSourceType.SJ },
			{ BusinessEventLineTypes.InventoryPurchase, ItemRegisterSourceType.PJ },
			{ BusinessEventLineTypes.OtherPurchase, ItemRegisterSourceType.PJ },
			{ BusinessEventLineTypes.InventoryAdjustment, ItemRegisterSourceType.IJ },
			{ BusinessEventLineTypes.InventoryBuildUp, ItemRegisterSourceType.IJ }
		};

		/// <summary>
		/// Unlike the code map, each entry here has its own value.
		/// </summary>
		public static readonly Dictionary<BusinessEventLineTypes, InventorySourceType> InventorySourceTypeMap = new Dictionary<BusinessEventLineTypes, InventorySourceType> {
			{ BusinessEventLineTypes.InventorySale, InventorySourceType.Sale },
			{ BusinessEventLineTypes.InventoryPurchase, InventorySourceType.Purchase },
			{ BusinessEventLineTypes.OtherPurchase, InventorySourceType.OtherPurchase },
			{ BusinessEventLineTypes.InventoryAdjustment, InventorySourceType.InventoryAdjustment },
			{ BusinessEventLineTypes.InventoryBuildUp, InventorySourceType.InventoryBuildUp }
		};

		/// <summary>
		/// The codes are constants, so the map above takes compile-time strings.
		/// </summary>
		internal struct ItemRegisterSourceType {
			public const string SJ = "SJ";
			public const string PJ = "PJ";
			public const string IJ = "IJ";
		}
	}
}
