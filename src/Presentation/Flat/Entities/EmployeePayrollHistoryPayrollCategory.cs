/*
 * Maps one row of the EmployeePayrollHistoryPayrollCategory table for LINQ to SQL, linking a
 * PFEmployeePayrollHistory row to a PFPayrollCategory row and carrying an amount and a category
 * type. Every property setter does nothing when the value is unchanged; otherwise it raises
 * PropertyChanging, stores the value, then raises PropertyChanged, so a change tracker can see the
 * old state before the write. The two foreign key ints and the two association references are kept
 * in step: assigning a reference rewrites its key field and moves this row between the parents'
 * collections, while setting a key directly is refused once its reference holds a value.
 * Subscriptions to both events use a lock-free compare-and-swap loop.
 */
namespace VALNEVIK.Huxley.Presentation.Flat.Entities
{
    using System;
    using System.ComponentModel;
    using System.Data;
    using System.Data.Linq;
    using System.Data.Linq.Mapping;
    using System.Linq.Expressions;


    /// <summary>
    /// Class EmployeePayrollHistoryPayrollCategory.
    /// </summary>
    [global::System.Serializable]
    [Table(Name="EmployeePayrollHistoryPayrollCategory")]
    public class PFEmployeePayrollHistoryPayrollCategory : INotifyPropertyChanging, INotifyPropertyChanged
    {
        
        /// <summary>
        /// One shared argument object with an empty property name is passed on every
        /// PropertyChanging notification, so listeners are not told which property is about to
        /// change.
        /// </summary>
        private static PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs(String.Empty);
        
        private int _RecordId;
        
        private Binary _ChangeCtr;
        
        private int _PayrollCategoryType;
        
        private decimal _Amount;
        
        private int _EmployeePayrollHistoryId;
        
        private int _PayrollCategoryId;
        
        /// <summary>
        /// Its HasLoadedOrAssignedValue flag is what the EmployeePayrollHistoryId setter checks
        /// before allowing a direct key change.
        /// </summary>
        private EntityRef<PFEmployeePayrollHistory> _EmployeePayrollHistory;

        private EntityRef<PFPayrollCategory> _PayrollCategory;
        
        /// <summary>
        /// Initializes a new instance of the <see cref="PFEmployeePayrollHistoryPayrollCategory" /> class.
        /// </summary>
        public PFEmployeePayrollHistoryPayrollCategory()
        {
            // A default EntityRef holds no loaded or assigned value, so on a new instance both key
            // setters are free to change the ids until a reference is set.
            this._EmployeePayrollHistory = default(EntityRef<PFEmployeePayrollHistory>);
            this._PayrollCategory = default(EntityRef<PFPayrollCategory>);

        }
        
        #region Properties

        /// <summary>
        /// The key is generated by the database as an identity, and AutoSync OnInsert reads the new
        /// value back into the field after the insert.
        /// </summary>
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_RecordId", AutoSync=AutoSync.OnInsert, DbType="Int NOT NULL IDENTITY", IsPrimaryKey=true, IsDbGenerated=true, UpdateCheck=UpdateCheck.Never)]
        public int RecordId
        {
            get
            {
                return this._RecordId;
            }
            set
            {
                if ((this._RecordId != value))
                {
                    this.SendPropertyChanging();
                    this._RecordId = value;
                    this.SendPropertyChanged("RecordId");
                }
            }
        }
        
        /// <summary>
        /// IsVersion marks this rowversion column as the one used for optimistic concurrency on
        /// update and delete, and AutoSync Always refreshes it after each write.
        /// </summary>
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_ChangeCtr", AutoSync=AutoSync.Always, DbType="rowversion NOT NULL", CanBeNull=false, IsDbGenerated=true, IsVersion=true, UpdateCheck=UpdateCheck.Never)]
        public Binary ChangeCtr
        {
            get
            {
                return this._ChangeCtr;
            }
            set
            {
                if ((this._ChangeCtr != value))
                {
                    this.SendPropertyChanging();
                    this._ChangeCtr = value;
                    this.SendPropertyChanged("ChangeCtr");
                }
            }
        }
        
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_PayrollCategoryType", DbType="Int NOT NULL", UpdateCheck=UpdateCheck.Never)]
        public int PayrollCategoryType
        {
            get
            {
                return this._PayrollCategoryType;
            }
            set
            {
                if ((this._PayrollCategoryType != value))
                {
                    this.SendPropertyChanging();
                    this._PayrollCategoryType = value;
                    this.SendPropertyChanged("PayrollCategoryType");
                }
            }
        }
        
