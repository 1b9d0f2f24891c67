/*
 * DateTime sale order property for Type code 5. It refuses values outside the SqlDateTime range
 * before storing them.
 */
using System;
using System.Data.SqlTypes;

using System.Data.Linq.Mapping;
using VALNEVIK.Huxley.API;

namespace VALNEVIK.Huxley.Presentation.Entities
{
    [Serializable]
    public class PSaleOrderPropertyDateTime : PSaleOrderProperty
    {
        private System.DateTime _ValueDateTime;

        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_ValueDateTime", DbType="DateTime")]
        public System.DateTime ValueDateTime
        {
            get
            {
                return this._ValueDateTime;
            }
            set
            {
                if ((this._ValueDateTime != value))
                {
                    // SqlDateTime spans less than DateTime, so default(DateTime) fails this test.
                    // A fresh instance already holds that default, though, so assigning it returns
                    // early without throwing.
                    if (value < SqlDateTime.MinValue.Value || value > SqlDateTime.MaxValue.Value)
                    {
                        throw new HuxleyDataException(ExceptionCodes.DataConversionError, "Invalid Date", value);
                    }                        
                    
                    this.SendPropertyChanging();
                    this._ValueDateTime = value;
                    this.SendPropertyChanged("ValueDateTime");
                }
            }
        }
    }
}
