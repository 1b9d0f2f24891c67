/*
 * Maps an item-based sale order line template to LINQ to SQL columns: four Decimal(19,6) amounts
 * and two nullable keys, plus the Item and Location references those keys point at. Each decimal
 * setter checks that a changed value fits Decimal(19,6). Only then does it raise the changing
 * notification, store the value and raise the changed notification with the property name. Each
 * key is kept in step with its reference. Assigning Item or Location rewrites the matching Id
 * field and updates the collections on both the old and new target. The Id setters refuse a change
 * once their reference is loaded or assigned.
 */
using System;
using System.Collections.Generic;

using System.Data.Linq.Mapping;
using System.Data.Linq;
using System.Data.SqlTypes;
using VALNEVIK.Huxley.API;

namespace VALNEVIK.Huxley.Presentation.Entities
{
    [Serializable]
    public class PSaleOrderItemLineTemplate : PSaleOrderFinancialLineTemplate
    {
        /// <summary>
        /// These are the Storage fields named by the ColumnAttributes, so LINQ to SQL writes them
        /// directly when loading rows, and loaded values never pass through the setter checks.
        /// </summary>
        private decimal _UnitCount;
        private decimal _UnitAmount;
        private decimal _UnitAmountForeign;
        private decimal _PercentDiscount;
        private System.Nullable<int> _ItemId;
        private System.Nullable<int> _LocationId;
        private EntityRef<PItem> _Item;
        private EntityRef<PLocation> _Location;

        #region Table Columns
        /// <summary>
        /// An unchanged value returns at once. A changed value that cannot fit Decimal(19,6) throws
        /// HuxleyDataException with DataConversionError and leaves the field and its listeners
        /// untouched.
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
                        // The converted result is discarded, because the call only serves as a fit
                        // test. Decimal(19,6) leaves 13 digits before the point, so
                        // 1234567890123.5 passes, while 12345678901234 (14 digits) makes the call
                        // throw. The field then keeps the original value, not the converted one.
                        SqlDecimal.ConvertToPrecScale(new SqlDecimal(value), 19, 6);
                    }
                    catch (Exception ex)
                    {
                        throw new HuxleyDataException(ExceptionCodes.DataConversionError, ex);
                    }

                    // Listeners of the changing notification still see the old value, and
                    // listeners of the changed notification see the new one.
                    this.SendPropertyChanging();
                    this._UnitCount = value;
                    this.SendPropertyChanged("UnitCount");
                }
            }
        }

        /// <summary>
        /// This uses the same guard as UnitCount, so a rejected value raises no notification and
        /// leaves the line as it was.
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
        /// It is checked and notified on its own, and nothing in this class derives it from
        /// UnitAmount or the reverse.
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
        /// Only the Decimal(19,6) fit test applies here, with no narrower range, so 150 or -5 are
        /// stored as given.
        /// </summary>
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_PercentDiscount", DbType="Decimal(19,6)")]
        public decimal PercentDiscount
        {
            get
            {
                return this._PercentDiscount;
            }
            set
            {
                if ((this._PercentDiscount != value))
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
                    this._PercentDiscount = value;
                    this.SendPropertyChanged("PercentDiscount");
                }
            }
        }

        /// <summary>
        /// Null means no item. Nullable comparison treats null as equal to null, so assigning null
        /// twice does nothing.
        /// </summary>
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_ItemId", DbType="Int")]
        public System.Nullable<int> ItemId
        {
            get
            {
                return this._ItemId;
            }
            set
            {
                if ((this._ItemId != value))
                {
                    // Once _Item holds a loaded or assigned entity, the key belongs to the Item
                    // setter, and changing it here would let key and reference disagree. To change
                    // it, set Item instead, or set ItemId before the reference is touched.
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
        /// The same rule as ItemId applies, guarded by _Location.
        /// </summary>
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_LocationId", DbType="Int")]
        public System.Nullable<int> LocationId
        {
            get
            {
                return this._LocationId;
            }
            set
            {
                if ((this._LocationId != value))
                {
                    if (this._Location.HasLoadedOrAssignedValue)
                    {
                        throw new System.Data.Linq.ForeignKeyReferenceAlreadyHasValueException();
                    }
                    this.SendPropertyChanging();
                    this._LocationId = value;
                    this.SendPropertyChanged("LocationId");
                }
            }
        }
        #endregion

        #region Children
        [global::System.Data.Linq.Mapping.AssociationAttribute(Name="FK_SaleOrderLineTemplate_Item", Storage="_Item", ThisKey="ItemId", OtherKey="RecordID", IsForeignKey=true)]
        public PItem Item
        {
            get
            {
                return this._Item.Entity;
            }
            set
            {
                PItem previousValue = this._Item.Entity;
                // This also runs when nothing was loaded or assigned yet. For example, a new line
                // given ItemId 5 and then Item = null ends with ItemId null, and ItemId is then
                // locked against direct changes.
                if (((previousValue != value) 
                            || (this._Item.HasLoadedOrAssignedValue == false)))
                {
                    this.SendPropertyChanging();
                    if ((previousValue != null))
                    {
                        // The reference is cleared before the old item's collection is updated, so
                        // anything reading this line's Item during that removal sees null rather
                        // than the outgoing item.
                        this._Item.Entity = null;
                        previousValue.SaleOrderItemLineTemplate.Remove(this);
                    }
                    this._Item.Entity = value;
                    if ((value != null))
                    {
                        // The key is written to the field rather than through ItemId, whose setter
                        // would now throw. Only the Item notification is raised, not ItemId.
                        value.SaleOrderItemLineTemplate.Add(this);
                        this._ItemId = value.RecordID;
                    }
                    else
                    {
                        this._ItemId = default(Nullable<int>);
                    }
                    this.SendPropertyChanged("Item");
                }
            }
        }
        
        /// <summary>
        /// This mirrors Item for PLocation. It uses the location's SaleOrderLineTemplate
        /// collection, the same clear-then-remove order and the same lock on LocationId after any
        /// assignment.
        /// </summary>
        [global::System.Data.Linq.Mapping.AssociationAttribute(Name="FK_SaleOrderLineTemplate_Location", Storage="_Location", ThisKey="LocationId", OtherKey="RecordID", IsForeignKey=true)]
        public PLocation Location
        {
            get
            {
                return this._Location.Entity;
            }
            set
            {
                PLocation previousValue = this._Location.Entity;
                if (((previousValue != value) 
                            || (this._Location.HasLoadedOrAssignedValue == false)))
                {
                    this.SendPropertyChanging();
                    if ((previousValue != null))
                    {
                        this._Location.Entity = null;
                        previousValue.SaleOrderLineTemplate.Remove(this);
                    }
                    this._Location.Entity = value;
                    if ((value != null))
                    {
                        value.SaleOrderLineTemplate.Add(this);
                        this._LocationId = value.RecordID;
                    }
                    else
                    {
                        this._LocationId = default(Nullable<int>);
                    }
                    this.SendPropertyChanged("Location");
                }
            }
        }
        #endregion

        /// <summary>
        /// Both references start with nothing loaded or assigned, which is what lets ItemId and
        /// LocationId be set directly.
        /// </summary>
        public PSaleOrderItemLineTemplate()
        {
            this._Item = default(EntityRef<PItem>);
            this._Location = default(EntityRef<PLocation>);
        }
    }
}
