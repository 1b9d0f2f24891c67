/*
 * Maps each PayLiabilityDetails row to a change-tracked object holding a decimal amount and three
 * integer foreign keys, each paired with a reference to the parent row it names. A relation should
 * be changed through its reference property: that setter unhooks this object from the old parent's
 * PayLiabilityDetails collection, adds it to the new parent's collection and copies the parent's
 * RecordID into the key field. The plain key setters refuse a change once the matching reference
 * is loaded or assigned, so key and reference cannot disagree. The amount setter rejects values
 * that do not fit the Decimal(19,6) column before any event fires.
 */
using System;
using System.Collections.Generic;
using System.Data.Linq;
using System.Data.Linq.Mapping;

namespace VALNEVIK.Huxley.Presentation.Flat.Entities
{
	/// <summary>
	/// Queries and inserts target the table named here; Serializable permits binary copies, without
	/// event handlers.
	/// </summary>
	[global::System.Data.Linq.Mapping.TableAttribute(Name="PayLiabilityDetails")]
	[global::System.SerializableAttribute()]
	public class PFPayLiabilityDetails : global::System.ComponentModel.INotifyPropertyChanging, global::System.ComponentModel.INotifyPropertyChanged
	{
		private int _RecordID;
		
		private global::System.Data.Linq.Binary _ChangeCtr;
		
		private decimal _Amount;

        private int _EmployeePaymentEventId;
		
		private int _EmployeePaymentEventLineId;
		
		private int _ParentBusinessEventLineId;
		
		/// <summary>
		/// Holds the BusinessEvent named by EmployeePaymentEventId, not by a key of its own name.
		/// </summary>
		private EntityRef<global::VALNEVIK.Huxley.Presentation.Flat.Entities.PFBusinessEvent> _BusinessEvent;
		
		private EntityRef<global::VALNEVIK.Huxley.Presentation.Flat.Entities.PFEmployeePaymentEventLine> _EmployeePaymentEventLine;
		
		private EntityRef<global::VALNEVIK.Huxley.Presentation.Flat.Entities.PFBusinessEventLine> _BusinessEventLine;

        /// <summary>
        /// default(EntityRef) is an empty, unloaded reference with HasLoadedOrAssignedValue false,
        /// which leaves the key setters free to change keys until a parent is attached.
        /// </summary>
        public PFPayLiabilityDetails()
		{
            this._BusinessEvent = default(EntityRef<global::VALNEVIK.Huxley.Presentation.Flat.Entities.PFBusinessEvent>);
            this._EmployeePaymentEventLine = default(EntityRef<global::VALNEVIK.Huxley.Presentation.Flat.Entities.PFEmployeePaymentEventLine>);
            this._BusinessEventLine = default(EntityRef<global::VALNEVIK.Huxley.Presentation.Flat.Entities.PFBusinessEventLine>);
        }


