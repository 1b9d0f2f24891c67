/*
 * Maps one row of the PaymentDetails table for LINQ to SQL and reports each edit through the
 * change-notification events. Scalar setters return early when the new value equals the stored
 * one. Otherwise they raise PropertyChanging, store the value, then raise PropertyChanged, so a
 * listener sees the old state first. The PaymentMethod setter keeps PaymentMethodId in step with
 * the reference and moves this object between PFPaymentMethod.PaymentDetails sets. The three child
 * sets call the attach_ and detach_ methods, which point each added child at this object or clear
 * that link on removal.
 */
using System;
using System.Data.Linq;
using System.Data.Linq.Mapping;
using System.Data;
using System.Collections.Generic;
using System.Linq.Expressions;
using System.ComponentModel;

namespace VALNEVIK.Huxley.Presentation.Flat.Entities
{
	[global::System.Data.Linq.Mapping.TableAttribute(Name="PaymentDetails")]
	[Serializable]
	public class PFPaymentDetails : INotifyPropertyChanging, INotifyPropertyChanged
	{
		/// <summary>
		/// One shared args object with an empty property name serves every PropertyChanging event,
		/// so listeners learn that something is about to change but not which property.
		/// </summary>
		private static PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs(String.Empty);
		
		/// <summary>
		/// Identity key assigned by the database; AutoSync.OnInsert copies the generated value back
		/// after an insert, so a new object holds the int default 0 until then unless code sets it.
		/// </summary>
		private int _RecordID;
		
		/// <summary>
		/// A rowversion column marked IsVersion, so LINQ to SQL compares it for optimistic
		/// concurrency on update and delete instead of the other columns, which all say
		/// UpdateCheck.Never; AutoSync.Always reloads it after each insert and update.
		/// </summary>
		private System.Data.Linq.Binary _ChangeCtr;
		
		private string _Notes;
		
		private string _CardName;
		
		private string _BankNumber;
		
		private string _AccountNumber;
		
		private string _AccountName;
		
		private string _ChequeNumber;
		
		private string _AuthorisationCode;
		
		private string _CardNumber;
		
		private int _PaymentMethodId;
		
		/// <summary>
		/// Holds nothing until the DataContext loads the related method or the PaymentMethod setter
		/// assigns one; HasLoadedOrAssignedValue tells those states apart from a plain null.
		/// </summary>
		private EntityRef<PFPaymentMethod> _PaymentMethod;

		private EntitySet<PFBusinessEvent> _BusinessEvent;

		private EntitySet<PFBusinessEventTemplate> _BusinessEventTemplate;

		private EntitySet<PFCard> _Card;

    public PFPaymentDetails()
    {
			// Each set is given this object's attach_ and detach_ methods, so adding a child to a
			// set or removing it also updates that child's PaymentDetails link.
			this._PaymentMethod = default(EntityRef<PFPaymentMethod>);
			this._BusinessEvent = new EntitySet<PFBusinessEvent>(new Action<PFBusinessEvent>(this.attach_BusinessEvent), new Action<PFBusinessEvent>(this.detach_BusinessEvent));
			this._BusinessEventTemplate = new EntitySet<PFBusinessEventTemplate>(new Action<PFBusinessEventTemplate>(this.attach_BusinessEventTemplate), new Action<PFBusinessEventTemplate>(this.detach_BusinessEventTemplate));
			this._Card = new EntitySet<PFCard>(new Action<PFCard>(this.attach_Card), new Action<PFCard>(this.detach_Card));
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
			// Equal values return without raising either event; the same test guards every scalar
			// setter below.
			if ((this._RecordID != value))
			{
				this.SendPropertyChanging();
				this._RecordID = value;
				this.SendPropertyChanged("RecordID");
			}
		}
	}
	
