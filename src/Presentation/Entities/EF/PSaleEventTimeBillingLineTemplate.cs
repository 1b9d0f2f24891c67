/*
 * Mirrors PSaleEventTimeBillingLine for a template entity derived from
 * PSaleEventFinancialLineTemplate: it holds a unit count, a unit of measure, domestic and foreign
 * unit amounts and an optional activity, without the inclusive amounts. Each setter runs the same
 * sequence: an unchanged-value check, the decimal(19,6) check for decimals, SendPropertyChanging,
 * the field write, SendPropertyChanged and ForceDetectChanges. The Activity setter maintains the
 * activity's BusinessEventLineTemplate collection and copies the activity's RealId into
 * ActivityId.
 */
namespace VALNEVIK.Huxley.Presentation.Entities.EF
{
    [System.Serializable]
    public class PSaleEventTimeBillingLineTemplate : VALNEVIK.Huxley.Presentation.Entities.EF.PSaleEventFinancialLineTemplate
    {
        private decimal? _UnitCount;
        private string _UnitOfMeasure;
        private decimal? _UnitAmount;
        private decimal? _UnitAmountForeign;
        
        private int? _ActivityId;

        /// <summary>
        /// Null until set through Activity or filled by the lazy loader.
        /// </summary>
        private PActivity _Activity;


        public PSaleEventTimeBillingLineTemplate()
        {
            this._Activity = null;
            #region Persistent Properties Assignments
            // Takes the current value of the static PSaleEventTimeBillingLineTemplate_TypeId at
            // construction time.
            this._Type = (int)PSaleEventTimeBillingLineTemplate.PSaleEventTimeBillingLineTemplate_TypeId;
            #endregion
        }



        /// <summary>
        /// Chains to the parameterless constructor so _Type is set before the loaders used by the
        /// Activity getter are stored.
        /// </summary>
        public PSaleEventTimeBillingLineTemplate(Microsoft.EntityFrameworkCore.Infrastructure.ILazyLoader lazyLoader, VALNEVIK.Huxley.Utilities.Context.ILoadInvoker loadInvoker)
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
                // An unchanged value, including null to null, skips validation and notifications
                // entirely.
                if ( _UnitCount != value )
                {
                    if ( value.HasValue )
                    {
                        try
                        {
                            // Only the fit check matters: values with more than 13 digits before
                            // the point fail decimal(19,6), and the discarded result means the
                            // original value is stored.
                            System.Data.SqlTypes.SqlDecimal.ConvertToPrecScale(value.Value, 19, 6);
                        }
                        catch (System.Exception ex)
                        {
                            // Throws before any write, so the field and listeners are untouched on
                            // failure.
                            throw new VALNEVIK.Huxley.API.HuxleyDataException(VALNEVIK.Huxley.API.ExceptionCodes.ValueIsTooBig_TooBigForMsSql_Decimal_6, ex);
                        }
                    }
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
                // No length check is made here despite the StringLength(5) annotation.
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
                            // Same decimal(19,6) check as UnitCount.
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
                            // Same decimal(19,6) check as UnitCount.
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
                // Takes any id or null and leaves the cached _Activity reference unchanged.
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
        public PActivity Activity
        {
            get
            {
                // Runs on every read; both loaders are optional, and the invoker receives the
                // reference even when it is null.
                this._LazyLoader?.Load(this, "Activity");
                this._LoadInvoker?.Invoke(this._Activity);
                return this._Activity;
            }
            set
            {
                PActivity previous = this._Activity;
                // Reference comparison through object, so setting the same instance does nothing.
                if ( (object)previous != (object)value )
                {
                    this.SendPropertyChanging();
                    if ( previous != null )
                    {
                        // Cleared before Remove so that a call back into this setter from the
                        // collection finds null and stops at the comparison.
                        this._Activity = null;
                        previous.BusinessEventLineTemplate.Remove(this);
                    }
                    this._Activity = value;
                    if ( value != null )
                    {
                        // Adds to the template collection of the new activity, then copies its
                        // RealId straight into the field, bypassing the ActivityId setter and its
                        // notifications.
                        value.BusinessEventLineTemplate.Add(this);
                        this._ActivityId = ((VALNEVIK.Huxley.Utilities.Context.IEntityServices)value).RealId;
                    }
                    else
                    {
                        // Removing the activity also clears the foreign key column.
                        this._ActivityId = null;
                    }
                    this.SendPropertyChanged("Activity");
                    ((VALNEVIK.Huxley.Utilities.Context.IEntityServices)this).ForceDetectChanges();
                }
            }
        }

        /// <summary>
        /// Holds the same number, 18, as PSaleEventTimeBillingLine_TypeId.
        /// </summary>
        [System.NonSerializedAttribute()]
        public static int PSaleEventTimeBillingLineTemplate_TypeId = 18;
    }
}
