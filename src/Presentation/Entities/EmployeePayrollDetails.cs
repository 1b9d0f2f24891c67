/*
 * Maps each line of an employee's payroll details to its database row through LINQ to SQL, with
 * one class per kind of payroll category. Each class ties the line to its category through a
 * PayrollCategoryId key column and an EntityRef that holds the category object. In all classes but
 * PEmployeePayrollDetailsLine, assigning the typed category property moves the line from the old
 * category's back-reference collection to the new one and copies the new category's RecordID into
 * PayrollCategoryId, so key and reference stay in step. Once a category reference has been loaded
 * or assigned, setting PayrollCategoryId directly throws, so from then on the key changes only
 * through the category property. The two classes that carry Hours check that a new value fits the
 * Decimal(19,6) column before storing it. Every setter does nothing when the value is unchanged;
 * otherwise it places the write between SendPropertyChanging and SendPropertyChanged.
 */
using System;
using System.Collections.Generic;
using System.Data.Linq;
using System.Data.Linq.Mapping;
using VALNEVIK.Huxley.API;

namespace VALNEVIK.Huxley.Presentation.Entities
{
    /// <summary>
    /// A line that holds an Hours amount and a link to a PWagesPayrollCategory, on top of the
    /// members it inherits from PEmployeePayrollDetailsSettableFinancialLine.
    /// </summary>
    [Serializable]
    public class PEmployeePayrollDetailsHourlyWagesLine : PEmployeePayrollDetailsSettableFinancialLine
    {
        /// <summary>
        /// Rows read from the database are written into this field directly through the Storage
        /// mapping, so they skip the setter's range check; only values assigned in code pass
        /// through that check.
        /// </summary>
        private decimal _Hours;

        /// <summary>
        /// Holds the RecordID of the linked wages category; 0 stands for no category, as set when
        /// WagesPayrollCategory is assigned null.
        /// </summary>
        private int _PayrollCategoryId;

        /// <summary>
        /// Its HasLoadedOrAssignedValue flag decides whether PayrollCategoryId may still be written
        /// directly.
        /// </summary>
        private EntityRef<PWagesPayrollCategory> _WagesPayrollCategory;

        /// <summary>
        /// Starts with an empty reference that has nothing loaded or assigned, so the raw key stays
        /// writable until the category is loaded or assigned.
        /// </summary>
        public PEmployeePayrollDetailsHourlyWagesLine()
        {
            _WagesPayrollCategory = default(EntityRef<PWagesPayrollCategory>);
        }

        /// <summary>
        /// Decimal(19,6) allows 19 digits in all, 6 of them after the point, which leaves 13 before
        /// it.
        /// </summary>
        [Column(Storage = "_Hours", DbType = "Decimal(19,6)")]
        public decimal Hours
        {
            get
            {
                return this._Hours;
            }
            set
            {
                // An equal value skips both the range check and the notifications.
                if (this._Hours != value)
                {
                    try
                    {
                        // The conversion serves only as a test: its result is thrown away and the
                        // original value is stored. For example, 1234567890123.5 has 13 integer
                        // digits and fits, while 12345678901234 needs 14 integer digits plus 6
                        // decimals, 20 in all, so the conversion throws.
                        System.Data.SqlTypes.SqlDecimal.ConvertToPrecScale(new System.Data.SqlTypes.SqlDecimal(value), 19, 6);
                    }
                    catch (Exception e)
                    {
                        // Any conversion failure becomes a HuxleyDataException with
                        // InvalidSplitHours and keeps the original as its inner exception; the
                        // field and the notifications are left untouched.
                        throw new HuxleyDataException(ExceptionCodes.InvalidSplitHours, e);
                    }
                    // SendPropertyChanging runs while _Hours still holds the old value, and
                    // SendPropertyChanged runs after the write; every setter in this file keeps
                    // that order.
                    this.SendPropertyChanging();
                    this._Hours = value;
                    this.SendPropertyChanged("Hours");
                }
            }
        }