	[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_ChangeCtr", AutoSync=AutoSync.Always, DbType="rowversion NOT NULL", CanBeNull=false, IsDbGenerated=true, IsVersion=true, UpdateCheck=UpdateCheck.Never)]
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
	
	[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Notes", DbType="NVarChar(4000)", UpdateCheck=UpdateCheck.Never)]
	public string Notes
	{
		get
		{
			return this._Notes;
		}
		set
		{
			if ((this._Notes != value))
			{
				this.SendPropertyChanging();
				this._Notes = value;
				this.SendPropertyChanged("Notes");
			}
		}
	}
	
	[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_CardName", DbType="NVarChar(255)", UpdateCheck=UpdateCheck.Never)]
	public string CardName
	{
		get
		{
			return this._CardName;
		}
		set
		{
			if ((this._CardName != value))
			{
				this.SendPropertyChanging();
				this._CardName = value;
				this.SendPropertyChanged("CardName");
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
	
	[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_AccountName", DbType="NVarChar(255)", UpdateCheck=UpdateCheck.Never)]
	public string AccountName
	{
		get
		{
			return this._AccountName;
		}
		set
		{
			if ((this._AccountName != value))
			{
				this.SendPropertyChanging();
				this._AccountName = value;
				this.SendPropertyChanged("AccountName");
			}
		}
	}
	
	[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_ChequeNumber", DbType="NVarChar(50)", UpdateCheck=UpdateCheck.Never)]
	public string ChequeNumber
	{
		get
		{
			return this._ChequeNumber;
		}
		set
		{
			if ((this._ChequeNumber != value))
			{
				this.SendPropertyChanging();
				this._ChequeNumber = value;
				this.SendPropertyChanged("ChequeNumber");
			}
		}
	}
	
	[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_AuthorisationCode", DbType="NVarChar(255)", UpdateCheck=UpdateCheck.Never)]
	public string AuthorisationCode
	{
		get
		{
			return this._AuthorisationCode;
		}
		set
		{
			if ((this._AuthorisationCode != value))
			{
				this.SendPropertyChanging();
				this._AuthorisationCode = value;
				this.SendPropertyChanged("AuthorisationCode");
			}
		}
	}
	
	/// <summary>
	/// Fixed-width NChar(4) column, so it holds at most four characters.
	/// </summary>
	[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_CardNumber", DbType="NChar(4)", UpdateCheck=UpdateCheck.Never)]
	public string CardNumber
	{
		get
		{
			return this._CardNumber;
		}
		set
		{
			if ((this._CardNumber != value))
			{
				this.SendPropertyChanging();
				this._CardNumber = value;
				this.SendPropertyChanged("CardNumber");
			}
		}
	}
	
	[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_PaymentMethodId", DbType="Int NOT NULL", UpdateCheck=UpdateCheck.Never)]
	public int PaymentMethodId
	{
		get
		{
			return this._PaymentMethodId;
		}
		set
		{
			if ((this._PaymentMethodId != value))
			{
				// Once the reference has been loaded or assigned, changing the key directly throws
				// ForeignKeyReferenceAlreadyHasValueException; set PaymentMethod instead so key
				// and reference cannot disagree.
				if (this._PaymentMethod.HasLoadedOrAssignedValue)
				{
					throw new System.Data.Linq.ForeignKeyReferenceAlreadyHasValueException();
				}
				this.SendPropertyChanging();
				this._PaymentMethodId = value;
				this.SendPropertyChanged("PaymentMethodId");
			}
		}
	}

	[global::System.Data.Linq.Mapping.AssociationAttribute(Name="FK_PaymentDetails_PaymentMethod", Storage="_PaymentMethod", ThisKey="PaymentMethodId", OtherKey="RecordID", IsForeignKey=true)]
	public PFPaymentMethod PaymentMethod
	{
		get
		{
			return this._PaymentMethod.Entity;
		}
		set
		{
			PFPaymentMethod previousValue = this._PaymentMethod.Entity;
			// Also runs when the value is unchanged but the reference was never loaded or
			// assigned, so assigning null to a new object still marks the link as assigned.
			if (((previousValue != value) 
						|| (this._PaymentMethod.HasLoadedOrAssignedValue == false)))
			{
				this.SendPropertyChanging();
				if ((previousValue != null))
				{
					// The reference is cleared before the removal because removing fires the old
					// method's detach callback, which sets PaymentMethod to null; with Entity
					// already null and assigned, that nested call fails the test above and returns
					// at once.
					this._PaymentMethod.Entity = null;
					previousValue.PaymentDetails.Remove(this);
				}
				this._PaymentMethod.Entity = value;
				if ((value != null))
				{
					// The add fires attach_PaymentDetails, which assigns this same method back;
					// Entity already equals it and is assigned, so the nested call does nothing.
					value.PaymentDetails.Add(this);
					// The key follows the reference: assigning a method whose RecordID is 7 sets
					// the key to 7, and clearing the reference resets it to 0 below.
					this._PaymentMethodId = value.RecordID;
				}
				else
				{
					this._PaymentMethodId = default(int);
				}
				this.SendPropertyChanged("PaymentMethod");
			}
		}
	}
	
	[global::System.Data.Linq.Mapping.AssociationAttribute(Name="FK_BusinessEvent_PaymentDetails", Storage="_BusinessEvent", ThisKey="RecordID", OtherKey="PaymentDetailsId", DeleteRule="NO ACTION")]
	public EntitySet<PFBusinessEvent> BusinessEvent
	{
		get
		{
			return this._BusinessEvent;
		}
		set
		{
			// Assign replaces the contents of the existing set rather than the set object, so the
			// callbacks wired in the constructor stay in place.
			this._BusinessEvent.Assign(value);
		}
	}
	
	[global::System.Data.Linq.Mapping.AssociationAttribute(Name="FK_BusinessEventTemplate_PaymentDetails", Storage="_BusinessEventTemplate", ThisKey="RecordID", OtherKey="PaymentDetailsId", DeleteRule="NO ACTION")]
	public EntitySet<PFBusinessEventTemplate> BusinessEventTemplate
	{
		get
		{
			return this._BusinessEventTemplate;
		}
		set
		{
			this._BusinessEventTemplate.Assign(value);
		}
	}
	
	[global::System.Data.Linq.Mapping.AssociationAttribute(Name="FK_Card_PaymentDetails", Storage="_Card", ThisKey="RecordID", OtherKey="PaymentDetailsId", DeleteRule="NO ACTION")]
	public EntitySet<PFCard> Card
	{
		get
		{
			return this._Card;
		}
		set
		{
			this._Card.Assign(value);
		}
	}

	/// <summary>
	/// The event backing fields are left out of serialization, so subscribers are not serialized
	/// with the entity and the events start empty after deserializing.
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
		
	/// <summary>
	/// Runs when a PFBusinessEvent is added to BusinessEvent: it raises PropertyChanging on this
	/// object, then points the child's PaymentDetails at this object. The other attach and detach
	/// methods below follow the same pattern for their sets, with detach setting the link to null.
	/// </summary>
	private void attach_BusinessEvent(PFBusinessEvent entity)
	{
		this.SendPropertyChanging();
		entity.PaymentDetails = this;
	}
	
	private void detach_BusinessEvent(PFBusinessEvent entity)
	{
		this.SendPropertyChanging();
		entity.PaymentDetails = null;
	}
	
	private void attach_BusinessEventTemplate(PFBusinessEventTemplate entity)
	{
		this.SendPropertyChanging();
		entity.PaymentDetails = this;
	}
	
	private void detach_BusinessEventTemplate(PFBusinessEventTemplate entity)
	{
		this.SendPropertyChanging();
		entity.PaymentDetails = null;
	}
	
	private void attach_Card(PFCard entity)
	{
		this.SendPropertyChanging();
		entity.PaymentDetails = this;
	}
	
	private void detach_Card(PFCard entity)
	{
		this.SendPropertyChanging();
		entity.PaymentDetails = null;
	}
}

}
