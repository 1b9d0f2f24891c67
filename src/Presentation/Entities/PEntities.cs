/*
 * Maps sale-event time-billing lines, their templates and the SaleOrderLine table hierarchy onto
 * database columns for LINQ to SQL, and raises change notification on every mapped property.
 * Scalar setters return early when the value is unchanged. Otherwise they check the value against
 * its column type where that type has limits, then raise PropertyChanging, store the field and
 * raise PropertyChanged with the property name. Each foreign key is held twice, as an id field and
 * as an EntityRef, and the association setters keep both in step while also updating the matching
 * collection on the referenced entity. Once an EntityRef has been loaded or assigned, its id can
 * change only through the association property, so a caller must switch references by entity
 * rather than by id. When SaleOrderLine rows are loaded, the integer in the Type column selects
 * which subclass each one becomes.
 */
namespace VALNEVIK.Huxley.Presentation.Entities
{
    using System;
    using System.Collections.Generic;
    using System.Data;
    using System.Data.Linq;
    using System.Data.Linq.Mapping;
    using System.Diagnostics;
    using System.ComponentModel;
    using System.Data.SqlTypes;

	using VALNEVIK.Huxley.API;

	/// <summary>
	/// Time-billing line of a sale event. On top of the columns inherited from
	/// PSaleEventFinancialLine, it adds a unit count, unit amounts in plain and Inclusive forms,
	/// each with a Foreign counterpart, and an optional link to an activity. The notification
	/// helpers it calls come from the base class.
	/// </summary>
	[global::System.Serializable]
	public class PSaleEventTimeBillingLine : VALNEVIK.Huxley.Presentation.Entities.PSaleEventFinancialLine
	{

        /// <summary>
        /// The column attribute names this field as Storage, so LINQ to SQL writes it directly when
        /// loading a row. The setter's range check therefore applies only to values assigned in
        /// code.
        /// </summary>
        private System.Nullable<decimal> _UnitCount;

        private System.Nullable<decimal> _UnitAmount;

        private System.Nullable<decimal> _UnitAmountForeign;

        /// <summary>
        /// Raw key of the linked activity, null when none is linked. The Activity setter overwrites
        /// it directly, without going through the ActivityId setter.
        /// </summary>
        private System.Nullable<int> _ActivityId;

        private System.Nullable<decimal> _UnitAmountInclusive;

        private System.Nullable<decimal> _UnitAmountInclusiveForeign;

        /// <summary>
        /// Reference to the activity, either loaded lazily or assigned in code. Its
        /// HasLoadedOrAssignedValue flag is what blocks direct edits of ActivityId.
        /// </summary>
        private EntityRef<VALNEVIK.Huxley.Presentation.Entities.PActivity> _Activity;

        public PSaleEventTimeBillingLine()
		{
            // default(EntityRef) is the unloaded and unassigned state, so ActivityId stays freely
            // settable until Activity is assigned or loaded.
            this._Activity = default(EntityRef<VALNEVIK.Huxley.Presentation.Entities.PActivity>);
		}

        /// <summary>
        /// Rejects values that do not fit Decimal(19,6) before anything changes: at most 13 digits
        /// may stand before the decimal point. For example, 1234567890123.5 passes, while
        /// 12345678901234 makes ConvertToPrecScale throw, and that is rethrown as
        /// HuxleyDataException with the original as inner exception. The converted temp is thrown
        /// away, so the field keeps exactly the value the caller passed.
        /// </summary>
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_UnitCount", DbType = "Decimal(19,6)")]
        public System.Nullable<decimal> UnitCount
        {
            get
            {
                return this._UnitCount;
            }
            set
            {
                // Nullable comparison: assigning the same number, or null over null, does nothing
                // and raises no events.
                if ((_UnitCount != value))
                {
                    // Null skips the check because the column is nullable; only non-null values
                    // are converted.
                    if (value.HasValue == true)
                    {
                        try
                        {
                            SqlDecimal temp = new SqlDecimal(value.Value);
                            SqlDecimal.ConvertToPrecScale(temp, 19, 6);
                        }
                        catch (System.Exception ex)
                        {
                            throw new HuxleyDataException(VALNEVIK.Huxley.API.ExceptionCodes.PersistenceLayer_InvalidDecimalValue, ex);
                        }
                    }

                    // PropertyChanging fires before the field is written so that a change tracker
                    // can capture the old state. PropertyChanged follows once the new value is
                    // stored.
                    this.SendPropertyChanging();
                    this._UnitCount = value;
                    this.SendPropertyChanged("UnitCount");
                }
            }
        }