        /// <summary>
        /// Decimal(19,6) leaves 13 digits before the point and 6 after it.
        /// </summary>
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Amount", DbType="Decimal(19,6) NOT NULL", UpdateCheck=UpdateCheck.Never)]
        public decimal Amount
        {
            get
            {
                return this._Amount;
            }
            set
            {
                if ((this._Amount != value))
                {
                    try
                    {
                        // Only a check: the converted result is discarded, so a value with more
                        // than 6 decimals is stored unrounded, while a value needing more than 13
                        // integer digits, such as 10,000,000,000,000, throws here.
                        System.Data.SqlTypes.SqlDecimal.ConvertToPrecScale(new System.Data.SqlTypes.SqlDecimal(value), 19, 6);
                    }
                    catch (Exception exception)
                    {
                        // Validation runs before SendPropertyChanging, so a rejected amount raises
                        // no events and leaves the field unchanged.
                        throw new VALNEVIK.Huxley.API.HuxleyDataException(VALNEVIK.Huxley.API.ExceptionCodes.DALInvalidData, exception);
                    }
                    this.SendPropertyChanging();
                    this._Amount = value;
                    this.SendPropertyChanged("Amount");
                }
            }
        }
        
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_EmployeePayrollHistoryId", DbType="Int NOT NULL", UpdateCheck=UpdateCheck.Never)]
        public int EmployeePayrollHistoryId
        {
            get
            {
                return this._EmployeePayrollHistoryId;
            }
            set
            {
                if ((this._EmployeePayrollHistoryId != value))
                {
                    // Once the EmployeePayrollHistory reference is loaded or assigned, the key
                    // must follow it; change the parent through the EmployeePayrollHistory
                    // property instead.
                    if (this._EmployeePayrollHistory.HasLoadedOrAssignedValue)
                    {
                        throw new System.Data.Linq.ForeignKeyReferenceAlreadyHasValueException();
                    }
                    this.SendPropertyChanging();
                    this._EmployeePayrollHistoryId = value;
                    this.SendPropertyChanged("EmployeePayrollHistoryId");
                }
            }
        }
        
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_PayrollCategoryId", DbType="Int NOT NULL", UpdateCheck=UpdateCheck.Never)]
        public int PayrollCategoryId
        {
            get
            {
                return this._PayrollCategoryId;
            }
            set
            {
                if ((this._PayrollCategoryId != value))
                {
                    if (this._PayrollCategory.HasLoadedOrAssignedValue)
                    {
                        throw new System.Data.Linq.ForeignKeyReferenceAlreadyHasValueException();
                    }
                    this.SendPropertyChanging();
                    this._PayrollCategoryId = value;
                    this.SendPropertyChanged("PayrollCategoryId");
                }
            }
        }

        /// <summary>
        /// Joins EmployeePayrollHistoryId on this row to RecordId on the parent.
        /// </summary>
        [global::System.Data.Linq.Mapping.AssociationAttribute(Name="FK_EmployeePayrollHistoryPayrollCategory_EmployeePayrollHistory", Storage="_EmployeePayrollHistory", ThisKey="EmployeePayrollHistoryId", OtherKey="RecordId", IsForeignKey=true)]
        public PFEmployeePayrollHistory EmployeePayrollHistory
        {
            get
            {
                return this._EmployeePayrollHistory.Entity;
            }
            set
            {
                PFEmployeePayrollHistory previousValue = this._EmployeePayrollHistory.Entity;
                // Also proceeds when nothing has been loaded or assigned yet, so a first
                // assignment of null still runs and sets the key to 0.
                if (((previousValue != value) 
                            || (this._EmployeePayrollHistory.HasLoadedOrAssignedValue == false)))
                {
                    this.SendPropertyChanging();
                    if ((previousValue != null))
                    {
                        // The reference is cleared before the old parent's collection drops this
                        // row, so both sides are detached together.
                        this._EmployeePayrollHistory.Entity = null;
                        previousValue.EmployeePayrollHistoryPayrollCategory.Remove(this);
                    }
                    this._EmployeePayrollHistory.Entity = value;
                    if ((value != null))
                    {
                        value.EmployeePayrollHistoryPayrollCategory.Add(this);
                        // Writes the field directly, bypassing the EmployeePayrollHistoryId setter
                        // and its loaded-reference check.
                        this._EmployeePayrollHistoryId = value.RecordId;
                    }
                    else
                    {
                        this._EmployeePayrollHistoryId = default(int);
                    }
                    this.SendPropertyChanged("EmployeePayrollHistory");
                }
            }
        }
        
