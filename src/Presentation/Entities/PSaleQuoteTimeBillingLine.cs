/*
 * Time-billing line for a sale quote that extends PSaleQuoteFinancialLine with a unit count, a
 * unit amount in base and foreign form, optional inclusive unit amounts and an optional link to a
 * PActivity. Each decimal setter first checks that the value fits SQL Decimal(19,6) and turns any
 * failure into a HuxleyDataException, then wraps the field write in the inherited changing and
 * changed calls. Activity and ActivityId are kept in step: setting Activity also sets the key and
 * updates the activity's SaleQuoteLine collection, and the key cannot be set directly once the
 * reference is loaded or assigned.
 */
using System;
using System.Data.Linq;
using System.Data.Linq.Mapping;
using System.Collections.Generic;
using System.Linq.Expressions;
using System.Diagnostics;

namespace VALNEVIK.Huxley.Presentation.Entities
{
	/// <summary>
	/// Object representing the PM (presentation model) of the PSaleQuoteTimeBillingLine object
	/// </summary>
	[global::System.Serializable]
	public class PSaleQuoteTimeBillingLine : PSaleQuoteFinancialLine
	{
		private decimal _UnitCount;
		private decimal _UnitAmount;
		private decimal _UnitAmountForeign;
		private System.Nullable<int> _ActivityId;
		private System.Nullable<decimal> _UnitAmountInclusive;
		private System.Nullable<decimal> _UnitAmountInclusiveForeign;
		/// <summary>
		/// Reference to the linked activity; the constructor starts it empty, so
		/// HasLoadedOrAssignedValue is false until LINQ to SQL loads it or Activity is set.
		/// </summary>
		private EntityRef<PActivity> _Activity;

		#region Default CTor
		public PSaleQuoteTimeBillingLine()
		{
			this._Activity = default(EntityRef<PActivity>);
		}
		#endregion

        #region Class Property Declarations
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
                        // This only validates: the converted result is discarded and the original
                        // value is stored. Decimal(19,6) leaves 13 digits before the point, so
                        // 1234567890123.5 passes, while 10000000000000 (14 digits) makes the
                        // conversion throw.
                        System.Data.SqlTypes.SqlDecimal.ConvertToPrecScale(new System.Data.SqlTypes.SqlDecimal(value), 19, 6);
                    }
                    catch (Exception ex)
                    {
                        // Any failure of the check is reported as PrecisionValidationFailed with
                        // the original exception inside, before SendPropertyChanging, so the old
                        // value stays and no notification fires.
                        throw new VALNEVIK.Huxley.API.HuxleyDataException(VALNEVIK.Huxley.API.ExceptionCodes.PrecisionValidationFailed, ex);
                    }
					this.SendPropertyChanging();
					this._UnitCount = value;
					this.SendPropertyChanged("UnitCount");
				}
			}
		}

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
                        System.Data.SqlTypes.SqlDecimal.ConvertToPrecScale(new System.Data.SqlTypes.SqlDecimal(value), 19, 6);
                    }
                    catch (Exception ex)
                    {
                        throw new VALNEVIK.Huxley.API.HuxleyDataException(VALNEVIK.Huxley.API.ExceptionCodes.PrecisionValidationFailed, ex);
                    }
					this.SendPropertyChanging();
					this._UnitAmount = value;
					this.SendPropertyChanged("UnitAmount");
				}
			}
		}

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
                        System.Data.SqlTypes.SqlDecimal.ConvertToPrecScale(new System.Data.SqlTypes.SqlDecimal(value), 19, 6);
                    }
                    catch (Exception ex)
                    {
                        throw new VALNEVIK.Huxley.API.HuxleyDataException(VALNEVIK.Huxley.API.ExceptionCodes.PrecisionValidationFailed, ex);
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
					// Once Activity holds a loaded or assigned entity, the key must change through
					// Activity; changing it here would leave it out of step with the referenced
					// entity.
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

        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_UnitAmountInclusive", DbType="Decimal(19,6)", CanBeNull=true)]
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
                    // Null skips the precision check and is stored as is, matching CanBeNull on
                    // the column.
                    if (value != null)
                    {
                        try
                        {
                            System.Data.SqlTypes.SqlDecimal.ConvertToPrecScale(new System.Data.SqlTypes.SqlDecimal((decimal) value), 19, 6);
                        }
                        catch (Exception ex)
                        {
                            throw new VALNEVIK.Huxley.API.HuxleyDataException(VALNEVIK.Huxley.API.ExceptionCodes.PrecisionValidationFailed, ex);
                        }
                    }
                    this.SendPropertyChanging();
                    this._UnitAmountInclusive = value;
                    this.SendPropertyChanged("UnitAmountInclusive");
                }
            }
        }

        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_UnitAmountInclusiveForeign", DbType="Decimal(19,6)", CanBeNull=true)]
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
                            System.Data.SqlTypes.SqlDecimal.ConvertToPrecScale(new System.Data.SqlTypes.SqlDecimal((decimal)value), 19, 6);
                        }
                        catch (Exception ex)
                        {
                            throw new VALNEVIK.Huxley.API.HuxleyDataException(VALNEVIK.Huxley.API.ExceptionCodes.PrecisionValidationFailed, ex);
                        }
                    }
                    this.SendPropertyChanging();
                    this._UnitAmountInclusiveForeign = value;
                    this.SendPropertyChanged("UnitAmountInclusiveForeign");
                }
            }
        }

        [global::System.Data.Linq.Mapping.AssociationAttribute(Name="FK_SaleQuoteLine_Activity", Storage="_Activity", ThisKey="ActivityId", OtherKey="RecordID", IsForeignKey=true)]
        public PActivity Activity
        {
            get
            {
                return this._Activity.Entity;
            }
            set
            {
                PActivity previousValue = this._Activity.Entity;
                // The second test makes even a same-value assignment run when the reference was
                // never loaded or assigned: setting null on a new line marks it assigned, sets
                // ActivityId to null and raises the notification.
                if (((previousValue != value) 
                            || (this._Activity.HasLoadedOrAssignedValue == false)))
                {
                    this.SendPropertyChanging();
                    if ((previousValue != null))
                    {
                        // The reference is cleared before the line leaves the old activity's
                        // collection, so during that removal this line no longer points at the old
                        // activity.
                        this._Activity.Entity = null;
                        previousValue.SaleQuoteLine.Remove(this);
                    }
                    this._Activity.Entity = value;
                    if ((value != null))
                    {
                        value.SaleQuoteLine.Add(this);
                        // The key is written to the field directly, bypassing the ActivityId
                        // setter and its exception; only an Activity notification is raised.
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

	}
}
