/*
 * Maps one row of the PurchaseQuoteTemplate table for LINQ to SQL, holding the template's header
 * values and its links to card, category, currency, shipping method, terms and three child
 * collections. Each column setter ignores an equal value; otherwise it raises PropertyChanging
 * before writing the field and PropertyChanged after, so a DataContext can snapshot the original
 * and track the edit. Foreign key ids and their EntityRef associations share state: once an
 * association is loaded or assigned, the id setters throw, and the id is then written only by the
 * association setter. The three EntitySet collections call back into the Attach and Detach
 * methods, so a child that is added or removed points back at this template or stops pointing at
 * it.
 */
using System;
using System.Collections.Generic;
using System.Data.SqlTypes;
using System.Data.Linq;
using System.Data.Linq.Mapping;
using System.ComponentModel;
using VALNEVIK.Huxley.API;

namespace VALNEVIK.Huxley.Presentation.Entities
{
	[Serializable]
	[Table(Name = "PurchaseQuoteTemplate")]
	public class PPurchaseQuoteTemplate : ICardedObject, INotifyPropertyChanging, INotifyPropertyChanged
	{
		private int _RecordID;
		/// <summary>
		/// Rowversion column. IsVersion makes it the only concurrency check on update, because
		/// every other column is marked UpdateCheck.Never. AutoSync.Always reloads it after each
		/// insert and update.
		/// </summary>
		private Binary _ChangeCtr;
		private DateTime _DateCreated;
		private string _Description;
		private string _Memo;
		private Nullable<int> _CategoryId;
		private decimal _Amount;
		private decimal _AmountForeign;
		private Nullable<int> _CardId;
		private string _Address;
		private Nullable<int> _SessionId;
		private Nullable<int> _ForeignCurrencyId;
		private string _ForeignCurrencyCode;
		private string _Comment;
		private Nullable<int> _ShippingMethodId;
		private Nullable<int> _TermsId;
		private Nullable<int> _DeliveryIntention;
		private bool _TaxInclusiveAmounts;
		private Nullable<bool> _SaveChanges;
		/// <summary>
		/// Each EntityRef pairs with a nullable id field above, and the id setters check
		/// HasLoadedOrAssignedValue on it before allowing a direct id change.
		/// </summary>
		private EntityRef<PCard> _Card;
		private EntityRef<PCategory> _Category;
		private EntityRef<PCurrency> _Currency;
		private EntityRef<PShippingMethod> _ShippingMethod;
		private EntityRef<PTerm> _Term;
		private EntitySet<PCreatePurchaseQuoteFromTemplateAction> _Action;
		private EntitySet<PPurchaseQuote> _PurchaseQuote;
		private EntitySet<PPurchaseQuoteLineTemplateBase> _PurchaseQuoteLineTemplate;

		/// <summary>
		/// The EntitySets are built with this entity's Attach and Detach methods, so adding a child
		/// through a collection sets that child's PurchaseQuoteTemplate and removing one clears it.
		/// The EntityRefs start unassigned, so the id setters work until an association is set or
		/// loaded.
		/// </summary>
		public PPurchaseQuoteTemplate()
		{
			this._Card = default(EntityRef<PCard>);
			this._Category = default(EntityRef<PCategory>);
			this._Currency = default(EntityRef<PCurrency>);
			this._ShippingMethod = default(EntityRef<PShippingMethod>);
			this._Term = default(EntityRef<PTerm>);
			this._Action = new EntitySet<PCreatePurchaseQuoteFromTemplateAction>(Attach_Action, Detach_Action);
			this._PurchaseQuote = new EntitySet<PPurchaseQuote>(Attach_PurchaseQuote, Detach_PurchaseQuote);
			this._PurchaseQuoteLineTemplate = new EntitySet<PPurchaseQuoteLineTemplateBase>(Attach_PurchaseQuoteLineTemplate, Detach_PurchaseQuoteLineTemplate);
		}

