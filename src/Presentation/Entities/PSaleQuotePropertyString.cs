/*
 * Subclass of PSaleQuoteProperty that adds one string value stored in an NVarChar(255) column, and
 * calls change notifications only when the value differs.
 */
using System;
using System.Data.Linq;
using System.Data.Linq.Mapping;
using System.Linq.Expressions;

namespace VALNEVIK.Huxley.Presentation.Entities
{
	/// <summary>
	/// Object representing the PM (presentation model) of the PSaleQuotePropertyString object
	/// </summary>
	[global::System.Serializable]
	public class PSaleQuotePropertyString : PSaleQuoteProperty
	{
		private string _ValueString;

		#region Default CTor
		public PSaleQuotePropertyString()
		{
		}
		#endregion

        #region Class Property Declarations
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_ValueString", DbType="NVarChar(255)")]
		public string ValueString
		{
			get
			{
				return this._ValueString;
			}
			set
			{
				// String != compares content, so an equal copy raises nothing, while null and an
				// empty string count as different; the setter does not check length.
				if ((this._ValueString != value))
				{
					this.SendPropertyChanging();
					this._ValueString = value;
					this.SendPropertyChanged("ValueString");
				}
			}
		}
		#endregion

	}
}
