/*
 * Maps one row of the EmployeePaymentSummary table for LINQ to SQL, tying a payment summary
 * session to an employee's payroll details, optionally to ETP details, and to a collection of
 * reportable field rows. The three parent references live in EntityRef fields mirrored by key
 * columns. The child rows live in an EntitySet whose attach and detach handlers point each child's
 * back-reference at this object or clear it. Setters act only on a real change, raising
 * PropertyChanging before the write and PropertyChanged after it so a change tracker can snapshot
 * the row first. A key column can be set directly only until its parent reference has been loaded
 * or assigned.
 */
using System;
using System.Collections.Generic;
namespace VALNEVIK.Huxley.Presentation.Flat.Entities
{
 [global::System.Data.Linq.Mapping.TableAttribute(Name="EmployeePaymentSummary")]
 [global::System.SerializableAttribute()]
 public class PFEmployeePaymentSummary : global::System.ComponentModel.INotifyPropertyChanging, global::System.ComponentModel.INotifyPropertyChanged
    {
        /// <summary>
        /// One static instance serves every PropertyChanging notification. Its empty property name
        /// tells listeners that the object is changing without saying which property.
        /// </summary>
        private static global::System.ComponentModel.PropertyChangingEventArgs emptyChangingEventArgs = new global::System.ComponentModel.PropertyChangingEventArgs(string.Empty);

        private int _RecordID;
        private global::System.Data.Linq.Binary _ChangeCtr;
        private bool _IsOriginalSubmission;
        private global::System.Nullable<System.Guid> _UID;
        private int _PaymentSummarySessionId;
        private int _EmployeePayrollDetailsId;
        private global::System.Nullable<int> _EtpDetailsId;

        /// <summary>
        /// Parent references, filled by lazy loading or by the association setters.
        /// HasLoadedOrAssignedValue on each decides whether its key property may still be written
        /// directly.
        /// </summary>
        private global::System.Data.Linq.EntityRef<PFPaymentSummarySession> _PaymentSummarySession;
        private global::System.Data.Linq.EntityRef<PFEmployeePayrollDetails> _EmployeePayrollDetails;
        private global::System.Data.Linq.EntityRef<PFEtpDetails> _EtpDetails;
        /// <summary>
        /// Child field rows whose EmployeePaymentSummaryId points at this object's RecordID, as the
        /// association attribute below declares.
        /// </summary>
        private global::System.Data.Linq.EntitySet<PFReportableEmployeePaymentSummaryField> _ReportableEmployeePaymentSummaryField;

        public PFEmployeePaymentSummary()
        {
            this._PaymentSummarySession = default(global::System.Data.Linq.EntityRef<PFPaymentSummarySession>);
            this._EmployeePayrollDetails = default(global::System.Data.Linq.EntityRef<PFEmployeePayrollDetails>);
            this._EtpDetails = default(global::System.Data.Linq.EntityRef<PFEtpDetails>);
            // The set is built here, not left at its default like the EntityRefs, because it must
            // carry the callbacks. Adding a field row to it runs
            // attach_ReportableEmployeePaymentSummaryField, and removing one runs
            // detach_ReportableEmployeePaymentSummaryField.
            this._ReportableEmployeePaymentSummaryField = new global::System.Data.Linq.EntitySet<PFReportableEmployeePaymentSummaryField>(new Action<PFReportableEmployeePaymentSummaryField>(this.attach_ReportableEmployeePaymentSummaryField), new Action<PFReportableEmployeePaymentSummaryField>(this.detach_ReportableEmployeePaymentSummaryField));
        }

        /// <summary>
        /// Identity primary key generated by the database; AutoSync.OnInsert writes the generated
        /// value back after insert, so a new object holds 0 until then unless it is set. Child
        /// field rows match on this value.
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
        /// A rowversion column changed by the database on every write. IsVersion makes it the
        /// optimistic-concurrency check for updates and deletes, and AutoSync.Always refreshes it
        /// after each insert and update.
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