		/// <summary>
		/// Identity key filled in by the database. AutoSync.OnInsert copies the generated value
		/// back after insert, so a new unsaved instance reads 0.
		/// </summary>
		[Column(Storage="_RecordID", AutoSync=AutoSync.OnInsert, DbType="Int NOT NULL IDENTITY", IsPrimaryKey=true, IsDbGenerated=true, UpdateCheck=UpdateCheck.Never)]
		public int RecordID
		{
			get
			{
				return this._RecordID;
			}
			set
			{
				// An equal value returns without raising events, so rewriting the same value does
				// not mark the entity as changed.
				if ((this._RecordID != value))
				{
					// PropertyChanging must come before the write so the change tracker can
					// capture the old state first.
					this.SendPropertyChanging();
					this._RecordID = value;
					this.SendPropertyChanged("RecordID");
				}
			}
		}
		
		[Column(Storage="_ChangeCtr", AutoSync=AutoSync.Always, DbType="rowversion NOT NULL", CanBeNull=false, IsDbGenerated=true, IsVersion=true, UpdateCheck=UpdateCheck.Never)]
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
		
		[Column(Storage="_DateCreated", DbType="DateTime NOT NULL", UpdateCheck=UpdateCheck.Never)]
		public DateTime DateCreated
		{
			get
			{
				return this._DateCreated;
			}
			set
			{
				if ((this._DateCreated != value))
				{
                    // Rejects values that SQL Server's datetime cannot hold. An unset DateTime,
                    // which is DateTime.MinValue, lies below SqlDateTime.MinValue and throws here.
                    if (value < (DateTime)SqlDateTime.MinValue || value > (DateTime)SqlDateTime.MaxValue)
                    {
                        throw new HuxleyDataException(ExceptionCodes.InvalidFormat, "Invalid Date", value);
                    }
					this.SendPropertyChanging();
					this._DateCreated = value;
					this.SendPropertyChanged("DateCreated");
				}
			}
		}
		
		[Column(Storage="_Description", DbType="NVarChar(255)", UpdateCheck=UpdateCheck.Never)]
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
		
		[Column(Storage="_Memo", DbType="NVarChar(255)", UpdateCheck=UpdateCheck.Never)]
		public string Memo
		{
			get
			{
				return this._Memo;
			}
			set
			{
				if ((this._Memo != value))
				{
					this.SendPropertyChanging();
					this._Memo = value;
					this.SendPropertyChanged("Memo");
				}
			}
		}
		
		[Column(Storage="_CategoryId", DbType="Int", UpdateCheck=UpdateCheck.Never)]
		public Nullable<int> CategoryId
		{
			get
			{
				return this._CategoryId;
			}
			set
			{
                if (this._CategoryId != value)
				{
					// Once Category has been loaded or assigned, the id can change only through
					// the Category setter, which writes _CategoryId directly. Setting the id here
					// then throws ForeignKeyReferenceAlreadyHasValueException.
					if (this._Category.HasLoadedOrAssignedValue)
					{
						throw new System.Data.Linq.ForeignKeyReferenceAlreadyHasValueException();
					}
					this.SendPropertyChanging();
					this._CategoryId = value;
					this.SendPropertyChanged("CategoryId");
				}
			}
		}
		
		[Column(Storage="_Amount", DbType="Decimal(19,6) NOT NULL", UpdateCheck=UpdateCheck.Never)]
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
				        // Only the exception matters: the converted result is discarded and the
				        // original value is stored. Decimal(19,6) leaves 13 digits before the
				        // point, so 10000000000000m, with 14 digits, fails the conversion and is
				        // rethrown as HuxleyDataException with InvalidFormat.
				        SqlDecimal.ConvertToPrecScale(new SqlDecimal(value), 19, 6);
				    }
				    catch (Exception SQLex)
				    {
				        throw new HuxleyDataException(ExceptionCodes.InvalidFormat, SQLex);
				    }
                