        /// <summary>
        /// Uses the same Decimal(19,6) guard. The throw happens before SendPropertyChanging, so a
        /// rejected value leaves both the field and the listeners untouched.
        /// </summary>
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_UnitAmount", DbType = "Decimal(19,6)")]
        public System.Nullable<decimal> UnitAmount
        {
            get
            {
                return this._UnitAmount;
            }
            set
            {
                if ((_UnitAmount != value))
                {
                    if (value.HasValue == true)
                    {
                        try
                        {
                            SqlDecimal temp = new SqlDecimal(value.Value);
                            SqlDecimal.ConvertToPrecScale(temp, 19, 6);
                        }
                        catch (System.Exception ex)
                        {
                            throw new HuxleyDataException(VALNEVIK.Huxley.API.ExceptionCodes.PersistenceLayer_InvalidDecimalValue, ex);
                        }
                    }

                    this.SendPropertyChanging();
                    this._UnitAmount = value;
                    this.SendPropertyChanged("UnitAmount");
                }
            }
        }

        /// <summary>
        /// Checked and notified exactly like UnitAmount. The two values are stored independently,
        /// and nothing in this class derives one from the other.
        /// </summary>
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_UnitAmountForeign", DbType = "Decimal(19,6)")]
        public System.Nullable<decimal> UnitAmountForeign
        {
            get
            {
                return this._UnitAmountForeign;
            }
            set
            {
                if ((_UnitAmountForeign != value))
                {
                    if (value.HasValue == true)
                    {
                        try
                        {
                            SqlDecimal temp = new SqlDecimal(value.Value);
                            SqlDecimal.ConvertToPrecScale(temp, 19, 6);
                        }
                        catch (System.Exception ex)
                        {
                            throw new HuxleyDataException(VALNEVIK.Huxley.API.ExceptionCodes.PersistenceLayer_InvalidDecimalValue, ex);
                        }
                    }

                    this.SendPropertyChanging();
                    this._UnitAmountForeign = value;
                    this.SendPropertyChanged("UnitAmountForeign");
                }
            }
        }

