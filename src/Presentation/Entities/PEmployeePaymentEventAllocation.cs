/*
 * Represents one allocation row of an employee payment event, linking the event to a banking
 * details record with a type, an index, an allocation amount and a calculated amount. Each scalar
 * setter returns early when the value is unchanged; otherwise it raises PropertyChanging, stores
 * the value and raises PropertyChanged, which is how a LINQ to SQL change tracker learns of edits.
 * The two decimal setters first check that the value fits decimal(19,6). Each foreign-key Id can
 * be set directly only while its reference is untouched, and the reference setters keep the Id and
 * the parent's allocation collection in step.
 */
using System;
using System.Xml.Serialization;
using System.ComponentModel;
using System.Data.Linq;
using System.Data.Linq.Mapping;
using VALNEVIK.Huxley.API;

namespace VALNEVIK.Huxley.Presentation.Entities
{
    /// <summary>
    /// The Serializable mark lets instances go through binary serialization, and the Table mapping
    /// ties each instance to one row of EmployeePaymentEventAllocation.
    /// </summary>
    [global::System.Serializable()]
    [global::System.Data.Linq.Mapping.TableAttribute(Name="EmployeePaymentEventAllocation")]
    public class PEmployeePaymentEventAllocation : INotifyPropertyChanging, INotifyPropertyChanged
    {
        private int _RecordID;

        private Binary _ChangeCtr;

        private int _EmployeePaymentEventId;

        private int _AllocationType;

        private decimal _AllocationAmount;

        private int _BankingDetailsId;

        private int _AllocationIndex;

        private decimal _CalculatedAmount;

        /// <summary>
        /// References to the two parent rows; while a reference is neither loaded nor assigned, the
        /// matching Id field alone carries the foreign key.
        /// </summary>
        private EntityRef<PBankingDetails> _BankingDetails;

        private EntityRef<PEmployeePaymentEvent> _EmployeePaymentEvent;


        public PEmployeePaymentEventAllocation()
        {
            // Default EntityRef values start unloaded and unassigned, which is the state the Id
            // setters require before they accept a new key.
            this._BankingDetails = default(EntityRef<PBankingDetails>);
            this._EmployeePaymentEvent = default(EntityRef<PEmployeePaymentEvent>);
        }

        /// <summary>
        /// Identity key generated by the database and copied back into this field after insert, so
        /// it reads 0 on a new, unsaved allocation.
        /// </summary>
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_RecordID", AutoSync=AutoSync.OnInsert, DbType="Int NOT NULL IDENTITY", IsPrimaryKey=true, IsDbGenerated=true, UpdateCheck=UpdateCheck.Never)]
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

