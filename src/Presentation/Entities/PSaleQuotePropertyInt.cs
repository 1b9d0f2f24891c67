/*
 * Subclass of PSaleQuoteProperty that adds one int value stored in an Int column, and calls the
 * inherited change notifications only on a real change.
 */
using System;
using System.Data.Linq;
using System.Data.Linq.Mapping;
using System.Linq.Expressions;

namespace VALNEVIK.Huxley.Presentation.Entities
{
	/// <summary>
	/// Object representing the PM (presentation model) of the PSaleQuotePropertyInt object
	/// </summary>
	[global::System.Serializable]
	public class PSaleQuotePropertyInt : PSaleQuoteProperty
	{
		private int _ValueInt;

		#region Default CTor
		public PSaleQuotePropertyInt()
		{
		}
		#endregion

        #region Class Property Declarations
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_ValueInt", DbType="Int")]
		public int ValueInt
		{
			get
			{
				return this._ValueInt;
			}
			set
			{
				// Assigning the current value returns at once, without calling
				// SendPropertyChanging or SendPropertyChanged.
				if ((this._ValueInt != value))
				{
					this.SendPropertyChanging();
					this._ValueInt = value;
					this.SendPropertyChanged("ValueInt");
				}
			}
		}
		#endregion

	}
}
