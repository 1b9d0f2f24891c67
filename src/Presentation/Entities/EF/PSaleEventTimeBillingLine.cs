/*
 * Models a time-billing sale event line as an entity derived from PSaleEventFinancialLine, adding
 * a unit count, a unit of measure, four unit amounts and an optional activity link, each mapped to
 * a column of the same name. Every setter returns early when the value is unchanged. Otherwise it
 * validates where needed, calls SendPropertyChanging, writes the field, calls SendPropertyChanged
 * with the property name, then calls ForceDetectChanges through IEntityServices. The five decimal
 * setters reject values that do not fit SQL decimal(19,6) before any of that happens. The Activity
 * setter keeps the activity's BusinessEventLine collection and the ActivityId column in step with
 * the reference, and its getter runs the injected loaders on each read.
 */
namespace VALNEVIK.Huxley.Presentation.Entities.EF
{
    [System.Serializable]
    public class PSaleEventTimeBillingLine : VALNEVIK.Huxley.Presentation.Entities.EF.PSaleEventFinancialLine
    {
        private decimal? _UnitCount;
        private string _UnitOfMeasure;
        private decimal? _UnitAmount;
        private decimal? _UnitAmountForeign;
        
        /// <summary>
        /// Written by both the ActivityId setter and the Activity setter, but the ActivityId setter
        /// never touches _Activity.
        /// </summary>
        private int? _ActivityId;
        private decimal? _UnitAmountInclusive;
        private decimal? _UnitAmountInclusiveForeign;

        /// <summary>
        /// Stays null until assigned through the Activity setter or filled by the lazy loader.
        /// </summary>
        private PActivity _Activity;


        public PSaleEventTimeBillingLine()
        {
            this._Activity = null;
            #region Persistent Properties Assignments
            // Copies the current value of the static PSaleEventTimeBillingLine_TypeId (18), so
            // changing that static afterwards only affects entities constructed later.
            this._Type = (int)PSaleEventTimeBillingLine.PSaleEventTimeBillingLine_TypeId;
            #endregion
        }



        /// <summary>
        /// Runs the parameterless constructor first so _Type is already set, then stores the two
        /// loaders used by the Activity getter; an entity built without them simply returns the
        /// stored reference.
        /// </summary>
        public PSaleEventTimeBillingLine(Microsoft.EntityFrameworkCore.Infrastructure.ILazyLoader lazyLoader, VALNEVIK.Huxley.Utilities.Context.ILoadInvoker loadInvoker)
            : this()
        {
            _LazyLoader = lazyLoader;
            _LoadInvoker = loadInvoker;
        }



        [Mapped]
        [System.ComponentModel.DataAnnotations.Schema.Column("UnitCount")]
        public decimal? UnitCount
        {
            get
            {
                return _UnitCount;
            }
            set
            {
                // Equal values, including null to null, change nothing: there is no validation, no
                // notification and no ForceDetectChanges call.
                if ( _UnitCount != value )
                {
                    if ( value.HasValue )
                    {
                        try
                        {
                            // The converted result is discarded; the call only proves the value
                            // fits decimal(19,6), which leaves 13 digits before the point, so
                            // 1234567890123.5 passes while 12345678901234 throws, and the original
                            // decimal is what gets stored.
                            System.Data.SqlTypes.SqlDecimal.ConvertToPrecScale(value.Value, 19, 6);
                        }
                        catch (System.Exception ex)
                        {
                            // Any failure of the check is wrapped with the ValueIsTooBig code,
                            // keeping the cause as inner exception; because this throws before the
                            // write, the field keeps its old value and no notifications are sent.
                            throw new VALNEVIK.Huxley.API.HuxleyDataException(VALNEVIK.Huxley.API.ExceptionCodes.ValueIsTooBig_TooBigForMsSql_Decimal_6, ex);
                        }
                    }
                    // Changing is announced before the field is written and Changed after, so
                    // listeners see the old value first and the new value second.
                    this.SendPropertyChanging();
                    this._UnitCount = value;
                    this.SendPropertyChanged("UnitCount");
                    ((VALNEVIK.Huxley.Utilities.Context.IEntityServices)this).ForceDetectChanges();
                }
            }
        }

