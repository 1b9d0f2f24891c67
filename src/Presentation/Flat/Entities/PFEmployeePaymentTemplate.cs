/*
 * Maps one row of the EmployeePaymentTemplate table for LINQ to SQL and keeps in-memory edits
 * consistent for change tracking and data binding. Each column setter skips an equal value.
 * Otherwise it runs its partial Changing hook, raises PropertyChanging, stores the field, raises
 * PropertyChanged and runs its Changed hook. Foreign key ID properties refuse changes once the
 * matching reference has been loaded or assigned, so relinking goes through the reference setters.
 * Those setters also update the parent's collection and copy the parent's RecordID into the key
 * field. The three child EntitySets are built with attach and detach callbacks that set or clear
 * each child's back-reference.
 */
using System;
using System.Data.Linq;
using System.Data.Linq.Mapping;
using System.Data;
using System.Collections.Generic;
using System.Linq.Expressions;
using System.ComponentModel;
using VALNEVIK.Huxley.Presentation.Flat.Entities;

namespace VALNEVIK.Huxley.Presentation.Flat.Entities
{
	[global::System.Data.Linq.Mapping.TableAttribute(Name="EmployeePaymentTemplate")]
	[global::System.Serializable()]
	public partial class PFEmployeePaymentTemplate : INotifyPropertyChanging, INotifyPropertyChanged
	{

		/// <summary>
		/// One shared argument object with an empty property name is reused by every
		/// PropertyChanging raise, so handlers of that event cannot tell from it which property is
		/// about to change.
		/// </summary>
		private static PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs(String.Empty);

		private int _RecordID;

		/// <summary>
		/// Row version value; IsVersion in its mapping makes LINQ to SQL use it for optimistic
		/// concurrency checks, while the other columns opt out of update checks with
		/// UpdateCheck.Never.
		/// </summary>
		private System.Data.Linq.Binary _ChangeCtr;

		private string _Address;

		private string _Memo;

		private string _TransactionNumber;

		private bool _ChequeAlreadyPrinted;

		private int _DeliveryStatus;

		private decimal _NetAmount;

		private int _EmployeePaymentMethod;

		private bool _IsActive;

		private int _PayRunId;

		private int _CardId;

		/// <summary>
		/// Nullable because the CategoryId column allows NULL; null means no category, unlike the
		/// NOT NULL PayRunId and CardId.
		/// </summary>
		private System.Nullable<int> _CategoryId;

		/// <summary>
		/// Parent references left at default, so HasLoadedOrAssignedValue stays false until LINQ to
		/// SQL loads them or a setter assigns them.
		/// </summary>
		private EntityRef<PFPayRun> _PayRun;

		private EntityRef<PFCard> _Card;

		private EntityRef<PFCategory> _Category;

		private EntitySet<PFEmployeePaymentTemplateAllocation> _EmployeePaymentTemplateAllocation;

		private EntitySet<PFEmployeePaymentTemplateLine> _EmployeePaymentTemplateLine;

		private EntitySet<PFEmployeePaymentTemplateTimeAllocation> _EmployeePaymentTemplateTimeAllocation;

    #region Extensibility Method Definitions
    /// <summary>
    /// Partial hooks; a call to a hook that no other part of this partial class implements does
    /// nothing.
    /// </summary>
    partial void OnCreated();
    partial void OnRecordIDChanging(int value);
    partial void OnRecordIDChanged();
    partial void OnChangeCtrChanging(System.Data.Linq.Binary value);
    partial void OnChangeCtrChanged();
    partial void OnAddressChanging(string value);
    partial void OnAddressChanged();
    partial void OnMemoChanging(string value);
    partial void OnMemoChanged();
    partial void OnTransactionNumberChanging(string value);
    partial void OnTransactionNumberChanged();
    partial void OnChequeAlreadyPrintedChanging(bool value);
    partial void OnChequeAlreadyPrintedChanged();
    partial void OnDeliveryStatusChanging(int value);
    partial void OnDeliveryStatusChanged();
    partial void OnNetAmountChanging(decimal value);
    partial void OnNetAmountChanged();
    partial void OnEmployeePaymentMethodChanging(int value);
    partial void OnEmployeePaymentMethodChanged();
    partial void OnIsActiveChanging(bool value);
    partial void OnIsActiveChanged();
    partial void OnPayRunIdChanging(int value);
    partial void OnPayRunIdChanged();
    partial void OnCardIdChanging(int value);
    partial void OnCardIdChanged();
    partial void OnCategoryIdChanging(System.Nullable<int> value);
    partial void OnCategoryIdChanged();
    #endregion

