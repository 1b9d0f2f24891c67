/*
 * Maps one row of the EmployeePaymentSummary table as a LINQ to SQL entity. It tracks changes
 * through INotifyPropertyChanging and INotifyPropertyChanged: every setter raises a changing
 * notice before it writes and a changed notice after, and only when the value really differs.
 * Three foreign-key references (payroll details, ETP details, session) each pair an EntityRef with
 * a raw id field. Their setters keep both sides consistent by removing this row from the old
 * parent's EmployeePaymentSummary collection, adding it to the new one, and copying the parent's
 * RecordID into the id. A child EntitySet of reportable fields sets or clears each child's back
 * reference as items join or leave.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Data.Linq;
using System.Data.Linq.Mapping;
using System.Linq.Expressions;
namespace VALNEVIK.Huxley.Presentation.Entities
{
	/// <summary>
	/// Serializable so entities can be copied by value; the event handler fields below are excluded
	/// from that.
	/// </summary>
	[global::System.Serializable()]
	[global::System.Data.Linq.Mapping.TableAttribute(Name="EmployeePaymentSummary")]
	public class PEmployeePaymentSummary : INotifyPropertyChanging, INotifyPropertyChanged
	{
		
		/// <summary>
		/// Identity primary key; the database assigns it, and AutoSync.OnInsert copies it back
		/// after SubmitChanges inserts the row, so it is 0 for an unsaved entity.
		/// </summary>
		private int _RecordID;
		
		/// <summary>
		/// Rowversion token marked IsVersion, so LINQ to SQL uses it for optimistic concurrency on
		/// update and delete. AutoSync.Always refreshes it after each insert and update.
		/// </summary>
		private System.Data.Linq.Binary _ChangeCtr;
		
		private int _PaymentSummarySessionId;
		
		private int _EmployeePayrollDetailsId;
		
		/// <summary>
		/// Nullable because the ETP link is optional; null means no related ETP row.
		/// </summary>
		private System.Nullable<int> _EtpDetailsId;
		
		private bool _IsOriginalSubmission;
		
		private System.Nullable<System.Guid> _UID;
		
		private EntityRef<PEmployeePayrollDetails> _EmployeePayrollDetails;
		
		private EntityRef<PEtpDetails> _EtpDetails;
		
		private EntityRef<PPaymentSummarySession> _PaymentSummarySession;

		private EntitySet<PReportableEmployeePaymentSummaryField> _ReportableEmployeePaymentSummaryField;

		/// <summary>
		/// Shared args with an empty property name, so a changing notice never says which property
		/// is about to change.
		/// </summary>
		[global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode", Justification="Required for serialization.")]
		private static PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs(String.Empty);
		
		#region Serialization logic to support INotifyEvent references.
		/// <summary>
		/// Not serialized, so serializing an entity does not try to serialize its subscribers.
		/// </summary>
		[global::System.NonSerializedAttribute()]
		private PropertyChangingEventHandler PropertyChangingEvent;
		[global::System.NonSerializedAttribute()]
		private PropertyChangedEventHandler PropertyChangedEvent;
		#endregion
		
		public PEmployeePaymentSummary()
		{
			// A default EntityRef holds no entity and reports no loaded or assigned value until a
			// DataContext or a setter fills it.
			this._EmployeePayrollDetails = default(EntityRef<PEmployeePayrollDetails>);
			this._EtpDetails = default(EntityRef<PEtpDetails>);
		    this._PaymentSummarySession = default(EntityRef<PPaymentSummarySession>);
			// When a field is added to this set, attach points the child back at this summary;
			// when it is removed, detach clears that link.
			this._ReportableEmployeePaymentSummaryField = new EntitySet<PReportableEmployeePaymentSummaryField>(new Action<PReportableEmployeePaymentSummaryField>(this.attach_ReportableEmployeePaymentSummaryField), new Action<PReportableEmployeePaymentSummaryField>(this.detach_ReportableEmployeePaymentSummaryField));
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_RecordID", AutoSync=AutoSync.OnInsert, DbType="Int NOT NULL IDENTITY", IsPrimaryKey=true, IsDbGenerated=true, UpdateCheck=UpdateCheck.Never)]
		public int RecordID
		{
			get
			{
				return this._RecordID;
			}
			set
			{
				// Skips the events and write when the value is unchanged; the same guard appears
				// in every scalar setter.
				if ((this._RecordID != value))
				{
					this.SendPropertyChanging();
					this._RecordID = value;
					this.SendPropertyChanged("RecordID");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_ChangeCtr", AutoSync=AutoSync.Always, DbType="rowversion NOT NULL", IsDbGenerated=true, IsVersion=true, CanBeNull=false, UpdateCheck=UpdateCheck.Never)]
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
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_PaymentSummarySessionId", DbType="Int NOT NULL", UpdateCheck=UpdateCheck.Never)]
		public int PaymentSummarySessionId
		{
			get
			{
				return this._PaymentSummarySessionId;
			}
			set
			{
				if ((this._PaymentSummarySessionId != value))
				{
					// Changing the raw id while the reference object is loaded or assigned would
					// leave the two out of step, so it throws. To move the row, set
					// PaymentSummarySession instead, or set the id before the reference is
					// touched.
					if (this._PaymentSummarySession.HasLoadedOrAssignedValue)
					{
						throw new System.Data.Linq.ForeignKeyReferenceAlreadyHasValueException();
					}
					this.SendPropertyChanging();
					this._PaymentSummarySessionId = value;
					this.SendPropertyChanged("PaymentSummarySessionId");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_EmployeePayrollDetailsId", DbType="Int NOT NULL", UpdateCheck=UpdateCheck.Never)]
		public int EmployeePayrollDetailsId
		{
			get
			{
				return this._EmployeePayrollDetailsId;
			}
			set
			{
				if ((this._EmployeePayrollDetailsId != value))
				{
					if (this._EmployeePayrollDetails.HasLoadedOrAssignedValue)
					{
						throw new System.Data.Linq.ForeignKeyReferenceAlreadyHasValueException();
					}
					this.SendPropertyChanging();
					this._EmployeePayrollDetailsId = value;
					this.SendPropertyChanged("EmployeePayrollDetailsId");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_EtpDetailsId", DbType="Int", UpdateCheck=UpdateCheck.Never)]
		public System.Nullable<int> EtpDetailsId
		{
			get
			{
				return this._EtpDetailsId;
			}
			set
			{
				// Nullable comparison: null to 5 or 5 to null counts as a change, and null to null
				// does not.
				if ((this._EtpDetailsId != value))
				{
					if (this._EtpDetails.HasLoadedOrAssignedValue)
					{
						throw new System.Data.Linq.ForeignKeyReferenceAlreadyHasValueException();
					}
					this.SendPropertyChanging();
					this._EtpDetailsId = value;
					this.SendPropertyChanged("EtpDetailsId");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_IsOriginalSubmission", DbType="Bit NOT NULL", UpdateCheck=UpdateCheck.Never)]
		public bool IsOriginalSubmission
		{
			get
			{
				return this._IsOriginalSubmission;
			}
			set
			{
				if ((this._IsOriginalSubmission != value))
				{
					this.SendPropertyChanging();
					this._IsOriginalSubmission = value;
					this.SendPropertyChanged("IsOriginalSubmission");
				}
			}
		}
		
		/// <summary>
		/// Optional GUID; the column allows NULL and nothing here generates a value.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_UID", DbType="UniqueIdentifier", UpdateCheck=UpdateCheck.Never)]
		public System.Nullable<System.Guid> UID
		{
			get
			{
				return this._UID;
			}
			set
			{
				if ((this._UID != value))
				{
					this.SendPropertyChanging();
					this._UID = value;
					this.SendPropertyChanged("UID");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="FK_EmployeePaymentSummary_EmployeePayrollDetails", Storage="_EmployeePayrollDetails", ThisKey="EmployeePayrollDetailsId", OtherKey="RecordID", IsForeignKey=true)]
		public PEmployeePayrollDetails EmployeePayrollDetails
		{
			get
			{
				return this._EmployeePayrollDetails.Entity;
			}
			set
			{
				PEmployeePayrollDetails previousValue = this._EmployeePayrollDetails.Entity;
				// The second test lets the first assignment through even when the value matches,
				// for example null on a fresh entity, so the reference becomes marked as assigned.
				if (((previousValue != value) 
							|| (this._EmployeePayrollDetails.HasLoadedOrAssignedValue == false)))
				{
					this.SendPropertyChanging();
					if ((previousValue != null))
					{
						// The reference is cleared before Remove, so if the removal calls back
						// into this setter with null, the guard sees no change and does not
						// recurse.
						this._EmployeePayrollDetails.Entity = null;
						previousValue.EmployeePaymentSummary.Remove(this);
					}
					this._EmployeePayrollDetails.Entity = value;
					if ((value != null))
					{
						value.EmployeePaymentSummary.Add(this);
						// Writes the backing field directly, bypassing the id setter's exception
						// and events. A parent with RecordID 42 gives an id of 42, while an
						// unsaved parent still gives 0 until it is inserted.
						this._EmployeePayrollDetailsId = value.RecordID;
					}
					else
					{
						// Clearing the reference sets the id to 0, because the column is NOT NULL
						// and cannot hold null.
						this._EmployeePayrollDetailsId = default(int);
					}
					this.SendPropertyChanged("EmployeePayrollDetails");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="FK_EmployeePaymentSummary_EtpDetails", Storage="_EtpDetails", ThisKey="EtpDetailsId", OtherKey="RecordID", IsForeignKey=true)]
		public PEtpDetails EtpDetails
		{
			get
			{
				return this._EtpDetails.Entity;
			}
			set
			{
				PEtpDetails previousValue = this._EtpDetails.Entity;
				if (((previousValue != value) 
							|| (this._EtpDetails.HasLoadedOrAssignedValue == false)))
				{
					this.SendPropertyChanging();
					if ((previousValue != null))
					{
						this._EtpDetails.Entity = null;
						previousValue.EmployeePaymentSummary.Remove(this);
					}
					this._EtpDetails.Entity = value;
					if ((value != null))
					{
						value.EmployeePaymentSummary.Add(this);
						this._EtpDetailsId = value.RecordID;
					}
					else
					{
						// Unlike the other two keys, this one can return to null, meaning no ETP
						// link.
						this._EtpDetailsId = default(Nullable<int>);
					}
					this.SendPropertyChanged("EtpDetails");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="FK_EmployeePaymentSummary_PaymentSummarySession", Storage="_PaymentSummarySession", ThisKey="PaymentSummarySessionId", OtherKey="RecordID", IsForeignKey=true)]
		public PPaymentSummarySession PaymentSummarySession
		{
			get
			{
				return this._PaymentSummarySession.Entity;
			}
			set
			{
				PPaymentSummarySession previousValue = this._PaymentSummarySession.Entity;
				if (((previousValue != value) 
							|| (this._PaymentSummarySession.HasLoadedOrAssignedValue == false)))
				{
					this.SendPropertyChanging();
					if ((previousValue != null))
					{
						this._PaymentSummarySession.Entity = null;
						previousValue.EmployeePaymentSummary.Remove(this);
					}
					this._PaymentSummarySession.Entity = value;
					if ((value != null))
					{
						value.EmployeePaymentSummary.Add(this);
						this._PaymentSummarySessionId = value.RecordID;
					}
					else
					{
						// Same as the payroll case: a null session leaves an id of 0.
						this._PaymentSummarySessionId = default(int);
					}
					this.SendPropertyChanged("PaymentSummarySession");
				}
			}
		}
		
		/// <summary>
		/// Child rows whose EmployeePaymentSummaryId equals this RecordID. NO ACTION means deleting
		/// this row does not cascade to them.
		/// </summary>
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="FK_ReportableEmployeePaymentSummaryField_EmployeePaymentSummary", Storage="_ReportableEmployeePaymentSummaryField", ThisKey="RecordID", OtherKey="EmployeePaymentSummaryId", DeleteRule="NO ACTION")]
		public EntitySet<PReportableEmployeePaymentSummaryField> ReportableEmployeePaymentSummaryField
		{
			get
			{
				return this._ReportableEmployeePaymentSummaryField;
			}
			set
			{
				// Assign replaces the set's contents, so the attach and detach callbacks run for
				// the items added and removed.
				this._ReportableEmployeePaymentSummaryField.Assign(value);
			}
		}

        public event PropertyChangingEventHandler PropertyChanging
        {
            add
            {
                // Lock-free subscribe: read the delegate, build a combined one, and publish it
                // with CompareExchange. If another thread changed the field in between, the swap
                // fails and the loop retries with the newer delegate.
                PropertyChangingEventHandler h = this.PropertyChangingEvent;
                PropertyChangingEventHandler a;
                do
                {
                    a = h;
                    PropertyChangingEventHandler b = (PropertyChangingEventHandler)System.Delegate.Combine(a, value);
                    h = System.Threading.Interlocked.CompareExchange(ref this.PropertyChangingEvent, b, a);
                }
                while ((object)h != (object)a);
            }
            remove
            {
                // Same retry loop as add, using Delegate.Remove; removing a handler that is not
                // subscribed leaves the list unchanged.
                PropertyChangingEventHandler h = this.PropertyChangingEvent;
                PropertyChangingEventHandler a;
                do
                {
                    a = h;
                    PropertyChangingEventHandler b = (PropertyChangingEventHandler)System.Delegate.Remove(a, value);
                    h = System.Threading.Interlocked.CompareExchange(ref this.PropertyChangingEvent, b, a);
                }
                while ((object)h != (object)a);
            }
        }

        public event PropertyChangedEventHandler PropertyChanged
        {
            add
            {
                PropertyChangedEventHandler h = this.PropertyChangedEvent;
                PropertyChangedEventHandler a;
                do
                {
                    a = h;
                    PropertyChangedEventHandler b = (PropertyChangedEventHandler)System.Delegate.Combine(a, value);
                    h = System.Threading.Interlocked.CompareExchange(ref this.PropertyChangedEvent, b, a);
                }
                while ((object)h != (object)a);
            }
            remove
            {
                PropertyChangedEventHandler h = this.PropertyChangedEvent;
                PropertyChangedEventHandler a;
                do
                {
                    a = h;
                    PropertyChangedEventHandler b = (PropertyChangedEventHandler)System.Delegate.Remove(a, value);
                    h = System.Threading.Interlocked.CompareExchange(ref this.PropertyChangedEvent, b, a);
                }
                while ((object)h != (object)a);
            }
        }
		
		/// <summary>
		/// Called before each field write. Virtual, so a subclass can extend or replace the
		/// notification.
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
				// A new args object carries the property name, unlike the shared empty changing
				// args.
				this.PropertyChangedEvent(this, new PropertyChangedEventArgs(propertyName));
			}
		}
		
		/// <summary>
		/// Raises this entity's changing notice, then sets the child's EmployeePaymentSummary
		/// property to this, so the child's side of the link follows the set's membership.
		/// </summary>
		private void attach_ReportableEmployeePaymentSummaryField(PReportableEmployeePaymentSummaryField entity)
		{
            SendPropertyChanging();
            entity.EmployeePaymentSummary = this;
		}
		
		private void detach_ReportableEmployeePaymentSummaryField(PReportableEmployeePaymentSummaryField entity)
		{
            // Clears the child's EmployeePaymentSummary property after a child leaves the set.
            SendPropertyChanging();
            entity.EmployeePaymentSummary = null;
		}
	}
}