        /// <summary>
        /// A non-null bit column; assigning the value it already holds raises no notifications.
        /// </summary>
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_IsOriginalSubmission", DbType="Bit NOT NULL", UpdateCheck=global::System.Data.Linq.Mapping.UpdateCheck.Never)]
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

        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_UID", DbType="UniqueIdentifier", UpdateCheck=global::System.Data.Linq.Mapping.UpdateCheck.Never)]
        public global::System.Nullable<System.Guid> UID
        {
            get
            {
                return this._UID;
            }
            set
            {
                // Nullable comparison treats null against null as equal, so only a move between
                // null and a Guid, or between two different Guids, notifies and writes.
                if ((this._UID != value))
                {
                    this.SendPropertyChanging();
                    this._UID = value;
                    this.SendPropertyChanged("UID");
                }
            }
        }

        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_PaymentSummarySessionId", DbType="Int NOT NULL", UpdateCheck=global::System.Data.Linq.Mapping.UpdateCheck.Never)]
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
                    // A loaded or assigned session fixes this key. Example: after
                    // PaymentSummarySession = null on a new object, setting
                    // PaymentSummarySessionId = 7 throws instead of letting key and reference
                    // disagree.
                    if (this._PaymentSummarySession.HasLoadedOrAssignedValue)
                    {
                        throw new global::System.Data.Linq.ForeignKeyReferenceAlreadyHasValueException();
                    }
                    this.SendPropertyChanging();
                    this._PaymentSummarySessionId = value;
                    this.SendPropertyChanged("PaymentSummarySessionId");
                }
            }
        }

        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_EmployeePayrollDetailsId", DbType="Int NOT NULL", UpdateCheck=global::System.Data.Linq.Mapping.UpdateCheck.Never)]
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
                    // The payroll details key is locked in the same way once
                    // EmployeePayrollDetails has been loaded or assigned.
                    if (this._EmployeePayrollDetails.HasLoadedOrAssignedValue)
                    {
                        throw new global::System.Data.Linq.ForeignKeyReferenceAlreadyHasValueException();
                    }
                    this.SendPropertyChanging();
                    this._EmployeePayrollDetailsId = value;
                    this.SendPropertyChanged("EmployeePayrollDetailsId");
                }
            }
        }

        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_EtpDetailsId", DbType="Int", UpdateCheck=global::System.Data.Linq.Mapping.UpdateCheck.Never)]
        public global::System.Nullable<int> EtpDetailsId
        {
            get
            {
                return this._EtpDetailsId;
            }
            set
            {
                if ((this._EtpDetailsId != value))
                {
                    // The nullable ETP key also becomes read-only through this property once
                    // EtpDetails has been loaded or assigned.
                    if (this._EtpDetails.HasLoadedOrAssignedValue)
                    {
                        throw new global::System.Data.Linq.ForeignKeyReferenceAlreadyHasValueException();
                    }
                    this.SendPropertyChanging();
                    this._EtpDetailsId = value;
                    this.SendPropertyChanged("EtpDetailsId");
                }
            }
        }

        [global::System.Data.Linq.Mapping.AssociationAttribute(Name="FK_EmployeePaymentSummary_PaymentSummarySession", Storage="_PaymentSummarySession", ThisKey="PaymentSummarySessionId", OtherKey="RecordID", IsForeignKey=true)]
        public PFPaymentSummarySession PaymentSummarySession
        {
            get
            {
                return this._PaymentSummarySession.Entity;
            }
            set
            {
                var previousValue = this._PaymentSummarySession.Entity;
                // The second test lets a first assignment through even when it equals the current
                // value. On a new object, assigning null still runs, marks the reference as
                // assigned, and sets the key to 0.
                if (((previousValue != value) 
                            || (this._PaymentSummarySession.HasLoadedOrAssignedValue == false)))
                {
                    this.SendPropertyChanging();
                    if ((previousValue != null))
                    {
                        // The reference is cleared before Remove. If removal re-enters this setter
                        // with null, both previousValue and value are null and the reference is
                        // assigned, so the guard skips it instead of recursing.
                        this._PaymentSummarySession.Entity = null;
                        previousValue.EmployeePaymentSummary.Remove(this);
                    }
                    this._PaymentSummarySession.Entity = value;
                    if ((value != null))
                    {
                        // The row joins the new session's collection, and the key is written to
                        // the field directly because the PaymentSummarySessionId setter would now
                        // throw on the assigned reference.
                        value.EmployeePaymentSummary.Add(this);
                        this._PaymentSummarySessionId = value.RecordID;
                    }
                    else
                    {
                        // The session key is NOT NULL, so clearing the session leaves it at 0.
                        this._PaymentSummarySessionId = 0;
                    }
                    this.SendPropertyChanged("PaymentSummarySession");
                }
            }
        }

        [global::System.Data.Linq.Mapping.AssociationAttribute(Name="FK_EmployeePaymentSummary_EmployeePayrollDetails", Storage="_EmployeePayrollDetails", ThisKey="EmployeePayrollDetailsId", OtherKey="RecordID", IsForeignKey=true)]
        public PFEmployeePayrollDetails EmployeePayrollDetails
        {
            get
            {
                return this._EmployeePayrollDetails.Entity;
            }
            set
            {
                var previousValue = this._EmployeePayrollDetails.Entity;
                if (((previousValue != value) 
                            || (this._EmployeePayrollDetails.HasLoadedOrAssignedValue == false)))
                {
                    this.SendPropertyChanging();
                    if ((previousValue != null))
                    {
                        this._EmployeePayrollDetails.Entity = null;
                        previousValue.EmployeePaymentSummary.Remove(this);
                    }
                    this._EmployeePayrollDetails.Entity = value;
                    if ((value != null))
                    {
                        value.EmployeePaymentSummary.Add(this);
                        // The key copies the parent's RecordID as it stands now, so a parent not
                        // yet inserted contributes whatever its RecordID currently holds.
                        this._EmployeePayrollDetailsId = value.RecordID;
                    }
                    else
                    {
                        // The payroll details key is NOT NULL as well, so clearing the parent sets
                        // it to 0 rather than null.
                        this._EmployeePayrollDetailsId = 0;
                    }
                    this.SendPropertyChanged("EmployeePayrollDetails");
                }
            }
        }

        [global::System.Data.Linq.Mapping.AssociationAttribute(Name="FK_EmployeePaymentSummary_EtpDetails", Storage="_EtpDetails", ThisKey="EtpDetailsId", OtherKey="RecordID", IsForeignKey=true)]
        public PFEtpDetails EtpDetails
        {
            get
            {
                return this._EtpDetails.Entity;
            }
            set
            {
                var previousValue = this._EtpDetails.Entity;
                // This follows the same pattern as the other parents: run on a real change or on
                // first assignment, leave the old ETP details' collection, then join the new one.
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
                        // ETP details are optional, so clearing them sets the nullable key to null
                        // instead of 0.
                        this._EtpDetailsId = default(global::System.Nullable<int>);
                    }
                    this.SendPropertyChanged("EtpDetails");
                }
            }
        }

        /// <summary>
        /// Here this row is the parent: its RecordID is matched against each child's
        /// EmployeePaymentSummaryId. NO ACTION as the delete rule means the database does not
        /// cascade a summary's deletion to its field rows.
        /// </summary>
        [global::System.Data.Linq.Mapping.AssociationAttribute(Name="FK_ReportableEmployeePaymentSummaryField_EmployeePaymentSummary", Storage="_ReportableEmployeePaymentSummaryField", ThisKey="RecordID", OtherKey="EmployeePaymentSummaryId", DeleteRule="NO ACTION")]
        public global::System.Data.Linq.EntitySet<PFReportableEmployeePaymentSummaryField> ReportableEmployeePaymentSummaryField
        {
            get
            {
                return this._ReportableEmployeePaymentSummaryField;
            }
            set
            {
                // Assign replaces the contents of the existing set rather than the set itself, so
                // the attach and detach callbacks wired in the constructor stay in effect.
                this._ReportableEmployeePaymentSummaryField.Assign(value);
            }
        }

        /// <summary>
        /// NonSerialized on the backing delegate fields keeps subscribers out of the serialized
        /// graph, so a deserialized object starts with no listeners.
        /// </summary>
        [field: global::System.NonSerializedAttribute()]
        public event global::System.ComponentModel.PropertyChangingEventHandler PropertyChanging;

        [field: global::System.NonSerializedAttribute()]
        public event global::System.ComponentModel.PropertyChangedEventHandler PropertyChanged;

        /// <summary>
        /// Raises the event only when someone is subscribed, reusing the shared empty-name
        /// arguments.
        /// </summary>
        protected virtual void SendPropertyChanging()
        {
            if ((this.PropertyChanging != null))
            {
                this.PropertyChanging(this, emptyChangingEventArgs);
            }
        }

        /// <summary>
        /// Allocates new arguments on each call because these carry the name of the changed
        /// property.
        /// </summary>
        protected virtual void SendPropertyChanged(string propertyName)
        {
            if ((this.PropertyChanged != null))
            {
                this.PropertyChanged(this, new global::System.ComponentModel.PropertyChangedEventArgs(propertyName));
            }
        }

        /// <summary>
        /// Runs when a field row is added to the set. It first notifies that this summary is
        /// changing, so a tracker can snapshot it, and then points the child's
        /// EmployeePaymentSummary at this object so both sides agree.
        /// </summary>
        private void attach_ReportableEmployeePaymentSummaryField(PFReportableEmployeePaymentSummaryField entity)
        {
            this.SendPropertyChanging();
            entity.EmployeePaymentSummary = this;
        }
        
        /// <summary>
        /// Runs when a field row is removed from the set. It notifies first, then clears the
        /// child's back-reference so the child no longer names this summary as its parent.
        /// </summary>
        private void detach_ReportableEmployeePaymentSummaryField(PFReportableEmployeePaymentSummaryField entity)
        {
            this.SendPropertyChanging();
            entity.EmployeePaymentSummary = null;
        }
    }
}
