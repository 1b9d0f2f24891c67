/*
 * Subclass of PSaleQuoteProperty that adds one double value stored in a Float column, and calls
 * the inherited change notifications only when a new value differs from the stored one.
 */
using System;
using System.Data.Linq;
using System.Data.Linq.Mapping;
using System.Linq.Expressions;

namespace VALNEVIK.Huxley.Presentation.Entities
{
	/// <summary>
	/// Object representing the PM (presentation model) of the PSaleQuotePropertyFloat object
	/// </summary>
	[global::System.Serializable]
	public class PSaleQuotePropertyFloat : PSaleQuoteProperty
	{
		private double _ValueFloat;

		#region Default CTor
		public PSaleQuotePropertyFloat()
		{
		}
		#endregion

        #region Class Property Declarations
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_ValueFloat", DbType="Float")]
		public double ValueFloat
		{
			get
			{
				return this._ValueFloat;
			}
			set
			{
				// NaN never equals itself, so assigning NaN again still counts as a change and
				// raises both notifications.
				if ((this._ValueFloat != value))
				{
					this.SendPropertyChanging();
					this._ValueFloat = value;
					this.SendPropertyChanged("ValueFloat");
				}
			}
		}
		#endregion

	}
}
