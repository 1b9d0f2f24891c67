/*
 * Boolean sale order property, loaded for Type code 4, stored in a Bit column.
 */
using System;

using System.Data.Linq.Mapping;

namespace VALNEVIK.Huxley.Presentation.Entities
{
    [Serializable]
    public class PSaleOrderPropertyBool : PSaleOrderProperty
    {
        private bool _ValueBool;

        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_ValueBool", DbType="Bit")]
        public bool ValueBool
        {
            get
            {
                return this._ValueBool;
            }
            set
            {
                // A new instance holds false, so assigning false raises no notifications.
                if ((this._ValueBool != value))
                {
                    this.SendPropertyChanging();
                    this._ValueBool = value;
                    this.SendPropertyChanged("ValueBool");
                }
            }
        }
       
    }
}
