/*
 * Maps one row of the SupplierPaymentDetails table for LINQ to SQL, with plain columns and two
 * foreign-key links: BankingDetailsId points to a PBankingDetails row and SupplierId to a PCard
 * row, each matched on that row's RecordID. Every setter raises PropertyChanging before a real
 * change and PropertyChanged after it, so listeners only hear about actual edits. Each link can be
 * changed in two ways. The raw id property refuses to change once its reference is loaded or
 * assigned. The reference property writes the id itself and keeps the other row's
 * SupplierPaymentDetails collection in step.
 */
namespace VALNEVIK.Huxley.Presentation.Entities
{
	using System.Data.Linq;
	using System.Data.Linq.Mapping;
	using System.Data;
	using System.Collections.Generic;
	using System.Linq.Expressions;
	using System.ComponentModel;
	using System;
	
	
	[global::System.Data.Linq.Mapping.TableAttribute(Name="SupplierPaymentDetails")]
	[global::System.Serializable()]
	public class PSupplierPaymentDetails : INotifyPropertyChanging, INotifyPropertyChanged
	{	
		private int _RecordID;
		
		private global::System.Data.Linq.Binary _ChangeCtr;
		
		private int _SupplierId;
		
		private bool _PayElectronically;
		
		private System.Nullable<int> _RemittanceMethod;
		
		private string _Email;
		
		private System.Nullable<int> _BankingDetailsId;
		
		private string _Fax;
		
		private EntityRef<PBankingDetails> _BankingDetails;
		
		private EntityRef<PCard> _Card;
		/// <summary>
		/// A single shared args object with an empty property name is reused for every
		/// PropertyChanging raise. Listeners therefore learn that something is about to change, but
		/// not which property.
		/// </summary>
		private static global::System.ComponentModel.PropertyChangingEventArgs emptyChangingEventArgs = new global::System.ComponentModel.PropertyChangingEventArgs(String.Empty);
		
    public PSupplierPaymentDetails()
		{
			// Both references start unloaded; HasLoadedOrAssignedValue stays false until a query
			// loads them or a setter assigns them, and the id and reference setters both test that
			// flag.
			this._BankingDetails = default(EntityRef<PBankingDetails>);
			this._Card = default(EntityRef<PCard>);
		}
		
