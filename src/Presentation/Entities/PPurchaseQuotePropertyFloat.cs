/*
 * Holds one double value of a purchase quote property, stored in a Float column through LINQ to
 * SQL mapping.
 */
namespace VALNEVIK.Huxley.Presentation.Entities
{
	using System.Data.Linq;
	using System.Data.Linq.Mapping;
	using VALNEVIK.Huxley.API;
	using System;

	[Serializable()]
	public class PPurchaseQuotePropertyFloat : PPurchaseQuoteProperty
	{
		
		private double _ValueFloat;

		public PPurchaseQuotePropertyFloat() : 
				base()
		{
		}


        /// <summary>
        /// Variation data type Float
        /// </summary>
        [Column(Storage = "_ValueFloat", DbType = "Float")]
        public double ValueFloat
        {
			get
			{
				return this._ValueFloat;
			}
			set
			{
				// Notifications fire only when the value differs; since NaN is never equal to
				// itself, assigning NaN notifies every time.
				if ((_ValueFloat != value))
				{
					this.SendPropertyChanging();
					this._ValueFloat = value;
					this.SendPropertyChanged("ValueFloat");
				}
			}
		}

	}
}