        [Mapped]
        [System.ComponentModel.DataAnnotations.Schema.Column("UnitOfMeasure")]
        [System.ComponentModel.DataAnnotations.StringLength(5)]
        public string UnitOfMeasure
        { 
            get
            {
                return _UnitOfMeasure;
            }
            set 
            {
                // Unlike the decimal setters, this setter performs no length check;
                // StringLength(5) is only an annotation on the property.
                if ( _UnitOfMeasure != value )
                {
                    this.SendPropertyChanging();
                    this._UnitOfMeasure = value;
                    this.SendPropertyChanged("UnitOfMeasure");
                    ((VALNEVIK.Huxley.Utilities.Context.IEntityServices)this).ForceDetectChanges();
                }
            } 
        }

        [Mapped]
        [System.ComponentModel.DataAnnotations.Schema.Column("UnitAmount")]
        public decimal? UnitAmount
        {
            get
            {
                return _UnitAmount;
            }
            set
            {
                if ( _UnitAmount != value )
                {
                    if ( value.HasValue )
                    {
                        try
                        {
                            // Same decimal(19,6) check and wrapping as UnitCount.
                            System.Data.SqlTypes.SqlDecimal.ConvertToPrecScale(value.Value, 19, 6);
                        }
                        catch (System.Exception ex)
                        {
                            throw new VALNEVIK.Huxley.API.HuxleyDataException(VALNEVIK.Huxley.API.ExceptionCodes.ValueIsTooBig_TooBigForMsSql_Decimal_6, ex);
                        }
                    }
                    this.SendPropertyChanging();
                    this._UnitAmount = value;
                    this.SendPropertyChanged("UnitAmount");
                    ((VALNEVIK.Huxley.Utilities.Context.IEntityServices)this).ForceDetectChanges();
                }
            }
        }

        [Mapped]
        [System.ComponentModel.DataAnnotations.Schema.Column("UnitAmountForeign")]
        public decimal? UnitAmountForeign
        {
            get
            {
                return _UnitAmountForeign;
            }
            set
            {
                if ( _UnitAmountForeign != value )
                {
                    if ( value.HasValue )
                    {
                        try
                        {
                            // Same decimal(19,6) check as the other amounts.
                            System.Data.SqlTypes.SqlDecimal.ConvertToPrecScale(value.Value, 19, 6);
                        }
                        catch (System.Exception ex)
                        {
                            throw new VALNEVIK.Huxley.API.HuxleyDataException(VALNEVIK.Huxley.API.ExceptionCodes.ValueIsTooBig_TooBigForMsSql_Decimal_6, ex);
                        }
                    }
                    this.SendPropertyChanging();
                    this._UnitAmountForeign = value;
                    this.SendPropertyChanged("UnitAmountForeign");
                    ((VALNEVIK.Huxley.Utilities.Context.IEntityServices)this).ForceDetectChanges();
                }
            }
        }

        [Mapped]
        [System.ComponentModel.DataAnnotations.Schema.Column("ActivityId")]
        public int? ActivityId
        {
            get
            {
                return _ActivityId;
            }
            set
            {
                // Accepts any id or null without validation and leaves the cached _Activity
                // reference as it is.
                if ( _ActivityId != value )
                {

                    this.SendPropertyChanging();
                    this._ActivityId = value;
                    this.SendPropertyChanged("ActivityId");
                    ((VALNEVIK.Huxley.Utilities.Context.IEntityServices)this).ForceDetectChanges();
                }
            }
        }

