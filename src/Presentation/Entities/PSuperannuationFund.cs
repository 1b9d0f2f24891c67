/*
 * A LINQ to SQL entity for one row of the SuperannuationFund table: fund and product details, a
 * rowversion used for optimistic concurrency, an optional link to an IBox fund row, and two child
 * collections of event lines and employee payroll details. Every column setter does nothing when
 * the new value equals the current one. Otherwise it raises PropertyChanging before storing and
 * PropertyChanged after, so a change-tracking DataContext can capture the original value first.
 * The parent-reference setter keeps the foreign-key field, this object and the parent's collection
 * consistent. The EntitySet callbacks set or clear each child's back-reference to this fund when a
 * child is added or removed.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data.Linq;
using System.Data.Linq.Mapping;
using System.Data;
using System.Runtime.Serialization.Formatters;
using System.Data.SqlTypes;
using VALNEVIK.Huxley.API;

namespace VALNEVIK.Huxley.Presentation.Entities
{
    /// <summary>
    /// Serializable, but both event fields are marked NonSerialized, so subscribed handlers are not
    /// carried along when an instance is serialized.
    /// </summary>
    [global::System.Serializable]
    [global::System.Data.Linq.Mapping.TableAttribute(Name="SuperannuationFund")]
    public class PSuperannuationFund : IPresentationTable, INotifyPropertyChanging, INotifyPropertyChanged
    {
        /// <summary>
        /// The reference starts in its default state, with nothing loaded or assigned. Each
        /// EntitySet gets attach and detach callbacks, so adding a child to either collection runs
        /// the matching attach method and points that child back at this fund.
        /// </summary>
        public PSuperannuationFund()
        {
            _IBoxSuperannuationFund = default(EntityRef<PIBoxSuperannuationFund>);
            _PaySuperannuationEventLine = new EntitySet<PPaySuperannuationEventLine>(new Action<PPaySuperannuationEventLine>(this.attach_PaySuperannuationEventLine), new Action<PPaySuperannuationEventLine>(this.detach_PaySuperannuationEventLine));
            _EmployeePayrollDetails = new EntitySet<PEmployeePayrollDetails>(new Action<PEmployeePayrollDetails>(this.attach_EmployeePayrollDetails), new Action<PEmployeePayrollDetails>(this.detach_EmployeePayrollDetails));
        }
        
        /// <summary>
        /// Identity key generated by the database on insert; it stays 0 on a new instance until the
        /// insert is submitted.
        /// </summary>
        private int _RecordID;
        
        /// <summary>
        /// Row version used for concurrency; it is generated and refreshed by the database rather
        /// than set by callers.
        /// </summary>
        private System.Data.Linq.Binary _ChangeCtr;
        
        private string _Description;
        
        private string _EmployerMembershipNumber;
        
        private string _ContactPhoneNumber;
        
        private string _Website;
        
        private bool _IsSystem;
        
        /// <summary>
        /// Raw foreign-key value for the IBox link. The association setter writes this field
        /// directly, bypassing the guard in IBoxSuperannuationFundId.
        /// </summary>
        private System.Nullable<int> _IBoxSuperannuationFundId;
        
        private string _SuperProductName;
        
        private string _SuperProductAbn;
        
        private string _SuperProductId;
        
        private System.Nullable<System.Guid> _UID;
        
        private System.DateTime _LastModified;
        
        private int _FundType;
        
        private string _BankNumber;
        
        private string _AccountNumber;
        
        private string _ElectronicServiceAddress;
        
        private bool _IsPaySuperFund;
        
        private string _SuperFundIdentifier;
        
        private string _FundAddress;

        /// <summary>
        /// Holds the parent IBox row once it is loaded or assigned. Its HasLoadedOrAssignedValue
        /// flag decides whether the foreign-key id may still be set directly.
        /// </summary>
        private EntityRef<PIBoxSuperannuationFund> _IBoxSuperannuationFund;
        
        private EntitySet<PPaySuperannuationEventLine> _PaySuperannuationEventLine;
        
        private EntitySet<PEmployeePayrollDetails> _EmployeePayrollDetails;
        
        /// <summary>
        /// AutoSync.OnInsert reads the generated identity back into this property after an insert.
        /// UpdateCheck.Never, used on every column here, keeps the column out of the concurrency
        /// check, which relies on the version column instead.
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
                // Returning early on an equal value means assigning the current value raises no
                // events and does not mark the entity as modified.
                if ((this._RecordID != value))
                {
                    this.SendPropertyChanging();
                    this._RecordID = value;
                    this.SendPropertyChanged("RecordID");
                }
            }
        }
        
        /// <summary>
        /// IsVersion marks this rowversion as the concurrency token. On update the row must still
        /// carry the version read earlier, or SubmitChanges reports a change conflict.
        /// AutoSync.Always reloads the new version after both inserts and updates.
        /// </summary>
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_ChangeCtr", AutoSync=AutoSync.Always, DbType="rowversion NOT NULL", CanBeNull=false, IsDbGenerated=true, IsVersion=true, UpdateCheck=UpdateCheck.Never)]
        public System.Data.Linq.Binary ChangeCtr
        {
            get
            {
                return this._ChangeCtr;
            }
            set
            {
                // Binary overloads != to compare the byte contents, so an equal array held in a
                // different Binary instance counts as unchanged.
                if ((this._ChangeCtr != value))
                {
                    this.SendPropertyChanging();
                    this._ChangeCtr = value;
                    this.SendPropertyChanged("ChangeCtr");
                }
            }
        }
        
        /// <summary>
        /// The setter does no length check, so text beyond the column's 255 characters is only
        /// rejected by the database at submit.
        /// </summary>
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
        
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_EmployerMembershipNumber", DbType="NVarChar(255)", UpdateCheck=UpdateCheck.Never)]
        public string EmployerMembershipNumber
        {
            get
            {
                return this._EmployerMembershipNumber;
            }
            set
            {
                if ((this._EmployerMembershipNumber != value))
                {
                    this.SendPropertyChanging();
                    this._EmployerMembershipNumber = value;
                    this.SendPropertyChanged("EmployerMembershipNumber");
                }
            }
        }
        
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_ContactPhoneNumber", DbType="NVarChar(255)", UpdateCheck=UpdateCheck.Never)]
        public string ContactPhoneNumber
        {
            get
            {
                return this._ContactPhoneNumber;
            }
            set
            {
                if ((this._ContactPhoneNumber != value))
                {
                    this.SendPropertyChanging();
                    this._ContactPhoneNumber = value;
                    this.SendPropertyChanged("ContactPhoneNumber");
                }
            }
        }
        
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Website", DbType="NVarChar(255)", UpdateCheck=UpdateCheck.Never)]
        public string Website
        {
            get
            {
                return this._Website;
            }
            set
            {
                if ((this._Website != value))
                {
                    this.SendPropertyChanging();
                    this._Website = value;
                    this.SendPropertyChanged("Website");
                }
            }
        }
        
        /// <summary>
        /// Non-nullable bit column; a new instance holds false until set.
        /// </summary>
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_IsSystem", DbType="Bit NOT NULL", UpdateCheck=UpdateCheck.Never)]
        public bool IsSystem
        {
            get
            {
                return this._IsSystem;
            }
            set
            {
                if ((this._IsSystem != value))
                {
                    this.SendPropertyChanging();
                    this._IsSystem = value;
                    this.SendPropertyChanged("IsSystem");
                }
            }
        }
        
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_IBoxSuperannuationFundId", DbType="Int", UpdateCheck=UpdateCheck.Never)]
        public System.Nullable<int> IBoxSuperannuationFundId
        {
            get
            {
                return this._IBoxSuperannuationFundId;
            }
            set
            {
                // Compared as Nullable<int>, so a change from null to a value, or from a value to
                // null, counts as a change.
                if ((this._IBoxSuperannuationFundId != value))
                {
                    // Once the parent reference has been loaded or assigned, the id can no longer
                    // be changed directly. For example, if the fund's parent with RecordID 7 has
                    // been read, setting the id to 9 throws; if the reference was never touched,
                    // setting 9 just stores 9. To relink in the first case, assign
                    // IBoxSuperannuationFund, which updates the id itself.
                    if (this._IBoxSuperannuationFund.HasLoadedOrAssignedValue)
                    {
                        throw new System.Data.Linq.ForeignKeyReferenceAlreadyHasValueException();
                    }
                    this.SendPropertyChanging();
                    this._IBoxSuperannuationFundId = value;
                    this.SendPropertyChanged("IBoxSuperannuationFundId");
                }
            }
        }
        
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_SuperProductName", DbType="NVarChar(255)", UpdateCheck=UpdateCheck.Never)]
        public string SuperProductName
        {
            get
            {
                return this._SuperProductName;
            }
            set
            {
                if ((this._SuperProductName != value))
                {
                    this.SendPropertyChanging();
                    this._SuperProductName = value;
                    this.SendPropertyChanged("SuperProductName");
                }
            }
        }
        
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_SuperProductAbn", DbType="NVarChar(255)", UpdateCheck=UpdateCheck.Never)]
        public string SuperProductAbn
        {
            get
            {
                return this._SuperProductAbn;
            }
            set
            {
                if ((this._SuperProductAbn != value))
                {
                    this.SendPropertyChanging();
                    this._SuperProductAbn = value;
                    this.SendPropertyChanged("SuperProductAbn");
                }
            }
        }
        
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_SuperProductId", DbType="NVarChar(255)", UpdateCheck=UpdateCheck.Never)]
        public string SuperProductId
        {
            get
            {
                return this._SuperProductId;
            }
            set
            {
                if ((this._SuperProductId != value))
                {
                    this.SendPropertyChanging();
                    this._SuperProductId = value;
                    this.SendPropertyChanged("SuperProductId");
                }
            }
        }
        
        /// <summary>
        /// Nullable Guid, so a row may carry no UID at all.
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
        
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_LastModified", DbType="DateTime NOT NULL", UpdateCheck=UpdateCheck.Never)]
        public System.DateTime LastModified
        {
            get
            {
                return this._LastModified;
            }
            set
            {
                if ((this._LastModified != value))
                {
                    // The range check runs only when the value changes and rejects anything
                    // outside what SQL Server's datetime can store. For example, assigning
                    // default(DateTime) to an entity whose LastModified is already set throws,
                    // because that value is below SqlDateTime.MinValue.
                    if ((value < SqlDateTime.MinValue.Value || value > SqlDateTime.MaxValue.Value)) throw new HuxleyDataException(ExceptionCodes.HU100012_DateTooLarge, "Invalid Date", new object[] {value});
                    this.SendPropertyChanging();
                    this._LastModified = value;
                    this.SendPropertyChanged("LastModified");
                }
            }
        }

        /// <summary>
        /// Stored as a plain int with no validation here, so any integer is accepted.
        /// </summary>
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_FundType", DbType="Int NOT NULL", UpdateCheck=UpdateCheck.Never)]
        public int FundType
        {
            get
            {
                return this._FundType;
            }
            set
            {
                if ((this._FundType != value))
                {
                    this.SendPropertyChanging();
                    this._FundType = value;
                    this.SendPropertyChanged("FundType");
                }
            }
        }
        
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_BankNumber", DbType="NVarChar(255)", UpdateCheck=UpdateCheck.Never)]
        public string BankNumber
        {
            get
            {
                return this._BankNumber;
            }
            set
            {
                if ((this._BankNumber != value))
                {
                    this.SendPropertyChanging();
                    this._BankNumber = value;
                    this.SendPropertyChanged("BankNumber");
                }
            }
        }
        
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_AccountNumber", DbType="NVarChar(255)", UpdateCheck=UpdateCheck.Never)]
        public string AccountNumber
        {
            get
            {
                return this._AccountNumber;
            }
            set
            {
                if ((this._AccountNumber != value))
                {
                    this.SendPropertyChanging();
                    this._AccountNumber = value;
                    this.SendPropertyChanged("AccountNumber");
                }
            }
        }
        
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_ElectronicServiceAddress", DbType="NVarChar(255)", UpdateCheck=UpdateCheck.Never)]
        public string ElectronicServiceAddress
        {
            get
            {
                return this._ElectronicServiceAddress;
            }
            set
            {
                if ((this._ElectronicServiceAddress != value))
                {
                    this.SendPropertyChanging();
                    this._ElectronicServiceAddress = value;
                    this.SendPropertyChanged("ElectronicServiceAddress");
                }
            }
        }
        
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_IsPaySuperFund", DbType="Bit NOT NULL", UpdateCheck=UpdateCheck.Never)]
        public bool IsPaySuperFund
        {
            get
            {
                return this._IsPaySuperFund;
            }
            set
            {
                if ((this._IsPaySuperFund != value))
                {
                    this.SendPropertyChanging();
                    this._IsPaySuperFund = value;
                    this.SendPropertyChanged("IsPaySuperFund");
                }
            }
        }
        
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_SuperFundIdentifier", DbType="NVarChar(255)", UpdateCheck=UpdateCheck.Never)]
        public string SuperFundIdentifier
        {
            get
            {
                return this._SuperFundIdentifier;
            }
            set
            {
                if ((this._SuperFundIdentifier != value))
                {
                    this.SendPropertyChanging();
                    this._SuperFundIdentifier = value;
                    this.SendPropertyChanged("SuperFundIdentifier");
                }
            }
        }
        
        /// <summary>
        /// This is the only text column allowed up to 4000 characters; the others are capped at
        /// 255.
        /// </summary>
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_FundAddress", DbType="NVarChar(4000)", UpdateCheck=UpdateCheck.Never)]
        public string FundAddress
        {
            get
            {
                return this._FundAddress;
            }
            set
            {
                if ((this._FundAddress != value))
                {
                    this.SendPropertyChanging();
                    this._FundAddress = value;
                    this.SendPropertyChanged("FundAddress");
                }
            }
        }

        /// <summary>
        /// Foreign-key side of the IBox link: this row's IBoxSuperannuationFundId matches the
        /// parent's RecordID.
        /// </summary>
        [global::System.Data.Linq.Mapping.AssociationAttribute(Name="FK_SuperannuationFund_IBoxSuperannuationFund", Storage="_IBoxSuperannuationFund", ThisKey="IBoxSuperannuationFundId", OtherKey="RecordID", IsForeignKey=true)]
        public PIBoxSuperannuationFund IBoxSuperannuationFund
        {
            get
            {
                return this._IBoxSuperannuationFund.Entity;
            }
            set
            {
                PIBoxSuperannuationFund previousValue = this._IBoxSuperannuationFund.Entity;
                // The body also runs when the reference has never been loaded or assigned.
                // Assigning null to an untouched reference therefore still marks it assigned and
                // clears the id.
                if (((previousValue != value) 
                            || (this._IBoxSuperannuationFund.HasLoadedOrAssignedValue == false)))
                {
                    this.SendPropertyChanging();
                    // The old parent is detached before the new one is attached. Entity is cleared
                    // before Remove, so any nested call back into this setter with null finds
                    // previousValue equal to value, with a value already assigned, and does
                    // nothing.
                    if ((previousValue != null))
                    {
                        this._IBoxSuperannuationFund.Entity = null;
                        previousValue.SuperannuationFund.Remove(this);
                    }
                    this._IBoxSuperannuationFund.Entity = value;
                    if ((value != null))
                    {
                        // The new parent's collection gains this row, then the parent's RecordID
                        // is copied into the key field directly. The guarded id setter would throw
                        // here because the reference now has a value.
                        value.SuperannuationFund.Add(this);
                        this._IBoxSuperannuationFundId = value.RecordID;
                    }
                    else
                    {
                        // Clearing the parent also clears the foreign key to null.
                        this._IBoxSuperannuationFundId = default(Nullable<int>);
                    }
                    // Only the IBoxSuperannuationFund name is reported; no separate notification
                    // is raised for the id field changed above.
                    this.SendPropertyChanged("IBoxSuperannuationFund");
                }
            }
        }
        
        /// <summary>
        /// Child rows whose SuperannuationFundId matches this RecordID. DeleteRule NO ACTION means
        /// deleting this fund does not cascade to them.
        /// </summary>
        [global::System.Data.Linq.Mapping.AssociationAttribute(Name="FK_BusinessEventLine_SuperannuationFund", Storage="_PaySuperannuationEventLine", ThisKey="RecordID", OtherKey="SuperannuationFundId", DeleteRule="NO ACTION")]
        public EntitySet<PPaySuperannuationEventLine> PaySuperannuationEventLine
        {
            get
            {
                return this._PaySuperannuationEventLine;
            }
            set
            {
                // Assign replaces the contents of the existing set rather than the set itself, so
                // the attach and detach callbacks run for the items moved in and out.
                this._PaySuperannuationEventLine.Assign(value);
            }
        }
        
        [global::System.Data.Linq.Mapping.AssociationAttribute(Name="FK_EmployeePayrollDetails_SuperannuationFund", Storage="_EmployeePayrollDetails", ThisKey="RecordID", OtherKey="SuperannuationFundId", DeleteRule="NO ACTION")]
        public EntitySet<PEmployeePayrollDetails> EmployeePayrollDetails
        {
            get
            {
                return this._EmployeePayrollDetails;
            }
            set
            {
                // Same Assign behaviour as the event-line set: the payroll rows have their
                // back-references updated through the callbacks.
                this._EmployeePayrollDetails.Assign(value);
            }
        }
        
        /// <summary>
        /// NonSerialized on the backing field keeps subscribers such as a tracking DataContext out
        /// of serialized copies.
        /// </summary>
        [field: NonSerialized]
        public event PropertyChangingEventHandler PropertyChanging;
        
        [field: NonSerialized]
        public event PropertyChangedEventHandler PropertyChanged;
        
        /// <summary>
        /// Uses the shared args with an empty property name, so listeners learn only that this
        /// object is about to change, not which property. That is enough for a change tracker to
        /// snapshot the original values before the first edit.
        /// </summary>
        protected virtual void SendPropertyChanging()
        {
            // With no subscribers nothing is raised, and the setters still store the value.
            if ((this.PropertyChanging != null))
            {
                this.PropertyChanging(this, emptyChangingEventArgs);
            }
        }
        
        protected virtual void SendPropertyChanged(String propertyName)
        {
            if ((this.PropertyChanged != null))
            {
                // Unlike the changing event, each call allocates new args carrying the specific
                // property name, so bindings can refresh just that property.
                this.PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
            }
        }
        
        /// <summary>
        /// Invoked by the EntitySet when an event line is added. It announces a change on this
        /// fund, then points the line's SuperannuationFund at this instance.
        /// </summary>
        private void attach_PaySuperannuationEventLine(PPaySuperannuationEventLine entity)
        {
            this.SendPropertyChanging();
            entity.SuperannuationFund = this;
        }
        
        /// <summary>
        /// Invoked when an event line is removed from the set; it clears the line's reference to
        /// this fund.
        /// </summary>
        private void detach_PaySuperannuationEventLine(PPaySuperannuationEventLine entity)
        {
            this.SendPropertyChanging();
            entity.SuperannuationFund = null;
        }
        
        /// <summary>
        /// Same pattern as the event-line attach, for payroll detail rows added to the set.
        /// </summary>
        private void attach_EmployeePayrollDetails(PEmployeePayrollDetails entity)
        {
            this.SendPropertyChanging();
            entity.SuperannuationFund = this;
        }
        
        /// <summary>
        /// Clears a removed payroll row's reference to this fund.
        /// </summary>
        private void detach_EmployeePayrollDetails(PEmployeePayrollDetails entity)
        {
            this.SendPropertyChanging();
            entity.SuperannuationFund = null;
        }
        
        /// <summary>
        /// One shared instance serves every PropertyChanging notification from every fund, so no
        /// allocation is made per change.
        /// </summary>
        private static PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs(String.Empty);
    }
}
