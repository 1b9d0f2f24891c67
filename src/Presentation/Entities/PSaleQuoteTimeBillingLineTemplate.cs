/*
 * Template form of the time-billing line, extending PSaleQuoteFinancialLineTemplate with a unit
 * count, base and foreign unit amounts and an optional PActivity link, but without inclusive
 * amounts. The decimal setters reject values that do not fit SQL Decimal(19,6) by throwing a
 * HuxleyDataException before any notification. The Activity setter keeps ActivityId and the
 * activity's SaleQuoteLineTemplate collection in step with the reference.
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
	/// Object representing the PM (presentation model) of the PSaleQuoteTimeBillingLineTemplate object
	/// </summary>
	[global::System.Serializable]
	public class PSaleQuoteTimeBillingLineTemplate : PSaleQuoteFinancialLineTemplate
	{
		private decimal _UnitCount;
		private decimal _UnitAmount;
		private decimal _UnitAmountForeign;
		private System.Nullable<int> _ActivityId;
		/// <summary>
		/// Starts empty in the constructor, so the ActivityId setter is free to change the key
		/// until a PActivity is loaded or assigned.
		/// </summary>
		private EntityRef<PActivity> _Activity;

		#region Default CTor
		public PSaleQuoteTimeBillingLineTemplate()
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
                        // The converted result is thrown away and serves only as a check: a value
                        // with more than 13 integral digits, such as 10000000000000, cannot fit
                        // and throws.
                        System.Data.SqlTypes.SqlDecimal.ConvertToPrecScale(new System.Data.SqlTypes.SqlDecimal(value), 19, 6);
                    }
                    catch (Exception ex)
                    {
                        // Wrapping happens before SendPropertyChanging, so a rejected value raises
                        // no notification and leaves the old value in place.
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

		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_ActivityId", DbType="Int", CanBeNull=true)]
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
					// After the reference is loaded or assigned, the key may only change through
					// Activity, which sets both together.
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

        [global::System.Data.Linq.Mapping.AssociationAttribute(Name="FK_SaleQuoteLineTemplate_Activity", Storage="_Activity", ThisKey="ActivityId", OtherKey="RecordID", IsForeignKey=true)]
        public PActivity Activity
        {
            get
            {
                return this._Activity.Entity;
            }
            set
            {
                PActivity previousValue = this._Activity.Entity;
                // The block also runs for a reference that was never loaded, so assigning null the
                // first time still sets ActivityId to null and marks the reference as assigned.
                if (((previousValue != value) 
                            || (this._Activity.HasLoadedOrAssignedValue == false)))
                {
                    this.SendPropertyChanging();
                    if ((previousValue != null))
                    {
                        this._Activity.Entity = null;
                        // Moves this template out of the old activity's collection before it is
                        // added to the new one.
                        previousValue.SaleQuoteLineTemplate.Remove(this);
                    }
                    this._Activity.Entity = value;
                    if ((value != null))
                    {
                        value.SaleQuoteLineTemplate.Add(this);
                        // The key is copied from the new activity's RecordID straight into the
                        // field, skipping the ActivityId setter.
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