		/// <summary>
		/// Identity filled in by the server on insert and read back through AutoSync.OnInsert; it
		/// is 0 before submission.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_RecordID", AutoSync=global::System.Data.Linq.Mapping.AutoSync.OnInsert, DbType="Int NOT NULL IDENTITY", IsPrimaryKey=true, IsDbGenerated=true, UpdateCheck=global::System.Data.Linq.Mapping.UpdateCheck.Never)]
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
		/// Rowversion changed by the server on each write; as the version member it is the only
		/// column checked for concurrency conflicts, and AutoSync.Always reloads it after each
		/// insert and update.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_ChangeCtr", AutoSync=global::System.Data.Linq.Mapping.AutoSync.Always, DbType="rowversion NOT NULL", CanBeNull=false, IsDbGenerated=true, IsVersion=true, UpdateCheck=global::System.Data.Linq.Mapping.UpdateCheck.Never)]
		public global::System.Data.Linq.Binary ChangeCtr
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
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Amount", DbType="Decimal(19,6) NOT NULL", UpdateCheck=global::System.Data.Linq.Mapping.UpdateCheck.Never)]
		public decimal Amount
		{
			get
			{
				return this._Amount;
			}
			set
			{
				if ((this._Amount != value))
				{
                    try
                    {
                        // The converted result is discarded: the call only tests that the value
                        // fits 19 digits with 6 after the point, which leaves 13 before it, so
                        // 1234567890123.5m passes and 12345678901234m fails.
                        System.Data.SqlTypes.SqlDecimal.ConvertToPrecScale(new System.Data.SqlTypes.SqlDecimal(value), 19, 6);
                    }
                    catch (Exception ex)
                    {
                        // Any conversion failure is rethrown with the precision-and-scale code and
                        // the original error as its inner exception.
                        throw new VALNEVIK.Huxley.API.HuxleyDataException(VALNEVIK.Huxley.API.ExceptionCodes.PrecisionAndScaleViolationInDB, ex);
                    }
					// Reached only after the check passes, so a rejected amount leaves the field
					// unchanged and raises no events.
					this.SendPropertyChanging();
					this._Amount = value;
					this.SendPropertyChanged("Amount");
				}
			}
		}
		
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_EmployeePaymentEventId", DbType="Int NOT NULL", UpdateCheck=global::System.Data.Linq.Mapping.UpdateCheck.Never)]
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
					// Once the BusinessEvent reference holds a loaded or assigned value, only the
					// reference property may change this key; changing it here would leave the two
					// disagreeing.
					if (this._BusinessEvent.HasLoadedOrAssignedValue)
					{
						throw new System.Data.Linq.ForeignKeyReferenceAlreadyHasValueException();
					}
					this.SendPropertyChanging();
					this._EmployeePaymentEventId = value;
					this.SendPropertyChanged("EmployeePaymentEventId");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_EmployeePaymentEventLineId", DbType="Int NOT NULL", UpdateCheck=global::System.Data.Linq.Mapping.UpdateCheck.Never)]
		public int EmployeePaymentEventLineId
		{
			get
			{
				return this._EmployeePaymentEventLineId;
			}
			set
			{
				if ((this._EmployeePaymentEventLineId != value))
				{
					// Same guard, tied to the EmployeePaymentEventLine reference.
					if (this._EmployeePaymentEventLine.HasLoadedOrAssignedValue)
					{
						throw new System.Data.Linq.ForeignKeyReferenceAlreadyHasValueException();
					}
					this.SendPropertyChanging();
					this._EmployeePaymentEventLineId = value;
					this.SendPropertyChanged("EmployeePaymentEventLineId");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_ParentBusinessEventLineId", DbType="Int NOT NULL", UpdateCheck=global::System.Data.Linq.Mapping.UpdateCheck.Never)]
		public int ParentBusinessEventLineId
		{
			get
			{
				return this._ParentBusinessEventLineId;
			}
			set
			{
				if ((this._ParentBusinessEventLineId != value))
				{
					// Same guard, tied to the BusinessEventLine reference.
					if (this._BusinessEventLine.HasLoadedOrAssignedValue)
					{
						throw new System.Data.Linq.ForeignKeyReferenceAlreadyHasValueException();
					}
					this.SendPropertyChanging();
					this._ParentBusinessEventLineId = value;
					this.SendPropertyChanged("ParentBusinessEventLineId");
				}
			}
		}

        #region NotifyPropertyChanging/Changed support code

        /// <summary>
        /// A single shared argument with an empty property name serves every Changing event.
        /// </summary>
        private static global::System.ComponentModel.PropertyChangingEventArgs emptyChangingEventArgs = new global::System.ComponentModel.PropertyChangingEventArgs(String.Empty);
		
        /// <summary>
        /// Left out of serialization, so copies start with no subscribers.
        /// </summary>
        [global::System.NonSerialized()]
        private global::System.ComponentModel.PropertyChangingEventHandler PropertyChangingEvent;

        [global::System.NonSerialized()]
        private global::System.ComponentModel.PropertyChangedEventHandler PropertyChangedEvent;

		public event global::System.ComponentModel.PropertyChangingEventHandler PropertyChanging
		{
			add
			{
				// Lock-free add: if another thread replaced the list between the read and
				// CompareExchange, the newer list comes back and the combine is retried on it.
				global::System.ComponentModel.PropertyChangingEventHandler h1 = this.PropertyChangingEvent;
				global::System.ComponentModel.PropertyChangingEventHandler h2;
				do
				{
					h2 = h1;
					global::System.ComponentModel.PropertyChangingEventHandler h3 = (global::System.ComponentModel.PropertyChangingEventHandler)global::System.Delegate.Combine(h2, value);
					h1 = global::System.Threading.Interlocked.CompareExchange(ref this.PropertyChangingEvent, h3, h2);
				}
				while ((object)h1 != (object)h2);
			}
			remove
			{
				global::System.ComponentModel.PropertyChangingEventHandler h1 = this.PropertyChangingEvent;
				global::System.ComponentModel.PropertyChangingEventHandler h2;
				do
				{
					h2 = h1;
					global::System.ComponentModel.PropertyChangingEventHandler h3 = (global::System.ComponentModel.PropertyChangingEventHandler)global::System.Delegate.Remove(h2, value);
					h1 = global::System.Threading.Interlocked.CompareExchange(ref this.PropertyChangingEvent, h3, h2);
				}
				while ((object)h1 != (object)h2);
			}
		}
		
		public event global::System.ComponentModel.PropertyChangedEventHandler PropertyChanged
		{
			add
			{
				global::System.ComponentModel.PropertyChangedEventHandler h1 = this.PropertyChangedEvent;
				global::System.ComponentModel.PropertyChangedEventHandler h2;
				do
				{
					h2 = h1;
					global::System.ComponentModel.PropertyChangedEventHandler h3 = (global::System.ComponentModel.PropertyChangedEventHandler)global::System.Delegate.Combine(h2, value);
					h1 = global::System.Threading.Interlocked.CompareExchange(ref this.PropertyChangedEvent, h3, h2);
				}
				while ((object)h1 != (object)h2);
			}
			remove
			{
				global::System.ComponentModel.PropertyChangedEventHandler h1 = this.PropertyChangedEvent;
				global::System.ComponentModel.PropertyChangedEventHandler h2;
				do
				{
					h2 = h1;
					global::System.ComponentModel.PropertyChangedEventHandler h3 = (global::System.ComponentModel.PropertyChangedEventHandler)global::System.Delegate.Remove(h2, value);
					h1 = global::System.Threading.Interlocked.CompareExchange(ref this.PropertyChangedEvent, h3, h2);
				}
				while ((object)h1 != (object)h2);
			}
		}
		
		/// <summary>
		/// Nothing is raised when no handler is attached.
		/// </summary>
		protected virtual void SendPropertyChanging()
		{
			if ((this.PropertyChangingEvent != null))
			{
				this.PropertyChangingEvent(this, emptyChangingEventArgs);
			}
		}
		
		protected virtual void SendPropertyChanged(String propertyName)
		{
			if ((this.PropertyChangedEvent != null))
			{
				this.PropertyChangedEvent(this, new global::System.ComponentModel.PropertyChangedEventArgs(propertyName));
			}
		}
		#endregion

		/// <summary>
		/// Links EmployeePaymentEventId to BusinessEvent.RecordID; IsForeignKey marks this row as
		/// the child side.
		/// </summary>
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="FK_PayLiabilityDetails_BusinessEvent", Storage="_BusinessEvent", ThisKey="EmployeePaymentEventId", OtherKey="RecordID", IsForeignKey=true)]
		public PFBusinessEvent BusinessEvent
		{
			get
			{
				return this._BusinessEvent.Entity;
			}
			set
			{
				PFBusinessEvent previousValue = this._BusinessEvent.Entity;
				// The setter also runs when the value is the same but the reference was never
				// loaded or assigned, so assigning null to a fresh object still marks the
				// reference as assigned.
				if (((previousValue != value) 
					|| (this._BusinessEvent.HasLoadedOrAssignedValue == false)))
				{
					this.SendPropertyChanging();
					if ((previousValue != null))
					{
						// The reference is cleared before removal so that, if removing from the
						// parent's collection calls this setter back with null, it sees no change
						// and does not recurse.
						this._BusinessEvent.Entity = null;
						previousValue.PayLiabilityDetails.Remove(this);
					}
					this._BusinessEvent.Entity = value;
					if ((value != null))
					{
						value.PayLiabilityDetails.Add(this);
						// The field is written directly because the public key setter would throw
						// now that the reference is assigned; a parent with RecordID 42 sets the
						// key to 42, copied at the time of assignment.
						this._EmployeePaymentEventId = value.RecordID;
					}
					else
					{
						// Detaching resets the key to 0.
						this._EmployeePaymentEventId = default(int);
					}
					// Only the reference name is announced; the key change raises no event of its
					// own.
					this.SendPropertyChanged("BusinessEvent");
				}
			}
		}

		/// <summary>
		/// Links EmployeePaymentEventLineId to EmployeePaymentEventLine.RecordID; unhooking,
		/// hooking and key copying follow the same order as BusinessEvent.
		/// </summary>
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="FK_PayLiabilityDetails_EmployeeEventLine", Storage="_EmployeePaymentEventLine", ThisKey="EmployeePaymentEventLineId", OtherKey="RecordID", IsForeignKey=true)]
		public PFEmployeePaymentEventLine EmployeePaymentEventLine
		{
			get
			{
				return this._EmployeePaymentEventLine.Entity;
			}
			set
			{
				PFEmployeePaymentEventLine previousValue = this._EmployeePaymentEventLine.Entity;
				if (((previousValue != value) 
					|| (this._EmployeePaymentEventLine.HasLoadedOrAssignedValue == false)))
				{
					this.SendPropertyChanging();
					if ((previousValue != null))
					{
						this._EmployeePaymentEventLine.Entity = null;
						previousValue.PayLiabilityDetails.Remove(this);
					}
					this._EmployeePaymentEventLine.Entity = value;
					if ((value != null))
					{
						value.PayLiabilityDetails.Add(this);
						// Written to the field, not the property, because the key setter would
						// refuse while the reference is assigned.
						this._EmployeePaymentEventLineId = value.RecordID;
					}
					else
					{
						this._EmployeePaymentEventLineId = default(int);
					}
					this.SendPropertyChanged("EmployeePaymentEventLine");
				}
			}
		}
		
