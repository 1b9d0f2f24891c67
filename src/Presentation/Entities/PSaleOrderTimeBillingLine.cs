/*
 * Maps a time-billing sale order line. It has three Decimal(19,6) amounts, two nullable
 * Decimal(19,6) inclusive amounts and a nullable key to an activity, plus the PActivity reference.
 * Each decimal setter rejects a changed value that cannot fit Decimal(19,6), wrapping the failure
 * in HuxleyDataException before any notification. The nullable amounts skip that test for null.
 * Assigning Activity moves the line between activities' SaleOrderLine collections and rewrites
 * ActivityId, which cannot be set directly once the reference is loaded or assigned.
 */
using System;
using System.Collections.Generic;

using System.Data.Linq;
using System.Data.Linq.Mapping;
using System.Data;
using System.Data.SqlTypes;
using VALNEVIK.Huxley.API;

namespace VALNEVIK.Huxley.Presentation.Entities
{
    [Serializable]
    public class PSaleOrderTimeBillingLine : PSaleOrderFinancialLine
    {
        /// <summary>
        /// LINQ to SQL writes these Storage fields directly when loading rows, so loaded values
        /// skip the setter checks.
        /// </summary>
        private decimal _UnitCount;
        private decimal _UnitAmount;
        private decimal _UnitAmountForeign;
        private System.Nullable<int> _ActivityId;
        /// <summary>
        /// Null means no inclusive amount is held, and a null is stored without any range check.
        /// </summary>
        private System.Nullable<decimal> _UnitAmountInclusive;
        private System.Nullable<decimal> _UnitAmountInclusiveForeign;
        private EntityRef<PActivity> _Activity;

        #region Table Columns
        /// <summary>
        /// An unchanged value returns at once, and a changed value must pass the fit test before
        /// anything is notified or stored.
        /// </summary>
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_UnitCount", DbType="Decimal(19,6)")]
        public decimal UnitCount
        {
            get
            {
                return this._UnitCount;
            }
            set
            {
                if ((this._UnitCount != value))
                {
                    try
                    {
                        // Only the throw matters here. Decimal(19,6) allows 13 integer digits, so
                        // 9999999999999.5 passes and 10000000000000 (14 digits) is rejected.
                        SqlDecimal.ConvertToPrecScale(new SqlDecimal(value), 19, 6);
                    }
                    catch (Exception ex)
                    {
                        throw new HuxleyDataException(ExceptionCodes.DataConversionError, ex);
                    }
                    this.SendPropertyChanging();
                    this._UnitCount = value;
                    this.SendPropertyChanged("UnitCount");
                }
            }
        }

        /// <summary>
        /// This uses the same fit test, and a rejected value leaves the stored amount and its
        /// listeners untouched.
        /// </summary>
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_UnitAmount", DbType="Decimal(19,6)")]
        public decimal UnitAmount
        {
            get
            {
                return this._UnitAmount;
            }
            set
            {
                if ((this._UnitAmount != value))
                {
                    try
                    {
                        SqlDecimal.ConvertToPrecScale(new SqlDecimal(value), 19, 6); 
                    }
                    catch (Exception ex)
                    {
                        throw new HuxleyDataException(ExceptionCodes.DataConversionError, ex);
                    }

                    this.SendPropertyChanging();
                    this._UnitAmount = value;
                    this.SendPropertyChanged("UnitAmount");
                }
            }
        }

        /// <summary>
        /// It is checked and notified on its own, and nothing in this class ties it to UnitAmount.
        /// </summary>
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_UnitAmountForeign", DbType="Decimal(19,6)")]
        public decimal UnitAmountForeign
        {
            get
            {
                return this._UnitAmountForeign;
            }
            set
            {
                if ((this._UnitAmountForeign != value))
                {
                    try
                    {
                        SqlDecimal.ConvertToPrecScale(new SqlDecimal(value), 19, 6); 
                    }
                    catch (Exception ex)
                    {
                        throw new HuxleyDataException(ExceptionCodes.DataConversionError, ex);
                    }

                    this.SendPropertyChanging();
                    this._UnitAmountForeign = value;
                    this.SendPropertyChanged("UnitAmountForeign");
                }
            }
        }

