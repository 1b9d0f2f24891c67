/*
 * Holds one integer value of a purchase quote property, stored in an Int column through LINQ to
 * SQL mapping.
 */
namespace VALNEVIK.Huxley.Presentation.Entities
{
	using System.Data.Linq;
	using System.Data.Linq.Mapping;
	using VALNEVIK.Huxley.API;
	using System;

	[Serializable()]
	public class PPurchaseQuotePropertyInt : PPurchaseQuoteProperty
	{
		
		private int _ValueInt;

		public PPurchaseQuotePropertyInt() : 
				base()
		{
		}


        /// <summary>
        /// Variation Type: Int
        /// </summary>
        [Column(Storage = "_ValueInt", DbType = "Int")]
        public int ValueInt
        {
			get
			{
				return this._ValueInt;
			}
			set
			{
				// Notifications fire only on a real change, so the entity is marked modified just
				// when the stored number differs.
				if ((_ValueInt != value))
				{
					this.SendPropertyChanging();
					this._ValueInt = value;
					this.SendPropertyChanged("ValueInt");
				}
			}
		}

	}
}