        [Column(Storage = "_PayrollCategoryId", DbType = "Int NOT NULL")]
        public int PayrollCategoryId
        {
            get
            {
                return this._PayrollCategoryId;
            }
            set
            {
                // Writing the same key again passes through quietly, even after the reference is
                // set, because the guard below is reached only for a different value.
                if (this._PayrollCategoryId != value)
                {
                    // After the category has been loaded or assigned, a different raw key would
                    // contradict it, so the setter refuses it; change WagesPayrollCategory
                    // instead.
                    if (this._WagesPayrollCategory.HasLoadedOrAssignedValue)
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
        /// Joins PayrollCategoryId to the category's RecordID and marks this side as the holder of
        /// the foreign key. Every class here repeats the same association name and key column, each
        /// with its own category type.
        /// </summary>
        [Association(Name = "FK_EmployeePayrollDetailsLine_PayrollCategory", Storage = "_WagesPayrollCategory", ThisKey = "PayrollCategoryId", OtherKey = "RecordID", IsForeignKey = true)]
        public PWagesPayrollCategory WagesPayrollCategory
        {
            get
            {
                return this._WagesPayrollCategory.Entity;
            }
            set
            {
                // The old category is captured first because the reference is cleared before that
                // category's collection is updated.
                PWagesPayrollCategory previousValue = this._WagesPayrollCategory.Entity;
                // The block also runs when the value is unchanged but nothing is loaded or
                // assigned yet. For example, assigning null to a new line passes here, marks the
                // reference as assigned and sets the key to 0; after that, a different
                // PayrollCategoryId throws.
                if (((previousValue != value)
                     || (this._WagesPayrollCategory.HasLoadedOrAssignedValue == false)))
                {
                    this.SendPropertyChanging();
                    if ((previousValue != null))
                    {
                        // The reference is cleared before Remove, so the line no longer points at
                        // the old category while that category's collection drops it.
                        this._WagesPayrollCategory.Entity = null;
                        previousValue.EmployeePayrollDetailsHourlyWagesLine.Remove(this);
                    }
                    this._WagesPayrollCategory.Entity = value;
                    if ((value != null))
                    {
                        // Adding the line to the new category's collection keeps both sides in
                        // agreement. The key is then copied into the field directly, because the
                        // PayrollCategoryId setter would throw now that the reference is assigned.
                        value.EmployeePayrollDetailsHourlyWagesLine.Add(this);
                        this._PayrollCategoryId = value.RecordID;
                    }
                    else
                    {
                        // With no category, the key falls back to 0, since the int column is NOT
                        // NULL and cannot hold null.
                        this._PayrollCategoryId = default(int);
                    }
                    // The notice names only WagesPayrollCategory; the key written above gets no
                    // notice of its own.
                    this.SendPropertyChanged("WagesPayrollCategory");
                }
            }
        }
    }
    /// <summary>
    /// Links a line to a general PPayrollCategory. Unlike the other classes here, its category
    /// setter neither moves the line between category collections nor updates PayrollCategoryId.
    /// </summary>
    [Serializable]
    public class PEmployeePayrollDetailsLine : PEmployeePayrollDetailsSettableFinancialLine
    {
        /// <summary>
        /// Set only through its own setter or through the Storage mapping when a row is loaded;
        /// assigning PayrollCategory does not write it.
        /// </summary>
        private int _PayrollCategoryId;

        private EntityRef<PPayrollCategory> _PayrollCategory;

        /// <summary>
        /// An empty reference leaves PayrollCategoryId writable until a category is loaded or
        /// assigned.
        /// </summary>
        public PEmployeePayrollDetailsLine()
        {
            _PayrollCategory = default(EntityRef<PPayrollCategory>);
        }

        [Column(Storage = "_PayrollCategoryId", DbType = "Int NOT NULL")]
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
                    // Once the reference is loaded or assigned, a different key is refused, so a
                    // key that was never set before assigning PayrollCategory can no longer be
                    // changed here.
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
        /// Uses the same association name and key mapping as the sibling classes, but with
        /// PPayrollCategory as the target type.
        /// </summary>
        [Association(Name = "FK_EmployeePayrollDetailsLine_PayrollCategory", Storage = "_PayrollCategory", ThisKey = "PayrollCategoryId", OtherKey = "RecordID", IsForeignKey = true)]
        public PPayrollCategory PayrollCategory
        {
            get
            {
                return this._PayrollCategory.Entity;
            }
            set
            {
                // The setter acts only when the reference differs. On a new line, assigning null
                // therefore does nothing: the reference stays unassigned and the key stays
                // writable.
                if ((this._PayrollCategory.Entity != value))
                {
                    this.SendPropertyChanging();
                    // Only the EntityRef changes; PayrollCategoryId and any collection on the old
                    // or new category stay as they were.
                    this._PayrollCategory.Entity = value;
                    this.SendPropertyChanged("PayrollCategory");
                }
            }
        }
    }

    /// <summary>
    /// Links a line to a PSuperannuationDeductionAfterTaxPayrollCategory and derives from
    /// PEmployeePayrollDetailsFinancialLine, not from the settable base used by the user-defined
    /// variant further down.
    /// </summary>
    [Serializable]
    public class PEmployeePayrollDetailsSuperannuationDeductionAfterTaxLine : PEmployeePayrollDetailsFinancialLine
    {
        /// <summary>
        /// Kept equal to the linked category's RecordID whenever the category property is assigned,
        /// and reset to 0 when that property is set to null.
        /// </summary>
        private int _PayrollCategoryId;

        private EntityRef<PSuperannuationDeductionAfterTaxPayrollCategory> _SuperannuationDeductionAfterTaxPayrollCategory;

        /// <summary>
        /// The default reference counts as neither loaded nor assigned, which the key guard and the
        /// category setter both test.
        /// </summary>
        public PEmployeePayrollDetailsSuperannuationDeductionAfterTaxLine()
        {
            _SuperannuationDeductionAfterTaxPayrollCategory = default(EntityRef<PSuperannuationDeductionAfterTaxPayrollCategory>);
        }

        [Column(Storage = "_PayrollCategoryId", DbType = "Int NOT NULL")]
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
                    // The key is writable only while the reference is neither loaded nor assigned;
                    // afterwards, the category property is the way to relink the line.
                    if (this._SuperannuationDeductionAfterTaxPayrollCategory.HasLoadedOrAssignedValue)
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
        /// Maps the same key column and association name as the other classes in this file.
        /// </summary>
        [Association(Name = "FK_EmployeePayrollDetailsLine_PayrollCategory", Storage = "_SuperannuationDeductionAfterTaxPayrollCategory", ThisKey = "PayrollCategoryId", OtherKey = "RecordID", IsForeignKey = true)]
        public PSuperannuationDeductionAfterTaxPayrollCategory SuperannuationDeductionAfterTaxPayrollCategory
        {
            get
            {
                return this._SuperannuationDeductionAfterTaxPayrollCategory.Entity;
            }
            set
            {
                PSuperannuationDeductionAfterTaxPayrollCategory previousValue = this._SuperannuationDeductionAfterTaxPayrollCategory.Entity;
                // The second condition lets a first assignment of the same value through, so the
                // reference becomes assigned and the key is written even when nothing visible
                // changes.
                if (((previousValue != value)
                     || (this._SuperannuationDeductionAfterTaxPayrollCategory.HasLoadedOrAssignedValue == false)))
                {
                    this.SendPropertyChanging();
                    if ((previousValue != null))
                    {
                        // Clearing the reference before Remove means that, while the old
                        // category's collection changes, this line already points at nothing.
                        this._SuperannuationDeductionAfterTaxPayrollCategory.Entity = null;
                        previousValue.EmployeePayrollDetailsSuperannuationDeductionAfterTaxLine.Remove(this);
                    }
                    this._SuperannuationDeductionAfterTaxPayrollCategory.Entity = value;
                    if ((value != null))
                    {
                        // The back-reference collection on the category is named after this class,
                        // so a line is listed only under the matching line type. The RecordID copy
                        // goes to the field because the key setter would now throw.
                        value.EmployeePayrollDetailsSuperannuationDeductionAfterTaxLine.Add(this);
                        this._PayrollCategoryId = value.RecordID;
                    }
                    else
                    {
                        // Setting the category to null leaves the key at 0.
                        this._PayrollCategoryId = default(int);
                    }
                    this.SendPropertyChanged("SuperannuationDeductionAfterTaxPayrollCategory");
                }
            }
        }
    }

    /// <summary>
    /// Same structure as the after-tax class above, for
    /// PSuperannuationDeductionBeforeTaxPayrollCategory, also on
    /// PEmployeePayrollDetailsFinancialLine.
    /// </summary>
    [Serializable]
    public class PEmployeePayrollDetailsSuperannuationDeductionBeforeTaxLine : PEmployeePayrollDetailsFinancialLine
    {
        private int _PayrollCategoryId;

        private EntityRef<PSuperannuationDeductionBeforeTaxPayrollCategory> _SuperannuationDeductionBeforeTaxPayrollCategory;

        /// <summary>
        /// With nothing loaded or assigned, a new line can take a raw PayrollCategoryId before any
        /// category object is attached.
        /// </summary>
        public PEmployeePayrollDetailsSuperannuationDeductionBeforeTaxLine()
        {
            _SuperannuationDeductionBeforeTaxPayrollCategory = default(EntityRef<PSuperannuationDeductionBeforeTaxPayrollCategory>);
        }

        [Column(Storage = "_PayrollCategoryId", DbType = "Int NOT NULL")]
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
                    // A key that differs from the stored one is rejected once the category
                    // reference is set, because the two would then disagree.
                    if (this._SuperannuationDeductionBeforeTaxPayrollCategory.HasLoadedOrAssignedValue)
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
        /// ThisKey and OtherKey pair PayrollCategoryId with the category's RecordID; IsForeignKey
        /// puts the key on this side.
        /// </summary>
        [Association(Name = "FK_EmployeePayrollDetailsLine_PayrollCategory", Storage = "_SuperannuationDeductionBeforeTaxPayrollCategory", ThisKey = "PayrollCategoryId", OtherKey = "RecordID", IsForeignKey = true)]
        public PSuperannuationDeductionBeforeTaxPayrollCategory SuperannuationDeductionBeforeTaxPayrollCategory
        {
            get
            {
                return this._SuperannuationDeductionBeforeTaxPayrollCategory.Entity;
            }
            set
            {
                PSuperannuationDeductionBeforeTaxPayrollCategory previousValue = this._SuperannuationDeductionBeforeTaxPayrollCategory.Entity;
                // Runs on a real change, or on the first assignment to an untouched reference,
                // which may be the same null it already reads as.
                if (((previousValue != value)
                     || (this._SuperannuationDeductionBeforeTaxPayrollCategory.HasLoadedOrAssignedValue == false)))
                {
                    this.SendPropertyChanging();
                    if ((previousValue != null))
                    {
                        // The old link is dropped first, and only then is the line removed from
                        // the old category's
                        // EmployeePayrollDetailsSuperannuationDeductionBeforeTaxLine collection.
                        this._SuperannuationDeductionBeforeTaxPayrollCategory.Entity = null;
                        previousValue.EmployeePayrollDetailsSuperannuationDeductionBeforeTaxLine.Remove(this);
                    }
                    this._SuperannuationDeductionBeforeTaxPayrollCategory.Entity = value;
                    if ((value != null))
                    {
                        // The new category records the line before the key is copied. For example,
                        // a category with RecordID 7 leaves _PayrollCategoryId at 7.
                        value.EmployeePayrollDetailsSuperannuationDeductionBeforeTaxLine.Add(this);
                        this._PayrollCategoryId = value.RecordID;
                    }
                    else
                    {
                        // Reset to 0, the int default, when the category is cleared.
                        this._PayrollCategoryId = default(int);
                    }
                    this.SendPropertyChanged("SuperannuationDeductionBeforeTaxPayrollCategory");
                }
            }
        }
    }

    /// <summary>
    /// Links a line to a PSuperannuationExpensePayrollCategory, built on
    /// PEmployeePayrollDetailsFinancialLine.
    /// </summary>
    [Serializable]
    public class PEmployeePayrollDetailsSuperannuationExpenseLine : PEmployeePayrollDetailsFinancialLine
    {
        private int _PayrollCategoryId;

        /// <summary>
        /// Once this reference is loaded or assigned, PayrollCategoryId is locked to changes made
        /// through SuperannuationExpensePayrollCategory.
        /// </summary>
        private EntityRef<PSuperannuationExpensePayrollCategory> _SuperannuationExpensePayrollCategory;

        public PEmployeePayrollDetailsSuperannuationExpenseLine()
        {
            _SuperannuationExpensePayrollCategory = default(EntityRef<PSuperannuationExpensePayrollCategory>);
        }

        [Column(Storage = "_PayrollCategoryId", DbType = "Int NOT NULL")]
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
                    // Guards against a raw key that would point somewhere other than the category
                    // object already held.
                    if (this._SuperannuationExpensePayrollCategory.HasLoadedOrAssignedValue)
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
        /// Shares the association name and key column with every sibling class; only the target
        /// type differs.
        /// </summary>
        [Association(Name = "FK_EmployeePayrollDetailsLine_PayrollCategory", Storage = "_SuperannuationExpensePayrollCategory", ThisKey = "PayrollCategoryId", OtherKey = "RecordID", IsForeignKey = true)]
        public PSuperannuationExpensePayrollCategory SuperannuationExpensePayrollCategory
        {
            get
            {
                return this._SuperannuationExpensePayrollCategory.Entity;
            }
            set
            {
                PSuperannuationExpensePayrollCategory previousValue = this._SuperannuationExpensePayrollCategory.Entity;
                // A new line whose reference is still untouched passes even when value equals the
                // null it reads.
                if (((previousValue != value)
                     || (this._SuperannuationExpensePayrollCategory.HasLoadedOrAssignedValue == false)))
                {
                    this.SendPropertyChanging();
                    if ((previousValue != null))
                    {
                        // The line stops pointing at the previous category before that category's
                        // collection gives it up.
                        this._SuperannuationExpensePayrollCategory.Entity = null;
                        previousValue.EmployeePayrollDetailsSuperannuationExpenseLine.Remove(this);
                    }
                    this._SuperannuationExpensePayrollCategory.Entity = value;
                    if ((value != null))
                    {
                        // The line is added to the new category's collection, and the key is then
                        // taken from that category's RecordID.
                        value.EmployeePayrollDetailsSuperannuationExpenseLine.Add(this);
                        this._PayrollCategoryId = value.RecordID;
                    }
                    else
                    {
                        // With no category, the key becomes 0.
                        this._PayrollCategoryId = default(int);
                    }
                    this.SendPropertyChanged("SuperannuationExpensePayrollCategory");
                }
            }
        }
    }

    /// <summary>
    /// Links a line to a PTaxPayrollCategory, built on PEmployeePayrollDetailsFinancialLine.
    /// </summary>
    [Serializable]
    public class PEmployeePayrollDetailsTaxLine : PEmployeePayrollDetailsFinancialLine
    {
        private int _PayrollCategoryId;

        private EntityRef<PTaxPayrollCategory> _TaxPayrollCategory;

        /// <summary>
        /// The empty reference means TaxPayrollCategory reads as null until one is loaded or
        /// assigned.
        /// </summary>
        public PEmployeePayrollDetailsTaxLine()
        {
            _TaxPayrollCategory = default(EntityRef<PTaxPayrollCategory>);
        }

        [Column(Storage = "_PayrollCategoryId", DbType = "Int NOT NULL")]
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
                    // Refuses a changed raw key once TaxPayrollCategory is loaded or assigned, so
                    // the key cannot drift from the object.
                    if (this._TaxPayrollCategory.HasLoadedOrAssignedValue)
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
        /// The key column and association name are the same as in the other classes; the target
        /// here is PTaxPayrollCategory.
        /// </summary>
        [Association(Name = "FK_EmployeePayrollDetailsLine_PayrollCategory", Storage = "_TaxPayrollCategory", ThisKey = "PayrollCategoryId", OtherKey = "RecordID", IsForeignKey = true)]
        public PTaxPayrollCategory TaxPayrollCategory
        {
            get
            {
                return this._TaxPayrollCategory.Entity;
            }
            set
            {
                PTaxPayrollCategory previousValue = this._TaxPayrollCategory.Entity;
                // The block is entered on a different category, or on the first assignment when
                // nothing is loaded or assigned yet.
                if (((previousValue != value)
                      || (this._TaxPayrollCategory.HasLoadedOrAssignedValue == false)))
                {
                    this.SendPropertyChanging();
                    if ((previousValue != null))
                    {
                        // Clearing comes first, so the old category's
                        // EmployeePayrollDetailsTaxLine.Remove runs with this line already
                        // detached on its own side.
                        this._TaxPayrollCategory.Entity = null;
                        previousValue.EmployeePayrollDetailsTaxLine.Remove(this);
                    }
                    this._TaxPayrollCategory.Entity = value;
                    if ((value != null))
                    {
                        // The new tax category lists the line, and the key is copied straight into
                        // the field, past the guarded setter.
                        value.EmployeePayrollDetailsTaxLine.Add(this);
                        this._PayrollCategoryId = value.RecordID;
                    }
                    else
                    {
                        // Clearing the tax category sets the key to 0.
                        this._PayrollCategoryId = default(int);
                    }
                    this.SendPropertyChanged("TaxPayrollCategory");
                }
            }
        }
    }

    /// <summary>
    /// Links a line to a PDeductionPayrollCategory and inherits from
    /// PEmployeePayrollDetailsSettableFinancialLine.
    /// </summary>
    [Serializable]
    public class PEmployeePayrollDetailsUserDefinedDeductionLine : PEmployeePayrollDetailsSettableFinancialLine
    {
        private int _PayrollCategoryId;

        /// <summary>
        /// Its loaded-or-assigned state is what the PayrollCategoryId guard tests.
        /// </summary>
        private EntityRef<PDeductionPayrollCategory> _DeductionPayrollCategory;

        public PEmployeePayrollDetailsUserDefinedDeductionLine()
        {
            _DeductionPayrollCategory = default(EntityRef<PDeductionPayrollCategory>);
        }

        [Column(Storage = "_PayrollCategoryId", DbType = "Int NOT NULL")]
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
                    // After DeductionPayrollCategory is loaded or assigned, a different key throws
                    // ForeignKeyReferenceAlreadyHasValueException.
                    if (this._DeductionPayrollCategory.HasLoadedOrAssignedValue)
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
        /// Joins PayrollCategoryId to RecordID of a PDeductionPayrollCategory under the shared
        /// association name.
        /// </summary>
        [Association(Name = "FK_EmployeePayrollDetailsLine_PayrollCategory", Storage = "_DeductionPayrollCategory", ThisKey = "PayrollCategoryId", OtherKey = "RecordID", IsForeignKey = true)]
        public PDeductionPayrollCategory DeductionPayrollCategory
        {
            get
            {
                return this._DeductionPayrollCategory.Entity;
            }
            set
            {
                PDeductionPayrollCategory previousValue = this._DeductionPayrollCategory.Entity;
                // The first assignment counts as a change even if the value is unchanged, which
                // marks the reference as assigned.
                if (((previousValue != value)
                      || (this._DeductionPayrollCategory.HasLoadedOrAssignedValue == false)))
                {
                    this.SendPropertyChanging();
                    if ((previousValue != null))
                    {
                        // Dropping the reference before Remove keeps the line from pointing at a
                        // category whose collection no longer holds it.
                        this._DeductionPayrollCategory.Entity = null;
                        previousValue.EmployeePayrollDetailsUserDefinedDeductionLine.Remove(this);
                    }
                    this._DeductionPayrollCategory.Entity = value;
                    if ((value != null))
                    {
                        // The new category gains the line in
                        // EmployeePayrollDetailsUserDefinedDeductionLine, and its RecordID becomes
                        // the key.
                        value.EmployeePayrollDetailsUserDefinedDeductionLine.Add(this);
                        this._PayrollCategoryId = value.RecordID;
                    }
                    else
                    {
                        // Assigning null leaves key 0 and an assigned, empty reference.
                        this._PayrollCategoryId = default(int);
                    }
                    this.SendPropertyChanged("DeductionPayrollCategory");
                }
            }
        }

        
    }
    /// <summary>
    /// The only class here built on PEmployeePayrollDetailsLineBase. It holds both an Hours amount
    /// and a link to a PEntitlementPayrollCategory.
    /// </summary>
    [Serializable]
    public class PEmployeePayrollDetailsUserDefinedEntitlementLine : PEmployeePayrollDetailsLineBase
    {
        /// <summary>
        /// Like the wages line's Hours, this field is written directly when rows are loaded and
        /// through the checked setter otherwise.
        /// </summary>
        private decimal _Hours;

        private int _PayrollCategoryId;

        private EntityRef<PEntitlementPayrollCategory> _EntitlementPayrollCategory;

        public PEmployeePayrollDetailsUserDefinedEntitlementLine()
        {
            _EntitlementPayrollCategory = default(EntityRef<PEntitlementPayrollCategory>);
        }

        /// <summary>
        /// Decimal(19,6) leaves room for 13 digits before the point and 6 after it.
        /// </summary>
        [Column(Storage = "_Hours", DbType = "Decimal(19,6)")]
        public decimal Hours
        {
            get
            {
                return this._Hours;
            }
            set
            {
                if ((this._Hours != value))
                {
                    try
                    {
                        // Only a range test, with the result discarded. For example,
                        // 9999999999999.5 fits, while 10000000000000 needs 20 digits and makes the
                        // conversion throw.
                        System.Data.SqlTypes.SqlDecimal.ConvertToPrecScale(new System.Data.SqlTypes.SqlDecimal(value), 19, 6);
                    }
                    catch (System.Exception e)
                    {
                        // The failure is reported with the same InvalidSplitHours code as the
                        // wages line, and the caught exception is kept inside it.
                        throw new HuxleyDataException(ExceptionCodes.InvalidSplitHours, e);
                    }
                    // Reached only after the check passes, so a rejected value never triggers a
                    // notification.
                    this.SendPropertyChanging();
                    this._Hours = value;
                    this.SendPropertyChanged("Hours");
                }
            }
        }

        [Column(Storage = "_PayrollCategoryId", DbType = "Int NOT NULL")]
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
                    // Once EntitlementPayrollCategory is loaded or assigned, the raw key is locked
                    // against different values.
                    if (this._EntitlementPayrollCategory.HasLoadedOrAssignedValue)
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
        /// Same key column and association name as every other line class; the target here is
        /// PEntitlementPayrollCategory.
        /// </summary>
        [Association(Name = "FK_EmployeePayrollDetailsLine_PayrollCategory", Storage = "_EntitlementPayrollCategory", ThisKey = "PayrollCategoryId", OtherKey = "RecordID", IsForeignKey = true)]
        public PEntitlementPayrollCategory EntitlementPayrollCategory
        {
            get
            {
                return this._EntitlementPayrollCategory.Entity;
            }
            set
            {
                PEntitlementPayrollCategory previousValue = this._EntitlementPayrollCategory.Entity;
                // Entered on a real change, or on the first assignment to a reference that has not
                // been touched yet.
                if (((previousValue != value)
                     || (this._EntitlementPayrollCategory.HasLoadedOrAssignedValue == false)))
                {
                    this.SendPropertyChanging();
                    if ((previousValue != null))
                    {
                        // The reference is cleared first, then the line leaves the old category's
                        // EmployeePayrollDetailsUserDefinedEntitlementLine collection.
                        this._EntitlementPayrollCategory.Entity = null;
                        previousValue.EmployeePayrollDetailsUserDefinedEntitlementLine.Remove(this);
                    }
                    this._EntitlementPayrollCategory.Entity = value;
                    if ((value != null))
                    {
                        // Registering on the new category and then copying RecordID keeps the
                        // collection, the reference and the key in step.
                        value.EmployeePayrollDetailsUserDefinedEntitlementLine.Add(this);
                        this._PayrollCategoryId = value.RecordID;
                    }
                    else
                    {
                        // The key returns to 0 when the entitlement category is cleared.
                        this._PayrollCategoryId = default(int);
                    }
                    this.SendPropertyChanged("EntitlementPayrollCategory");
                }
            }
        }
    }

    /// <summary>
    /// Links a line to a PSuperannuationDeductionAfterTaxPayrollCategory like the earlier after-tax
    /// class, but derives from PEmployeePayrollDetailsSettableFinancialLine and uses its own
    /// collection on the category.
    /// </summary>
    [Serializable]
    public class PEmployeePayrollDetailsUserDefinedSuperannuationDeductionAfterTaxLine : PEmployeePayrollDetailsSettableFinancialLine
    {
        private int _PayrollCategoryId;

        /// <summary>
        /// This reference targets the same category type as the non-user-defined after-tax line;
        /// the two are kept apart by the collection each one joins.
        /// </summary>
        private EntityRef<PSuperannuationDeductionAfterTaxPayrollCategory> _SuperannuationDeductionAfterTaxPayrollCategory;

        public PEmployeePayrollDetailsUserDefinedSuperannuationDeductionAfterTaxLine()
        {
            _SuperannuationDeductionAfterTaxPayrollCategory = default(EntityRef<PSuperannuationDeductionAfterTaxPayrollCategory>);
        }

        [Column(Storage = "_PayrollCategoryId", DbType = "Int NOT NULL")]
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
                    // A different key is refused once the category reference is loaded or
                    // assigned.
                    if (this._SuperannuationDeductionAfterTaxPayrollCategory.HasLoadedOrAssignedValue)
                    {
                        throw new System.Data.Linq.ForeignKeyReferenceAlreadyHasValueException();
                    }
                    this.SendPropertyChanging();
                    this._PayrollCategoryId = value;
                    this.SendPropertyChanged("PayrollCategoryId");
                }
            }
        }

