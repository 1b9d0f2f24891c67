/*
 * A LINQ to SQL entity for one row of the PaymentSummarySession table. It holds a
 * database-generated identity key, a rowversion, a payroll year and a foreign key to an electronic
 * reporting specification, plus the employee payment summaries that point back to it. Every setter
 * raises PropertyChanging before it writes and PropertyChanged after, but only when the value
 * actually differs. The specification reference and the summary set keep both sides of each
 * association in step: assigning the specification moves this session between the specifications'
 * collections and copies the key, and adding or removing a summary sets or clears that summary's
 * back-reference.
 */
namespace VALNEVIK.Huxley.Presentation.Flat.Entities {
	using System.Data.Linq;
	using System.Data.Linq.Mapping;
	using System.Data;
	using System.Collections.Generic;
	using System.Linq.Expressions;
	using System.ComponentModel;
	using System;

	[global::System.Serializable]
	[global::System.Data.Linq.Mapping.TableAttribute(Name="PaymentSummarySession")]
	public class PFPaymentSummarySession : INotifyPropertyChanging, INotifyPropertyChanged {
		
		/// <summary>
		/// One shared instance with an empty property name; SendPropertyChanging always passes it,
		/// so changing handlers cannot tell which property is about to change.
		/// </summary>
		private static PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs(String.Empty);
		
		private int _RecordID;
		
		private Binary _ChangeCtr;
		
		private int _PayrollYear;
		
		private int _ElectronicReportingSpecificationId;
		
		private EntityRef<PFElectronicReportingSpecification> _ElectronicReportingSpecification;
		
		private EntitySet<PFEmployeePaymentSummary> _EmployeePaymentSummary;

		public PFPaymentSummarySession() {
			this._ElectronicReportingSpecification = default(EntityRef<PFElectronicReportingSpecification>);
			// The two callbacks run whenever a summary is added to or removed from this set,
			// including through Assign.
			this._EmployeePaymentSummary = new EntitySet<PFEmployeePaymentSummary>(new Action<PFEmployeePaymentSummary>(this.attach_EmployeePaymentSummary), new Action<PFEmployeePaymentSummary>(this.detach_EmployeePaymentSummary));
		}

		/// <summary>
		/// The database assigns this identity value, and it is read back into the entity after an
		/// insert.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_RecordID", AutoSync=AutoSync.OnInsert, DbType="Int NOT NULL IDENTITY", IsPrimaryKey=true, IsDbGenerated=true, UpdateCheck=UpdateCheck.Never)]
		public int RecordID {
			get {
				return this._RecordID;
			}
			set {
				if ((this._RecordID != value)) {
					this.SendPropertyChanging();
					this._RecordID = value;
					this.SendPropertyChanged("RecordID");
				}
			}
		}
		
