/*
 * Maps rows of the NonFinancialInventoryEvent table to LINQ to SQL entities, and the integer Type
 * column picks which class each row loads as. Each scalar setter returns early when the value is
 * unchanged. Otherwise it raises PropertyChanging before the write and PropertyChanged after it,
 * which lets a DataContext track edits. The Category reference and the two child EntitySets keep
 * both ends of each relationship in step. Assigning from either side updates the other side and
 * the CategoryId key field.
 */
using System;
using System.ComponentModel;
using System.Data.Linq;
using System.Data.Linq.Mapping;
using System.Data.SqlTypes;
using VALNEVIK.Huxley.API;

namespace VALNEVIK.Huxley.Presentation.Entities
{
	/// <summary>
	/// Type code 2 loads as PInventoryAdjustQuantityEvent and code 3 as PInventoryMoveEvent. Code
	/// 1, and any code with no mapping, loads as this base class because it is marked IsDefault.
	/// </summary>
	[Table(Name = "NonFinancialInventoryEvent")]
	[InheritanceMapping(Code = "2", Type = typeof(PInventoryAdjustQuantityEvent), IsDefault = false)]
	[InheritanceMapping(Code = "3", Type = typeof(PInventoryMoveEvent), IsDefault = false)]
	[InheritanceMapping(Code = "1", Type = typeof(PNonFinancialInventoryEvent), IsDefault = true)]
	[Serializable]
	public class PNonFinancialInventoryEvent : INotifyPropertyChanging, INotifyPropertyChanged
	{
        /// <summary>
        /// One shared args instance is reused for every PropertyChanging raise, so setters allocate
        /// nothing for it, but the event never names which property is changing.
        /// </summary>
        private static PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs(String.Empty);

        /// <summary>
        /// Protected, unlike the other fields, so subclasses can reach the key directly. Writing it
        /// that way skips the notifications the RecordID setter raises.
        /// </summary>
        protected int _RecordID;
        private Binary _ChangeCtr;
        private string _TransactionIdentifier;
        private string _Memo;
        private DateTime _TransactionDate;
        private Nullable<int> _CategoryId;
        private int _Type; // Discriminator column

        /// <summary>
        /// Starts as an unloaded reference. Its HasLoadedOrAssignedValue flag is what the
        /// CategoryId setter tests before allowing a raw key change.
        /// </summary>
        private EntityRef<PCategory> _Category;
        private EntitySet<PInventoryTransaction> _InventoryTransaction;
        private EntitySet<PNonFinancialInventoryEventLine> _NonFinancialInventoryEventLine;

        /// <summary>
        /// NonSerialized on the backing delegate, so subscribers such as a change tracker are not
        /// carried along when the entity is serialized.
        /// </summary>
        [field: NonSerialized]
        public event PropertyChangingEventHandler PropertyChanging;

        [field: NonSerialized]
        public event PropertyChangedEventHandler PropertyChanged;

        /// <summary>
        /// Wires each EntitySet to attach and detach callbacks. Adding a child to either collection
        /// points the child's back-reference at this event, and removing it clears that reference.
        /// </summary>
        public PNonFinancialInventoryEvent()
        {
            _Category = default(EntityRef<PCategory>);
            _InventoryTransaction = new EntitySet<PInventoryTransaction>(new Action<PInventoryTransaction>(attach_InventoryTransaction), new Action<PInventoryTransaction>(detach_InventoryTransaction));
            _NonFinancialInventoryEventLine = new EntitySet<PNonFinancialInventoryEventLine>(new Action<PNonFinancialInventoryEventLine>(attach_NonFinancialInventoryEventLine), new Action<PNonFinancialInventoryEventLine>(detach_NonFinancialInventoryEventLine));
        }

        #region Properties

        /// <summary>
        /// Identity key filled in by the database and read back on insert. UpdateCheck.Never here
        /// and on every other column leaves conflict detection to the ChangeCtr row version.
        /// </summary>
        [Column(Storage = "_RecordID", AutoSync = AutoSync.OnInsert, DbType = "Int NOT NULL IDENTITY", IsPrimaryKey = true, IsDbGenerated = true, UpdateCheck = UpdateCheck.Never)]
        public int RecordID
        {
            get
            {
                return _RecordID;
            }

            set
            {
                if (_RecordID != value)
                {
                    SendPropertyChanging();
                    _RecordID = value;
                    SendPropertyChanged("RecordID");
                }
            }
        }