        [Association(Name = "FK_EmployeePayrollDetailsLine_PayrollCategory", Storage = "_SuperannuationDeductionAfterTaxPayrollCategory", ThisKey = "PayrollCategoryId", OtherKey = "RecordID", IsForeignKey = true)]
        public PSuperannuationDeductionAfterTaxPayrollCategory SuperannuationDeductionAfterTaxPayrollCategory
        {
            get
            {
                return this._SuperannuationDeductionAfterTaxPayrollCategory.Entity;
            }
            set
            {
                PSuperannuationDeductionAfterTaxPayrollCategory previousValue = this._SuperannuationDeductionAfterTaxPayrollCategory.Entity;
                // Passes on a changed category, or on the first assignment when nothing is loaded
                // or assigned yet.
                if (((previousValue != value)
                     || (this._SuperannuationDeductionAfterTaxPayrollCategory.HasLoadedOrAssignedValue == false)))
                {
                    this.SendPropertyChanging();
                    if ((previousValue != null))
                    {
                        this._SuperannuationDeductionAfterTaxPayrollCategory.Entity = null;
                        // The line leaves the old category's user-defined after-tax collection,
                        // not the collection that the other after-tax class uses.
                        previousValue.EmployeePayrollDetailsUserDefinedSuperannuationDeductionAfterTaxLine.Remove(this);
                    }
                    this._SuperannuationDeductionAfterTaxPayrollCategory.Entity = value;
                    if ((value != null))
                    {
                        // The line joins the new category's user-defined collection, and the key
                        // is set from RecordID without the guarded setter.
                        value.EmployeePayrollDetailsUserDefinedSuperannuationDeductionAfterTaxLine.Add(this);
                        this._PayrollCategoryId = value.RecordID;
                    }
                    else
                    {
                        // Clearing the category leaves the key at 0.
                        this._PayrollCategoryId = default(int);
                    }
                    this.SendPropertyChanged("SuperannuationDeductionAfterTaxPayrollCategory");
                }
            }
        }
    }

