/*
 * Integer sale order property, used for Type code 1 and for any unmatched code.
 */
using System;

using System.Data.Linq.Mapping;

namespace VALNEVIK.Huxley.Presentation.Entities
{
    [Serializable]
    public class PSaleOrderPropertyInt : PSaleOrderProperty
    {
        private int _ValueInt;

        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_ValueInt", DbType="Int")]
        public int ValueInt
        {
            get
            {
                return this._ValueInt;
            }
            set
            {
                // The field starts at 0, so assigning 0 to a new instance raises nothing.
                if ((this._ValueInt != value))
                {
                    this.SendPropertyChanging();
                    this._ValueInt = value;
                    this.SendPropertyChanged("ValueInt");
                }
            }
        }
        
    }
}
