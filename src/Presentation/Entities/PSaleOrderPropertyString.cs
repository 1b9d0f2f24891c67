/*
 * String sale order property for Type code 2, mapped to NVarChar(255).
 */
using System;

using System.Data.Linq.Mapping;

namespace VALNEVIK.Huxley.Presentation.Entities
{
    [Serializable]
    public class PSaleOrderPropertyString : PSaleOrderProperty
    {
        private string _ValueString;

        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_ValueString", DbType="NVarChar(255)")]
        public string ValueString
        {
            get
            {
                return this._ValueString;
            }
            set
            {
                // Strings compare by content, so an equal string from another instance raises
                // nothing, and null and empty count as different values.
                if ((this._ValueString != value))
                {
                    this.SendPropertyChanging();
                    this._ValueString = value;
                    this.SendPropertyChanged("ValueString");
                }
            }
        }
       
    }
}
