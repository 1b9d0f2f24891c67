/*
 * Maps a time-billing sale order line template: three Decimal(19,6) amounts and a nullable
 * activity key with its PActivity reference. The amount setters reject changed values that do not
 * fit Decimal(19,6) before notifying or storing. Assigning Activity moves the template between
 * activities' SaleOrderLineTemplate collections and rewrites ActivityId, which is locked against
 * direct changes once the reference is loaded or assigned.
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
    public class PSaleOrderTimeBillingLineTemplate : PSaleOrderFinancialLineTemplate
    {
        /// <summary>
        /// LINQ to SQL fills these Storage fields directly when reading rows, bypassing the
        /// setters.
        /// </summary>
        private decimal _UnitCount;
        private decimal _UnitAmount;
        private decimal _UnitAmountForeign;
        private System.Nullable<int> _ActivityId;

        private EntityRef<PActivity> _Activity;

        #region Table Columns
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
                        // Only the exception matters, because the converted value is thrown away.
                        // For example, 0.0000005 passes the check, and the field keeps all seven
                        // decimal places.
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
        /// This uses the same fit test, and a failure leaves the field and listeners untouched.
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
        /// It is checked separately, and nothing here links it to UnitAmount.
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
                    // Once _Activity is loaded or assigned, the key is changed only through
                    // Activity.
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
        #endregion

        #region Children
        [global::System.Data.Linq.Mapping.AssociationAttribute(Name="FK_SaleOrderLineTemplate_Activity", Storage="_Activity", ThisKey="ActivityId", OtherKey="RecordID", IsForeignKey=true)]
        public PActivity Activity
        {
            get
            {
                return this._Activity.Entity;
            }
            set
            {
                PActivity previousValue = this._Activity.Entity;
                // A first assignment, even of null, runs this block, marks the reference assigned
                // and sets ActivityId to match.
                if (((previousValue != value) 
                            || (this._Activity.HasLoadedOrAssignedValue == false)))
                {
                    this.SendPropertyChanging();
                    if ((previousValue != null))
                    {
                        // The reference is cleared before the old activity's collection is
                        // updated, so code run during that removal sees no activity.
                        this._Activity.Entity = null;
                        previousValue.SaleOrderLineTemplate.Remove(this);
                    }
                    this._Activity.Entity = value;
                    if ((value != null))
                    {
                        value.SaleOrderLineTemplate.Add(this);
                        // The key is written to the field, because the ActivityId setter would
                        // throw now, so no ActivityId notification is raised.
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
        /// The template starts with no activity loaded or assigned, leaving ActivityId directly
        /// settable.
        /// </summary>
        public PSaleOrderTimeBillingLineTemplate()
        {
            this._Activity = default(EntityRef<PActivity>);
        }
    }

    
}