					this.SendPropertyChanging();
					this._Amount = value;
					this.SendPropertyChanged("Amount");
				}
			}
		}
		
		[Column(Storage="_AmountForeign", DbType="Decimal(19,6) NOT NULL", UpdateCheck=UpdateCheck.Never)]
		public decimal AmountForeign
		{
			get
			{
				return this._AmountForeign;
			}
			set
			{
				if ((this._AmountForeign != value))
				{
				    try
				    {
				        // Same Decimal(19,6) range check as Amount, applied to AmountForeign.
				        SqlDecimal.ConvertToPrecScale(new SqlDecimal(value), 19, 6);
				    }
				    catch (Exception SQLex)
				    {
				        throw new HuxleyDataException(ExceptionCodes.InvalidFormat, SQLex);
				    }
                
					this.SendPropertyChanging();
					this._AmountForeign = value;
					this.SendPropertyChanged("AmountForeign");
				}
			}
		}
		
		[Column(Storage="_CardId", DbType="Int", UpdateCheck=UpdateCheck.Never)]
		public Nullable<int> CardId
		{
			get
			{
				return this._CardId;
			}
			set
			{
                if (this._CardId != value)
				{
					// Same guard as CategoryId: after Card is set or loaded, change the id through
					// Card.
					if (this._Card.HasLoadedOrAssignedValue)
					{
						throw new System.Data.Linq.ForeignKeyReferenceAlreadyHasValueException();
					}
					this.SendPropertyChanging();
					this._CardId = value;
					this.SendPropertyChanged("CardId");
				}
			}
		}
		
		[Column(Storage="_Address", DbType="NVarChar(4000)", UpdateCheck=UpdateCheck.Never)]
		public string Address
		{
			get
			{
				return this._Address;
			}
			set
			{
				if ((this._Address != value))
				{
					this.SendPropertyChanging();
					this._Address = value;
					this.SendPropertyChanged("Address");
				}
			}
		}
		
		[Column(Storage="_SessionId", DbType="Int", UpdateCheck=UpdateCheck.Never)]
		public Nullable<int> SessionId
		{
			get
			{
				return this._SessionId;
			}
			set
			{
                // SessionId has no association and no range check, so any integer or null is
                // stored.
                if (this._SessionId != value)
				{
					this.SendPropertyChanging();
					this._SessionId = value;
					this.SendPropertyChanged("SessionId");
				}
			}
		}
		
		[Column(Storage="_ForeignCurrencyId", DbType="Int", UpdateCheck=UpdateCheck.Never)]
		public Nullable<int> ForeignCurrencyId
		{
			get
			{
				return this._ForeignCurrencyId;
			}
			set
			{
                if (this._ForeignCurrencyId != value)
				{
					// Same guard as CategoryId: after Currency has a value, the id follows the
					// Currency setter.
					if (this._Currency.HasLoadedOrAssignedValue)
					{
						throw new System.Data.Linq.ForeignKeyReferenceAlreadyHasValueException();
					}
					this.SendPropertyChanging();
					this._ForeignCurrencyId = value;
					this.SendPropertyChanged("ForeignCurrencyId");
				}
			}
		}
		
		/// <summary>
		/// Mapped to NVarChar(3), but the setter does not check the length.
		/// </summary>
		[Column(Storage="_ForeignCurrencyCode", DbType="NVarChar(3)", UpdateCheck=UpdateCheck.Never)]
		public string ForeignCurrencyCode
		{
			get
			{
				return this._ForeignCurrencyCode;
			}
			set
			{
				if ((this._ForeignCurrencyCode != value))
				{
					this.SendPropertyChanging();
					this._ForeignCurrencyCode = value;
					this.SendPropertyChanged("ForeignCurrencyCode");
				}
			}
		}
		
		[Column(Storage="_Comment", DbType="NVarChar(255)", UpdateCheck=UpdateCheck.Never)]
		public string Comment
		{
			get
			{
				return this._Comment;
			}
			set
			{
				if ((this._Comment != value))
				{
					this.SendPropertyChanging();
					this._Comment = value;
					this.SendPropertyChanged("Comment");
				}
			}
		}
		
		[Column(Storage="_ShippingMethodId", DbType="Int", UpdateCheck=UpdateCheck.Never)]
		public Nullable<int> ShippingMethodId
		{
			get
			{
				return this._ShippingMethodId;
			}
			set
			{
                if (this._ShippingMethodId != value)
				{
					// Same guard as CategoryId, tied to the ShippingMethod reference.
					if (this._ShippingMethod.HasLoadedOrAssignedValue)
					{
						throw new System.Data.Linq.ForeignKeyReferenceAlreadyHasValueException();
					}
					this.SendPropertyChanging();
					this._ShippingMethodId = value;
					this.SendPropertyChanged("ShippingMethodId");
				}
			}
		}
		
		[Column(Storage="_TermsId", DbType="Int", UpdateCheck=UpdateCheck.Never)]
		public Nullable<int> TermsId
		{
			get
			{
				return this._TermsId;
			}
			set
			{
                if (this._TermsId != value)
				{
					// Same guard as CategoryId, tied to the Term reference.
					if (this._Term.HasLoadedOrAssignedValue)
					{
						throw new System.Data.Linq.ForeignKeyReferenceAlreadyHasValueException();
					}
					this.SendPropertyChanging();
					this._TermsId = value;
					this.SendPropertyChanged("TermsId");
				}
			}
		}
		
		[Column(Storage="_DeliveryIntention", DbType="Int", UpdateCheck=UpdateCheck.Never)]
		public Nullable<int> DeliveryIntention
		{
			get
			{
				return this._DeliveryIntention;
			}
			set
			{
                // DeliveryIntention has no association or range check.
                if (this._DeliveryIntention != value)
				{
					this.SendPropertyChanging();
					this._DeliveryIntention = value;
					this.SendPropertyChanged("DeliveryIntention");
				}
			}
		}
		
		[Column(Storage="_TaxInclusiveAmounts", DbType="Bit NOT NULL", UpdateCheck=UpdateCheck.Never)]
		public bool TaxInclusiveAmounts
		{
			get
			{
				return this._TaxInclusiveAmounts;
			}
			set
			{
				if ((this._TaxInclusiveAmounts != value))
				{
					this.SendPropertyChanging();
					this._TaxInclusiveAmounts = value;
					this.SendPropertyChanged("TaxInclusiveAmounts");
				}
			}
		}
		
		[Column(Storage="_SaveChanges", DbType="Bit", UpdateCheck=UpdateCheck.Never)]
		public Nullable<bool> SaveChanges
		{
			get
			{
				return this._SaveChanges;
			}
			set
			{
                if (this._SaveChanges != value)
				{
					this.SendPropertyChanging();
					this._SaveChanges = value;
					this.SendPropertyChanged("SaveChanges");
				}
			}
		}
		
		[Association(Name="FK_PurchaseQuoteTemplate_Card", Storage="_Card", ThisKey="CardId", OtherKey="RecordID", IsForeignKey=true)]
		public PCard Card
		{
			get
			{
				return this._Card.Entity;
			}
			set
			{
				PCard previousValue = this._Card.Entity;
				// The HasLoadedOrAssignedValue test lets the first assignment go ahead even when
				// both the old and new values are null. That assignment marks the reference as
				// assigned and locks CardId from then on.
				if (((previousValue != value) 
							|| (this._Card.HasLoadedOrAssignedValue == false)))
				{
					this.SendPropertyChanging();
					if ((previousValue != null))
					{
						// The reference is cleared before Remove. If the removal calls back into
						// this setter with null, the setter finds no change and returns instead of
						// recursing.
						this._Card.Entity = null;
						previousValue.PurchaseQuoteTemplate.Remove(this);
					}
					this._Card.Entity = value;
					if ((value != null))
					{
						value.PurchaseQuoteTemplate.Add(this);
						// Writes the field, not CardId, because that setter would throw now that
						// the reference has a value.
						this._CardId = value.RecordID;
					}
					else
					{
						this._CardId = default(Nullable<int>);
					}
					this.SendPropertyChanged("Card");
				}
			}
		}
		
		[Association(Name="FK_PurchaseQuoteTemplate_Category", Storage="_Category", ThisKey="CategoryId", OtherKey="RecordID", IsForeignKey=true)]
		public PCategory Category
		{
			get
			{
				return this._Category.Entity;
			}
			set
			{
				PCategory previousValue = this._Category.Entity;
				// Same two-sided update as Card: leave the old category's PurchaseQuoteTemplate
				// set, join the new one, then copy its RecordID into _CategoryId, or null when it
				// is cleared.
				if (((previousValue != value) 
							|| (this._Category.HasLoadedOrAssignedValue == false)))
				{
					this.SendPropertyChanging();
					if ((previousValue != null))
					{
						this._Category.Entity = null;
						previousValue.PurchaseQuoteTemplate.Remove(this);
					}
					this._Category.Entity = value;
					if ((value != null))
					{
						value.PurchaseQuoteTemplate.Add(this);
						this._CategoryId = value.RecordID;
					}
					else
					{
						this._CategoryId = default(Nullable<int>);
					}
					this.SendPropertyChanged("Category");
				}
			}
		}
		
		[Association(Name="FK_PurchaseQuoteTemplate_ForeignCurrency", Storage="_Currency", ThisKey="ForeignCurrencyId", OtherKey="RecordID", IsForeignKey=true)]
		public PCurrency Currency
		{
			get
			{
				return this._Currency.Entity;
			}
			set
			{
				// Unlike the other associations, there is no HasLoadedOrAssignedValue test and no
				// reverse collection to update. Setting null while nothing is assigned changes
				// nothing, so in that case ForeignCurrencyId stays directly settable.
				if ((this._Currency.Entity != value))
				{
					this.SendPropertyChanging();
					this._Currency.Entity = value;
					this._ForeignCurrencyId = (value != null) ? value.RecordID : default(Nullable<int>);
					this.SendPropertyChanged("Currency");
				}
			}
		}
		
		[Association(Name="FK_PurchaseQuoteTemplate_ShippingMethod", Storage="_ShippingMethod", ThisKey="ShippingMethodId", OtherKey="RecordID", IsForeignKey=true)]
		public PShippingMethod ShippingMethod
		{
			get
			{
				return this._ShippingMethod.Entity;
			}
			set
			{
				PShippingMethod previousValue = this._ShippingMethod.Entity;
				// Same two-sided update as Card, keeping _ShippingMethodId in step with the
				// reference.
				if (((previousValue != value) 
							|| (this._ShippingMethod.HasLoadedOrAssignedValue == false)))
				{
					this.SendPropertyChanging();
					if ((previousValue != null))
					{
						this._ShippingMethod.Entity = null;
						previousValue.PurchaseQuoteTemplate.Remove(this);
					}
					this._ShippingMethod.Entity = value;
					if ((value != null))
					{
						value.PurchaseQuoteTemplate.Add(this);
						this._ShippingMethodId = value.RecordID;
					}
					else
					{
						this._ShippingMethodId = default(Nullable<int>);
					}
					this.SendPropertyChanged("ShippingMethod");
				}
			}
		}
		
		[Association(Name="FK_PurchaseQuoteTemplate_Term", Storage="_Term", ThisKey="TermsId", OtherKey="RecordID", IsForeignKey=true)]
		public PTerm Term
		{
			get
			{
				return this._Term.Entity;
			}
			set
			{
				PTerm previousValue = this._Term.Entity;
				// Same two-sided update as Card, keeping _TermsId in step with the reference.
				if (((previousValue != value) 
							|| (this._Term.HasLoadedOrAssignedValue == false)))
				{
					this.SendPropertyChanging();
					if ((previousValue != null))
					{
						this._Term.Entity = null;
						previousValue.PurchaseQuoteTemplate.Remove(this);
					}
					this._Term.Entity = value;
					if ((value != null))
					{
						value.PurchaseQuoteTemplate.Add(this);
						this._TermsId = value.RecordID;
					}
					else
					{
						this._TermsId = default(Nullable<int>);
					}
					this.SendPropertyChanged("Term");
				}
			}
		}
		
		/// <summary>
		/// Quotes whose SourceTemplateId equals this RecordID. DeleteRule NO ACTION does not
		/// cascade a template delete to them.
		/// </summary>
		[Association(Name="FK_PurchaseQuote_PurchaseQuoteTemplate", Storage="_PurchaseQuote", ThisKey="RecordID", OtherKey="SourceTemplateId", DeleteRule="NO ACTION")]
		public EntitySet<PPurchaseQuote> PurchaseQuote
		{
			get
			{
				return this._PurchaseQuote;
			}
			set
			{
				// Assign clears the set and adds the given items, so the Detach and Attach
				// callbacks run for each one.
				this._PurchaseQuote.Assign(value);
			}
		}

		/// <summary>
		/// Line templates whose ParentPurchaseQuoteTemplateId equals this RecordID, with no
		/// cascading delete.
		/// </summary>
		[Association(Name="FK_PurchaseQuoteLineTemplate_PurchaseQuoteTemplate", Storage="_PurchaseQuoteLineTemplate", ThisKey="RecordID", OtherKey="ParentPurchaseQuoteTemplateId", DeleteRule="NO ACTION")]
		public EntitySet<PPurchaseQuoteLineTemplateBase> PurchaseQuoteLineTemplate
		{
			get
			{
				return this._PurchaseQuoteLineTemplate;
			}
			set
			{
				this._PurchaseQuoteLineTemplate.Assign(value);
			}
		}

		/// <summary>
		/// Create-from-template actions whose PurchaseQuoteTemplateId equals this RecordID.
		/// </summary>
		[Association(Name = "FK_Action_PurchaseQuoteTemplate", Storage = "_Action", ThisKey = "RecordID", OtherKey = "PurchaseQuoteTemplateId", DeleteRule = "NO ACTION")]
		public EntitySet<PCreatePurchaseQuoteFromTemplateAction> Action
		{
			get
			{
				return this._Action;
			}
			set
			{
				this._Action.Assign(value);
			}
		}
		
		/// <summary>
		/// Not serialized, so subscribers such as a DataContext are not carried along with a
		/// serialized copy.
		/// </summary>
		[field: NonSerialized]
		public event PropertyChangingEventHandler PropertyChanging;
		
		[field: NonSerialized]
		public event PropertyChangedEventHandler PropertyChanged;
		
		/// <summary>
		/// Uses one shared args object with an empty property name. The change tracker only needs
		/// the notice that something is about to change, not which member.
		/// </summary>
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

		private static PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs(String.Empty);

		/// <summary>
		/// Runs when an action is added to Action. It raises PropertyChanging on this template,
		/// then points the action back here through its PurchaseQuoteTemplate property.
		/// </summary>
		private void Attach_Action(PCreatePurchaseQuoteFromTemplateAction entity)
		{
			this.SendPropertyChanging();
			entity.PurchaseQuoteTemplate = this;
		}

		/// <summary>
		/// Runs when an action is removed from Action. It clears the action's back reference to
		/// this template.
		/// </summary>
		private void Detach_Action(PCreatePurchaseQuoteFromTemplateAction entity)
		{
			this.SendPropertyChanging();
			entity.PurchaseQuoteTemplate = null;
		}

		/// <summary>
		/// Runs when a quote is added to PurchaseQuote. It raises PropertyChanging, then sets the
		/// quote's PurchaseQuoteTemplate to this template.
		/// </summary>
		private void Attach_PurchaseQuote(PPurchaseQuote entity)
		{
			this.SendPropertyChanging();
			entity.PurchaseQuoteTemplate = this;
		}
		
		/// <summary>
		/// Runs when a quote is removed from PurchaseQuote. It clears the quote's back reference.
		/// </summary>
		private void Detach_PurchaseQuote(PPurchaseQuote entity)
		{
			this.SendPropertyChanging();
			entity.PurchaseQuoteTemplate = null;
		}

		/// <summary>
		/// Runs when a line template is added to PurchaseQuoteLineTemplate. It sets the line's
		/// PurchaseQuoteTemplate to this template.
		/// </summary>
		private void Attach_PurchaseQuoteLineTemplate(PPurchaseQuoteLineTemplateBase entity)
		{
			this.SendPropertyChanging();
			entity.PurchaseQuoteTemplate = this;
		}
		
		/// <summary>
		/// Runs when a line template is removed. It clears the line's back reference to this
		/// template.
		/// </summary>
		private void Detach_PurchaseQuoteLineTemplate(PPurchaseQuoteLineTemplateBase entity)
		{
			this.SendPropertyChanging();
			entity.PurchaseQuoteTemplate = null;
		}
	}
}