        [Mapped]
        [System.ComponentModel.DataAnnotations.Schema.Column("UnitAmountInclusive")]
        public decimal? UnitAmountInclusive
        {
            get
            {
                return _UnitAmountInclusive;
            }
            set
            {
                if ( _UnitAmountInclusive != value )
                {
                    if ( value.HasValue )
                    {
                        try
                        {
                            // Same decimal(19,6) check as the other amounts.
                            System.Data.SqlTypes.SqlDecimal.ConvertToPrecScale(value.Value, 19, 6);
                        }
                        catch (System.Exception ex)
                        {
                            throw new VALNEVIK.Huxley.API.HuxleyDataException(VALNEVIK.Huxley.API.ExceptionCodes.ValueIsTooBig_TooBigForMsSql_Decimal_6, ex);
                        }
                    }
                    this.SendPropertyChanging();
                    this._UnitAmountInclusive = value;
                    this.SendPropertyChanged("UnitAmountInclusive");
                    ((VALNEVIK.Huxley.Utilities.Context.IEntityServices)this).ForceDetectChanges();
                }
            }
        }

        [Mapped]
        [System.ComponentModel.DataAnnotations.Schema.Column("UnitAmountInclusiveForeign")]
        public decimal? UnitAmountInclusiveForeign
        {
            get
            {
                return _UnitAmountInclusiveForeign;
            }
            set
            {
                if ( _UnitAmountInclusiveForeign != value )
                {
                    if ( value.HasValue )
                    {
                        try
                        {
                            // Same decimal(19,6) check as the other amounts.
                            System.Data.SqlTypes.SqlDecimal.ConvertToPrecScale(value.Value, 19, 6);
                        }
                        catch (System.Exception ex)
                        {
                            throw new VALNEVIK.Huxley.API.HuxleyDataException(VALNEVIK.Huxley.API.ExceptionCodes.ValueIsTooBig_TooBigForMsSql_Decimal_6, ex);
                        }
                    }
                    this.SendPropertyChanging();
                    this._UnitAmountInclusiveForeign = value;
                    this.SendPropertyChanged("UnitAmountInclusiveForeign");
                    ((VALNEVIK.Huxley.Utilities.Context.IEntityServices)this).ForceDetectChanges();
                }
            }
        }



        [Mapped]
        public PActivity Activity
        {
            get
            {
                // Both calls are null-conditional and happen on every read: the loader is asked
                // for the "Activity" navigation, then the load invoker receives whatever reference
                // is held afterwards, possibly null.
                this._LazyLoader?.Load(this, "Activity");
                this._LoadInvoker?.Invoke(this._Activity);
                return this._Activity;
            }
            set
            {
                PActivity previous = this._Activity;
                // Casting to object forces a reference comparison, so reassigning the same
                // instance is a no-op.
                if ( (object)previous != (object)value )
                {
                    this.SendPropertyChanging();
                    if ( previous != null )
                    {
                        // The reference is cleared before the removal, so if the collection calls
                        // back into this setter, that call sees null and the comparison above ends
                        // it.
                        this._Activity = null;
                        previous.BusinessEventLine.Remove(this);
                    }
                    this._Activity = value;
                    if ( value != null )
                    {
                        value.BusinessEventLine.Add(this);
                        // Writes the field directly rather than through the ActivityId setter, so
                        // only the "Activity" change is announced.
                        this._ActivityId = ((VALNEVIK.Huxley.Utilities.Context.IEntityServices)value).RealId;
                    }
                    else
                    {
                        // Clearing the link also clears the stored foreign key.
                        this._ActivityId = null;
                    }
                    this.SendPropertyChanged("Activity");
                    ((VALNEVIK.Huxley.Utilities.Context.IEntityServices)this).ForceDetectChanges();
                }
            }
        }

        /// <summary>
        /// Public and static, read by the constructor to fill _Type.
        /// </summary>
        [System.NonSerializedAttribute()]
        public static int PSaleEventTimeBillingLine_TypeId = 18;
    }
}
