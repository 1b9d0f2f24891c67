/*
 * Holds one date and time value of a purchase quote property, stored in a DateTime column, and
 * checks each new value against the SQL Server datetime range before accepting it.
 */
namespace VALNEVIK.Huxley.Presentation.Entities
{
	using System.Data.Linq;
	using System.Data.Linq.Mapping;
	using VALNEVIK.Huxley.API;
	using System;

	[Serializable()]
	public class PPurchaseQuotePropertyDateTime : PPurchaseQuoteProperty
	{
		
		private System.DateTime _ValueDateTime;

		public PPurchaseQuotePropertyDateTime() : 
				base()
		{
		}


        /// <summary>
        /// Variation type      Date
        /// </summary>
        [Column(Storage = "_ValueDateTime", DbType = "DateTime")]
        public System.DateTime ValueDateTime
        {
			get
			{
				return this._ValueDateTime;
			}
			set
			{
				if ((_ValueDateTime != value))
				{
					// The range check runs before any notification, so an out-of-range value such
					// as default(DateTime) throws HuxleyDataException and leaves the field and
					// listeners untouched.
					if ((value < ((DateTime)System.Data.SqlTypes.SqlDateTime.MinValue)) 
								|| (value > ((DateTime)System.Data.SqlTypes.SqlDateTime.MaxValue)))
					{
						throw new HuxleyDataException(ExceptionCodes.DataInvalidDateValue, "Invalid Date", value);
					}
					this.SendPropertyChanging();
					this._ValueDateTime = value;
					this.SendPropertyChanged("ValueDateTime");
				}
			}
		}

	}
}
