/*
 * Maps one row of the ItemActivity table to an object that LINQ to SQL can load, track and write
 * back: an identity key, a foreign key to an item, a row-version counter, a year index, two
 * balances and thirteen pairs of PeriodN and PeriodNQty columns. Every property setter follows one
 * pattern: return when the value is unchanged, validate where needed, raise PropertyChanging,
 * store the field, then raise PropertyChanged with the property's name. The decimal setters first
 * test that the value fits its Decimal(19,3) column and turn a failure into a HuxleyDataException
 * before any event fires or any field changes. Item and ItemId share the foreign key: setting Item
 * rewrites the key field and keeps the item's ItemActivity collection in step, while ItemId
 * refuses to change once that reference has been loaded or assigned.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Data.Linq;
using System.Data.Linq.Mapping;

namespace VALNEVIK.Huxley.Presentation.Entities
{
    /// <summary>
    /// The table mapping binds the class to ItemActivity, and each ColumnAttribute below names the
    /// private field LINQ to SQL reads and writes directly through Storage, so loading a row
    /// neither runs the setter checks nor raises change events. The class is serializable, but both
    /// event fields are excluded, so subscribers never travel with a serialized copy.
    /// </summary>
    [global::System.Data.Linq.Mapping.TableAttribute(Name="ItemActivity")]
    [System.Serializable]
    public class PItemActivity : INotifyPropertyChanging, INotifyPropertyChanged
    {
        /// <summary>
        /// One args object with an empty property name is shared by every instance and every
        /// change. SendPropertyChanging always passes it, so a PropertyChanging subscriber learns
        /// that the entity is about to change but not which property.
        /// </summary>
        private static PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs(string.Empty);
        /// <summary>
        /// These are the storage fields named in the column attributes. The library fills them
        /// directly when it materializes or refreshes a row, so values arriving from the database
        /// bypass the precision checks in the setters.
        /// </summary>
        private int _RecordID;
        /// <summary>
        /// This field holds the foreign key that the Item setter writes without going through the
        /// ItemId property.
        /// </summary>
        private int _ItemId;
        /// <summary>
        /// This field holds the rowversion bytes supplied by the database. It is refreshed after
        /// each insert and update rather than computed here.
        /// </summary>
        private Binary _ChangeCtr;
        private short _YearIndex;
        private decimal _Balance;
        /// <summary>
        /// QtyBalance pairs with Balance. Both use the same Decimal(19,3) column type and the same
        /// validating setter.
        /// </summary>
        private decimal _QtyBalance;
        /// <summary>
        /// Period1 to Period13 and Period1Qty to Period13Qty back twenty-six Decimal(19,3) columns.
        /// Their setters all apply the same overflow test.
        /// </summary>
        private decimal _Period1;
        private decimal _Period2;
        private decimal _Period3;
        private decimal _Period4;
        private decimal _Period5;
        private decimal _Period6;
        private decimal _Period7;
        private decimal _Period8;
        private decimal _Period9;
        private decimal _Period10;
        private decimal _Period11;
        private decimal _Period12;
        private decimal _Period13;
        private decimal _Period1Qty;
        private decimal _Period2Qty;
        private decimal _Period3Qty;
        private decimal _Period4Qty;
        private decimal _Period5Qty;
        private decimal _Period6Qty;
        private decimal _Period7Qty;
        private decimal _Period8Qty;
        private decimal _Period9Qty;
        private decimal _Period10Qty;
        private decimal _Period11Qty;
        private decimal _Period12Qty;
        private decimal _Period13Qty;
        /// <summary>
        /// This field holds the related PItem. Its HasLoadedOrAssignedValue flag decides whether
        /// ItemId may still be changed directly, and the Item setter is what sets that flag.
        /// </summary>
        private EntityRef<PItem> _Item;
    
        /// <summary>
        /// A new activity starts with an empty reference, neither loaded nor assigned. Until Item
        /// is read or assigned, ItemId can be set directly.
        /// </summary>
        public PItemActivity()
        {
            // A default EntityRef has no deferred source, so reading Item on a new instance
            // returns null rather than querying.
            this._Item = default(EntityRef<PItem>);
        }
      
        /// <summary>
        /// This is the identity primary key. IsDbGenerated leaves it to the database on insert, and
        /// AutoSync.OnInsert copies the new value back into _RecordID once the insert runs. Like
        /// every column here, it uses UpdateCheck.Never and stays out of the update WHERE clause;
        /// ChangeCtr carries the concurrency check instead.
        /// </summary>
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_RecordID", AutoSync=AutoSync.OnInsert, DbType="Int NOT NULL IDENTITY", IsPrimaryKey=true, IsDbGenerated=true, UpdateCheck=UpdateCheck.Never)]
        public int RecordID
        {
            get
            {
                return this._RecordID;
            }
            set
            {
                // Assigning the current value returns at once and raises no events. Change
                // tracking therefore sees nothing to save.
                if ((this._RecordID != value))
                {
                    // PropertyChanging must fire before the field is overwritten. LINQ to SQL uses
                    // it to capture an entity's original values before its first modification, so
                    // storing first would lose the value the change is compared against.
                    this.SendPropertyChanging();
                    this._RecordID = value;
                    this.SendPropertyChanged("RecordID");
                }
            }
        }

        /// <summary>
        /// This column holds the key of the related item. Through the Item association it matches
        /// PItem.RecordID, and it is the value LINQ to SQL writes for the relationship.
        /// </summary>
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_ItemId", DbType="Int NOT NULL", UpdateCheck=UpdateCheck.Never)]
        public int ItemId
        {
            get
            {
                return this._ItemId;
            }
            set
            {
                // An unchanged value returns early, even when Item is already loaded, so
                // reassigning the same key never throws.
                if ((this._ItemId != value))
                {
                    // Once Item has been read or assigned, the key can only move through the Item
                    // property. Changing it here would leave _ItemId and the reference
                    // disagreeing, so the library exception is thrown before any event fires. For
                    // example, if Item is set to an item whose RecordID is 4 and ItemId is then
                    // set to 9, this setter throws and the key stays 4.
                    if (this._Item.HasLoadedOrAssignedValue)
                    {
                        throw new System.Data.Linq.ForeignKeyReferenceAlreadyHasValueException();
                    }
                    this.SendPropertyChanging();
                    this._ItemId = value;
                    this.SendPropertyChanged("ItemId");
                }
            }
        }

        /// <summary>
        /// This is the row-version column for optimistic concurrency. IsVersion makes LINQ to SQL
        /// compare the loaded value in the WHERE clause of updates and deletes, so a row changed
        /// elsewhere raises a change conflict on SubmitChanges. AutoSync.Always reads the fresh
        /// value back after every insert and update.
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
                // The test relies on how Binary's inequality operator compares the two values.
                // When they count as equal, no events are raised.
                if ((this._ChangeCtr != value))
                {
                    this.SendPropertyChanging();
                    this._ChangeCtr = value;
                    this.SendPropertyChanged("ChangeCtr");
                }
            }
        }

        /// <summary>
        /// YearIndex maps to a SmallInt. Every short fits that column, so unlike the decimal
        /// properties this setter needs no range test before storing.
        /// </summary>
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_YearIndex", DbType="SmallInt NOT NULL", UpdateCheck=UpdateCheck.Never)]
        public short YearIndex
        {
            get
            {
                return this._YearIndex;
            }
            set
            {
                if ((this._YearIndex != value))
                {
                    this.SendPropertyChanging();
                    this._YearIndex = value;
                    this.SendPropertyChanged("YearIndex");
                }
            }
        }

        /// <summary>
        /// Decimal(19,3) holds 19 digits, 3 of them after the point, leaving 16 for the integer
        /// part. The setter enforces that limit before the value can reach the database.
        /// </summary>
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Balance", DbType="Decimal(19,3) NOT NULL", UpdateCheck=UpdateCheck.Never)]
        public decimal Balance
        {
            get
            {
                return this._Balance;
            }
            set
            {
                if ((this._Balance != value))
                {
                    // ConvertToPrecScale is used only as a test: its result is discarded, and the
                    // field receives value exactly as passed. For example, 1234567890123456.789
                    // fills all 19 digits and is accepted, while 12345678901234567 needs 17
                    // integer digits, which is precision 20 at scale 3, and makes the call throw.
                    try
                    {
                        System.Data.SqlTypes.SqlDecimal.ConvertToPrecScale(new System.Data.SqlTypes.SqlDecimal(value), 19, 3);
                    }
                    catch (Exception ex)
                    {
                        // Whatever the failure, it is rethrown as a HuxleyDataException with code
                        // OverPrecisedFigure, and the caught exception is passed along. Because
                        // this happens before SendPropertyChanging, the field, listeners and
                        // change tracking are all left untouched.
                        throw new VALNEVIK.Huxley.API.HuxleyDataException(VALNEVIK.Huxley.API.ExceptionCodes.OverPrecisedFigure, ex);
                    }
                    // Events and the store run only after validation passes. A caller catching the
                    // exception can therefore rely on Balance keeping its previous value.
                    this.SendPropertyChanging();
                    this._Balance = value;
                    this.SendPropertyChanged("Balance");
                }
            }
        }

        /// <summary>
        /// QtyBalance uses the same Decimal(19,3) rule and the same exception as Balance. An
        /// oversized value leaves the old quantity in place.
        /// </summary>
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_QtyBalance", DbType="Decimal(19,3) NOT NULL", UpdateCheck=UpdateCheck.Never)]
        public decimal QtyBalance
        {
            get
            {
                return this._QtyBalance;
            }
            set
            {
                // An equal value skips both the precision test and the events. Reassigning an
                // already stored value can therefore never throw here.
                if ((this._QtyBalance != value))
                {
                    try
                    {
                        System.Data.SqlTypes.SqlDecimal.ConvertToPrecScale(new System.Data.SqlTypes.SqlDecimal(value), 19, 3);
                    }
                    catch (Exception ex)
                    {
                        throw new VALNEVIK.Huxley.API.HuxleyDataException(VALNEVIK.Huxley.API.ExceptionCodes.OverPrecisedFigure, ex);
                    }
                    this.SendPropertyChanging();
                    this._QtyBalance = value;
                    this.SendPropertyChanged("QtyBalance");
                }
            }
        }

        /// <summary>
        /// Period1 opens the thirteen PeriodN columns. Each is mapped and validated exactly like
        /// Balance, with its own storage field and its own name in PropertyChanged.
        /// </summary>
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Period1", DbType="Decimal(19,3) NOT NULL", UpdateCheck=UpdateCheck.Never)]
        public decimal Period1
        {
            get
            {
                return this._Period1;
            }
            set
            {
                if ((this._Period1 != value))
                {
                    try
                    {
                        // The same 16-integer-digit limit applies: a value too large to fit never
                        // reaches _Period1.
                        System.Data.SqlTypes.SqlDecimal.ConvertToPrecScale(new System.Data.SqlTypes.SqlDecimal(value), 19, 3);
                    }
                    catch (Exception ex)
                    {
                        throw new VALNEVIK.Huxley.API.HuxleyDataException(VALNEVIK.Huxley.API.ExceptionCodes.OverPrecisedFigure, ex);
                    }
                    // The changing event precedes the store, as in every setter, so the original
                    // Period1 is captured first.
                    this.SendPropertyChanging();
                    this._Period1 = value;
                    this.SendPropertyChanged("Period1");
                }
            }
        }

        /// <summary>
        /// Period2 follows the Period1 pattern with its own storage field.
        /// </summary>
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Period2", DbType="Decimal(19,3) NOT NULL", UpdateCheck=UpdateCheck.Never)]
        public decimal Period2
        {
            get
            {
                return this._Period2;
            }
            set
            {
                if ((this._Period2 != value))
                {
                    try
                    {
                        System.Data.SqlTypes.SqlDecimal.ConvertToPrecScale(new System.Data.SqlTypes.SqlDecimal(value), 19, 3);
                    }
                    catch (Exception ex)
                    {
                        throw new VALNEVIK.Huxley.API.HuxleyDataException(VALNEVIK.Huxley.API.ExceptionCodes.OverPrecisedFigure, ex);
                    }
                    this.SendPropertyChanging();
                    this._Period2 = value;
                    this.SendPropertyChanged("Period2");
                }
            }
        }

        /// <summary>
        /// Period3 follows the same pattern; its check, events and storage touch only _Period3.
        /// </summary>
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Period3", DbType="Decimal(19,3) NOT NULL", UpdateCheck=UpdateCheck.Never)]
        public decimal Period3
        {
            get
            {
                return this._Period3;
            }
            set
            {
                if ((this._Period3 != value))
                {
                    try
                    {
                        System.Data.SqlTypes.SqlDecimal.ConvertToPrecScale(new System.Data.SqlTypes.SqlDecimal(value), 19, 3);
                    }
                    catch (Exception ex)
                    {
                        throw new VALNEVIK.Huxley.API.HuxleyDataException(VALNEVIK.Huxley.API.ExceptionCodes.OverPrecisedFigure, ex);
                    }
                    this.SendPropertyChanging();
                    this._Period3 = value;
                    this.SendPropertyChanged("Period3");
                }
            }
        }

        /// <summary>
        /// Period4 follows the same pattern. A failed check on it leaves the other period columns
        /// as they were, because each setter validates only its own value.
        /// </summary>
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Period4", DbType="Decimal(19,3) NOT NULL", UpdateCheck=UpdateCheck.Never)]
        public decimal Period4
        {
            get
            {
                return this._Period4;
            }
            set
            {
                if ((this._Period4 != value))
                {
                    try
                    {
                        System.Data.SqlTypes.SqlDecimal.ConvertToPrecScale(new System.Data.SqlTypes.SqlDecimal(value), 19, 3);
                    }
                    catch (Exception ex)
                    {
                        throw new VALNEVIK.Huxley.API.HuxleyDataException(VALNEVIK.Huxley.API.ExceptionCodes.OverPrecisedFigure, ex);
                    }
                    this.SendPropertyChanging();
                    this._Period4 = value;
                    this.SendPropertyChanged("Period4");
                }
            }
        }

        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Period5", DbType="Decimal(19,3) NOT NULL", UpdateCheck=UpdateCheck.Never)]
        public decimal Period5
        {
            get
            {
                return this._Period5;
            }
            set
            {
                if ((this._Period5 != value))
                {
                    try
                    {
                        System.Data.SqlTypes.SqlDecimal.ConvertToPrecScale(new System.Data.SqlTypes.SqlDecimal(value), 19, 3);
                    }
                    catch (Exception ex)
                    {
                        throw new VALNEVIK.Huxley.API.HuxleyDataException(VALNEVIK.Huxley.API.ExceptionCodes.OverPrecisedFigure, ex);
                    }
                    this.SendPropertyChanging();
                    this._Period5 = value;
                    this.SendPropertyChanged("Period5");
                }
            }
        }

        /// <summary>
        /// Period6 follows the same pattern: unchanged values skip everything, and oversized values
        /// throw before any event.
        /// </summary>
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Period6", DbType="Decimal(19,3) NOT NULL", UpdateCheck=UpdateCheck.Never)]
        public decimal Period6
        {
            get
            {
                return this._Period6;
            }
            set
            {
                if ((this._Period6 != value))
                {
                    try
                    {
                        System.Data.SqlTypes.SqlDecimal.ConvertToPrecScale(new System.Data.SqlTypes.SqlDecimal(value), 19, 3);
                    }
                    catch (Exception ex)
                    {
                        throw new VALNEVIK.Huxley.API.HuxleyDataException(VALNEVIK.Huxley.API.ExceptionCodes.OverPrecisedFigure, ex);
                    }
                    this.SendPropertyChanging();
                    this._Period6 = value;
                    this.SendPropertyChanged("Period6");
                }
            }
        }

        /// <summary>
        /// Period7 follows the same pattern. The name passed to SendPropertyChanged must match the
        /// property so that bindings refresh the right member.
        /// </summary>
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Period7", DbType="Decimal(19,3) NOT NULL", UpdateCheck=UpdateCheck.Never)]
        public decimal Period7
        {
            get
            {
                return this._Period7;
            }
            set
            {
                if ((this._Period7 != value))
                {
                    try
                    {
                        // The SqlDecimal built from value is discarded after the test. Only an
                        // exception from it affects the outcome.
                        System.Data.SqlTypes.SqlDecimal.ConvertToPrecScale(new System.Data.SqlTypes.SqlDecimal(value), 19, 3);
                    }
                    catch (Exception ex)
                    {
                        throw new VALNEVIK.Huxley.API.HuxleyDataException(VALNEVIK.Huxley.API.ExceptionCodes.OverPrecisedFigure, ex);
                    }
                    this.SendPropertyChanging();
                    this._Period7 = value;
                    this.SendPropertyChanged("Period7");
                }
            }
        }

        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Period8", DbType="Decimal(19,3) NOT NULL", UpdateCheck=UpdateCheck.Never)]
        public decimal Period8
        {
            get
            {
                return this._Period8;
            }
            set
            {
                if ((this._Period8 != value))
                {
                    try
                    {
                        System.Data.SqlTypes.SqlDecimal.ConvertToPrecScale(new System.Data.SqlTypes.SqlDecimal(value), 19, 3);
                    }
                    catch (Exception ex)
                    {
                        throw new VALNEVIK.Huxley.API.HuxleyDataException(VALNEVIK.Huxley.API.ExceptionCodes.OverPrecisedFigure, ex);
                    }
                    this.SendPropertyChanging();
                    this._Period8 = value;
                    this.SendPropertyChanged("Period8");
                }
            }
        }

        /// <summary>
        /// Period9 follows the same pattern with its own storage field and notification name.
        /// </summary>
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Period9", DbType="Decimal(19,3) NOT NULL", UpdateCheck=UpdateCheck.Never)]
        public decimal Period9
        {
            get
            {
                return this._Period9;
            }
            set
            {
                if ((this._Period9 != value))
                {
                    try
                    {
                        System.Data.SqlTypes.SqlDecimal.ConvertToPrecScale(new System.Data.SqlTypes.SqlDecimal(value), 19, 3);
                    }
                    catch (Exception ex)
                    {
                        throw new VALNEVIK.Huxley.API.HuxleyDataException(VALNEVIK.Huxley.API.ExceptionCodes.OverPrecisedFigure, ex);
                    }
                    this.SendPropertyChanging();
                    this._Period9 = value;
                    this.SendPropertyChanged("Period9");
                }
            }
        }

        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Period10", DbType="Decimal(19,3) NOT NULL", UpdateCheck=UpdateCheck.Never)]
        public decimal Period10
        {
            get
            {
                return this._Period10;
            }
            set
            {
                if ((this._Period10 != value))
                {
                    try
                    {
                        System.Data.SqlTypes.SqlDecimal.ConvertToPrecScale(new System.Data.SqlTypes.SqlDecimal(value), 19, 3);
                    }
                    catch (Exception ex)
                    {
                        throw new VALNEVIK.Huxley.API.HuxleyDataException(VALNEVIK.Huxley.API.ExceptionCodes.OverPrecisedFigure, ex);
                    }
                    this.SendPropertyChanging();
                    this._Period10 = value;
                    this.SendPropertyChanged("Period10");
                }
            }
        }

        /// <summary>
        /// Period11 follows the same pattern. The try block covers only the conversion, so
        /// exceptions raised by event handlers are not wrapped.
        /// </summary>
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Period11", DbType="Decimal(19,3) NOT NULL", UpdateCheck=UpdateCheck.Never)]
        public decimal Period11
        {
            get
            {
                return this._Period11;
            }
            set
            {
                if ((this._Period11 != value))
                {
                    try
                    {
                        System.Data.SqlTypes.SqlDecimal.ConvertToPrecScale(new System.Data.SqlTypes.SqlDecimal(value), 19, 3);
                    }
                    catch (Exception ex)
                    {
                        throw new VALNEVIK.Huxley.API.HuxleyDataException(VALNEVIK.Huxley.API.ExceptionCodes.OverPrecisedFigure, ex);
                    }
                    this.SendPropertyChanging();
                    this._Period11 = value;
                    this.SendPropertyChanged("Period11");
                }
            }
        }

        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Period12", DbType="Decimal(19,3) NOT NULL", UpdateCheck=UpdateCheck.Never)]
        public decimal Period12
        {
            get
            {
                return this._Period12;
            }
            set
            {
                if ((this._Period12 != value))
                {
                    try
                    {
                        System.Data.SqlTypes.SqlDecimal.ConvertToPrecScale(new System.Data.SqlTypes.SqlDecimal(value), 19, 3);
                    }
                    catch (Exception ex)
                    {
                        throw new VALNEVIK.Huxley.API.HuxleyDataException(VALNEVIK.Huxley.API.ExceptionCodes.OverPrecisedFigure, ex);
                    }
                    this.SendPropertyChanging();
                    this._Period12 = value;
                    this.SendPropertyChanged("Period12");
                }
            }
        }

        /// <summary>
        /// Period13 closes the amount columns. The matching Qty columns follow, each validated the
        /// same way.
        /// </summary>
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Period13", DbType="Decimal(19,3) NOT NULL", UpdateCheck=UpdateCheck.Never)]
        public decimal Period13
        {
            get
            {
                return this._Period13;
            }
            set
            {
                if ((this._Period13 != value))
                {
                    try
                    {
                        // A value with more than 16 integer digits is rejected here before
                        // _Period13 changes.
                        System.Data.SqlTypes.SqlDecimal.ConvertToPrecScale(new System.Data.SqlTypes.SqlDecimal(value), 19, 3);
                    }
                    catch (Exception ex)
                    {
                        throw new VALNEVIK.Huxley.API.HuxleyDataException(VALNEVIK.Huxley.API.ExceptionCodes.OverPrecisedFigure, ex);
                    }
                    this.SendPropertyChanging();
                    this._Period13 = value;
                    this.SendPropertyChanged("Period13");
                }
            }
        }

        /// <summary>
        /// Period1Qty opens the thirteen PeriodNQty columns, which pair by number with Period1 to
        /// Period13. Each has the same column type, checks and notifications.
        /// </summary>
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Period1Qty", DbType="Decimal(19,3) NOT NULL", UpdateCheck=UpdateCheck.Never)]
        public decimal Period1Qty
        {
            get
            {
                return this._Period1Qty;
            }
            set
            {
                if ((this._Period1Qty != value))
                {
                    try
                    {
                        // The check on each quantity is the same as on the amounts. An oversized
                        // quantity raises OverPrecisedFigure and leaves _Period1Qty unchanged.
                        System.Data.SqlTypes.SqlDecimal.ConvertToPrecScale(new System.Data.SqlTypes.SqlDecimal(value), 19, 3);
                    }
                    catch (Exception ex)
                    {
                        throw new VALNEVIK.Huxley.API.HuxleyDataException(VALNEVIK.Huxley.API.ExceptionCodes.OverPrecisedFigure, ex);
                    }
                    this.SendPropertyChanging();
                    this._Period1Qty = value;
                    this.SendPropertyChanged("Period1Qty");
                }
            }
        }

        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Period2Qty", DbType="Decimal(19,3) NOT NULL", UpdateCheck=UpdateCheck.Never)]
        public decimal Period2Qty
        {
            get
            {
                return this._Period2Qty;
            }
            set
            {
                if ((this._Period2Qty != value))
                {
                    try
                    {
                        System.Data.SqlTypes.SqlDecimal.ConvertToPrecScale(new System.Data.SqlTypes.SqlDecimal(value), 19, 3);
                    }
                    catch (Exception ex)
                    {
                        throw new VALNEVIK.Huxley.API.HuxleyDataException(VALNEVIK.Huxley.API.ExceptionCodes.OverPrecisedFigure, ex);
                    }
                    this.SendPropertyChanging();
                    this._Period2Qty = value;
                    this.SendPropertyChanged("Period2Qty");
                }
            }
        }

        /// <summary>
        /// Period3Qty follows the same pattern with its own storage field.
        /// </summary>
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Period3Qty", DbType="Decimal(19,3) NOT NULL", UpdateCheck=UpdateCheck.Never)]
        public decimal Period3Qty
        {
            get
            {
                return this._Period3Qty;
            }
            set
            {
                if ((this._Period3Qty != value))
                {
                    try
                    {
                        System.Data.SqlTypes.SqlDecimal.ConvertToPrecScale(new System.Data.SqlTypes.SqlDecimal(value), 19, 3);
                    }
                    catch (Exception ex)
                    {
                        throw new VALNEVIK.Huxley.API.HuxleyDataException(VALNEVIK.Huxley.API.ExceptionCodes.OverPrecisedFigure, ex);
                    }
                    this.SendPropertyChanging();
                    this._Period3Qty = value;
                    this.SendPropertyChanged("Period3Qty");
                }
            }
        }

        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Period4Qty", DbType="Decimal(19,3) NOT NULL", UpdateCheck=UpdateCheck.Never)]
        public decimal Period4Qty
        {
            get
            {
                return this._Period4Qty;
            }
            set
            {
                if ((this._Period4Qty != value))
                {
                    try
                    {
                        System.Data.SqlTypes.SqlDecimal.ConvertToPrecScale(new System.Data.SqlTypes.SqlDecimal(value), 19, 3);
                    }
                    catch (Exception ex)
                    {
                        throw new VALNEVIK.Huxley.API.HuxleyDataException(VALNEVIK.Huxley.API.ExceptionCodes.OverPrecisedFigure, ex);
                    }
                    this.SendPropertyChanging();
                    this._Period4Qty = value;
                    this.SendPropertyChanged("Period4Qty");
                }
            }
        }

        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Period5Qty", DbType="Decimal(19,3) NOT NULL", UpdateCheck=UpdateCheck.Never)]
        public decimal Period5Qty
        {
            get
            {
                return this._Period5Qty;
            }
            set
            {
                if ((this._Period5Qty != value))
                {
                    try
                    {
                        System.Data.SqlTypes.SqlDecimal.ConvertToPrecScale(new System.Data.SqlTypes.SqlDecimal(value), 19, 3);
                    }
                    catch (Exception ex)
                    {
                        throw new VALNEVIK.Huxley.API.HuxleyDataException(VALNEVIK.Huxley.API.ExceptionCodes.OverPrecisedFigure, ex);
                    }
                    this.SendPropertyChanging();
                    this._Period5Qty = value;
                    this.SendPropertyChanged("Period5Qty");
                }
            }
        }

        /// <summary>
        /// Period6Qty follows the same pattern. Its events name Period6Qty, so listeners can tell
        /// quantity changes from the matching Period6 changes.
        /// </summary>
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Period6Qty", DbType="Decimal(19,3) NOT NULL", UpdateCheck=UpdateCheck.Never)]
        public decimal Period6Qty
        {
            get
            {
                return this._Period6Qty;
            }
            set
            {
                if ((this._Period6Qty != value))
                {
                    try
                    {
                        System.Data.SqlTypes.SqlDecimal.ConvertToPrecScale(new System.Data.SqlTypes.SqlDecimal(value), 19, 3);
                    }
                    catch (Exception ex)
                    {
                        throw new VALNEVIK.Huxley.API.HuxleyDataException(VALNEVIK.Huxley.API.ExceptionCodes.OverPrecisedFigure, ex);
                    }
                    this.SendPropertyChanging();
                    this._Period6Qty = value;
                    this.SendPropertyChanged("Period6Qty");
                }
            }
        }

        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Period7Qty", DbType="Decimal(19,3) NOT NULL", UpdateCheck=UpdateCheck.Never)]
        public decimal Period7Qty
        {
            get
            {
                return this._Period7Qty;
            }
            set
            {
                if ((this._Period7Qty != value))
                {
                    try
                    {
                        System.Data.SqlTypes.SqlDecimal.ConvertToPrecScale(new System.Data.SqlTypes.SqlDecimal(value), 19, 3);
                    }
                    catch (Exception ex)
                    {
                        throw new VALNEVIK.Huxley.API.HuxleyDataException(VALNEVIK.Huxley.API.ExceptionCodes.OverPrecisedFigure, ex);
                    }
                    this.SendPropertyChanging();
                    this._Period7Qty = value;
                    this.SendPropertyChanged("Period7Qty");
                }
            }
        }

        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Period8Qty", DbType="Decimal(19,3) NOT NULL", UpdateCheck=UpdateCheck.Never)]
        public decimal Period8Qty
        {
            get
            {
                return this._Period8Qty;
            }
            set
            {
                if ((this._Period8Qty != value))
                {
                    try
                    {
                        System.Data.SqlTypes.SqlDecimal.ConvertToPrecScale(new System.Data.SqlTypes.SqlDecimal(value), 19, 3);
                    }
                    catch (Exception ex)
                    {
                        throw new VALNEVIK.Huxley.API.HuxleyDataException(VALNEVIK.Huxley.API.ExceptionCodes.OverPrecisedFigure, ex);
                    }
                    this.SendPropertyChanging();
                    this._Period8Qty = value;
                    this.SendPropertyChanged("Period8Qty");
                }
            }
        }

        /// <summary>
        /// Period9Qty follows the same pattern with its own storage field.
        /// </summary>
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Period9Qty", DbType="Decimal(19,3) NOT NULL", UpdateCheck=UpdateCheck.Never)]
        public decimal Period9Qty
        {
            get
            {
                return this._Period9Qty;
            }
            set
            {
                if ((this._Period9Qty != value))
                {
                    try
                    {
                        System.Data.SqlTypes.SqlDecimal.ConvertToPrecScale(new System.Data.SqlTypes.SqlDecimal(value), 19, 3);
                    }
                    catch (Exception ex)
                    {
                        throw new VALNEVIK.Huxley.API.HuxleyDataException(VALNEVIK.Huxley.API.ExceptionCodes.OverPrecisedFigure, ex);
                    }
                    this.SendPropertyChanging();
                    this._Period9Qty = value;
                    this.SendPropertyChanged("Period9Qty");
                }
            }
        }

        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Period10Qty", DbType="Decimal(19,3) NOT NULL", UpdateCheck=UpdateCheck.Never)]
        public decimal Period10Qty
        {
            get
            {
                return this._Period10Qty;
            }
            set
            {
                if ((this._Period10Qty != value))
                {
                    try
                    {
                        System.Data.SqlTypes.SqlDecimal.ConvertToPrecScale(new System.Data.SqlTypes.SqlDecimal(value), 19, 3);
                    }
                    catch (Exception ex)
                    {
                        throw new VALNEVIK.Huxley.API.HuxleyDataException(VALNEVIK.Huxley.API.ExceptionCodes.OverPrecisedFigure, ex);
                    }
                    this.SendPropertyChanging();
                    this._Period10Qty = value;
                    this.SendPropertyChanged("Period10Qty");
                }
            }
        }

        /// <summary>
        /// Period11Qty follows the same pattern: an equal value returns early, and an oversized one
        /// throws before any event.
        /// </summary>
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Period11Qty", DbType="Decimal(19,3) NOT NULL", UpdateCheck=UpdateCheck.Never)]
        public decimal Period11Qty
        {
            get
            {
                return this._Period11Qty;
            }
            set
            {
                if ((this._Period11Qty != value))
                {
                    try
                    {
                        System.Data.SqlTypes.SqlDecimal.ConvertToPrecScale(new System.Data.SqlTypes.SqlDecimal(value), 19, 3);
                    }
                    catch (Exception ex)
                    {
                        throw new VALNEVIK.Huxley.API.HuxleyDataException(VALNEVIK.Huxley.API.ExceptionCodes.OverPrecisedFigure, ex);
                    }
                    this.SendPropertyChanging();
                    this._Period11Qty = value;
                    this.SendPropertyChanged("Period11Qty");
                }
            }
        }

        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Period12Qty", DbType="Decimal(19,3) NOT NULL", UpdateCheck=UpdateCheck.Never)]
        public decimal Period12Qty
        {
            get
            {
                return this._Period12Qty;
            }
            set
            {
                if ((this._Period12Qty != value))
                {
                    try
                    {
                        System.Data.SqlTypes.SqlDecimal.ConvertToPrecScale(new System.Data.SqlTypes.SqlDecimal(value), 19, 3);
                    }
                    catch (Exception ex)
                    {
                        throw new VALNEVIK.Huxley.API.HuxleyDataException(VALNEVIK.Huxley.API.ExceptionCodes.OverPrecisedFigure, ex);
                    }
                    this.SendPropertyChanging();
                    this._Period12Qty = value;
                    this.SendPropertyChanged("Period12Qty");
                }
            }
        }

        /// <summary>
        /// Period13Qty is the last column mapping. It follows the same pattern, and its check is
        /// below.
        /// </summary>
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Period13Qty", DbType="Decimal(19,3) NOT NULL", UpdateCheck=UpdateCheck.Never)]
        public decimal Period13Qty
        {
            get
            {
                return this._Period13Qty;
            }
            set
            {
                if ((this._Period13Qty != value))
                {
                    try
                    {
                        // As in every decimal setter, only the integer part's length decides the
                        // outcome here.
                        System.Data.SqlTypes.SqlDecimal.ConvertToPrecScale(new System.Data.SqlTypes.SqlDecimal(value), 19, 3);
                    }
                    catch (Exception ex)
                    {
                        throw new VALNEVIK.Huxley.API.HuxleyDataException(VALNEVIK.Huxley.API.ExceptionCodes.OverPrecisedFigure, ex);
                    }
                    this.SendPropertyChanging();
                    this._Period13Qty = value;
                    this.SendPropertyChanged("Period13Qty");
                }
            }
        }

        /// <summary>
        /// The association joins ItemId here to RecordID on PItem. IsForeignKey marks this side as
        /// holding the key, so the reference in _Item and the key in _ItemId must be kept in step.
        /// The setter below does that, and the ItemId setter guards it.
        /// </summary>
        [global::System.Data.Linq.Mapping.AssociationAttribute(Name="FK_ItemActivity_Item", Storage="_Item", ThisKey="ItemId", OtherKey="RecordID", IsForeignKey=true)]
        public PItem Item
        {
            get
            {
                // Reading Entity can trigger a deferred load when the context has attached a
                // source. After that, HasLoadedOrAssignedValue is true and ItemId can no longer be
                // changed directly.
                return this._Item.Entity;
            }
            set
            {
                PItem previousValue = this._Item.Entity;
                // The body also runs when the reference has never been loaded or assigned, even if
                // the new value equals the current null. Assigning null to a fresh activity
                // therefore still marks the reference as assigned and clears the key.
                if (((previousValue != value) 
                            || (this._Item.HasLoadedOrAssignedValue == false)))
                {
                    // The changing event fires before anything is altered, so change tracking sees
                    // the old item and key.
                    this.SendPropertyChanging();
                    // The reference is cleared before Remove. If removal from the old item's
                    // collection calls back into this setter with null, that call finds no
                    // difference from an assigned null and returns without repeating the work.
                    if ((previousValue != null))
                    {
                        this._Item.Entity = null;
                        previousValue.ItemActivity.Remove(this);
                    }
                    // The new item is stored before Add, so a callback during Add that reads Item
                    // already sees the new value.
                    this._Item.Entity = value;
                    if ((value != null))
                    {
                        // Adding keeps the new item's ItemActivity collection consistent with this
                        // reference.
                        value.ItemActivity.Add(this);
                        // The key is copied into the field rather than through ItemId, because
                        // that setter would throw now that _Item holds an assigned value. The copy
                        // is the item's RecordID at the moment of assignment.
                        this._ItemId = value.RecordID;
                    }
                    else
                    {
                        // Clearing the item also zeroes the key. For example, an activity with
                        // ItemId 7 whose Item is set to null ends with ItemId 0.
                        this._ItemId = default(int);
                    }
                    // Only the name Item is reported, even though _ItemId may also have changed.
                    // Listeners that need the key must react to Item.
                    this.SendPropertyChanged("Item");
                }
            }
        }
        
        /// <summary>
        /// NonSerialized applies to the event's backing field, so subscribers such as a DataContext
        /// or UI handlers are not serialized with the entity. A deserialized copy starts with no
        /// subscribers.
        /// </summary>
        [field: NonSerialized]
        public event PropertyChangingEventHandler PropertyChanging;
        
        /// <summary>
        /// The changed event is excluded from serialization in the same way.
        /// </summary>
        [field: NonSerialized]
        public event PropertyChangedEventHandler PropertyChanged;
        
        /// <summary>
        /// Each setter calls this after its checks and before storing. Because it is virtual, a
        /// subclass can add its own step; with no subscribers it does nothing.
        /// </summary>
        protected virtual void SendPropertyChanging()
        {
            if ((this.PropertyChanging != null))
            {
                // The shared empty-name args are always sent, never the name of the property about
                // to change.
                this.PropertyChanging(this, emptyChangingEventArgs);
            }
        }
        
        /// <summary>
        /// Each setter calls this after storing, with the property's name. Handlers therefore read
        /// the new value when they query the entity.
        /// </summary>
        protected virtual void SendPropertyChanged(String propertyName)
        {
            if ((this.PropertyChanged != null))
            {
                // A new args object is allocated for each notification, carrying the name exactly
                // as the setter passed it.
                this.PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
            }
        }
    }
}
