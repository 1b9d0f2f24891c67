/*
 * Maps one row of the SaleOrderTemplate table to an object that LINQ to SQL can track and change.
 * Every column setter compares the new value with the stored one, raises PropertyChanging, stores
 * it, and then raises PropertyChanged. Date and decimal setters check the SQL range first and
 * throw HuxleyDataException when the value does not fit. Foreign-key ID setters refuse a change
 * once the matching reference is loaded or assigned. Reference setters keep both ends of a
 * relation in step and copy the parent's RecordID into the key field. The three child EntitySets
 * are built in the constructor with attach and detach callbacks that point each child back at this
 * template.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.Linq;
using System.Data.Linq.Mapping;
using System.Data.SqlTypes;
using System.ComponentModel;

namespace VALNEVIK.Huxley.Presentation.Entities
{
	/// <summary>
	/// The table mapping and the column and association attributes below are what a LINQ to SQL
	/// DataContext reads to load, insert and update this entity. Serializable lets instances be
	/// copied by value, while the events stay out of that copy.
	/// </summary>
	[global::System.Data.Linq.Mapping.TableAttribute(Name="SaleOrderTemplate")]
	[Serializable]
    public class PSaleOrderTemplate : ICardedObject, INotifyPropertyChanging, INotifyPropertyChanged
	{
		/// <summary>
		/// One shared instance with an empty property name serves every PropertyChanging call, so
		/// that event never says which property is about to change.
		/// </summary>
		private static PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs(string.Empty);

		private int _RecordID;
		private Binary _ChangeCtr;
		private System.DateTime _DateCreated;
		private string _Description;
		private string _Memo;
		private System.Nullable<int> _CategoryId;
		private decimal _Amount;
		private decimal _AmountForeign;
		private System.Nullable<int> _CardId;
		private string _Address;
		private System.Nullable<int> _DeliveryIntention;
		private System.Nullable<int> _ForeignCurrencyId;
		private string _ForeignCurrencyCode;
		private System.Nullable<int> _SalesPersonId;
		private string _Comment;
		private System.Nullable<int> _ShippingMethodId;
		private System.Nullable<int> _ReferralSourceId;
		private System.Nullable<int> _TermsId;
		private bool _TaxInclusiveAmounts;
		private System.Nullable<bool> _SaveChanges;

		/// <summary>
		/// EntityRef holds either a loaded entity or a deferred load. Its HasLoadedOrAssignedValue
		/// flag decides whether the matching ID property may still be set directly.
		/// </summary>
		private EntityRef<PCard> _Card;
		private EntityRef<PCategory> _Category;
		private EntityRef<PCurrency> _Currency;
		private EntityRef<PReferralSource> _ReferralSource;
		private EntityRef<PCard> _SalesPerson;
		private EntityRef<PShippingMethod> _ShippingMethod;
		private EntityRef<PTerm> _Term;
		/// <summary>
		/// These sets hold the rows whose foreign key points at this template's RecordID. They are
		/// created once in the constructor and are never replaced afterwards.
		/// </summary>
		private EntitySet<PCreateSaleOrderFromTemplateAction> _Action;
		private EntitySet<PSaleOrder> _SaleOrder;
		private EntitySet<PSaleOrderLineTemplateBase> _SaleOrderLineTemplate;

		/// <summary>
		/// The EntityRefs start empty, so a new template has no references loaded or assigned and
		/// its ID properties can be set freely. Each EntitySet gets its callbacks here, so adding
		/// or removing a child runs attach or detach at once.
		/// </summary>
		public PSaleOrderTemplate()
		{
			this._Card = default(EntityRef<PCard>);
			this._Category = default(EntityRef<PCategory>);
			this._Currency = default(EntityRef<PCurrency>);
			this._ReferralSource = default(EntityRef<PReferralSource>);
			this._SalesPerson = default(EntityRef<PCard>);
			this._ShippingMethod = default(EntityRef<PShippingMethod>);
			this._Term = default(EntityRef<PTerm>);
			this._Action = new EntitySet<PCreateSaleOrderFromTemplateAction>(new Action<PCreateSaleOrderFromTemplateAction>(this.attach_Action), new Action<PCreateSaleOrderFromTemplateAction>(this.detach_Action));
			this._SaleOrder = new EntitySet<PSaleOrder>(new Action<PSaleOrder>(this.attach_SaleOrder), new Action<PSaleOrder>(this.detach_SaleOrder));
			this._SaleOrderLineTemplate = new EntitySet<PSaleOrderLineTemplateBase>(new Action<PSaleOrderLineTemplateBase>(this.attach_SaleOrderLineTemplate), new Action<PSaleOrderLineTemplateBase>(this.detach_SaleOrderLineTemplate));
		}

		/// <summary>
		/// The database identity supplies the value. AutoSync.OnInsert copies the generated number
		/// back into this property after SubmitChanges inserts the row.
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
		/// Rowversion column marked IsVersion, so updates and deletes are checked against it for
		/// concurrency. AutoSync.Always reloads it after every insert or update, because the server
		/// changes it on each write.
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

		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_DateCreated", DbType="DateTime NOT NULL", UpdateCheck=UpdateCheck.Never)]
		public System.DateTime DateCreated
		{
			get
			{
				return this._DateCreated;
			}
			set
			{
				if ((this._DateCreated != value))
				{
					// The check uses the SqlDateTime limits, which are narrower than the DateTime
					// limits. An unset DateTime, DateTime.MinValue, falls below
					// SqlDateTime.MinValue and throws here instead of failing later at the
					// database.
					if (value < SqlDateTime.MinValue.Value || value > System.Data.SqlTypes.SqlDateTime.MaxValue.Value)
					{
						// The exception is thrown before any event is raised, so a rejected date
						// leaves the field and listeners unchanged.
						throw new API.HuxleyDataException(API.ExceptionCodes.DataOverflow, "Invalid Date", value);
					}

					this.SendPropertyChanging();
					this._DateCreated = value;
					this.SendPropertyChanged("DateCreated");
				}
			}
		}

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

		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Memo", DbType="NVarChar(255)", UpdateCheck=UpdateCheck.Never)]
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

		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_CategoryId", DbType="Int", UpdateCheck=UpdateCheck.Never)]
		public System.Nullable<int> CategoryId
		{
			get
			{
				return this._CategoryId;
			}
			set
			{
				if (this._CategoryId != value)
				{
					// Once a Category entity is loaded or assigned, the ID may change only through
					// the Category property, which keeps the entity and the key in step; a direct
					// change here throws.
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

		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Amount", DbType="Decimal(19,6) NOT NULL", UpdateCheck=UpdateCheck.Never)]
		public decimal Amount
		{
			get
			{
				return this._Amount;
			}
			set
			{
				if (this._Amount != value)
				{
					try
					{
						// Serves only as a fit test: the converted result is thrown away, and the
						// original decimal is what gets stored. Decimal(19,6) leaves 13 digits
						// before the point, so 9999999999999.5 passes and 10000000000000 throws.
						SqlDecimal.ConvertToPrecScale(new SqlDecimal(value), 19, 6);
					}
					catch (Exception e)
					{
						// Any conversion failure is wrapped as DataOverflow, so callers handle one
						// exception type for amounts that do not fit.
						throw new API.HuxleyDataException(API.ExceptionCodes.DataOverflow, e);
					}

					this.SendPropertyChanging();
					this._Amount = value;
					this.SendPropertyChanged("Amount");
				}
			}
		}

		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_AmountForeign", DbType="Decimal(19,6) NOT NULL", UpdateCheck=UpdateCheck.Never)]
		public decimal AmountForeign
		{
			get
			{
				return this._AmountForeign;
			}
			set
			{
				if (this._AmountForeign != value)
				{
					try
					{
						// Uses the same 19,6 fit test as Amount, with the same limit of 13 digits
						// before the point.
						SqlDecimal.ConvertToPrecScale(new SqlDecimal(value), 19, 6);
					}
					catch (Exception e)
					{
						throw new API.HuxleyDataException(API.ExceptionCodes.DataOverflow, e);
					}

					this.SendPropertyChanging();
					this._AmountForeign = value;
					this.SendPropertyChanged("AmountForeign");
				}
			}
		}

		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_CardId", DbType="Int", UpdateCheck=UpdateCheck.Never)]
		public System.Nullable<int> CardId
		{
			get
			{
				return this._CardId;
			}
			set
			{
				if (this._CardId != value)
				{
					// Blocked for the same reason as CategoryId: once Card holds an entity,
					// assigning Card is the only way to change this key.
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

		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Address", DbType="NVarChar(4000)", UpdateCheck=UpdateCheck.Never)]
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

		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_DeliveryIntention", DbType="Int", UpdateCheck=UpdateCheck.Never)]
		public System.Nullable<int> DeliveryIntention
		{
			get
			{
				return this._DeliveryIntention;
			}
			set
			{
				if (this._DeliveryIntention != value)
				{
					this.SendPropertyChanging();
					this._DeliveryIntention = value;
					this.SendPropertyChanged("DeliveryIntention");
				}
			}
		}

		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_ForeignCurrencyId", DbType="Int", UpdateCheck=UpdateCheck.Never)]
		public System.Nullable<int> ForeignCurrencyId
		{
			get
			{
				return this._ForeignCurrencyId;
			}
			set
			{
				if (this._ForeignCurrencyId != value)
				{
					// Guarded by the Currency reference in the same way as the other keys.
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
		/// NVarChar(3) on the database side, but the setter does not check the length.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_ForeignCurrencyCode", DbType="NVarChar(3)", UpdateCheck=UpdateCheck.Never)]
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

		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_SalesPersonId", DbType="Int", UpdateCheck=UpdateCheck.Never)]
		public System.Nullable<int> SalesPersonId
		{
			get
			{
				return this._SalesPersonId;
			}
			set
			{
				if (this._SalesPersonId != value)
				{
					// Guarded by the SalesPerson reference, which is a separate EntityRef from
					// Card even though both point to PCard.
					if (this._SalesPerson.HasLoadedOrAssignedValue)
					{
						throw new System.Data.Linq.ForeignKeyReferenceAlreadyHasValueException();
					}

					this.SendPropertyChanging();
					this._SalesPersonId = value;
					this.SendPropertyChanged("SalesPersonId");
				}
			}
		}

		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Comment", DbType="NVarChar(255)", UpdateCheck=UpdateCheck.Never)]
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

		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_ShippingMethodId", DbType="Int", UpdateCheck=UpdateCheck.Never)]
		public System.Nullable<int> ShippingMethodId
		{
			get
			{
				return this._ShippingMethodId;
			}
			set
			{
				if (this._ShippingMethodId != value)
				{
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

		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_ReferralSourceId", DbType="Int", UpdateCheck=UpdateCheck.Never)]
		public System.Nullable<int> ReferralSourceId
		{
			get
			{
				return this._ReferralSourceId;
			}
			set
			{
				if (this._ReferralSourceId != value)
				{
					if (this._ReferralSource.HasLoadedOrAssignedValue)
					{
						throw new System.Data.Linq.ForeignKeyReferenceAlreadyHasValueException();
					}

					this.SendPropertyChanging();
					this._ReferralSourceId = value;
					this.SendPropertyChanged("ReferralSourceId");
				}
			}
		}

		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_TermsId", DbType="Int", UpdateCheck=UpdateCheck.Never)]
		public System.Nullable<int> TermsId
		{
			get
			{
				return this._TermsId;
			}
			set
			{
				if (this._TermsId != value)
				{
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

		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_TaxInclusiveAmounts", DbType="Bit NOT NULL", UpdateCheck=UpdateCheck.Never)]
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

		/// <summary>
		/// Nullable bit, so null, true and false are three distinct stored states.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_SaveChanges", DbType="Bit", UpdateCheck=UpdateCheck.Never)]
		public System.Nullable<bool> SaveChanges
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

		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="FK_SaleOrderTemplate_Card", Storage="_Card", ThisKey="CardId", OtherKey="RecordID", IsForeignKey=true)]
		public PCard Card
		{
			get
			{
				return this._Card.Entity;
			}
			set
			{
				PCard previousValue = this._Card.Entity;

				// The second test lets the first assignment run even when both values are null.
				// That marks the reference as assigned, which afterwards blocks direct writes to
				// CardId.
				if (((previousValue != value) 
							|| (this._Card.HasLoadedOrAssignedValue == false)))
				{
					this.SendPropertyChanging();

					if ((previousValue != null))
					{
						// Clearing the reference before calling Remove means that any nested set
						// of Card caused by the removal finds no previous value, so it does no
						// further work.
						this._Card.Entity = null;
						previousValue.SaleOrderTemplate.Remove(this);
					}

					// The new entity is stored before Add is called. A nested set with the same
					// card during Add then sees previousValue equal to value with an assigned
					// flag, and so skips.
					this._Card.Entity = value;

					if ((value != null))
					{
						value.SaleOrderTemplate.Add(this);
						// Writes the backing field directly because the CardId setter would now
						// throw. Example: moving from a card with RecordID 5 to one with RecordID
						// 9 removes this template from card 5's collection, adds it to card 9's,
						// and leaves _CardId at 9.
						this._CardId = value.RecordID;
					}
					else
					{
						// Setting Card to null also clears the key, so the row would be saved with
						// a null CardId.
						this._CardId = default(Nullable<int>);
					}

					// Only a Card notification is raised here, not CardId, even though the key has
					// changed.
					this.SendPropertyChanged("Card");
				}
			}
		}

		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="FK_SaleOrderTemplate_Category", Storage="_Category", ThisKey="CategoryId", OtherKey="RecordID", IsForeignKey=true)]
		public PCategory Category
		{
			get
			{
				return this._Category.Entity;
			}
			set
			{
				PCategory previousValue = this._Category.Entity;

				// Uses the same detach, attach and key-copy order as Card, applied to Category and
				// CategoryId.
				if (((previousValue != value)
							|| (this._Category.HasLoadedOrAssignedValue == false)))
				{
					this.SendPropertyChanging();

					if ((previousValue != null))
					{
						this._Category.Entity = null;
						previousValue.SaleOrderTemplate.Remove(this);
					}

					this._Category.Entity = value;

					if ((value != null))
					{
						value.SaleOrderTemplate.Add(this);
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

		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="FK_SaleOrderTemplate_ForeignCurrency", Storage="_Currency", ThisKey="ForeignCurrencyId", OtherKey="RecordID", IsForeignKey=true)]
		public PCurrency Currency
		{
			get
			{
				return this._Currency.Entity;
			}
			set
			{
				// Compares only the held entity and assigns it; this setter neither touches a
				// collection on PCurrency nor writes ForeignCurrencyId.
				if ((this._Currency.Entity != value))
				{
					this.SendPropertyChanging();
					this._Currency.Entity = value;
					this.SendPropertyChanged("Currency");
				}
			}
		}

		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="FK_SaleOrderTemplate_ReferralSource", Storage="_ReferralSource", ThisKey="ReferralSourceId", OtherKey="RecordID", IsForeignKey=true)]
		public PReferralSource ReferralSource
		{
			get
			{
				return this._ReferralSource.Entity;
			}
			set
			{
				PReferralSource previousValue = this._ReferralSource.Entity;

				// Uses the same order as Card: clear, remove from the old source, set, add to the
				// new source, then copy RecordID into ReferralSourceId.
				if (((previousValue != value) 
							|| (this._ReferralSource.HasLoadedOrAssignedValue == false)))
				{
					this.SendPropertyChanging();

					if ((previousValue != null))
					{
						this._ReferralSource.Entity = null;
						previousValue.SaleOrderTemplate.Remove(this);
					}

					this._ReferralSource.Entity = value;

					if ((value != null))
					{
						value.SaleOrderTemplate.Add(this);
						this._ReferralSourceId = value.RecordID;
					}
					else
					{
						this._ReferralSourceId = default(Nullable<int>);
					}

					this.SendPropertyChanged("ReferralSource");
				}
			}
		}

		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="FK_SaleOrderTemplate_SalesPerson", Storage="_SalesPerson", ThisKey="SalesPersonId", OtherKey="RecordID", IsForeignKey=true)]
		public PCard SalesPerson
		{
			get
			{
				return this._SalesPerson.Entity;
			}
			set
			{
				PCard previousValue = this._SalesPerson.Entity;
				// PCard takes part in two relations with this table, so the SalesPerson side uses
				// PCard's SaleOrderTemplate_SalesPerson collection. PCard's SaleOrderTemplate
				// collection belongs to the Card relation.
				if (((previousValue != value) 
							|| (this._SalesPerson.HasLoadedOrAssignedValue == false)))
				{
					this.SendPropertyChanging();

					if ((previousValue != null))
					{
						this._SalesPerson.Entity = null;
						previousValue.SaleOrderTemplate_SalesPerson.Remove(this);
					}

					this._SalesPerson.Entity = value;

					if ((value != null))
					{
						value.SaleOrderTemplate_SalesPerson.Add(this);
						// The key is copied into the field directly, as in Card, because the
						// SalesPersonId setter would throw once the reference is assigned.
						this._SalesPersonId = value.RecordID;
					}
					else
					{
						this._SalesPersonId = default(Nullable<int>);
					}

					this.SendPropertyChanged("SalesPerson");
				}
			}
		}

		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="FK_SaleOrderTemplate_ShippingMethod", Storage="_ShippingMethod", ThisKey="ShippingMethodId", OtherKey="RecordID", IsForeignKey=true)]
		public PShippingMethod ShippingMethod
		{
			get
			{
				return this._ShippingMethod.Entity;
			}
			set
			{
				PShippingMethod previousValue = this._ShippingMethod.Entity;
				// Uses the same pattern as Card, keeping ShippingMethodId equal to the RecordID of
				// the assigned method, or null when none is assigned.
				if (((previousValue != value) 
							|| (this._ShippingMethod.HasLoadedOrAssignedValue == false)))
				{
					this.SendPropertyChanging();

					if ((previousValue != null))
					{
						this._ShippingMethod.Entity = null;
						previousValue.SaleOrderTemplate.Remove(this);
					}

					this._ShippingMethod.Entity = value;

					if ((value != null))
					{
						value.SaleOrderTemplate.Add(this);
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

		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="FK_SaleOrderTemplate_Term", Storage="_Term", ThisKey="TermsId", OtherKey="RecordID", IsForeignKey=true)]
		public PTerm Term
		{
			get
			{
				return this._Term.Entity;
			}
			set
			{
				PTerm previousValue = this._Term.Entity;
				// Uses the same pattern as Card, keeping TermsId in step with the assigned term.
				if (((previousValue != value) 
							|| (this._Term.HasLoadedOrAssignedValue == false)))
				{
					this.SendPropertyChanging();

					if ((previousValue != null))
					{
						this._Term.Entity = null;
						previousValue.SaleOrderTemplate.Remove(this);
					}

					this._Term.Entity = value;

					if ((value != null))
					{
						value.SaleOrderTemplate.Add(this);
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
		/// Rows of the Action table whose SaleOrderTemplateId equals this RecordID. With DeleteRule
		/// NO ACTION, this template cannot be deleted while such rows still refer to it.
		/// </summary>
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="FK_Action_SaleOrderTemplate", Storage="_Action", ThisKey="RecordID", OtherKey="SaleOrderTemplateId", DeleteRule="NO ACTION")]
		public EntitySet<PCreateSaleOrderFromTemplateAction> Action
		{
			get
			{
				return this._Action;
			}
			set
			{
				// Assign swaps the contents rather than the set object, so the callbacks from the
				// constructor still run for every item added or removed.
				this._Action.Assign(value);
			}
		}

		/// <summary>
		/// Sale orders whose SourceTemplateId points at this template's RecordID.
		/// </summary>
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="FK_SaleOrder_SaleOrderTemplate", Storage="_SaleOrder", ThisKey="RecordID", OtherKey="SourceTemplateId", DeleteRule="NO ACTION")]
		public EntitySet<PSaleOrder> SaleOrder
		{
			get
			{
				return this._SaleOrder;
			}
			set
			{
				// Assign keeps the same set object, so attach_SaleOrder and detach_SaleOrder run
				// for each item that changes.
				this._SaleOrder.Assign(value);
			}
		}

		/// <summary>
		/// Line templates whose ParentSaleOrderTemplateId points at this template. The set is typed
		/// to the base class, so line rows of any derived type can be held here.
		/// </summary>
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="FK_SaleOrderLineTemplate_SaleOrderTemplate", Storage="_SaleOrderLineTemplate", ThisKey="RecordID", OtherKey="ParentSaleOrderTemplateId", DeleteRule="NO ACTION")]
		public EntitySet<PSaleOrderLineTemplateBase> SaleOrderLineTemplate
		{
			get
			{
				return this._SaleOrderLineTemplate;
			}
			set
			{
				this._SaleOrderLineTemplate.Assign(value);
			}
		}

		/// <summary>
		/// The field behind the event is not serialized, so a copied entity starts with no
		/// subscribers.
		/// </summary>
		[field: NonSerialized]
		public event PropertyChangingEventHandler PropertyChanging;

		[field: NonSerialized]
		public event PropertyChangedEventHandler PropertyChanged;

		/// <summary>
		/// A change tracker subscribed here can record the entity's state before the first field is
		/// overwritten. That is why every setter calls this before it assigns.
		/// </summary>
		protected virtual void SendPropertyChanging()
		{
			if ((this.PropertyChanging != null))
			{
				this.PropertyChanging(this, emptyChangingEventArgs);
			}
		}
		
		/// <summary>
		/// A new args object is built on each call because it carries the name of the property that
		/// changed.
		/// </summary>
		protected virtual void SendPropertyChanged(String propertyName)
		{
			if ((this.PropertyChanged != null))
			{
				this.PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
			}
		}


		private void attach_Action(PCreateSaleOrderFromTemplateAction entity)
		{
			// The template raises its own changing event, because adding a child changes its
			// relations. It then sets the child's back-reference so both sides agree.
			this.SendPropertyChanging();
			entity.SaleOrderTemplate = this;
		}
		
		private void detach_Action(PCreateSaleOrderFromTemplateAction entity)
		{
			this.SendPropertyChanging();
			// Clears the child's back-reference when it is removed from the set.
			entity.SaleOrderTemplate = null;
		}

		private void attach_SaleOrder(PSaleOrder entity)
		{
			this.SendPropertyChanging();
			// Sets the sale order's SaleOrderTemplate back-reference when it is added to this
			// template's set.
			entity.SaleOrderTemplate = this;
		}
		
		private void detach_SaleOrder(PSaleOrder entity)
		{
			this.SendPropertyChanging();
			// Clears the sale order's back-reference when it leaves this template's set.
			entity.SaleOrderTemplate = null;
		}

		private void attach_SaleOrderLineTemplate(PSaleOrderLineTemplateBase entity)
		{
			this.SendPropertyChanging();
			// Sets the line template's SaleOrderTemplate to this template when it is added to the
			// set.
			entity.SaleOrderTemplate = this;
		}
		
		private void detach_SaleOrderLineTemplate(PSaleOrderLineTemplateBase entity)
		{
			this.SendPropertyChanging();
			// Clears the line template's back-reference when it is removed from the set.
			entity.SaleOrderTemplate = null;
		}
	}
}
