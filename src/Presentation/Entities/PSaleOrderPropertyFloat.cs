/*
 * Double-valued sale order property for Type code 3, mapped to a Float column.
 */
using System;

using System.Data.Linq.Mapping;

namespace VALNEVIK.Huxley.Presentation.Entities
{
    [Serializable]
    public class PSaleOrderPropertyFloat : PSaleOrderProperty
    {
        private double _ValueFloat;

        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_ValueFloat", DbType="Float")]
        public double ValueFloat
        {
            get
            {
                return this._ValueFloat;
            }
            set
            {
                // NaN never equals itself, so assigning NaN raises both notifications even when
                // NaN is already stored.
                if ((this._ValueFloat != value))
                {
                    this.SendPropertyChanging();
                    this._ValueFloat = value;
                    this.SendPropertyChanged("ValueFloat");
                }
            }
        }
        
    }
}
