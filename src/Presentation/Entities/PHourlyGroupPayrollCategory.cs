/*
 * A payroll category subtype that adds one nullable NVarChar(255) column, GroupCalculatorKey. Its
 * setter compares strings by value, so assigning an equal string raises no change notifications
 * through the inherited SendPropertyChanging and SendPropertyChanged.
 */
namespace VALNEVIK.Huxley.Presentation.Entities
{
    [global::System.Serializable]
    public class PHourlyGroupPayrollCategory : PPayrollCategoryBase
    {
        private string _GroupCalculatorKey;

        public PHourlyGroupPayrollCategory()
        {
        }

        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_GroupCalculatorKey", DbType = "NVarChar(255)")]
        public string GroupCalculatorKey
        {
            get
            {
                return this._GroupCalculatorKey;
            }
            set
            {
                if ((this._GroupCalculatorKey != value))
                {
                    this.SendPropertyChanging();
                    this._GroupCalculatorKey = value;
                    this.SendPropertyChanged("GroupCalculatorKey");
                }
            }
        }
    }
}
