/*
 * Holds one boolean value of a purchase quote property, stored in a Bit column through LINQ to SQL
 * mapping.
 */
namespace VALNEVIK.Huxley.Presentation.Entities
{
	using System.Data.Linq;
	using System.Data.Linq.Mapping;
	using VALNEVIK.Huxley.API;
	using System;

	[Serializable()]
	public class PPurchaseQuotePropertyBool : PPurchaseQuoteProperty
	{
		
		private bool _ValueBool;

		public PPurchaseQuotePropertyBool() : 
				base()
		{
		}


        /// <summary>
        /// Variation type      Bool
        /// </summary>
        [Column(Storage = "_ValueBool", DbType = "Bit")]
        public bool ValueBool
        {
			get
			{
				return this._ValueBool;
			}
			set
			{
				// Notifications fire only on a real change, so reassigning the current value
				// leaves the entity unmarked.
				if ((_ValueBool != value))
				{
					this.SendPropertyChanging();
					this._ValueBool = value;
					this.SendPropertyChanged("ValueBool");
				}
			}
		}

	}
}