        /// <summary>
        /// Joins PayrollCategoryId to RecordID on PFPayrollCategory, whose key name is spelled with
        /// a capital D.
        /// </summary>
        [global::System.Data.Linq.Mapping.AssociationAttribute(Name="FK_EmployeePayrollHistoryPayrollCategory_PayrollCategory", Storage="_PayrollCategory", ThisKey="PayrollCategoryId", OtherKey="RecordID", IsForeignKey=true)]
        public PFPayrollCategory PayrollCategory
        {
            get
            {
                return this._PayrollCategory.Entity;
            }
            set
            {
                PFPayrollCategory previousValue = this._PayrollCategory.Entity;
                if (((previousValue != value) 
                            || (this._PayrollCategory.HasLoadedOrAssignedValue == false)))
                {
                    this.SendPropertyChanging();
                    if ((previousValue != null))
                    {
                        this._PayrollCategory.Entity = null;
                        previousValue.EmployeePayrollHistoryPayrollCategory.Remove(this);
                    }
                    this._PayrollCategory.Entity = value;
                    if ((value != null))
                    {
                        value.EmployeePayrollHistoryPayrollCategory.Add(this);
                        // As with the payroll history key, the field is written directly so the
                        // PayrollCategoryId setter's check does not throw.
                        this._PayrollCategoryId = value.RecordID;
                    }
                    else
                    {
                        this._PayrollCategoryId = default(int);
                    }
                    this.SendPropertyChanged("PayrollCategory");
                }
            }
        }
        #endregion
        
        
        #region Internal Implementations

		/// <summary>
		/// NonSerialized keeps subscribers out of the serialized entity, so a deserialized copy
		/// starts with no listeners.
		/// </summary>
		[global::System.NonSerialized]
		private PropertyChangingEventHandler PropertyChangingEvent;
  
		[global::System.NonSerialized]
		private PropertyChangedEventHandler PropertyChangedEvent;

        /// <summary>
        /// Occurs before a value is changed.
        /// </summary>
		public event PropertyChangingEventHandler PropertyChanging
        {
			// Reads the current handler list, builds a combined one, and swaps it in only if the
			// field still holds what was read; if another thread changed it meanwhile, the loop
			// retries with the newer list so no subscription is lost.
			add
			{
				PropertyChangingEventHandler h1;
				PropertyChangingEventHandler h2 = this.PropertyChangingEvent;
				do
				{
					h1 = h2;
					PropertyChangingEventHandler h3 = ((PropertyChangingEventHandler)(global::System.Delegate.Combine(h1, value)));
					h2 = System.Threading.Interlocked.CompareExchange(ref this.PropertyChangingEvent, h3, h1);
				}
				while ((h2 != h1));
			}
			// Same retry loop as add, using Delegate.Remove to build the new list.
			remove
			{
				PropertyChangingEventHandler h1;
				PropertyChangingEventHandler h2 = this.PropertyChangingEvent;
				do
				{
					h1 = h2;
					PropertyChangingEventHandler h3 = ((PropertyChangingEventHandler)(global::System.Delegate.Remove(h1, value)));
					h2 = System.Threading.Interlocked.CompareExchange(ref this.PropertyChangingEvent, h3, h1);
				}
				while ((h2 != h1));
			}
		}
  
        /// <summary>
        /// Occurs after a value has been changed.
        /// </summary>
		public event PropertyChangedEventHandler PropertyChanged
        {
			// Uses the same compare-and-swap loop as PropertyChanging.
			add
			{
				PropertyChangedEventHandler h1;
				PropertyChangedEventHandler h2 = this.PropertyChangedEvent;
				do
				{
					h1 = h2;
					PropertyChangedEventHandler h3 = ((PropertyChangedEventHandler)(global::System.Delegate.Combine(h1, value)));
					h2 = System.Threading.Interlocked.CompareExchange(ref this.PropertyChangedEvent, h3, h1);
				}
				while ((h2 != h1));
			}
			remove
			{
				PropertyChangedEventHandler h1;
				PropertyChangedEventHandler h2 = this.PropertyChangedEvent;
				do
				{
					h1 = h2;
					PropertyChangedEventHandler h3 = ((PropertyChangedEventHandler)(global::System.Delegate.Remove(h1, value)));
					h2 = System.Threading.Interlocked.CompareExchange(ref this.PropertyChangedEvent, h3, h1);
				}
				while ((h2 != h1));
			}
		}
  
		/// <summary>
		/// Sends the property changing.
		/// </summary>
		protected virtual void SendPropertyChanging()
		{
			// With no subscribers the notification is simply skipped.
			if ((this.PropertyChangingEvent != null))
			{
				this.PropertyChangingEvent(this, emptyChangingEventArgs);
			}
		}
		
		/// <summary>
		/// Sends the property changed.
		/// </summary>
		/// <param name="propertyName">Name of the property.</param>
		protected virtual void SendPropertyChanged(String propertyName)
		{
			if ((this.PropertyChangedEvent != null))
			{
				// A new argument object is built per call so each notification carries the changed
				// property's name.
				this.PropertyChangedEvent(this, new PropertyChangedEventArgs(propertyName));
			}
		}
		#endregion
	}
}