    /// <summary>
    /// The user-defined counterpart of the before-tax superannuation deduction line, built on the
    /// settable financial base.
    /// </summary>
    [Serializable]
    public class PEmployeePayrollDetailsUserDefinedSuperannuationDeductionBeforeTaxLine : PEmployeePayrollDetailsSettableFinancialLine
    {
        private int _PayrollCategoryId;

        /// <summary>
        /// Points at the same category type as the before-tax class above; the two are told apart
        /// by their category-side collections.
        /// </summary>
        private EntityRef<PSuperannuationDeductionBeforeTaxPayrollCategory> _SuperannuationDeductionBeforeTaxPayrollCategory;

        public PEmployeePayrollDetailsUserDefinedSuperannuationDeductionBeforeTaxLine()
        {
            _SuperannuationDeductionBeforeTaxPayrollCategory = default(EntityRef<PSuperannuationDeductionBeforeTaxPayrollCategory>);
        }

        [Column(Storage = "_PayrollCategoryId", DbType = "Int NOT NULL")]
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
                    // The key is frozen for different values once the reference is loaded or
                    // assigned.
                    if (this._SuperannuationDeductionBeforeTaxPayrollCategory.HasLoadedOrAssignedValue)
                    {
                        throw new System.Data.Linq.ForeignKeyReferenceAlreadyHasValueException();
                    }
                    this.SendPropertyChanging();
                    this._PayrollCategoryId = value;
                    this.SendPropertyChanged("PayrollCategoryId");
                }
            }
        }

        [Association(Name = "FK_EmployeePayrollDetailsLine_PayrollCategory", Storage = "_SuperannuationDeductionBeforeTaxPayrollCategory", ThisKey = "PayrollCategoryId", OtherKey = "RecordID", IsForeignKey = true)]
        public PSuperannuationDeductionBeforeTaxPayrollCategory SuperannuationDeductionBeforeTaxPayrollCategory
        {
            get
            {
                return this._SuperannuationDeductionBeforeTaxPayrollCategory.Entity;
            }
            set
            {
                PSuperannuationDeductionBeforeTaxPayrollCategory previousValue = this._SuperannuationDeductionBeforeTaxPayrollCategory.Entity;
                // The first assignment of an untouched reference is handled even when the value is
                // unchanged.
                if (((previousValue != value)
                     || (this._SuperannuationDeductionBeforeTaxPayrollCategory.HasLoadedOrAssignedValue == false)))
                {
                    this.SendPropertyChanging();
                    if ((previousValue != null))
                    {
                        this._SuperannuationDeductionBeforeTaxPayrollCategory.Entity = null;
                        // The line is detached on its own side first, then removed from the old
                        // category's user-defined before-tax collection.
                        previousValue.EmployeePayrollDetailsUserDefinedSuperannuationDeductionBeforeTaxLine.Remove(this);
                    }
                    this._SuperannuationDeductionBeforeTaxPayrollCategory.Entity = value;
                    if ((value != null))
                    {
                        // The line is added to the new category's collection, and the key is
                        // copied directly from RecordID.
                        value.EmployeePayrollDetailsUserDefinedSuperannuationDeductionBeforeTaxLine.Add(this);
                        this._PayrollCategoryId = value.RecordID;
                    }
                    else
                    {
                        // Without a category, the key becomes 0.
                        this._PayrollCategoryId = default(int);
                    }
                    this.SendPropertyChanged("SuperannuationDeductionBeforeTaxPayrollCategory");
                }
            }
        }
    }

    /// <summary>
    /// The user-defined counterpart of the superannuation expense line, built on
    /// PEmployeePayrollDetailsSettableFinancialLine.
    /// </summary>
    [Serializable]
    public class PEmployeePayrollDetailsUserDefinedSuperannuationExpenseLine : PEmployeePayrollDetailsSettableFinancialLine
    {
        private int _PayrollCategoryId;

        /// <summary>
        /// Shares the category type with PEmployeePayrollDetailsSuperannuationExpenseLine, but
        /// joins a separate collection on that category.
        /// </summary>
        private EntityRef<PSuperannuationExpensePayrollCategory> _SuperannuationExpensePayrollCategory;

        public PEmployeePayrollDetailsUserDefinedSuperannuationExpenseLine()
        {
            _SuperannuationExpensePayrollCategory = default(EntityRef<PSuperannuationExpensePayrollCategory>);
        }

        [Column(Storage = "_PayrollCategoryId", DbType = "Int NOT NULL")]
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
                    // After the category is loaded or assigned, a different raw key is rejected.
                    if (this._SuperannuationExpensePayrollCategory.HasLoadedOrAssignedValue)
                    {
                        throw new System.Data.Linq.ForeignKeyReferenceAlreadyHasValueException();
                    }
                    this.SendPropertyChanging();
                    this._PayrollCategoryId = value;
                    this.SendPropertyChanged("PayrollCategoryId");
                }
            }
        }

        [Association(Name = "FK_EmployeePayrollDetailsLine_PayrollCategory", Storage = "_SuperannuationExpensePayrollCategory", ThisKey = "PayrollCategoryId", OtherKey = "RecordID", IsForeignKey = true)]
        public PSuperannuationExpensePayrollCategory SuperannuationExpensePayrollCategory
        {
            get
            {
                return _SuperannuationExpensePayrollCategory.Entity;
            }
            set
            {
                PSuperannuationExpensePayrollCategory previousValue = _SuperannuationExpensePayrollCategory.Entity;
                // The block is entered on a change, or on the first assignment to an untouched
                // reference.
                if (((previousValue != value)
                     || (_SuperannuationExpensePayrollCategory.HasLoadedOrAssignedValue == false)))
                {
                    SendPropertyChanging();
                    if ((previousValue != null))
                    {
                        // The old reference is released before the old category's collection loses
                        // the line.
                        _SuperannuationExpensePayrollCategory.Entity = null;
                        previousValue.EmployeePayrollDetailsUserDefinedSuperannuationExpenseLine.Remove(this);
                    }
                    _SuperannuationExpensePayrollCategory.Entity = value;
                    if ((value != null))
                    {
                        // The line joins
                        // EmployeePayrollDetailsUserDefinedSuperannuationExpenseLine, and its key
                        // takes the category's RecordID.
                        value.EmployeePayrollDetailsUserDefinedSuperannuationExpenseLine.Add(this);
                        _PayrollCategoryId = value.RecordID;
                    }
                    else
                    {
                        // A null category leaves key 0.
                        _PayrollCategoryId = default(int);
                    }
                    // Only the category property is named in this notice; the key change gets no
                    // notice of its own.
                    SendPropertyChanged("SuperannuationExpensePayrollCategory");
                }
            }
        }
    }
}