        /// <summary>
        /// Null means no activity, and equal values, including null to null, are ignored.
        /// </summary>
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_ActivityId", DbType="Int")]
        public System.Nullable<int> ActivityId
        {
            get
            {
                return this._ActivityId;
            }
            set
            {
                if ((this._ActivityId != value))
                {
                    // Once _Activity is loaded or assigned, only the Activity setter may change
                    // the key, so key and reference cannot drift apart.
                    if (this._Activity.HasLoadedOrAssignedValue)
                    {
                        throw new System.Data.Linq.ForeignKeyReferenceAlreadyHasValueException();
                    }
                    this.SendPropertyChanging();
                    this._ActivityId = value;
                    this.SendPropertyChanged("ActivityId");
                }
            }
        }

        /// <summary>
        /// Nullable comparison makes switching between null and 0 count as a change, which raises
        /// both notifications.
        /// </summary>
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_UnitAmountInclusive", DbType="Decimal(19,6)")]
        public System.Nullable<decimal> UnitAmountInclusive
        {
            get
            {
                return this._UnitAmountInclusive;
            }
            set
            {
                if ((this._UnitAmountInclusive != value))
                {
                    // The cast is reached only for non-null values, and null goes straight to the
                    // store.
                    if (value != null)
                    {
                        try
                        {
                            SqlDecimal.ConvertToPrecScale(new SqlDecimal((decimal)value), 19, 6); 
                        }
                        catch (Exception ex)
                        {
                            throw new HuxleyDataException(ExceptionCodes.DataConversionError, ex);
                        }
                    }
                    this.SendPropertyChanging();
                    this._UnitAmountInclusive = value;
                    this.SendPropertyChanged("UnitAmountInclusive");
                }
            }
        }

        /// <summary>
        /// The same rules as UnitAmountInclusive apply, held in a separate field.
        /// </summary>
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_UnitAmountInclusiveForeign", DbType="Decimal(19,6)")]
        public System.Nullable<decimal> UnitAmountInclusiveForeign
        {
            get
            {
                return this._UnitAmountInclusiveForeign;
            }
            set
            {
                if ((this._UnitAmountInclusiveForeign != value))
                {
                    if (value != null)
                    {
                        try
                        {
                            SqlDecimal.ConvertToPrecScale(new SqlDecimal((decimal)value), 19, 6); 
                        }
                        catch (Exception ex)
                        {
                            throw new HuxleyDataException(ExceptionCodes.DataConversionError, ex);
                        }
                    }
                    this.SendPropertyChanging();
                    this._UnitAmountInclusiveForeign = value;
                    this.SendPropertyChanged("UnitAmountInclusiveForeign");
                }
            }
        }
        #endregion

        #region Children
        /// <summary>
        /// This is the reference side of ActivityId, linked through PActivity.SaleOrderLine.
        /// </summary>
        [global::System.Data.Linq.Mapping.AssociationAttribute(Name="FK_SaleOrderLine_Activity", Storage="_Activity", ThisKey="ActivityId", OtherKey="RecordID", IsForeignKey=true)]
        public PActivity Activity
        {
            get
            {
                return this._Activity.Entity;
            }
            set
            {
                PActivity previousValue = this._Activity.Entity;
                // This also runs before anything is loaded or assigned. For example, a new line
                // given ActivityId 7 and then Activity = null ends with ActivityId null and the
                // key locked.
                if (((previousValue != value) 
                            || (this._Activity.HasLoadedOrAssignedValue == false)))
                {
                    this.SendPropertyChanging();
                    if ((previousValue != null))
                    {
                        // The reference is cleared before the old activity's collection changes,
                        // so code run during that removal reads Activity as null.
                        this._Activity.Entity = null;
                        previousValue.SaleOrderLine.Remove(this);
                    }
                    this._Activity.Entity = value;
                    if ((value != null))
                    {
                        value.SaleOrderLine.Add(this);
                        // The key is written to the field rather than through ActivityId, whose
                        // setter would now throw, so only an Activity notification is raised.
                        this._ActivityId = value.RecordID;
                    }
                    else
                    {
                        this._ActivityId = default(Nullable<int>);
                    }
                    this.SendPropertyChanged("Activity");
                }
            }
        }
        #endregion

        /// <summary>
        /// The line starts with no activity loaded or assigned, so ActivityId stays directly
        /// settable.
        /// </summary>
        public PSaleOrderTimeBillingLine()
        {
            this._Activity = default(EntityRef<PActivity>);
        }
    }

    
}
