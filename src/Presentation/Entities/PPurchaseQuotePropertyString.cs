/*
 * Holds one string value of a purchase quote property, stored in an NVarChar(255) column through
 * LINQ to SQL mapping.
 */
namespace VALNEVIK.Huxley.Presentation.Entities
{
	using System.Data.Linq;
	using System.Data.Linq.Mapping;
	using VALNEVIK.Huxley.API;
	using System;

	[Serializable()]
	public class PPurchaseQuotePropertyString : PPurchaseQuoteProperty
	{
		
		private string _ValueString;

		public PPurchaseQuotePropertyString() : 
				base()
		{
		}


        /// <summary>
        /// Variation Value type: string
        /// </summary>
        [Column(Storage = "_ValueString", DbType = "NVarChar(255)")]
        public string ValueString
        {
			get
			{
				return this._ValueString;
			}
			set
			{
				// String inequality compares contents, so identical text does not notify, while
				// null and empty count as different values.
				if ((_ValueString != value))
				{
					this.SendPropertyChanging();
					this._ValueString = value;
					this.SendPropertyChanged("ValueString");
				}
			}
		}

	}
}