        /// <summary>
        /// Row version the database regenerates on each insert and update, read back every time
        /// (AutoSync.Always). LINQ to SQL compares it on update to detect concurrent edits.
        /// </summary>
        [Column(Storage = "_ChangeCtr", AutoSync = AutoSync.Always, DbType = "rowversion NOT NULL", CanBeNull = false, IsDbGenerated = true, IsVersion = true, UpdateCheck = UpdateCheck.Never)]
        public Binary ChangeCtr
        {
            get
            {
                return _ChangeCtr;
            }

            set
            {
                if (_ChangeCtr != value)
                {
                    SendPropertyChanging();
                    _ChangeCtr = value;
                    SendPropertyChanged("ChangeCtr");
                }
            }
        }

        [Column(Storage = "_TransactionIdentifier", DbType = "NVarChar(255) NOT NULL", CanBeNull = false, UpdateCheck = UpdateCheck.Never)]
        public string TransactionIdentifier
        {
            get
            {
                return _TransactionIdentifier;
            }

            set
            {
                if (_TransactionIdentifier != value)
                {
                    SendPropertyChanging();
                    _TransactionIdentifier = value;
                    SendPropertyChanged("TransactionIdentifier");
                }
            }
        }

        [Column(Storage = "_Memo", DbType = "NVarChar(255)", UpdateCheck = UpdateCheck.Never)]
        public string Memo
        {
            get
            {
                return _Memo;
            }

            set
            {
                if (_Memo != value)
                {
                    SendPropertyChanging();
                    _Memo = value;
                    SendPropertyChanged("Memo");
                }
            }
        }

        [Column(Storage = "_TransactionDate", DbType = "DateTime NOT NULL", UpdateCheck = UpdateCheck.Never)]
        public DateTime TransactionDate
        {
            get
            {
                return _TransactionDate;
            }

            set
            {
                // Equal values return before the range check. A field still holding
                // default(DateTime) from construction is therefore never validated by this setter.
                if (_TransactionDate != value)
                {
                    // SqlDateTime's range is narrower than DateTime's. For example,
                    // default(DateTime) lies below SqlDateTime.MinValue, so it throws here instead
                    // of failing at save time.
                    if (value < (DateTime)SqlDateTime.MinValue || value > (DateTime)SqlDateTime.MaxValue)
                    {
                        throw new HuxleyDataException(ExceptionCodes.FORMAT_NO_MATCH, "Invalid Date", value);
                    }
                    SendPropertyChanging();
                    _TransactionDate = value;
                    SendPropertyChanged("TransactionDate");
                }
            }
        }

        [Column(Storage = "_CategoryId", DbType = "Int", UpdateCheck = UpdateCheck.Never)]
        public Nullable<int> CategoryId
        {
            get
            {
                return _CategoryId;
            }

            set
            {
                if (_CategoryId != value)
                {
                    // Once the Category reference is loaded or assigned, the raw key can no longer
                    // change on its own. Callers must set Category instead, which updates both
                    // together.
                    if (_Category.HasLoadedOrAssignedValue)
                    {
                        throw new ForeignKeyReferenceAlreadyHasValueException();
                    }
                    SendPropertyChanging();
                    _CategoryId = value;
                    SendPropertyChanged("CategoryId");
                }
            }
        }

        /// <summary>
        /// Changing this on an entity already in memory alters the stored code but not the CLR type
        /// of that object.
        /// </summary>
        [Column(Storage = "_Type", DbType = "Int NOT NULL", UpdateCheck = UpdateCheck.Never, IsDiscriminator = true)]
        public int Type
        {
            get
            {
                return _Type;
            }

            set
            {
                if (_Type != value)
                {
                    SendPropertyChanging();
                    _Type = value;
                    SendPropertyChanged("Type");
                }
            }
        }