		/// <summary>
		/// The collections get callbacks so that adding or removing a child through them also sets
		/// or clears that child's back-reference; OnCreated runs last so an implementation sees
		/// every field initialised.
		/// </summary>
		public PFEmployeePaymentTemplate()
		{
			this._PayRun = default(EntityRef<PFPayRun>);
			this._Card = default(EntityRef<PFCard>);
			this._Category = default(EntityRef<PFCategory>);
			this._EmployeePaymentTemplateAllocation = new EntitySet<PFEmployeePaymentTemplateAllocation>(new Action<PFEmployeePaymentTemplateAllocation>(this.attach_EmployeePaymentTemplateAllocation), new Action<PFEmployeePaymentTemplateAllocation>(this.detach_EmployeePaymentTemplateAllocation));
			this._EmployeePaymentTemplateLine = new EntitySet<PFEmployeePaymentTemplateLine>(new Action<PFEmployeePaymentTemplateLine>(this.attach_EmployeePaymentTemplateLine), new Action<PFEmployeePaymentTemplateLine>(this.detach_EmployeePaymentTemplateLine));
			this._EmployeePaymentTemplateTimeAllocation = new EntitySet<PFEmployeePaymentTemplateTimeAllocation>(new Action<PFEmployeePaymentTemplateTimeAllocation>(this.attach_EmployeePaymentTemplateTimeAllocation), new Action<PFEmployeePaymentTemplateTimeAllocation>(this.detach_EmployeePaymentTemplateTimeAllocation));
			OnCreated();
		}