		/// <summary>
		/// The identity key comes from the database; AutoSync.OnInsert reads the new value back
		/// after an insert, so a new object holds 0 until then.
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
		/// The rowversion column is the optimistic-concurrency check for updates and deletes, which
		/// is why every other column uses UpdateCheck.Never; AutoSync.Always refreshes it after
		/// each insert and update.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_ChangeCtr", AutoSync=AutoSync.Always, DbType="rowversion NOT NULL", CanBeNull=false, IsDbGenerated=true, IsVersion=true, UpdateCheck=UpdateCheck.Never)]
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
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_SupplierId", DbType="Int NOT NULL", UpdateCheck=UpdateCheck.Never)]
		public int SupplierId
		{
			get
			{
				return this._SupplierId;
			}
			set
			{
				if ((this._SupplierId != value))
				{
					// With Card loaded or assigned, the link must change through Card. For
					// example, assigning 7 over 5 throws, but assigning 5 again does nothing
					// because the equality test runs first.
					if (this._Card.HasLoadedOrAssignedValue)
					{
						throw new System.Data.Linq.ForeignKeyReferenceAlreadyHasValueException();
					}
					this.SendPropertyChanging();
					this._SupplierId = value;
					this.SendPropertyChanged("SupplierId");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_PayElectronically", DbType="Bit NOT NULL", UpdateCheck=UpdateCheck.Never)]
		public bool PayElectronically
		{
			get
			{
				return this._PayElectronically;
			}
			set
			{
				if ((this._PayElectronically != value))
				{
					this.SendPropertyChanging();
					this._PayElectronically = value;
					this.SendPropertyChanged("PayElectronically");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_RemittanceMethod", DbType="Int", UpdateCheck=UpdateCheck.Never)]
		public System.Nullable<int> RemittanceMethod
		{
			get
			{
				return this._RemittanceMethod;
			}
			set
			{
				if ((this._RemittanceMethod != value))
				{
					this.SendPropertyChanging();
					this._RemittanceMethod = value;
					this.SendPropertyChanged("RemittanceMethod");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Email", DbType="NVarChar(256)", UpdateCheck=UpdateCheck.Never)]
		public string Email
		{
			get
			{
				return this._Email;
			}
			set
			{
				if ((this._Email != value))
				{
					this.SendPropertyChanging();
					this._Email = value;
					this.SendPropertyChanged("Email");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_BankingDetailsId", DbType="Int", UpdateCheck=UpdateCheck.Never)]
		public System.Nullable<int> BankingDetailsId
		{
			get
			{
				return this._BankingDetailsId;
			}
			set
			{
				if ((this._BankingDetailsId != value))
				{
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
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Fax", DbType="NVarChar(50)", UpdateCheck=UpdateCheck.Never)]
		public string Fax
		{
			get
			{
				return this._Fax;
			}
			set
			{
				if ((this._Fax != value))
				{
					this.SendPropertyChanging();
					this._Fax = value;
					this.SendPropertyChanged("Fax");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="FK_SupplierPaymentDetails_BankingDetails", Storage="_BankingDetails", ThisKey="BankingDetailsId", OtherKey="RecordID", IsForeignKey=true)]
		public PBankingDetails BankingDetails
		{
			get
			{
				return this._BankingDetails.Entity;
			}
			set
			{
				PBankingDetails previousValue = this._BankingDetails.Entity;
				// The second test lets the first assignment through even when it matches the
				// current value, such as null on a never-loaded reference. That marks the
				// reference as assigned and clears the id.
				if (((previousValue != value) 
							|| (this._BankingDetails.HasLoadedOrAssignedValue == false)))
				{
					this.SendPropertyChanging();
					if ((previousValue != null))
					{
						// The reference is cleared before this row leaves the old parent's
						// collection. If that removal calls back into this setter with null, the
						// check above then finds nothing to change and stops.
						this._BankingDetails.Entity = null;
						previousValue.SupplierPaymentDetails.Remove(this);
					}
					this._BankingDetails.Entity = value;
					if ((value != null))
					{
						value.SupplierPaymentDetails.Add(this);
						// The backing field is written rather than BankingDetailsId, because that
						// setter would now throw with the reference assigned. For example, a
						// parent with RecordID 42 gives 42, and null gives null.
						this._BankingDetailsId = value.RecordID;
					}
					else
					{
						this._BankingDetailsId = default(Nullable<int>);
					}
					this.SendPropertyChanged("BankingDetails");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="FK_SupplierPaymentDetails_Card", Storage="_Card", ThisKey="SupplierId", OtherKey="RecordID", IsForeignKey=true)]
		public PCard Card
		{
			get
			{
				return this._Card.Entity;
			}
			set
			{
				PCard previousValue = this._Card.Entity;
				if (((previousValue != value) 
							|| (this._Card.HasLoadedOrAssignedValue == false)))
				{
					this.SendPropertyChanging();
					if ((previousValue != null))
					{
						this._Card.Entity = null;
						previousValue.SupplierPaymentDetails.Remove(this);
					}
					this._Card.Entity = value;
					if ((value != null))
					{
						value.SupplierPaymentDetails.Add(this);
						this._SupplierId = value.RecordID;
					}
					else
					{
						// With no card the id falls to 0, since the column is Int NOT NULL.
						this._SupplierId = default(int);
					}
					this.SendPropertyChanged("Card");
				}
			}
		}
		
		/// <summary>
		/// The event fields are left out of serialization, so after deserialization they are null;
		/// the raise methods check for that.
		/// </summary>
		[field: NonSerialized]
		public event PropertyChangingEventHandler PropertyChanging;
		
		[field: NonSerialized]
		public event PropertyChangedEventHandler PropertyChanged;
		
		protected virtual void SendPropertyChanging()
		{
			if ((this.PropertyChanging != null))
			{
				this.PropertyChanging(this, emptyChangingEventArgs);
			}
		}
		
		protected virtual void SendPropertyChanged(String propertyName)
		{
			if ((this.PropertyChanged != null))
			{
				this.PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
			}
		}
	}
}
