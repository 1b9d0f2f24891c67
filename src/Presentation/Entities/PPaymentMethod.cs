/*
 * Maps one payment method row of the PaymentMethod table for LINQ to SQL, together with three
 * one-to-many links from it. Two of those links point to company settings rows, one through
 * DefaultCustomerPaymentMethodRecordId and one through DefaultSupplierPaymentMethodRecordId, and
 * the third points to payment details rows through PaymentMethodId. Every column setter raises
 * PropertyChanging before it stores a new value and PropertyChanged after it. Each collection's
 * attach and detach callbacks set or clear the matching reference on the child entity, which keeps
 * both ends of every association consistent.
 */
using System;
using System.ComponentModel;
using System.Data.Linq;
using System.Data.Linq.Mapping;
namespace VALNEVIK.Huxley.Presentation.Entities {
	[Serializable]
	[Table(Name = "PaymentMethod")]
	public class PPaymentMethod : IPresentationTable, INotifyPropertyChanging, INotifyPropertyChanged {
		/// <summary>
		/// A single shared instance serves every changing notification, since none of them names a
		/// property.
		/// </summary>
		private static PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs(string.Empty);

		private int _RecordID;

		private Binary _ChangeCtr;

		private short _MethodType;

		private string _Description;

		private EntitySet<PCompanySettings> _CompanySettings;

		/// <summary>
		/// Holds the company settings rows that use this method as their default supplier payment
		/// method, as opposed to _CompanySettings, which holds the customer default.
		/// </summary>
		private EntitySet<PCompanySettings> _Record;

		private EntitySet<PPaymentDetails> _PaymentDetails;

		[field: NonSerialized]
		public event PropertyChangingEventHandler PropertyChanging;

		[field: NonSerialized]
		public event PropertyChangedEventHandler PropertyChanged;

		/// <summary>
		/// Each collection gets its own callback pair, because the two PCompanySettings sets must
		/// update different references on the settings entity.
		/// </summary>
		public PPaymentMethod() {
			_CompanySettings = new EntitySet<PCompanySettings>(attach_CompanySettings, detach_CompanySettings);
			_Record = new EntitySet<PCompanySettings>(attach_Record, detach_Record);
			_PaymentDetails = new EntitySet<PPaymentDetails>(attach_PaymentDetails, detach_PaymentDetails);
		}

		[Column(Storage = "_RecordID", AutoSync = AutoSync.OnInsert, DbType = "Int NOT NULL IDENTITY", IsPrimaryKey = true, IsDbGenerated = true, UpdateCheck = UpdateCheck.Never)]
		public int RecordID {
			get {
				return _RecordID;
			}
			set {
				if (_RecordID != value) {
					SendPropertyChanging();
					_RecordID = value;
					SendPropertyChanged("RecordID");
				}
			}
		}

		[Column(Storage = "_ChangeCtr", AutoSync = AutoSync.Always, DbType = "rowversion NOT NULL", CanBeNull = false, IsDbGenerated = true, IsVersion = true, UpdateCheck = UpdateCheck.Never)]
		public Binary ChangeCtr {
			get {
				return _ChangeCtr;
			}
			set {
				if (_ChangeCtr != value) {
					SendPropertyChanging();
					_ChangeCtr = value;
					SendPropertyChanged("ChangeCtr");
				}
			}
		}

		[Column(Storage = "_MethodType", DbType = "SmallInt NOT NULL", UpdateCheck = UpdateCheck.Never)]
		public short MethodType {
			get {
				return _MethodType;
			}
			set {
				if (_MethodType != value) {
					SendPropertyChanging();
					_MethodType = value;
					SendPropertyChanged("MethodType");
				}
			}
		}

		/// <summary>
		/// Unlike the other text columns, this one allows null, so a payment method can have no
		/// description.
		/// </summary>
		[Column(Storage = "_Description", DbType = "NVarChar(255)", UpdateCheck = UpdateCheck.Never)]
		public string Description {
			get {
				return _Description;
			}
			set {
				if (_Description != value) {
					SendPropertyChanging();
					_Description = value;
					SendPropertyChanged("Description");
				}
			}
		}

		/// <summary>
		/// A settings row with DefaultCustomerPaymentMethodRecordId of 3 appears in this set for
		/// the method whose RecordID is 3.
		/// </summary>
		[Association(Name = "FK_CompanySettings_DefCustomerPaymentMethod", Storage = "_CompanySettings", ThisKey = "RecordID", OtherKey = "DefaultCustomerPaymentMethodRecordId", DeleteRule = "NO ACTION")]
		public EntitySet<PCompanySettings> CompanySettings {
			get {
				return _CompanySettings;
			}
			set {
				_CompanySettings.Assign(value);
			}
		}

		/// <summary>
		/// This set is keyed on the supplier column, so a single settings row can appear under one
		/// method's CompanySettings and another method's Record.
		/// </summary>
		[Association(Name = "FK_CompanySettings_DefSupplierPaymentMethod", Storage = "_Record", ThisKey = "RecordID", OtherKey = "DefaultSupplierPaymentMethodRecordId", DeleteRule = "NO ACTION")]
		public EntitySet<PCompanySettings> Record {
			get {
				return _Record;
			}
			set {
				_Record.Assign(value);
			}
		}

		[Association(Name = "FK_PaymentDetails_PaymentMethod", Storage = "_PaymentDetails", ThisKey = "RecordID", OtherKey = "PaymentMethodId", DeleteRule = "NO ACTION")]
		public EntitySet<PPaymentDetails> PaymentDetails {
			get {
				return _PaymentDetails;
			}
			set {
				_PaymentDetails.Assign(value);
			}
		}

		/// <summary>
		/// Every property shares the same empty-named arguments, so a listener learns only that
		/// something on this entity is about to change, not which property.
		/// </summary>
		protected virtual void SendPropertyChanging() {
			if (PropertyChanging != null) {
				PropertyChanging(this, emptyChangingEventArgs);
			}
		}

		protected virtual void SendPropertyChanged(String propertyName) {
			if (PropertyChanged != null) {
				PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
			}
		}

		private void attach_CompanySettings(PCompanySettings entity) {
			SendPropertyChanging();
			entity.PaymentMethod = this;
		}

		private void detach_CompanySettings(PCompanySettings entity) {
			SendPropertyChanging();
			entity.PaymentMethod = null;
		}

		/// <summary>
		/// Sets the supplier default reference on the settings entity, not the PaymentMethod
		/// reference that attach_CompanySettings uses.
		/// </summary>
		private void attach_Record(PCompanySettings entity) {
			SendPropertyChanging();
			entity.DefaultSupplierPaymentMethodRecord = this;
		}

		private void detach_Record(PCompanySettings entity) {
			SendPropertyChanging();
			entity.DefaultSupplierPaymentMethodRecord = null;
		}

		/// <summary>
		/// Points the payment details row back at this method, so its membership in the set and its
		/// own reference agree.
		/// </summary>
		private void attach_PaymentDetails(PPaymentDetails entity) {
			SendPropertyChanging();
			entity.PaymentMethod = this;
		}

		private void detach_PaymentDetails(PPaymentDetails entity) {
			SendPropertyChanging();
			entity.PaymentMethod = null;
		}
	}
}