        /// <summary>
        /// The id may be edited directly only while the Activity reference has been neither loaded
        /// nor assigned. Afterwards ForeignKeyReferenceAlreadyHasValueException is thrown, because
        /// changing only the id would leave the reference pointing at another activity. Example:
        /// after line.Activity = a, setting line.ActivityId = 5 throws, while line.Activity = b
        /// updates both.
        /// </summary>
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_ActivityId", DbType = "Int")]
        public System.Nullable<int> ActivityId
        {
            get
            {
                return this._ActivityId;
            }
            set
            {
                // The lock check sits inside the inequality test, so assigning the id it already
                // has passes silently even when the reference is loaded.
                if ((_ActivityId != value))
                {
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
        /// Stored beside UnitAmount with no calculation between them. Changing one leaves the other
        /// as it was.
        /// </summary>
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_UnitAmountInclusive", DbType = "Decimal(19,6)")]
        public System.Nullable<decimal> UnitAmountInclusive
        {
            get
            {
                return this._UnitAmountInclusive;
            }
            set
            {
                if ((_UnitAmountInclusive != value))
                {
                    if (value.HasValue == true)
                    {
                        try
                        {
                            SqlDecimal temp = new SqlDecimal(value.Value);
                            SqlDecimal.ConvertToPrecScale(temp, 19, 6);
                        }
                        catch (System.Exception ex)
                        {
                            throw new HuxleyDataException(VALNEVIK.Huxley.API.ExceptionCodes.PersistenceLayer_InvalidDecimalValue, ex);
                        }
                    }

                    this.SendPropertyChanging();
                    this._UnitAmountInclusive = value;
                    this.SendPropertyChanged("UnitAmountInclusive");
                }
            }
        }

        /// <summary>
        /// Gets the same 13-integer-digit guard and the same notification order as the other unit
        /// amounts.
        /// </summary>
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_UnitAmountInclusiveForeign", DbType = "Decimal(19,6)")]
        public System.Nullable<decimal> UnitAmountInclusiveForeign
        {
            get
            {
                return this._UnitAmountInclusiveForeign;
            }
            set
            {
                if ((_UnitAmountInclusiveForeign != value))
                {
                    if (value.HasValue == true)
                    {
                        try
                        {
                            SqlDecimal temp = new SqlDecimal(value.Value);
                            SqlDecimal.ConvertToPrecScale(temp, 19, 6);
                        }
                        catch (System.Exception ex)
                        {
                            throw new HuxleyDataException(VALNEVIK.Huxley.API.ExceptionCodes.PersistenceLayer_InvalidDecimalValue, ex);
                        }
                    }

                    this.SendPropertyChanging();
                    this._UnitAmountInclusiveForeign = value;
                    this.SendPropertyChanged("UnitAmountInclusiveForeign");
                }
            }
        }

        /// <summary>
        /// Setting the activity keeps three things in step: the EntityRef, the activity's
        /// BusinessEventLine collection, and _ActivityId. The id is copied from the new activity's
        /// RecordID, or cleared to null when the new activity is null. Listeners receive a change
        /// event for Activity but none for ActivityId, because the id field is written directly.
        /// </summary>
        [global::System.Data.Linq.Mapping.AssociationAttribute(Name = "FK_BusinessEventLine_Activity", Storage = "_Activity", ThisKey = "ActivityId", OtherKey = "RecordID", IsForeignKey = true)]
        public VALNEVIK.Huxley.Presentation.Entities.PActivity Activity
        {
            get
            {
                return this._Activity.Entity;
            }
            set
            {
                VALNEVIK.Huxley.Presentation.Entities.PActivity previousValue = this._Activity.Entity;
                // The second test lets the first assignment run even when it equals the current
                // null. So Activity = null on a fresh line still marks the reference as assigned
                // and clears the id.
                if (((previousValue != value) 
                            || (this._Activity.HasLoadedOrAssignedValue == false)))
                {
                    this.SendPropertyChanging();
                    if ((previousValue != null))
                    {
                        // The reference is cleared before Remove. If the collection's removal
                        // handling sets this property back to null, the setter then sees null
                        // equal to null on an assigned reference and returns at once.
                        this._Activity.Entity = null;
                        previousValue.BusinessEventLine.Remove(this);
                    }
                    // The reference is set before Add for the same reason: a handler that assigns
                    // this same activity back finds nothing to change.
                    this._Activity.Entity = value;
                    if ((value != null))
                    {
                        value.BusinessEventLine.Add(this);
                        // The id is read from RecordID at this moment, so it holds whatever key
                        // the activity has when it is assigned.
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
	}

	/// <summary>
	/// Template counterpart of the time-billing line. It has the same unit count, unit amounts and
	/// activity link, but no Inclusive amounts. Its activity link is registered in the activity's
	/// BusinessEventLineTemplate collection rather than BusinessEventLine.
	/// </summary>
	[global::System.Serializable]
	public class PSaleEventTimeBillingLineTemplate : VALNEVIK.Huxley.Presentation.Entities.PSaleEventFinancialLineTemplate
	{

        private System.Nullable<decimal> _UnitCount;

        private System.Nullable<decimal> _UnitAmount;

        private System.Nullable<decimal> _UnitAmountForeign;

        /// <summary>
        /// Key of the linked activity. It is written directly by the Activity setter and guarded in
        /// the ActivityId setter.
        /// </summary>
        private System.Nullable<int> _ActivityId;

        /// <summary>
        /// Separate from the line's reference. A template and a line that point at one activity sit
        /// in different collections on that activity.
        /// </summary>
        private EntityRef<VALNEVIK.Huxley.Presentation.Entities.PActivity> _Activity;

        public PSaleEventTimeBillingLineTemplate()
		{
            // Starts unloaded and unassigned, so ActivityId can be set directly on a new template.
            this._Activity = default(EntityRef<VALNEVIK.Huxley.Presentation.Entities.PActivity>);
		}

        /// <summary>
        /// Uses the same Decimal(19,6) guard as the line's UnitCount. A value with more than 13
        /// integer digits throws HuxleyDataException before any event is raised.
        /// </summary>
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_UnitCount", DbType = "Decimal(19,6)")]
        public System.Nullable<decimal> UnitCount
        {
            get
            {
                return this._UnitCount;
            }
            set
            {
                if ((_UnitCount != value))
                {
                    if (value.HasValue == true)
                    {
                        try
                        {
                            SqlDecimal temp = new SqlDecimal(value.Value);
                            SqlDecimal.ConvertToPrecScale(temp, 19, 6);
                        }
                        catch (System.Exception ex)
                        {
                            throw new HuxleyDataException(VALNEVIK.Huxley.API.ExceptionCodes.PersistenceLayer_InvalidDecimalValue, ex);
                        }
                    }

                    this.SendPropertyChanging();
                    this._UnitCount = value;
                    this.SendPropertyChanged("UnitCount");
                }
            }
        }

        /// <summary>
        /// No cross-check against UnitCount. For example, UnitCount 2.5 and UnitAmount 40 are
        /// stored as given, and no total is computed here.
        /// </summary>
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_UnitAmount", DbType = "Decimal(19,6)")]
        public System.Nullable<decimal> UnitAmount
        {
            get
            {
                return this._UnitAmount;
            }
            set
            {
                if ((_UnitAmount != value))
                {
                    if (value.HasValue == true)
                    {
                        try
                        {
                            SqlDecimal temp = new SqlDecimal(value.Value);
                            SqlDecimal.ConvertToPrecScale(temp, 19, 6);
                        }
                        catch (System.Exception ex)
                        {
                            throw new HuxleyDataException(VALNEVIK.Huxley.API.ExceptionCodes.PersistenceLayer_InvalidDecimalValue, ex);
                        }
                    }

                    this.SendPropertyChanging();
                    this._UnitAmount = value;
                    this.SendPropertyChanged("UnitAmount");
                }
            }
        }

        /// <summary>
        /// Checked like UnitAmount and stored independently of it.
        /// </summary>
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_UnitAmountForeign", DbType = "Decimal(19,6)")]
        public System.Nullable<decimal> UnitAmountForeign
        {
            get
            {
                return this._UnitAmountForeign;
            }
            set
            {
                if ((_UnitAmountForeign != value))
                {
                    if (value.HasValue == true)
                    {
                        try
                        {
                            SqlDecimal temp = new SqlDecimal(value.Value);
                            SqlDecimal.ConvertToPrecScale(temp, 19, 6);
                        }
                        catch (System.Exception ex)
                        {
                            throw new HuxleyDataException(VALNEVIK.Huxley.API.ExceptionCodes.PersistenceLayer_InvalidDecimalValue, ex);
                        }
                    }

                    this.SendPropertyChanging();
                    this._UnitAmountForeign = value;
                    this.SendPropertyChanged("UnitAmountForeign");
                }
            }
        }

        /// <summary>
        /// Locked once Activity is loaded or assigned, as on the line. To move the template to
        /// another activity, set Activity instead.
        /// </summary>
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_ActivityId", DbType = "Int")]
        public System.Nullable<int> ActivityId
        {
            get
            {
                return this._ActivityId;
            }
            set
            {
                if ((_ActivityId != value))
                {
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
        /// Does the same bookkeeping as the line's Activity setter, but through
        /// BusinessEventLineTemplate. Setting null clears _ActivityId to null without raising a
        /// change for ActivityId.
        /// </summary>
        [global::System.Data.Linq.Mapping.AssociationAttribute(Name = "FK_BusinessEventLineTemplate_Activity", Storage = "_Activity", ThisKey = "ActivityId", OtherKey = "RecordID", IsForeignKey = true)]
        public VALNEVIK.Huxley.Presentation.Entities.PActivity Activity
        {
            get
            {
                return this._Activity.Entity;
            }
            set
            {
                VALNEVIK.Huxley.Presentation.Entities.PActivity previousValue = this._Activity.Entity;
                // The unassigned test lets an initial null assignment run and record the reference
                // as assigned.
                if (((previousValue != value) 
                            || (this._Activity.HasLoadedOrAssignedValue == false)))
                {
                    this.SendPropertyChanging();
                    if ((previousValue != null))
                    {
                        // Cleared before the collection removal so that any call back into this
                        // setter finds no change.
                        this._Activity.Entity = null;
                        previousValue.BusinessEventLineTemplate.Remove(this);
                    }
                    this._Activity.Entity = value;
                    if ((value != null))
                    {
                        value.BusinessEventLineTemplate.Add(this);
                        // Copied from the activity's RecordID at the time of assignment.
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
	}

	// Root of the SaleOrderLine table hierarchy. LINQ to SQL reads the Type column and builds the
	// class registered for that code: for example, Type 10 gives PSaleOrderAdjustmentLine and Type
	// 7 gives PSaleOrderTimeBillingLine. Code 1 and any code not listed fall back to this base
	// class, because it is marked IsDefault. All the listed subclasses share this one table.
	[global::System.Serializable]
    [global::System.Data.Linq.Mapping.TableAttribute(Name = "SaleOrderLine")]
    [global::System.Data.Linq.Mapping.InheritanceMappingAttribute(Code = "1", Type = typeof(VALNEVIK.Huxley.Presentation.Entities.PSaleOrderLineBase), IsDefault = true)]
    [global::System.Data.Linq.Mapping.InheritanceMappingAttribute(Code = "12", Type = typeof(VALNEVIK.Huxley.Presentation.Entities.PSaleOrderProfessionalLine))]
    [global::System.Data.Linq.Mapping.InheritanceMappingAttribute(Code = "2", Type = typeof(VALNEVIK.Huxley.Presentation.Entities.PSaleOrderHeaderLine))]
    [global::System.Data.Linq.Mapping.InheritanceMappingAttribute(Code = "3", Type = typeof(VALNEVIK.Huxley.Presentation.Entities.PSaleOrderSubTotalLine))]
    [global::System.Data.Linq.Mapping.InheritanceMappingAttribute(Code = "4", Type = typeof(VALNEVIK.Huxley.Presentation.Entities.PSaleOrderFinancialLine))]
    [global::System.Data.Linq.Mapping.InheritanceMappingAttribute(Code = "5", Type = typeof(VALNEVIK.Huxley.Presentation.Entities.PSaleOrderLine))]
    [global::System.Data.Linq.Mapping.InheritanceMappingAttribute(Code = "6", Type = typeof(VALNEVIK.Huxley.Presentation.Entities.PSaleOrderFreightLine))]
    [global::System.Data.Linq.Mapping.InheritanceMappingAttribute(Code = "7", Type = typeof(VALNEVIK.Huxley.Presentation.Entities.PSaleOrderTimeBillingLine))]
    [global::System.Data.Linq.Mapping.InheritanceMappingAttribute(Code = "8", Type = typeof(VALNEVIK.Huxley.Presentation.Entities.PSaleOrderItemLine))]
    [global::System.Data.Linq.Mapping.InheritanceMappingAttribute(Code = "9", Type = typeof(VALNEVIK.Huxley.Presentation.Entities.PSaleOrderRoundingLine))]
    [global::System.Data.Linq.Mapping.InheritanceMappingAttribute(Code = "10", Type = typeof(VALNEVIK.Huxley.Presentation.Entities.PSaleOrderAdjustmentLine))]
    [global::System.Data.Linq.Mapping.InheritanceMappingAttribute(Code = "11", Type = typeof(VALNEVIK.Huxley.Presentation.Entities.PSaleOrderMiscellaneousLine))]
	public class PSaleOrderLineBase : object, System.ComponentModel.INotifyPropertyChanging, System.ComponentModel.INotifyPropertyChanged
	{
        // Protected, so subclasses can read the key field directly. The database identity fills it
        // in on insert.
        protected int _RecordID;

        // Row-version bytes of the row, maintained by the database.
        private System.Data.Linq.Binary _ChangeCtr;

        // Discriminator value that decides the subclass of a loaded row.
        private int _Type;

        private string _Description;

        // Not nullable, so a line detached from its order holds 0 rather than null.
        private int _ParentSaleOrderId;

        private int _LineNumber;
        
        // Reference to the owning order. Once it is loaded or assigned, ParentSaleOrderId can no
        // longer be set directly.
        private EntityRef<VALNEVIK.Huxley.Presentation.Entities.PSaleOrder> _SaleOrder;

        public PSaleOrderLineBase()
        {
            // Starts unloaded and unassigned, so ParentSaleOrderId is settable on a new line.
            this._SaleOrder = default(EntityRef<VALNEVIK.Huxley.Presentation.Entities.PSaleOrder>);
        }

        // Identity primary key generated by the database. AutoSync.OnInsert copies it back after
        // the row is inserted, so a new line reads 0 until then. UpdateCheck.Never keeps it out of
        // concurrency comparisons.
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_RecordID", AutoSync = AutoSync.OnInsert, DbType = "Int NOT NULL IDENTITY", IsPrimaryKey = true, IsDbGenerated = true, UpdateCheck = UpdateCheck.Never)]
        public int RecordID
        {
            get
            {
                return this._RecordID;
            }
            set
            {
                if ((this._RecordID != value))
                {
                    this.SendPropertyChanging();
                    this._RecordID = value;
                    this.SendPropertyChanged("RecordID");
                }
            }
        }

        // rowversion column marked IsVersion, which LINQ to SQL uses to detect concurrent changes
        // to the row. AutoSync.Always reads the new value back after every insert and update, so
        // the object carries the current version for the next submit.
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_ChangeCtr", AutoSync = AutoSync.Always, DbType = "rowversion NOT NULL", CanBeNull = false, IsDbGenerated = true, IsVersion = true, UpdateCheck = UpdateCheck.Never)]
        public System.Data.Linq.Binary ChangeCtr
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
        
        // Discriminator column. Assigning a different number in memory changes the stored code,
        // but it does not change the CLR class of this object.
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Type", DbType="Int NOT NULL", UpdateCheck=UpdateCheck.Never, IsDiscriminator=true)]
        public int Type
        {
            get
            {
                return this._Type;
            }
            set
            {
                if ((this._Type != value))
                {
                    this.SendPropertyChanging();
                    this._Type = value;
                    this.SendPropertyChanged("Type");
                }
            }
        }
        
        // The string != operator compares contents, so assigning an equal string raises no events.
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Description", DbType="NVarChar(255)", UpdateCheck=UpdateCheck.Never)]
        public string Description
        {
            get
            {
                return this._Description;
            }
            set
            {
                if ((this._Description != value))
                {
                    this.SendPropertyChanging();
                    this._Description = value;
                    this.SendPropertyChanged("Description");
                }
            }
        }
        
        // Locked against direct edits once SaleOrder is loaded or assigned, throwing
        // ForeignKeyReferenceAlreadyHasValueException, as with the other key ids.
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_ParentSaleOrderId", DbType="Int NOT NULL", UpdateCheck=UpdateCheck.Never)]
        public int ParentSaleOrderId
        {
            get
            {
                return this._ParentSaleOrderId;
            }
            set
            {
                if ((this._ParentSaleOrderId != value))
                {
					if (this._SaleOrder.HasLoadedOrAssignedValue)
					{
						throw new System.Data.Linq.ForeignKeyReferenceAlreadyHasValueException();
					}
					this.SendPropertyChanging();
                    this._ParentSaleOrderId = value;
                    this.SendPropertyChanged("ParentSaleOrderId");
                }
            }
        }
        
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_LineNumber", DbType="Int NOT NULL", UpdateCheck=UpdateCheck.Never)]
        public int LineNumber
        {
            get
            {
                return this._LineNumber;
            }
            set
            {
                if ((this._LineNumber != value))
                {
                    this.SendPropertyChanging();
                    this._LineNumber = value;
                    this.SendPropertyChanged("LineNumber");
                }
            }
        }
        
        // Moves the line between orders. The line is removed from the old order's SaleOrderLine
        // collection and added to the new one's, and the parent id is copied from the new order's
        // RecordID. Setting null writes 0 into the non-nullable parent id.
        [global::System.Data.Linq.Mapping.AssociationAttribute(Name="FK_SaleOrderLine_SaleOrder", Storage="_SaleOrder", ThisKey="ParentSaleOrderId", OtherKey="RecordID", IsForeignKey=true)]
        public VALNEVIK.Huxley.Presentation.Entities.PSaleOrder SaleOrder
        {
            get
            {
                return this._SaleOrder.Entity;
            }
            set
            {
                VALNEVIK.Huxley.Presentation.Entities.PSaleOrder previousValue = this._SaleOrder.Entity;
                // The unassigned test lets an initial null assignment run, which records the
                // reference as assigned and writes 0 into the parent id.
                if (((previousValue != value) 
                            || (this._SaleOrder.HasLoadedOrAssignedValue == false)))
                {
                    this.SendPropertyChanging();
                    if ((previousValue != null))
                    {
                        // The reference is cleared before the collection removal, so a removal
                        // handler that sets SaleOrder to null finds nothing to change.
                        this._SaleOrder.Entity = null;
						previousValue.SaleOrderLine.Remove(this);
                    }
                    // The reference is set before Add, so a handler that assigns this same order
                    // back finds nothing to change.
                    this._SaleOrder.Entity = value;
                    if ((value != null))
                    {
						value.SaleOrderLine.Add(this);
						this._ParentSaleOrderId = value.RecordID;
                    }
                    else
                    {
                        this._ParentSaleOrderId = default(int);
                    }
                    this.SendPropertyChanged("SaleOrder");
                }
            }
        }
        
        // NonSerialized on the backing field keeps subscribers, such as a change tracker or UI
        // bindings, out of the serialized graph of this Serializable entity.
        [field: System.NonSerialized]
        public event System.ComponentModel.PropertyChangingEventHandler PropertyChanging;
        
        [field: System.NonSerialized]
        public event System.ComponentModel.PropertyChangedEventHandler PropertyChanged;
        
        // Passes the shared empty-name args, so subscribers learn that some property is about to
        // change but not which one.
        protected virtual void SendPropertyChanging()
        {
            if ((this.PropertyChanging != null))
            {
                this.PropertyChanging(this, emptyChangingEventArgs);
            }
        }
        
        // Creates fresh args on each call, carrying the name of the property that changed.
        protected virtual void SendPropertyChanged(String propertyName)
        {
            if ((this.PropertyChanged != null))
            {
                this.PropertyChanged(this, new System.ComponentModel.PropertyChangedEventArgs(propertyName));
            }
        }

        // A single shared instance suffices because it carries only the empty property name and is
        // never modified here.
        private static System.ComponentModel.PropertyChangingEventArgs emptyChangingEventArgs = new System.ComponentModel.PropertyChangingEventArgs(String.Empty);
    }
    
	/// <summary>
	/// Order line that carries money: an amount in plain and Foreign forms, a date, and optional
	/// links to an account, a job and a tax transaction. Each link is registered in a collection
	/// named SaleOrderLine on its account, job or tax transaction. Each link's id is locked against
	/// direct edits once the link is loaded or assigned.
	/// </summary>
	[global::System.Serializable]
    public class PSaleOrderFinancialLine : VALNEVIK.Huxley.Presentation.Entities.PSaleOrderLineBase
    {

        /// <summary>
        /// Key of the linked account, null when none is linked. It is written directly by the
        /// Account setter.
        /// </summary>
        private System.Nullable<int> _AccountId;

        private System.Nullable<decimal> _Amount;

        private System.Nullable<decimal> _AmountForeign;

        /// <summary>
        /// Key of the linked job, null when none is linked. It is written directly by the Job
        /// setter.
        /// </summary>
        private System.Nullable<int> _JobId;

        /// <summary>
        /// Key of the linked tax transaction, null when none is linked. It is written directly by
        /// the TaxTransaction setter.
        /// </summary>
        private System.Nullable<int> _TaxTransactionId;

        private System.Nullable<System.DateTime> _Date;

        private EntityRef<VALNEVIK.Huxley.Presentation.Entities.PAccount> _Account;

        private EntityRef<VALNEVIK.Huxley.Presentation.Entities.PJob> _Job;

        private EntityRef<VALNEVIK.Huxley.Presentation.Entities.PTaxTransaction> _TaxTransaction;

        public PSaleOrderFinancialLine()
        {
            // All three references start unloaded and unassigned, so AccountId, JobId and
            // TaxTransactionId can each be set directly on a new line.
            this._Account = default(EntityRef<VALNEVIK.Huxley.Presentation.Entities.PAccount>);
            this._Job = default(EntityRef<VALNEVIK.Huxley.Presentation.Entities.PJob>);
            this._TaxTransaction = default(EntityRef<VALNEVIK.Huxley.Presentation.Entities.PTaxTransaction>);
        }
        
        /// <summary>
        /// Throws ForeignKeyReferenceAlreadyHasValueException once Account is loaded or assigned.
        /// After that, assign Account to change the id.
        /// </summary>
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_AccountId", DbType="Int")]
        public System.Nullable<int> AccountId
        {
            get
            {
                return this._AccountId;
            }
            set
            {
                if ((this._AccountId != value))
                {
					if (this._Account.HasLoadedOrAssignedValue)
					{
						throw new System.Data.Linq.ForeignKeyReferenceAlreadyHasValueException();
					}
					this.SendPropertyChanging();
                    this._AccountId = value;
                    this.SendPropertyChanged("AccountId");
                }
            }
        }
        
        /// <summary>
        /// Negative values pass as long as they fit. -9999999999999.999999 is within Decimal(19,6),
        /// while -10000000000000 has 14 integer digits and throws HuxleyDataException.
        /// </summary>
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_Amount", DbType = "Decimal(19,6)")]
        public System.Nullable<decimal> Amount
        {
            get
            {
                return this._Amount;
            }
            set
            {
                if ((_Amount != value))
                {
                    if (value.HasValue == true)
                    {
                        try
                        {
                            SqlDecimal temp = new SqlDecimal(value.Value);
                            SqlDecimal.ConvertToPrecScale(temp, 19, 6);
                        }
                        catch (System.Exception ex)
                        {
                            throw new HuxleyDataException(VALNEVIK.Huxley.API.ExceptionCodes.PersistenceLayer_InvalidDecimalValue, ex);
                        }
                    }

                    this.SendPropertyChanging();
                    this._Amount = value;
                    this.SendPropertyChanged("Amount");
                }
            }
        }

        /// <summary>
        /// Uses the same 13-integer-digit guard as Amount. Nothing here derives either value from
        /// the other.
        /// </summary>
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_AmountForeign", DbType = "Decimal(19,6)")]
        public System.Nullable<decimal> AmountForeign
        {
            get
            {
                return this._AmountForeign;
            }
            set
            {
                if ((_AmountForeign != value))
                {
                    if (value.HasValue == true)
                    {
                        try
                        {
                            SqlDecimal temp = new SqlDecimal(value.Value);
                            SqlDecimal.ConvertToPrecScale(temp, 19, 6);
                        }
                        catch (System.Exception ex)
                        {
                            throw new HuxleyDataException(VALNEVIK.Huxley.API.ExceptionCodes.PersistenceLayer_InvalidDecimalValue, ex);
                        }
                    }

                    this.SendPropertyChanging();
                    this._AmountForeign = value;
                    this.SendPropertyChanged("AmountForeign");
                }
            }
        }
        
        /// <summary>
        /// Direct edits are allowed only until Job is loaded or assigned; after that, change the
        /// link through Job.
        /// </summary>
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_JobId", DbType="Int")]
        public System.Nullable<int> JobId
        {
            get
            {
                return this._JobId;
            }
            set
            {
                if ((this._JobId != value))
                {
					if (this._Job.HasLoadedOrAssignedValue)
					{
						throw new System.Data.Linq.ForeignKeyReferenceAlreadyHasValueException();
					}
					this.SendPropertyChanging();
                    this._JobId = value;
                    this.SendPropertyChanged("JobId");
                }
            }
        }
        
        /// <summary>
        /// Direct edits are allowed only until TaxTransaction is loaded or assigned; after that,
        /// change the link through TaxTransaction.
        /// </summary>
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_TaxTransactionId", DbType="Int")]
        public System.Nullable<int> TaxTransactionId
        {
            get
            {
                return this._TaxTransactionId;
            }
            set
            {
                if ((this._TaxTransactionId != value))
                {
					if (this._TaxTransaction.HasLoadedOrAssignedValue)
					{
						throw new System.Data.Linq.ForeignKeyReferenceAlreadyHasValueException();
					}
					this.SendPropertyChanging();
                    this._TaxTransactionId = value;
                    this.SendPropertyChanged("TaxTransactionId");
                }
            }
        }
        
        /// <summary>
        /// Rejects dates outside the range held by SqlDateTime, from SqlDateTime.MinValue to
        /// SqlDateTime.MaxValue. For example, DateTime.MinValue, the value of an unset DateTime,
        /// throws HuxleyDataException, passing "Invalid Date" and the offending value. Null skips
        /// the check, and a valid date is stored with its time part unchanged.
        /// </summary>
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Date", DbType="DateTime")]
        public System.Nullable<System.DateTime> Date
        {
            get
            {
                return this._Date;
            }
            set
            {
                if ((_Date != value))
                {
                    if (value.HasValue == true)
                    {
                        // The SqlDateTime bounds are cast to DateTime so both sides of each
                        // comparison are plain DateTime values.
                        if (value.Value < (DateTime)SqlDateTime.MinValue || value.Value > (DateTime)SqlDateTime.MaxValue)
                        {
                            throw new HuxleyDataException(VALNEVIK.Huxley.API.ExceptionCodes.PersistenceLayer_InvalidDecimalValue, "Invalid Date", value);
                        }
                    }

                    this.SendPropertyChanging();
                    this._Date = value;
                    this.SendPropertyChanged("Date");
                }
            }
        }

        /// <summary>
        /// Keeps the account link, the account's SaleOrderLine collection and _AccountId in step. A
        /// null account clears the id to null, and no change event is raised for AccountId itself.
        /// </summary>
        [global::System.Data.Linq.Mapping.AssociationAttribute(Name="FK_SaleOrderLine_Account", Storage="_Account", ThisKey="AccountId", OtherKey="RecordID", IsForeignKey=true)]
        public VALNEVIK.Huxley.Presentation.Entities.PAccount Account
        {
            get
            {
                return this._Account.Entity;
            }
            set
            {
                VALNEVIK.Huxley.Presentation.Entities.PAccount previousValue = this._Account.Entity;
                if (((previousValue != value) 
                            || (this._Account.HasLoadedOrAssignedValue == false)))
                {
                    this.SendPropertyChanging();
                    if ((previousValue != null))
                    {
                        // The reference is cleared before the collection removal, so a removal
                        // handler that sets Account to null finds nothing to change.
                        this._Account.Entity = null;
						previousValue.SaleOrderLine.Remove(this);
                    }
                    this._Account.Entity = value;
                    if ((value != null))
                    {
						value.SaleOrderLine.Add(this);
						this._AccountId = value.RecordID;
                    }
                    else
                    {
                        this._AccountId = default(Nullable<int>);
                    }
                    this.SendPropertyChanged("Account");
                }
            }
        }
        
        /// <summary>
        /// Keeps the job link and JobId in step in the same way. Note that the job's collection is
        /// also named SaleOrderLine.
        /// </summary>
        [global::System.Data.Linq.Mapping.AssociationAttribute(Name="FK_SaleOrderLine_Job", Storage="_Job", ThisKey="JobId", OtherKey="RecordID", IsForeignKey=true)]
        public VALNEVIK.Huxley.Presentation.Entities.PJob Job
        {
            get
            {
                return this._Job.Entity;
            }
            set
            {
                VALNEVIK.Huxley.Presentation.Entities.PJob previousValue = this._Job.Entity;
                if (((previousValue != value) 
                            || (this._Job.HasLoadedOrAssignedValue == false)))
                {
                    this.SendPropertyChanging();
                    if ((previousValue != null))
                    {
                        // The reference is cleared first for the same reason as in the Account
                        // setter.
                        this._Job.Entity = null;
						previousValue.SaleOrderLine.Remove(this);
                    }
                    this._Job.Entity = value;
                    if ((value != null))
                    {
						value.SaleOrderLine.Add(this);
						this._JobId = value.RecordID;
                    }
                    else
                    {
                        this._JobId = default(Nullable<int>);
                    }
                    this.SendPropertyChanged("Job");
                }
            }
        }
        
        /// <summary>
        /// Keeps the tax transaction link and TaxTransactionId in step. The line is added to and
        /// removed from the tax transaction's SaleOrderLine collection.
        /// </summary>
        [global::System.Data.Linq.Mapping.AssociationAttribute(Name="FK_SaleOrderLine_TaxTransaction", Storage="_TaxTransaction", ThisKey="TaxTransactionId", OtherKey="RecordID", IsForeignKey=true)]
        public VALNEVIK.Huxley.Presentation.Entities.PTaxTransaction TaxTransaction
        {
            get
            {
                return this._TaxTransaction.Entity;
            }
            set
            {
                VALNEVIK.Huxley.Presentation.Entities.PTaxTransaction previousValue = this._TaxTransaction.Entity;
                if (((previousValue != value) 
                            || (this._TaxTransaction.HasLoadedOrAssignedValue == false)))
                {
                    this.SendPropertyChanging();
                    if ((previousValue != null))
                    {
                        // The reference is cleared first for the same reason as in the Account
                        // setter.
                        this._TaxTransaction.Entity = null;
						previousValue.SaleOrderLine.Remove(this);
                    }
                    this._TaxTransaction.Entity = value;
                    if ((value != null))
                    {
						value.SaleOrderLine.Add(this);
						this._TaxTransactionId = value.RecordID;
                    }
                    else
                    {
                        this._TaxTransactionId = default(Nullable<int>);
                    }
                    this.SendPropertyChanged("TaxTransaction");
                }
            }
        }
    }
    
    /// <summary>
    /// Adds no members. It is the class mapped to Type code 10, so adjustment rows load with all
    /// the financial-line columns and associations.
    /// </summary>
    [global::System.Serializable]
    public class PSaleOrderAdjustmentLine : VALNEVIK.Huxley.Presentation.Entities.PSaleOrderFinancialLine
    {
        /// <summary>
        /// Nothing to initialise beyond the base constructors, which set up the sale order,
        /// account, job and tax transaction references.
        /// </summary>
        public PSaleOrderAdjustmentLine()
        {
        }
    }    
}