        /// <summary>
        /// Row version refreshed after every insert and update; as the version member it is the
        /// column LINQ to SQL compares to detect conflicting updates, and every other column here
        /// is marked UpdateCheck.Never.
        /// </summary>
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_ChangeCtr", AutoSync=AutoSync.Always, DbType="rowversion NOT NULL", CanBeNull=false, IsDbGenerated=true, IsVersion=true, UpdateCheck=UpdateCheck.Never)]
        public Binary ChangeCtr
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

        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_EmployeePaymentEventId", DbType="Int NOT NULL", UpdateCheck=UpdateCheck.Never)]
        public int EmployeePaymentEventId
        {
            get
            {
                return this._EmployeePaymentEventId;
            }
            set
            {
                if ((this._EmployeePaymentEventId != value))
                {
                    // Once the EmployeePaymentEvent reference has been loaded or assigned,
                    // changing the raw key would leave the two out of step, so the setter throws
                    // and the key has to change through EmployeePaymentEvent.
                    if (this._EmployeePaymentEvent.HasLoadedOrAssignedValue)
                    {
                        throw new System.Data.Linq.ForeignKeyReferenceAlreadyHasValueException();
                    }
                    this.SendPropertyChanging();
                    this._EmployeePaymentEventId = value;
                    this.SendPropertyChanged("EmployeePaymentEventId");
                }
            }
        }

        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_AllocationType", DbType="Int NOT NULL", UpdateCheck=UpdateCheck.Never)]
        public int AllocationType
        {
            get
            {
                return this._AllocationType;
            }
            set
            {
                if ((this._AllocationType != value))
                {
                    this.SendPropertyChanging();
                    this._AllocationType = value;
                    this.SendPropertyChanged("AllocationType");
                }
            }
        }

        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_AllocationAmount", DbType="Decimal(19,6) NOT NULL", UpdateCheck=UpdateCheck.Never)]
        public decimal AllocationAmount
        {
            get
            {
                return this._AllocationAmount;
            }
            set
            {
                if ((this._AllocationAmount != value))
                {
					// The conversion result is discarded; the call only tests that the value can
					// be represented with precision 19 and scale 6, which leaves 13 digits before
					// the point. For example, 1234567890123.5 passes, but 12345678901234 has 14
					// integer digits and fails, and on success the field keeps the value as given.
					try {
						System.Data.SqlTypes.SqlDecimal test = new System.Data.SqlTypes.SqlDecimal(value);
						System.Data.SqlTypes.SqlDecimal.ConvertToPrecScale(test, 19, 6);
					}
					catch (Exception ex) {
						// Any failure, whatever its type, is rethrown as the data exception with
						// the invalid-precision code and the original as inner exception, leaving
						// the field unchanged and no events raised.
						throw new HuxleyDataException(API.ExceptionCodes.HE_DATA_NUMBER_INVALID_PRECISION, ex);
					}
                    // Changing is raised before the field is written so that a subscribed change
                    // tracker can capture the original state first.
                    this.SendPropertyChanging();
                    this._AllocationAmount = value;
                    this.SendPropertyChanged("AllocationAmount");
                }
            }
        }

        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_BankingDetailsId", DbType="Int NOT NULL", UpdateCheck=UpdateCheck.Never)]
        public int BankingDetailsId
        {
            get
            {
                return this._BankingDetailsId;
            }
            set
            {
                if ((this._BankingDetailsId != value))
                {
					// Same guard as EmployeePaymentEventId: after BankingDetails is loaded or
					// assigned, the key changes only through that property.
					if (this._BankingDetails.HasLoadedOrAssignedValue)
					{
						throw new System.Data.Linq.ForeignKeyReferenceAlreadyHasValueException();
					}
                    this.SendPropertyChanging();
                    this._BankingDetailsId = value;
                    this.SendPropertyChanged("BankingDetailsId");
                }
            }
        }

        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_AllocationIndex", DbType="Int NOT NULL", UpdateCheck=UpdateCheck.Never)]
        public int AllocationIndex
        {
            get
            {
                return this._AllocationIndex;
            }
            set
            {
                if ((this._AllocationIndex != value))
                {
                    this.SendPropertyChanging();
                    this._AllocationIndex = value;
                    this.SendPropertyChanged("AllocationIndex");
                }
            }
        }

        /// <summary>
        /// Validated exactly like AllocationAmount; a value with more than 13 integer digits is
        /// rejected before any event is raised.
        /// </summary>
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_CalculatedAmount", DbType="Decimal(19,6) NOT NULL", UpdateCheck=UpdateCheck.Never)]
        public decimal CalculatedAmount
        {
            get
            {
                return this._CalculatedAmount;
            }
            set
            {
                if ((this._CalculatedAmount != value))
                {
					try {
						System.Data.SqlTypes.SqlDecimal test = new System.Data.SqlTypes.SqlDecimal(value);
						System.Data.SqlTypes.SqlDecimal.ConvertToPrecScale(test, 19, 6);
					}
					catch (Exception ex) {
						throw new HuxleyDataException(API.ExceptionCodes.HE_DATA_NUMBER_INVALID_PRECISION, ex);
					}
                    this.SendPropertyChanging();
                    this._CalculatedAmount = value;
                    this.SendPropertyChanged("CalculatedAmount");
                }
            }
        }

