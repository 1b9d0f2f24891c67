namespace VALNEVIK.Huxley.Presentation.Flat.Entities
{
    using System;
    using System.Collections.Generic;
    using System.ComponentModel;
    using System.Data;
    using System.Data.Linq;
    using System.Data.Linq.Mapping;
    using System.Data.SqlTypes;
    using System.Diagnostics;
    using System.Threading;
    using VALNEVIK.Huxley.API;

    /// <summary>
    ///   Class to represent an Entity Class, which will be mapped by linq to a certain table in the database. <br/><br/>
    /// Mapped on      : Table 'ActivityTransactionLine'.
    /// </summary>
    [global::System.Serializable]
    [global::System.Data.Linq.Mapping.Table(Name="ActivityTransactionLine")]
    public class PFActivityTransactionLine : INotifyPropertyChanging, INotifyPropertyChanged
    {
        /// <summary>
        ///   Static instance of emptyChangingEventArgs, for better performance and less memory usage. We obviously create only one instance of the PropertyChangingEventArgs.
        /// </summary>
        private static global::System.ComponentModel.PropertyChangingEventArgs emptyChangingEventArgs = new global::System.ComponentModel.PropertyChangingEventArgs(string.Empty);

        /// <summary>
        ///   Stores the value of RecordID property.
        /// </summary>
        private int _RecordID;

        /// <summary>
        ///   Stores the value of ChangeCtr property.
        /// </summary>
        private global::System.Data.Linq.Binary _ChangeCtr;

        /// <summary>
        ///   Stores the value of BillAmount property.
        /// </summary>
        private global::System.Nullable<decimal> _BillAmount;

        /// <summary>
        ///   Stores the value of BillUnits property.
        /// </summary>
        private global::System.Nullable<decimal> _BillUnits;

        /// <summary>
        ///   Stores the value of AdjustmentAmount property.
        /// </summary>
        private global::System.Nullable<decimal> _AdjustmentAmount;

        /// <summary>
        ///   Stores the value of AdjustmentUnits property.
        /// </summary>
        private global::System.Nullable<decimal> _AdjustmentUnits;

        /// <summary>
        ///   Stores the value of Rate property.
        /// </summary>
        private global::System.Nullable<double> _Rate;

        /// <summary>
        ///   Stores the value of CostOfSaleAmount property.
        /// </summary>
        private global::System.Nullable<decimal> _CostOfSaleAmount;

        /// <summary>
        ///   Stores the value of ActivityId property.
        /// </summary>
        private global::System.Nullable<int> _ActivityId;

        /// <summary>
        ///   Stores the value of ActivityTransactionId property.
        /// </summary>
        private global::System.Nullable<int> _ActivityTransactionId;

        /// <summary>
        ///   Stores the value of Activity, the related entity.
        /// </summary>
        private EntityRef<PFActivity> _Activity;

        /// <summary>
        ///   Stores the value of ActivityTransaction, the related entity.
        /// </summary>
        private EntityRef<PFActivityTransaction> _ActivityTransaction;

        /// <summary>
        ///   This event is raised when a property value is changing.
        /// </summary>
        [global::System.NonSerialized]
        private global::System.ComponentModel.PropertyChangingEventHandler onPropertyChanging;

        /// <summary>
        ///   This event is raised when a property value has been changed.
        /// </summary>
        [global::System.NonSerialized]
        private global::System.ComponentModel.PropertyChangedEventHandler onPropertyChanged;

        /// <summary>
        ///   Default constructor.
        /// </summary>
        public PFActivityTransactionLine()
        {
            // The default reference counts as neither loaded nor assigned. That allows foreign-key
            // ids to be set directly until a navigation property is first used.
            this._Activity = default(EntityRef<PFActivity>);
            this._ActivityTransaction = default(EntityRef<PFActivityTransaction>);
        }

        /// <summary>
        ///   Gets or sets the value of the RecordID field of the PFActivityTransactionLine entity. 
        /// Mapped on table field: "ActivityTransactionLine"."RecordID".
        /// </summary>
        /// <remarks>
        ///   This value will not be checked when updating.
        /// </remarks>
        [global::System.Data.Linq.Mapping.Column(Storage="_RecordID", AutoSync=AutoSync.OnInsert, DbType="Int NOT NULL IDENTITY", IsPrimaryKey=true, IsDbGenerated=true, UpdateCheck=UpdateCheck.Never)]
        public int RecordID
        {
            get
            {
                return _RecordID;
            }

            set
            {
                if (_RecordID != value)
                {
                    this.SendPropertyChanging();
                    this._RecordID = value;
                    this.SendPropertyChanged("RecordID");
                }
            }
        }

        /// <summary>
        ///   Gets or sets the value of the ChangeCtr field of the PFActivityTransactionLine entity. 
        /// Mapped on table field: "ActivityTransactionLine"."ChangeCtr".
        /// </summary>
        /// <remarks>
        ///   This value will not be checked when updating.
        /// </remarks>
        [global::System.Data.Linq.Mapping.Column(Storage="_ChangeCtr", AutoSync=AutoSync.Always, DbType="rowversion NOT NULL", CanBeNull=false, IsDbGenerated=true, IsVersion=true, UpdateCheck=UpdateCheck.Never)]
        public global::System.Data.Linq.Binary ChangeCtr
        {
            get
            {
                return _ChangeCtr;
            }

            set
            {
                if (_ChangeCtr != value)
                {
                    this.SendPropertyChanging();
                    this._ChangeCtr = value;
                    this.SendPropertyChanged("ChangeCtr");
                }
            }
        }

        /// <summary>
        ///   Gets or sets the value of the BillAmount field of the PFActivityTransactionLine entity. 
        /// Mapped on table field: "ActivityTransactionLine"."BillAmount".
        /// </summary>
        /// <remarks>
        ///   This value will not be checked when updating.
        /// </remarks>
        [global::System.Data.Linq.Mapping.Column(Storage="_BillAmount", DbType="Decimal(19,6)", UpdateCheck=UpdateCheck.Never)]
        public global::System.Nullable<decimal> BillAmount
        {
            get
            {
                return _BillAmount;
            }

            set
            {
                // An equal value, or null over null, skips both validation and notification.
                if (!(_BillAmount == value))
                {
                    if ((value != null))
                    {
                        try
                        {
                           // The value is only tested against the column type Decimal(19,6): at
                           // most 13 digits before the point. For example, 10000000000000 (14
                           // digits) fails here. Any failure is rethrown as a data error before
                           // change events fire, and the old value stays. The conversion result is
                           // discarded, so the value is stored as given.
                           SqlDecimal.ConvertToPrecScale(new SqlDecimal(value.Value), 19, 6);
                        }
                        catch (Exception ex)
                        {
                            throw new HuxleyDataException(ExceptionCodes.DataError_InvalidFieldValue, ex);
                        } 
                    }

                    this.SendPropertyChanging();
                    this._BillAmount = value;
                    this.SendPropertyChanged("BillAmount");
                }
            }
        }

        /// <summary>
        ///   Gets or sets the value of the BillUnits field of the PFActivityTransactionLine entity. 
        /// Mapped on table field: "ActivityTransactionLine"."BillUnits".
        /// </summary>
        /// <remarks>
        ///   This value will not be checked when updating.
        /// </remarks>
        [global::System.Data.Linq.Mapping.Column(Storage="_BillUnits", DbType="Decimal(19,6)", UpdateCheck=UpdateCheck.Never)]
        public global::System.Nullable<decimal> BillUnits
        {
            get
            {
                return _BillUnits;
            }

            set
            {
                if (!(_BillUnits == value))
                {
                    if ((value != null))
                    {
                        try
                        {
                           // The same Decimal(19,6) limit of 13 integer digits applies to units.
                           SqlDecimal.ConvertToPrecScale(new SqlDecimal(value.Value), 19, 6);
                        }
                        catch (Exception ex)
                        {
                            throw new HuxleyDataException(ExceptionCodes.DataError_InvalidFieldValue, ex);
                        } 
                    }

                    this.SendPropertyChanging();
                    this._BillUnits = value;
                    this.SendPropertyChanged("BillUnits");
                }
            }
        }

        /// <summary>
        ///   Gets or sets the value of the AdjustmentAmount field of the PFActivityTransactionLine entity. 
        /// Mapped on table field: "ActivityTransactionLine"."AdjustmentAmount".
        /// </summary>
        /// <remarks>
        ///   This value will not be checked when updating.
        /// </remarks>
        [global::System.Data.Linq.Mapping.Column(Storage="_AdjustmentAmount", DbType="Decimal(19,6)", UpdateCheck=UpdateCheck.Never)]
        public global::System.Nullable<decimal> AdjustmentAmount
        {
            get
            {
                return _AdjustmentAmount;
            }

            set
            {
                if (!(_AdjustmentAmount == value))
                {
                    if ((value != null))
                    {
                        try
                        {
                           // Adjustment amounts get the same check; a negative value passes as
                           // long as it fits 13 integer digits.
                           SqlDecimal.ConvertToPrecScale(new SqlDecimal(value.Value), 19, 6);
                        }
                        catch (Exception ex)
                        {
                            throw new HuxleyDataException(ExceptionCodes.DataError_InvalidFieldValue, ex);
                        } 
                    }

                    this.SendPropertyChanging();
                    this._AdjustmentAmount = value;
                    this.SendPropertyChanged("AdjustmentAmount");
                }
            }
        }

        /// <summary>
        ///   Gets or sets the value of the AdjustmentUnits field of the PFActivityTransactionLine entity. 
        /// Mapped on table field: "ActivityTransactionLine"."AdjustmentUnits".
        /// </summary>
        /// <remarks>
        ///   This value will not be checked when updating.
        /// </remarks>
        [global::System.Data.Linq.Mapping.Column(Storage="_AdjustmentUnits", DbType="Decimal(19,6)", UpdateCheck=UpdateCheck.Never)]
        public global::System.Nullable<decimal> AdjustmentUnits
        {
            get
            {
                return _AdjustmentUnits;
            }

            set
            {
                if (!(_AdjustmentUnits == value))
                {
                    if ((value != null))
                    {
                        try
                        {
                           // Adjustment units are limited to Decimal(19,6) the same way.
                           SqlDecimal.ConvertToPrecScale(new SqlDecimal(value.Value), 19, 6);
                        }
                        catch (Exception ex)
                        {
                            throw new HuxleyDataException(ExceptionCodes.DataError_InvalidFieldValue, ex);
                        } 
                    }

                    this.SendPropertyChanging();
                    this._AdjustmentUnits = value;
                    this.SendPropertyChanged("AdjustmentUnits");
                }
            }
        }

        /// <summary>
        ///   Gets or sets the value of the Rate field of the PFActivityTransactionLine entity. 
        /// Mapped on table field: "ActivityTransactionLine"."Rate".
        /// </summary>
        /// <remarks>
        ///   This value will not be checked when updating.
        /// </remarks>
        [global::System.Data.Linq.Mapping.Column(Storage="_Rate", DbType="Float", UpdateCheck=UpdateCheck.Never)]
        public global::System.Nullable<double> Rate
        {
            get
            {
                return _Rate;
            }

            set
            {
                // Rate is stored as a Float and gets no range or precision check. Any double,
                // including NaN, reaches the database as given.
                if (_Rate != value)
                {
                    this.SendPropertyChanging();
                    this._Rate = value;
                    this.SendPropertyChanged("Rate");
                }
            }
        }

        /// <summary>
        ///   Gets or sets the value of the CostOfSaleAmount field of the PFActivityTransactionLine entity. 
        /// Mapped on table field: "ActivityTransactionLine"."CostOfSaleAmount".
        /// </summary>
        /// <remarks>
        ///   This value will not be checked when updating.
        /// </remarks>
        [global::System.Data.Linq.Mapping.Column(Storage="_CostOfSaleAmount", DbType="Decimal(19,3)", UpdateCheck=UpdateCheck.Never)]
        public global::System.Nullable<decimal> CostOfSaleAmount
        {
            get
            {
                return _CostOfSaleAmount;
            }

            set
            {
                if (!(_CostOfSaleAmount == value))
                {
                    if ((value != null))
                    {
                        try
                        {
                           // This column is Decimal(19,3), which allows up to 16 integer digits.
                           // Values are tested at scale 3, not the scale 6 used by the other
                           // amounts.
                           SqlDecimal.ConvertToPrecScale(new SqlDecimal(value.Value), 19, 3);
                        }
                        catch (Exception ex)
                        {
                            throw new HuxleyDataException(ExceptionCodes.DataError_InvalidFieldValue, ex);
                        } 
                    }

                    this.SendPropertyChanging();
                    this._CostOfSaleAmount = value;
                    this.SendPropertyChanged("CostOfSaleAmount");
                }
            }
        }

        /// <summary>
        ///   Gets or sets the value of the ActivityId field of the PFActivityTransactionLine entity. 
        /// Mapped on table field: "ActivityTransactionLine"."ActivityId".
        /// </summary>
        /// <remarks>
        ///   Represents a foreign key value which refers to the primary key value of the related entity.<br />
        /// This value will not be checked when updating.
        /// </remarks>
        [global::System.Data.Linq.Mapping.Column(Storage="_ActivityId", DbType="Int", UpdateCheck=UpdateCheck.Never)]
        public global::System.Nullable<int> ActivityId
        {
            get
            {
                return _ActivityId;
            }

            set
            {
                if (_ActivityId != value)
                {
                    // The key cannot be set directly once the Activity reference has been loaded
                    // or assigned. The key and the object would then disagree, so the link must be
                    // changed through the Activity property.
                    if (this._Activity.HasLoadedOrAssignedValue)
                    {
                        throw new global::System.Data.Linq.ForeignKeyReferenceAlreadyHasValueException();
                    }

                    this.SendPropertyChanging();
                    this._ActivityId = value;
                    this.SendPropertyChanged("ActivityId");
                }
            }
        }

        /// <summary>
        ///   Gets or sets the value of the ActivityTransactionId field of the PFActivityTransactionLine entity. 
        /// Mapped on table field: "ActivityTransactionLine"."ActivityTransactionId".
        /// </summary>
        /// <remarks>
        ///   Represents a foreign key value which refers to the primary key value of the related entity.<br />
        /// This value will not be checked when updating.
        /// </remarks>
        [global::System.Data.Linq.Mapping.Column(Storage="_ActivityTransactionId", DbType="Int", UpdateCheck=UpdateCheck.Never)]
        public global::System.Nullable<int> ActivityTransactionId
        {
            get
            {
                return _ActivityTransactionId;
            }

            set
            {
                if (_ActivityTransactionId != value)
                {
                    // The same rule applies here: once the parent object is known, the key may
                    // only change through the ActivityTransaction property, which updates both.
                    if (this._ActivityTransaction.HasLoadedOrAssignedValue)
                    {
                        throw new global::System.Data.Linq.ForeignKeyReferenceAlreadyHasValueException();
                    }

                    this.SendPropertyChanging();
                    this._ActivityTransactionId = value;
                    this.SendPropertyChanged("ActivityTransactionId");
                }
            }
        }

        /// <summary>
        ///   Gets or sets the PFActivity instance related to this entity using the relation based on the foreign key field: ActivityId. 
        /// </summary>
        [global::System.Data.Linq.Mapping.Association(Name="FK_ActivityTransactionLine_Activity", Storage="_Activity", ThisKey="ActivityId", OtherKey="RecordID", IsForeignKey=true)]
        public PFActivity Activity
        {
            get
            {
                return this._Activity.Entity;
            }

            set
            {
                PFActivity previousValue = this._Activity.Entity;
                // The body also runs when the reference was never loaded, even if the value
                // appears unchanged. The first assignment, including null, therefore always marks
                // the reference as assigned and sets the key.
                if (((previousValue != value) 
                            || (this._Activity.HasLoadedOrAssignedValue == false)))
                {
                    this.SendPropertyChanging();
                    if ((previousValue != null))
                    {
                        // The reference is cleared first so that any reverse callback from the old
                        // activity's collection sees no current activity and does not loop.
                        this._Activity.Entity = null;
                        previousValue.ActivityTransactionLine.Remove(this);
                    }

                    // The reference is set before joining the new activity's collection, so a
                    // callback that assigns this line's activity back finds it already set.
                    this._Activity.Entity = value;
                    if ((value != null))
                    {
                        value.ActivityTransactionLine.Add(this);
                        this._ActivityId = value.RecordID;
                    }
                    else
                    {
                        // With no activity, the foreign key is stored as null.
                        this._ActivityId = default(Nullable<int>);
                    }

                    this.SendPropertyChanged("Activity");
                }
            }
        }

        /// <summary>
        ///   Gets or sets the PFActivityTransaction instance related to this entity using the relation based on the foreign key field: ActivityTransactionId. 
        /// </summary>
        [global::System.Data.Linq.Mapping.Association(Name="FK_ActivityTransactionLine_ActivityTransaction", Storage="_ActivityTransaction", ThisKey="ActivityTransactionId", OtherKey="RecordID", IsForeignKey=true)]
        public PFActivityTransaction ActivityTransaction
        {
            get
            {
                return this._ActivityTransaction.Entity;
            }

            set
            {
                PFActivityTransaction previousValue = this._ActivityTransaction.Entity;
                if (((previousValue != value) 
                            || (this._ActivityTransaction.HasLoadedOrAssignedValue == false)))
                {
                    this.SendPropertyChanging();
                    if ((previousValue != null))
                    {
                        // The reference is cleared before removal from the old parent's set. A
                        // detach callback that assigns null back to this property then finds
                        // nothing to change and does not recurse.
                        this._ActivityTransaction.Entity = null;
                        previousValue.ActivityTransactionLine.Remove(this);
                    }

                    // The new parent is stored before Add. The attach callback assigns this same
                    // parent back, sees it already in place, and returns without adding the line
                    // twice.
                    this._ActivityTransaction.Entity = value;
                    if ((value != null))
                    {
                        value.ActivityTransactionLine.Add(this);
                        // The key is copied from the parent at link time. An unsaved parent still
                        // has RecordID 0, so the key is only valid once the parent's identity
                        // exists.
                        this._ActivityTransactionId = value.RecordID;
                    }
                    else
                    {
                        // Unlinking leaves the key null rather than 0, so the row is stored with
                        // no parent.
                        this._ActivityTransactionId = default(Nullable<int>);
                    }

                    this.SendPropertyChanged("ActivityTransaction");
                }
            }
        }

        /// <summary>
        ///   Occurs when a property value is changing.
        /// </summary>
        public event global::System.ComponentModel.PropertyChangingEventHandler PropertyChanging
        {
            add
            {
                PropertyChangingEventHandler handler2;
                PropertyChangingEventHandler onPropertyChanging = this.onPropertyChanging;
                do
                {
                    handler2 = onPropertyChanging;
                    PropertyChangingEventHandler handler3 = (PropertyChangingEventHandler)Delegate.Combine(handler2, value);
                    onPropertyChanging = Interlocked.CompareExchange<PropertyChangingEventHandler>(ref this.onPropertyChanging, handler3, handler2);
                }
                while ((object)onPropertyChanging != (object)handler2);
            }

            remove
            {
                PropertyChangingEventHandler handler2;
                PropertyChangingEventHandler onPropertyChanging = this.onPropertyChanging;
                do
                {
                    handler2 = onPropertyChanging;
                    PropertyChangingEventHandler handler3 = (PropertyChangingEventHandler)Delegate.Remove(handler2, value);
                    onPropertyChanging = Interlocked.CompareExchange<PropertyChangingEventHandler>(ref this.onPropertyChanging, handler3, handler2);
                }
                while ((object)onPropertyChanging != (object)handler2);
            }
        }

        /// <summary>
        ///   Occurs when a property value is changed.
        /// </summary>
        public event global::System.ComponentModel.PropertyChangedEventHandler PropertyChanged
        {
            add
            {
                PropertyChangedEventHandler handler2;
                PropertyChangedEventHandler onPropertyChanged = this.onPropertyChanged;
                do
                {
                    handler2 = onPropertyChanged;
                    PropertyChangedEventHandler handler3 = (PropertyChangedEventHandler)Delegate.Combine(handler2, value);
                    onPropertyChanged = Interlocked.CompareExchange<PropertyChangedEventHandler>(ref this.onPropertyChanged, handler3, handler2);
                }
                while ((object)onPropertyChanged != (object)handler2);
            }

            remove
            {
                PropertyChangedEventHandler handler2;
                PropertyChangedEventHandler onPropertyChanged = this.onPropertyChanged;
                do
                {
                    handler2 = onPropertyChanged;
                    PropertyChangedEventHandler handler3 = (PropertyChangedEventHandler)Delegate.Remove(handler2, value);
                    onPropertyChanged = Interlocked.CompareExchange<PropertyChangedEventHandler>(ref this.onPropertyChanged, handler3, handler2);
                }
                while ((object)onPropertyChanged != (object)handler2);
            }
        }

        /// <summary>
        ///   Sends the value changing event.
        /// </summary>
        protected virtual void SendPropertyChanging()
        {
            if ((this.onPropertyChanging != null))
            {
                this.onPropertyChanging(this, emptyChangingEventArgs);
            }
        }

        /// <summary>
        ///   Sends the value changed event.
        /// </summary>
        /// <param name="propertyName">
        /// Name of the property.
        /// </param>
        protected virtual void SendPropertyChanged(String propertyName)
        {
            if ((this.onPropertyChanged != null))
            {
                this.onPropertyChanged(this, new PropertyChangedEventArgs(propertyName));
            }
        }
    }
}