		/// <summary>
		/// Identity primary key generated by the database; AutoSync.OnInsert copies the generated
		/// value back into this field after an insert.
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
				// Assigning the current value does nothing: no hooks, no events, nothing for the
				// change tracker.
				if ((this._RecordID != value))
				{
					this.OnRecordIDChanging(value);
					// PropertyChanging is raised before the field is overwritten so a tracking
					// DataContext can record the original values first; raising it after the
					// assignment would let the old value be lost.
					this.SendPropertyChanging();
					this._RecordID = value;
					this.SendPropertyChanged("RecordID");
					this.OnRecordIDChanged();
				}
			}
		}

		/// <summary>
		/// AutoSync.Always refreshes this value from the database after every insert and update, so
		/// an update sent with a stale value fails the version check.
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
				if ((this._ChangeCtr != value))
				{
					this.OnChangeCtrChanging(value);
					this.SendPropertyChanging();
					this._ChangeCtr = value;
					this.SendPropertyChanged("ChangeCtr");
					this.OnChangeCtrChanged();
				}
			}
		}

		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Address", DbType="NVarChar(255)", UpdateCheck=UpdateCheck.Never)]
		public string Address
		{
			get
			{
				return this._Address;
			}
			set
			{
				// The != compares string values, so null and an empty string count as different
				// and replacing one with the other raises events.
				if ((this._Address != value))
				{
					this.OnAddressChanging(value);
					this.SendPropertyChanging();
					this._Address = value;
					this.SendPropertyChanged("Address");
					this.OnAddressChanged();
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
					this.OnMemoChanging(value);
					this.SendPropertyChanging();
					this._Memo = value;
					this.SendPropertyChanged("Memo");
					this.OnMemoChanged();
				}
			}
		}

		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_TransactionNumber", DbType="NVarChar(255)", UpdateCheck=UpdateCheck.Never)]
		public string TransactionNumber
		{
			get
			{
				return this._TransactionNumber;
			}
			set
			{
				if ((this._TransactionNumber != value))
				{
					this.OnTransactionNumberChanging(value);
					this.SendPropertyChanging();
					this._TransactionNumber = value;
					this.SendPropertyChanged("TransactionNumber");
					this.OnTransactionNumberChanged();
				}
			}
		}

		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_ChequeAlreadyPrinted", DbType="Bit NOT NULL", UpdateCheck=UpdateCheck.Never)]
		public bool ChequeAlreadyPrinted
		{
			get
			{
				return this._ChequeAlreadyPrinted;
			}
			set
			{
				if ((this._ChequeAlreadyPrinted != value))
				{
					this.OnChequeAlreadyPrintedChanging(value);
					this.SendPropertyChanging();
					this._ChequeAlreadyPrinted = value;
					this.SendPropertyChanged("ChequeAlreadyPrinted");
					this.OnChequeAlreadyPrintedChanged();
				}
			}
		}

		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_DeliveryStatus", DbType="Int NOT NULL", UpdateCheck=UpdateCheck.Never)]
		public int DeliveryStatus
		{
			get
			{
				return this._DeliveryStatus;
			}
			set
			{
				if ((this._DeliveryStatus != value))
				{
					this.OnDeliveryStatusChanging(value);
					this.SendPropertyChanging();
					this._DeliveryStatus = value;
					this.SendPropertyChanged("DeliveryStatus");
					this.OnDeliveryStatusChanged();
				}
			}
		}

		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_NetAmount", DbType="Decimal(19,6) NOT NULL", UpdateCheck=UpdateCheck.Never)]
		public decimal NetAmount
		{
			get
			{
				return this._NetAmount;
			}
			set
			{
				if ((this._NetAmount != value))
				{
					try
					{
						// Trial conversion to decimal(19,6) whose result is discarded; it serves
						// only to throw when the value cannot be stored, e.g. 10000000000000 has
						// 14 digits before the point while 19 minus 6 allows 13. It runs before
						// any hook or event, so a rejected value leaves the entity and listeners
						// untouched.
						global::System.Data.SqlTypes.SqlDecimal.ConvertToPrecScale(new System.Data.SqlTypes.SqlDecimal(value), 19, 6);
					}
					catch(global::System.Exception ex)
					{
						// Any conversion failure is rethrown as HuxleyDataException with the
						// RoundingRangeExceeded code, passing the caught exception along.
						throw new VALNEVIK.Huxley.API.HuxleyDataException(VALNEVIK.Huxley.API.ExceptionCodes.RoundingRangeExceeded, ex);
					}
					this.OnNetAmountChanging(value);
					this.SendPropertyChanging();
					this._NetAmount = value;
					this.SendPropertyChanged("NetAmount");
					this.OnNetAmountChanged();
				}
			}
		}

		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_EmployeePaymentMethod", DbType="Int NOT NULL", UpdateCheck=UpdateCheck.Never)]
		public int EmployeePaymentMethod
		{
			get
			{
				return this._EmployeePaymentMethod;
			}
			set
			{
				if ((this._EmployeePaymentMethod != value))
				{
					this.OnEmployeePaymentMethodChanging(value);
					this.SendPropertyChanging();
					this._EmployeePaymentMethod = value;
					this.SendPropertyChanged("EmployeePaymentMethod");
					this.OnEmployeePaymentMethodChanged();
				}
			}
		}

		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_IsActive", DbType="Bit NOT NULL", UpdateCheck=UpdateCheck.Never)]
		public bool IsActive
		{
			get
			{
				return this._IsActive;
			}
			set
			{
				if ((this._IsActive != value))
				{
					this.OnIsActiveChanging(value);
					this.SendPropertyChanging();
					this._IsActive = value;
					this.SendPropertyChanged("IsActive");
					this.OnIsActiveChanged();
				}
			}
		}

		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_PayRunId", DbType="Int NOT NULL", UpdateCheck=UpdateCheck.Never)]
		public int PayRunId
		{
			get
			{
				return this._PayRunId;
			}
			set
			{
				if ((this._PayRunId != value))
				{
					// Once PayRun has been loaded or assigned, the raw key cannot change on its
					// own and this throws ForeignKeyReferenceAlreadyHasValueException; relink by
					// assigning PayRun, which keeps key and reference in step.
					if (this._PayRun.HasLoadedOrAssignedValue)
					{
						throw new System.Data.Linq.ForeignKeyReferenceAlreadyHasValueException();
					}
					this.OnPayRunIdChanging(value);
					this.SendPropertyChanging();
					this._PayRunId = value;
					this.SendPropertyChanged("PayRunId");
					this.OnPayRunIdChanged();
				}
			}
		}

		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_CardId", DbType="Int NOT NULL", UpdateCheck=UpdateCheck.Never)]
		public int CardId
		{
			get
			{
				return this._CardId;
			}
			set
			{
				if ((this._CardId != value))
				{
					// Same rule as PayRunId: after Card is loaded or assigned, change the link
					// through Card.
					if (this._Card.HasLoadedOrAssignedValue)
					{
						throw new System.Data.Linq.ForeignKeyReferenceAlreadyHasValueException();
					}
					this.OnCardIdChanging(value);
					this.SendPropertyChanging();
					this._CardId = value;
					this.SendPropertyChanged("CardId");
					this.OnCardIdChanged();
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
				// Lifted comparison on Nullable<int>: null against 5 counts as a change, null
				// against null does not.
				if ((this._CategoryId != value))
				{
					// Same rule for Category; it applies to setting the key to null as well.
					if (this._Category.HasLoadedOrAssignedValue)
					{
						throw new System.Data.Linq.ForeignKeyReferenceAlreadyHasValueException();
					}
					this.OnCategoryIdChanging(value);
					this.SendPropertyChanging();
					this._CategoryId = value;
					this.SendPropertyChanged("CategoryId");
					this.OnCategoryIdChanged();
				}
			}
		}

		/// <summary>
		/// Foreign key side of the link to a pay run; the setter maintains the reference, PayRunId
		/// and the pay run's EmployeePaymentTemplate collection.
		/// </summary>
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="FK_EmployeePaymentTemplate_PayRun", Storage="_PayRun", ThisKey="PayRunId", OtherKey="RecordID", IsForeignKey=true)]
		public PFPayRun PayRun
		{
			get
			{
				return this._PayRun.Entity;
			}
			set
			{
				PFPayRun previousValue = this._PayRun.Entity;
				// Also proceeds when the value is unchanged but the reference was never loaded or
				// assigned, so even assigning null marks it as assigned and from then on blocks
				// direct PayRunId edits.
				if (((previousValue != value) 
							|| (this._PayRun.HasLoadedOrAssignedValue == false)))
				{
					this.SendPropertyChanging();
					if ((previousValue != null))
					{
						// The old link is undone before the new one is made: the reference is
						// emptied first, then this template leaves the old pay run's collection.
						this._PayRun.Entity = null;
						previousValue.EmployeePaymentTemplate.Remove(this);
					}
					this._PayRun.Entity = value;
					if ((value != null))
					{
						value.EmployeePaymentTemplate.Add(this);
						// The key field is written directly because the PayRunId setter would now
						// throw, and no PayRunId notification is raised; e.g. a pay run with
						// RecordID 42 sets PayRunId to 42.
						this._PayRunId = value.RecordID;
					}
					else
					{
						// With no pay run the non-nullable key falls back to 0.
						this._PayRunId = default(int);
					}
					this.SendPropertyChanged("PayRun");
				}
			}
		}

		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="FK_EmployeePaymentTemplate_Card", Storage="_Card", ThisKey="CardId", OtherKey="RecordID", IsForeignKey=true)]
		public PFCard Card
		{
			get
			{
				return this._Card.Entity;
			}
			set
			{
				PFCard previousValue = this._Card.Entity;
				if (((previousValue != value) 
							|| (this._Card.HasLoadedOrAssignedValue == false)))
				{
					this.SendPropertyChanging();
					if ((previousValue != null))
					{
						this._Card.Entity = null;
						previousValue.EmployeePaymentTemplate.Remove(this);
					}
					this._Card.Entity = value;
					if ((value != null))
					{
						value.EmployeePaymentTemplate.Add(this);
						this._CardId = value.RecordID;
					}
					else
					{
						// Clearing Card sets CardId to 0, not null, matching the NOT NULL column.
						this._CardId = default(int);
					}
					this.SendPropertyChanged("Card");
				}
			}
		}

		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="FK_EmployeePaymentTemplate_Category", Storage="_Category", ThisKey="CategoryId", OtherKey="RecordID", IsForeignKey=true)]
		public PFCategory Category
		{
			get
			{
				return this._Category.Entity;
			}
			set
			{
				PFCategory previousValue = this._Category.Entity;
				if (((previousValue != value) 
							|| (this._Category.HasLoadedOrAssignedValue == false)))
				{
					this.SendPropertyChanging();
					if ((previousValue != null))
					{
						this._Category.Entity = null;
						previousValue.EmployeePaymentTemplate.Remove(this);
					}
					this._Category.Entity = value;
					if ((value != null))
					{
						value.EmployeePaymentTemplate.Add(this);
						this._CategoryId = value.RecordID;
					}
					else
					{
						// Unlike PayRunId and CardId, clearing the category returns the key to
						// null.
						this._CategoryId = default(Nullable<int>);
					}
					this.SendPropertyChanged("Category");
				}
			}
		}

		/// <summary>
		/// Child allocations whose EmployeePaymentTemplateId equals this RecordID. The setter
		/// replaces the contents of the existing set through Assign instead of swapping the object,
		/// so the callbacks wired in the constructor stay attached.
		/// </summary>
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="FK_EmployeePaymentTemplateAllocation_EmployeePaymentTemplate", Storage="_EmployeePaymentTemplateAllocation", ThisKey="RecordID", OtherKey="EmployeePaymentTemplateId", DeleteRule="NO ACTION")]
		public EntitySet<PFEmployeePaymentTemplateAllocation> EmployeePaymentTemplateAllocation
		{
			get
			{
				return this._EmployeePaymentTemplateAllocation;
			}
			set
			{
				this._EmployeePaymentTemplateAllocation.Assign(value);
			}
		}

		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="FK_EmployeePaymentTemplateLine_EmployeePaymentTemplate", Storage="_EmployeePaymentTemplateLine", ThisKey="RecordID", OtherKey="EmployeePaymentTemplateId", DeleteRule="NO ACTION")]
		public EntitySet<PFEmployeePaymentTemplateLine> EmployeePaymentTemplateLine
		{
			get
			{
				return this._EmployeePaymentTemplateLine;
			}
			set
			{
				this._EmployeePaymentTemplateLine.Assign(value);
			}
		}

		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="FK_EmployeePaymentTemplateTimeAllocation_EmployeePaymentTemplate", Storage="_EmployeePaymentTemplateTimeAllocation", ThisKey="RecordID", OtherKey="EmployeePaymentTemplateId", DeleteRule="NO ACTION")]
		public EntitySet<PFEmployeePaymentTemplateTimeAllocation> EmployeePaymentTemplateTimeAllocation
		{
			get
			{
				return this._EmployeePaymentTemplateTimeAllocation;
			}
			set
			{
				this._EmployeePaymentTemplateTimeAllocation.Assign(value);
			}
		}

    /// <summary>
    /// NonSerialized on the backing field keeps subscribers out of the serialized form of this
    /// Serializable entity.
    /// </summary>
    [field: global::System.NonSerialized()]
    public event PropertyChangingEventHandler PropertyChanging;

    [field: global::System.NonSerialized()]
    public event PropertyChangedEventHandler PropertyChanged;

		protected virtual void SendPropertyChanging()
		{
			if ((this.PropertyChanging != null))
			{
				this.PropertyChanging(this, emptyChangingEventArgs);
			}
		}

		/// <summary>
		/// Unlike SendPropertyChanging, a new argument object is created on each call to carry the
		/// property name, e.g. "NetAmount".
		/// </summary>
		protected virtual void SendPropertyChanged(String propertyName)
		{
			if ((this.PropertyChanged != null))
			{
				this.PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
			}
		}

		/// <summary>
		/// Runs when an allocation is added to the set; the child's EmployeePaymentTemplate setter
		/// then copies this RecordID into its EmployeePaymentTemplateId.
		/// </summary>
		private void attach_EmployeePaymentTemplateAllocation(PFEmployeePaymentTemplateAllocation entity)
		{
			this.SendPropertyChanging();
			entity.EmployeePaymentTemplate = this;
		}

		/// <summary>
		/// Runs when an allocation leaves the set; clearing the back-reference through that setter
		/// resets the child's EmployeePaymentTemplateId to 0.
		/// </summary>
		private void detach_EmployeePaymentTemplateAllocation(PFEmployeePaymentTemplateAllocation entity)
		{
			this.SendPropertyChanging();
			entity.EmployeePaymentTemplate = null;
		}

		/// <summary>
		/// Same attach pattern as for allocations, applied to template lines.
		/// </summary>
		private void attach_EmployeePaymentTemplateLine(PFEmployeePaymentTemplateLine entity)
		{
			this.SendPropertyChanging();
			entity.EmployeePaymentTemplate = this;
		}

		private void detach_EmployeePaymentTemplateLine(PFEmployeePaymentTemplateLine entity)
		{
			this.SendPropertyChanging();
			entity.EmployeePaymentTemplate = null;
		}

		/// <summary>
		/// Same attach pattern, applied to time allocations.
		/// </summary>
		private void attach_EmployeePaymentTemplateTimeAllocation(PFEmployeePaymentTemplateTimeAllocation entity)
		{
			this.SendPropertyChanging();
			entity.EmployeePaymentTemplate = this;
		}

		private void detach_EmployeePaymentTemplateTimeAllocation(PFEmployeePaymentTemplateTimeAllocation entity)
		{
			this.SendPropertyChanging();
			entity.EmployeePaymentTemplate = null;
		}
	}
}