		/// <summary>
		/// Links ParentBusinessEventLineId to BusinessEventLine.RecordID; assigning null resets
		/// that key to 0, and the other steps run in the same order as the two references above.
		/// </summary>
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="FK_PayLiabilityDetails_BusinessEventLine1", Storage="_BusinessEventLine", ThisKey="ParentBusinessEventLineId", OtherKey="RecordID", IsForeignKey=true)]
		public PFBusinessEventLine BusinessEventLine
		{
			get
			{
				return this._BusinessEventLine.Entity;
			}
			set
			{
				PFBusinessEventLine previousValue = this._BusinessEventLine.Entity;
				if (((previousValue != value) 
					|| (this._BusinessEventLine.HasLoadedOrAssignedValue == false)))
				{
					this.SendPropertyChanging();
					if ((previousValue != null))
					{
						this._BusinessEventLine.Entity = null;
						previousValue.PayLiabilityDetails.Remove(this);
					}
					this._BusinessEventLine.Entity = value;
					if ((value != null))
					{
						value.PayLiabilityDetails.Add(this);
						this._ParentBusinessEventLineId = value.RecordID;
					}
					else
					{
						this._ParentBusinessEventLineId = default(int);
					}
					this.SendPropertyChanged("BusinessEventLine");
				}
			}
		}
	}
}