		/// <summary>
		/// This rowversion is the version column for concurrency checks, and it is refreshed from
		/// the database after every insert and update.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_ChangeCtr", AutoSync=AutoSync.Always, DbType="rowversion NOT NULL", CanBeNull=false, IsDbGenerated=true, IsVersion=true, UpdateCheck=UpdateCheck.Never)]
		public global::System.Data.Linq.Binary ChangeCtr {
			get {
				return this._ChangeCtr;
			}
			set {
				if ((this._ChangeCtr != value)) {
					this.SendPropertyChanging();
					this._ChangeCtr = value;
					this.SendPropertyChanged("ChangeCtr");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_PayrollYear", DbType="Int NOT NULL", UpdateCheck=UpdateCheck.Never)]
		public int PayrollYear {
			get {
				return this._PayrollYear;
			}
			set {
				if ((this._PayrollYear != value)) {
					this.SendPropertyChanging();
					this._PayrollYear = value;
					this.SendPropertyChanged("PayrollYear");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_ElectronicReportingSpecificationId", DbType="Int NOT NULL", UpdateCheck=UpdateCheck.Never)]
		public int ElectronicReportingSpecificationId {
			get {
				return this._ElectronicReportingSpecificationId;
			}
			set {
				if ((this._ElectronicReportingSpecificationId != value)) {
					// Once the reference has been loaded or assigned, the key can only change by
					// assigning ElectronicReportingSpecification.
					if (this._ElectronicReportingSpecification.HasLoadedOrAssignedValue) {
						throw new System.Data.Linq.ForeignKeyReferenceAlreadyHasValueException();
					}
					this.SendPropertyChanging();
					this._ElectronicReportingSpecificationId = value;
					this.SendPropertyChanged("ElectronicReportingSpecificationId");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="FK_PaymentSummarySession_ElectronicReportingSpecification", Storage="_ElectronicReportingSpecification", ThisKey="ElectronicReportingSpecificationId", OtherKey="RecordID", IsForeignKey=true)]
		public PFElectronicReportingSpecification ElectronicReportingSpecification {
			get {
				return this._ElectronicReportingSpecification.Entity;
			}
			set {
				PFElectronicReportingSpecification previousValue = this._ElectronicReportingSpecification.Entity;
				// The second test lets the first assignment run even when the value equals the
				// current unloaded one, so the reference becomes marked as assigned.
				if (((previousValue != value) 
							|| (this._ElectronicReportingSpecification.HasLoadedOrAssignedValue == false))) {
					this.SendPropertyChanging();
					if ((previousValue != null)) {
						// The reference is cleared before the removal, so the old parent's removal
						// callback re-enters this setter, finds no change and returns.
						this._ElectronicReportingSpecification.Entity = null;
						previousValue.PaymentSummarySession.Remove(this);
					}
					this._ElectronicReportingSpecification.Entity = value;
					if ((value != null)) {
						// Adding to the new parent's set re-enters this setter with the same
						// value, which is then a no-op; the key is copied afterwards, for example
						// RecordID 7 gives ElectronicReportingSpecificationId 7.
						value.PaymentSummarySession.Add(this);
						this._ElectronicReportingSpecificationId = value.RecordID;
					}
					else {
						// With no specification the key falls back to 0.
						this._ElectronicReportingSpecificationId = default(int);
					}
					this.SendPropertyChanged("ElectronicReportingSpecification");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="FK_EmployeePaymentSummary_PaymentSummarySession", Storage="_EmployeePaymentSummary", ThisKey="RecordID", OtherKey="PaymentSummarySessionId", DeleteRule="NO ACTION")]
		public EntitySet<PFEmployeePaymentSummary> EmployeePaymentSummary {
			get {
				return this._EmployeePaymentSummary;
			}
			set {
				// Assign replaces the set's contents, and the attach and detach callbacks run for
				// the items it adds and removes.
				this._EmployeePaymentSummary.Assign(value);
			}
		}
		
		/// <summary>
		/// The event handlers are left out of serialization, so only the entity data is serialized.
		/// </summary>
		[field: global::System.NonSerialized]
		public event PropertyChangingEventHandler PropertyChanging;
		
		[field: global::System.NonSerialized]
		public event PropertyChangedEventHandler PropertyChanged;
		
		protected virtual void SendPropertyChanging() {
			if ((this.PropertyChanging != null)) {
				this.PropertyChanging(this, emptyChangingEventArgs);
			}
		}
		
		protected virtual void SendPropertyChanged(String propertyName) {
			if ((this.PropertyChanged != null)) {
				this.PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
			}
		}
		
		/// <summary>
		/// Runs when a summary is added to the set and points that summary at this session.
		/// </summary>
		private void attach_EmployeePaymentSummary(PFEmployeePaymentSummary entity) {
			this.SendPropertyChanging();
			entity.PaymentSummarySession = this;
		}
		
		/// <summary>
		/// Runs when a summary is removed from the set and clears that summary's session reference.
		/// </summary>
		private void detach_EmployeePaymentSummary(PFEmployeePaymentSummary entity) {
			this.SendPropertyChanging();
			entity.PaymentSummarySession = null;
		}
	}

}