        [global::System.Data.Linq.Mapping.AssociationAttribute(Name="FK_EmployeePaymentEventAllocation_BankingDetails", Storage="_BankingDetails", ThisKey="BankingDetailsId", OtherKey="RecordID", IsForeignKey=true)]
        public PBankingDetails BankingDetails
        {
            get
            {
                return this._BankingDetails.Entity;
            }
            set
            {
                PBankingDetails previousValue = this._BankingDetails.Entity;
                // The second condition lets the body run even when the same entity is assigned to
                // a reference that was never loaded. On a new allocation, assigning null still
                // marks the reference as assigned and sets BankingDetailsId to 0.
                if (((previousValue != value) 
                            || (this._BankingDetails.HasLoadedOrAssignedValue == false)))
                {
                    this.SendPropertyChanging();
                    if ((previousValue != null))
                    {
                        // The reference is cleared before this allocation is removed from the old
                        // parent's collection, so any call back into this setter from that
                        // collection finds nothing to change and does not recurse.
                        this._BankingDetails.Entity = null;
                        previousValue.EmployeePaymentEventAllocation.Remove(this);
                    }
                    this._BankingDetails.Entity = value;
                    if ((value != null))
                    {
                        // Likewise the reference is set before joining the new parent's
                        // collection, so a call back with the same entity meets an unchanged,
                        // assigned reference and stops.
                        value.EmployeePaymentEventAllocation.Add(this);
                        // The key is written to the field directly, bypassing the BankingDetailsId
                        // setter, which would throw now that the reference is assigned.
                        this._BankingDetailsId = value.RecordID;
                    }
                    else
                    {
                        // With no banking details the key becomes 0, because the column is NOT
                        // NULL and an int cannot hold null.
                        this._BankingDetailsId = default(int);
                    }
                    this.SendPropertyChanged("BankingDetails");
                }
            }
        }

        [global::System.Data.Linq.Mapping.AssociationAttribute(Name="FK_EmployeePaymentEventAllocation_BusinessEvent", Storage="_EmployeePaymentEvent", ThisKey="EmployeePaymentEventId", OtherKey="RecordID", IsForeignKey=true)]
        public PEmployeePaymentEvent EmployeePaymentEvent
        {
            get
            {
                return this._EmployeePaymentEvent.Entity;
            }
            set
            {
                // Follows the same steps as BankingDetails: it leaves the old event's allocation
                // collection, joins the new one, then syncs EmployeePaymentEventId, which becomes
                // 0 when the event is null.
                PEmployeePaymentEvent previousValue = this._EmployeePaymentEvent.Entity;
                if (((previousValue != value) 
                            || (this._EmployeePaymentEvent.HasLoadedOrAssignedValue == false)))
                {
                    this.SendPropertyChanging();
                    if ((previousValue != null))
                    {
                        this._EmployeePaymentEvent.Entity = null;
                        previousValue.EmployeePaymentEventAllocation.Remove(this);
                    }
                    this._EmployeePaymentEvent.Entity = value;
                    if ((value != null))
                    {
                        value.EmployeePaymentEventAllocation.Add(this);
                        this._EmployeePaymentEventId = value.RecordID;
                    }
                    else
                    {
                        this._EmployeePaymentEventId = default(int);
                    }
                    this.SendPropertyChanged("EmployeePaymentEvent");
                }
            }
        }

		#region INotifyPropertyChanged Members
		/// <summary>
		/// Handlers are excluded from serialization, so subscribers are not carried along and a
		/// deserialized copy starts with no listeners.
		/// </summary>
		[field: NonSerialized]
		public event PropertyChangingEventHandler PropertyChanging;

		[field: NonSerialized]
		public event PropertyChangedEventHandler PropertyChanged;

		/// <summary>
		/// Raised before each field change, always with the same shared args object rather than one
		/// naming the property.
		/// </summary>
		protected virtual void SendPropertyChanging()
		{
			if ((this.PropertyChanging != null))
			{
				this.PropertyChanging(this, emptyChangingEventArgs);
			}
		}

		/// <summary>
		/// A new args object names the changed property, letting bindings refresh just that value.
		/// </summary>
		protected virtual void SendPropertyChanged(string propertyName)
		{
			if ((this.PropertyChanged != null))
			{
				this.PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
			}
		}
		#endregion

		private static PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs(String.Empty);
	}
}