        [Association(Name = "FK_NonFinancialInventoryEvent_Category", Storage = "_Category", ThisKey = "CategoryId", OtherKey = "RecordID", IsForeignKey = true)]
        public PCategory Category
        {
            get
            {
                return _Category.Entity;
            }
            set
            {
                PCategory previousValue = _Category.Entity;
                // The second test lets an assignment proceed even when the value is unchanged,
                // provided the reference was never loaded or assigned. The first assignment, even
                // of null, therefore marks it assigned.
                if (previousValue != value || _Category.HasLoadedOrAssignedValue == false)
                {
                    SendPropertyChanging();
                    // The reference is cleared before the old category's collection is updated, so
                    // this entity no longer points at the old category while that collection
                    // changes.
                    if (previousValue != null)
                    {
                        _Category.Entity = null;
                        previousValue.NonFinancialInventoryEvent.Remove(this);
                    }
                    _Category.Entity = value;
                    if (value != null)
                    {
                        value.NonFinancialInventoryEvent.Add(this);
                        // Writes the field, not the CategoryId property, so the
                        // HasLoadedOrAssignedValue guard in that setter is bypassed rather than
                        // thrown.
                        _CategoryId = value.RecordID;
                    }
                    else
                    {
                        // Clearing Category also clears the nullable key, so the row is stored
                        // with no category.
                        _CategoryId = default(Nullable<int>);
                    }
                    SendPropertyChanged("Category");
                }
            }
        }

        [Association(Name = "FK_InventoryTransaction_NonFinancialInventoryEvent", Storage = "_InventoryTransaction", ThisKey = "RecordID", OtherKey = "NonFinancialInventoryEventId", DeleteRule = "NO ACTION")]
        public EntitySet<PInventoryTransaction> InventoryTransaction
        {
            get
            {
                return _InventoryTransaction;
            }
            set
            {
                // Assign replaces the set's contents with the given sequence, which runs detach
                // for items dropped and attach for items added.
                _InventoryTransaction.Assign(value);
            }
        }

        [Association(Name = "FK_NonFinancialInventoryEventLine_NonFinancialInventoryEvent", Storage = "_NonFinancialInventoryEventLine", ThisKey = "RecordID", OtherKey = "NonFinancialInventoryEventId", DeleteRule = "NO ACTION")]
        public EntitySet<PNonFinancialInventoryEventLine> NonFinancialInventoryEventLine
        {
            get
            {
                return _NonFinancialInventoryEventLine;
            }
            set
            {
                _NonFinancialInventoryEventLine.Assign(value);
            }
        }
        #endregion

        /// <summary>
        /// Called before every field write, so a change tracker can capture original values before
        /// they are overwritten. It is virtual so subclasses can intercept it.
        /// </summary>
        protected virtual void SendPropertyChanging()
        {
            if (PropertyChanging != null)
            {
                PropertyChanging(this, emptyChangingEventArgs);
            }
        }

        /// <summary>
        /// Unlike the changing event, this one names the property. Association setters pass the
        /// reference name, such as "Category", not the key field's name.
        /// </summary>
        protected virtual void SendPropertyChanged(string propertyName)
        {
            if (PropertyChanged != null)
            {
                PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
            }
        }

        /// <summary>
        /// Runs when an item is added to InventoryTransaction. The parent announces a change, then
        /// the child's reference is pointed here, which keeps the child's foreign key in line with
        /// this event.
        /// </summary>
        private void attach_InventoryTransaction(PInventoryTransaction entity)
        {
            SendPropertyChanging();
            entity.NonFinancialInventoryEvent = this;
        }

        /// <summary>
        /// Runs when an item leaves the set. Nulling the child's reference detaches it from this
        /// event.
        /// </summary>
        private void detach_InventoryTransaction(PInventoryTransaction entity)
        {
            SendPropertyChanging();
            entity.NonFinancialInventoryEvent = null;
        }

        private void attach_NonFinancialInventoryEventLine(PNonFinancialInventoryEventLine entity)
        {
            SendPropertyChanging();
            entity.NonFinancialInventoryEvent = this;
        }

        private void detach_NonFinancialInventoryEventLine(PNonFinancialInventoryEventLine entity)
        {
            SendPropertyChanging();
            entity.NonFinancialInventoryEvent = null;
        }
    }

    /// <summary>
    /// Adds no members of its own. Rows whose Type is 2 load as this class through the mapping on
    /// the base class.
    /// </summary>
    [Serializable]
    public class PInventoryAdjustQuantityEvent : PNonFinancialInventoryEvent
	{
	}
}
