/*
 * Maps rows of the Action table to LINQ to SQL entity objects, using the SmallInt Type column to
 * choose which subclass each row loads as. Every property setter raises PropertyChanging before
 * the write and PropertyChanged after it, so a DataContext can record the original values and mark
 * the entity dirty. A nullable UserId key links each action to an optional PUser. An EntitySet of
 * PScheduleAction rows points back to this action, and its attach and detach callbacks keep each
 * child's Action reference in step.
 */
namespace VALNEVIK.Huxley.Presentation.Entities
{
	using System.Data.Linq;
	using System.Data.Linq.Mapping;
	using System.Data;
	using System.ComponentModel;
	using System;

	// The Type column's value picks the subclass LINQ to SQL builds for a row. For example, a row
	// with Type 12 loads as PPromptUserToCreatePurchaseEventFromTemplateAction. IsDefault on code
	// "1" makes PCreateSaleOrderFromTemplateAction the fallback when the stored value matches none
	// of the listed codes.
	[global::System.Data.Linq.Mapping.TableAttribute(Name="Action")]
	[global::System.Data.Linq.Mapping.InheritanceMappingAttribute(Code="1", Type=typeof(PCreateSaleOrderFromTemplateAction), IsDefault=true)]
	[global::System.Data.Linq.Mapping.InheritanceMappingAttribute(Code="2", Type=typeof(PPromptUserToCreateSaleOrderFromTemplateAction))]
	[global::System.Data.Linq.Mapping.InheritanceMappingAttribute(Code="3", Type=typeof(PCreateSaleQuoteFromTemplateAction))]
	[global::System.Data.Linq.Mapping.InheritanceMappingAttribute(Code="4", Type=typeof(PPromptUserToCreateSaleQuoteFromTemplateAction))]
	[global::System.Data.Linq.Mapping.InheritanceMappingAttribute(Code="5", Type=typeof(PCreatePurchaseOrderFromTemplateAction))]
	[global::System.Data.Linq.Mapping.InheritanceMappingAttribute(Code="6", Type=typeof(PPromptUserToCreatePurchaseOrderFromTemplateAction))]
	[global::System.Data.Linq.Mapping.InheritanceMappingAttribute(Code="7", Type=typeof(PCreatePurchaseQuoteFromTemplateAction))]
	[global::System.Data.Linq.Mapping.InheritanceMappingAttribute(Code="8", Type=typeof(PPromptUserToCreatePurchaseQuoteFromTemplateAction))]
	[global::System.Data.Linq.Mapping.InheritanceMappingAttribute(Code="9", Type=typeof(PCreateSaleEventFromTemplateAction))]
	[global::System.Data.Linq.Mapping.InheritanceMappingAttribute(Code="10", Type=typeof(PPromptUserToCreateSaleEventFromTemplateAction))]
	[global::System.Data.Linq.Mapping.InheritanceMappingAttribute(Code="11", Type=typeof(PCreatePurchaseEventFromTemplateAction))]
	[global::System.Data.Linq.Mapping.InheritanceMappingAttribute(Code="12", Type=typeof(PPromptUserToCreatePurchaseEventFromTemplateAction))]
	[global::System.Data.Linq.Mapping.InheritanceMappingAttribute(Code="13", Type=typeof(PCreateCashPaymentEventFromTemplateAction))]
	[global::System.Data.Linq.Mapping.InheritanceMappingAttribute(Code="14", Type=typeof(PPromptUserToCreateCashPaymentEventFromTemplateAction))]
	[global::System.Data.Linq.Mapping.InheritanceMappingAttribute(Code="15", Type=typeof(PCreateCashReceiptEventFromTemplateAction))]
	[global::System.Data.Linq.Mapping.InheritanceMappingAttribute(Code="16", Type=typeof(PPromptUserToCreateCashReceiptEventFromTemplateAction))]
	[global::System.Data.Linq.Mapping.InheritanceMappingAttribute(Code="17", Type=typeof(PCreateGeneralAccountingEventFromTemplateAction))]
	[global::System.Data.Linq.Mapping.InheritanceMappingAttribute(Code="18", Type=typeof(PPromptUserToCreateGeneralAccountingEventFromTemplateAction))]
	[global::System.Data.Linq.Mapping.InheritanceMappingAttribute(Code="19", Type=typeof(PCreateTransferMoneyEventFromTemplateAction))]
	[global::System.Data.Linq.Mapping.InheritanceMappingAttribute(Code="20", Type=typeof(PPromptUserToCreateMoneyTransferEventFromTemplateAction))]
	[global::System.Serializable()]
	public class PAction : global::System.ComponentModel.INotifyPropertyChanging, global::System.ComponentModel.INotifyPropertyChanged
	{    
		// A single shared args instance with an empty property name serves every changing
		// notification. The empty name means the object as a whole is about to change, and sharing
		// the instance avoids an allocation on each set.
		private static global::System.ComponentModel.PropertyChangingEventArgs emptyChangingEventArgs = new global::System.ComponentModel.PropertyChangingEventArgs(String.Empty);
		
		// This field is protected rather than private, so subclasses can read the key directly
		// without raising notifications.
		protected int _RecordID;
		
		private global::System.Data.Linq.Binary _ChangeCtr;
		
		private short _Type;
		
		private string _Description;
		
		private bool _NotifyUser;
		
		private global::System.Nullable<int> _UserId;
		
		// The EntityRef starts unloaded. The UserId setter checks HasLoadedOrAssignedValue on it
		// to decide whether the raw key may still be edited.
		private global::System.Data.Linq.EntityRef<PUser> _User;
		
		private global::System.Data.Linq.EntitySet<PScheduleAction> _ScheduleAction;
		
		[global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Usage", "CA2214:DoNotCallOverridableMethodsInConstructors")]
		public PAction()
		{
			this._User = default(global::System.Data.Linq.EntityRef<PUser>);
			// Both callbacks run whenever a PScheduleAction is added to or removed from the set.
			// This keeps each child's Action reference matched to its membership in the set.
			this._ScheduleAction = new global::System.Data.Linq.EntitySet<PScheduleAction>(new global::System.Action<PScheduleAction>(this.attach_ScheduleAction), new global::System.Action<PScheduleAction>(this.detach_ScheduleAction));
		}
		
		// The identity primary key is produced by the database. AutoSync.OnInsert reads the new
		// value back into _RecordID after an insert, so a new entity has RecordID 0 until it is
		// submitted.
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_RecordID", AutoSync=global::System.Data.Linq.Mapping.AutoSync.OnInsert, DbType="Int NOT NULL IDENTITY", IsPrimaryKey=true, IsDbGenerated=true, UpdateCheck=global::System.Data.Linq.Mapping.UpdateCheck.Never)]
		public int RecordID
		{
			get
			{
				return this._RecordID;
			}
			set
			{
				// The equality check skips both notifications when a setter receives its current
				// value, so the tracker does not treat the entity as modified.
				if ((this._RecordID != value))
				{
					this.SendPropertyChanging();
					this._RecordID = value;
					this.SendPropertyChanged("RecordID");
				}
			}
		}
		
		// IsVersion makes LINQ to SQL include this rowversion in the WHERE clause of updates and
		// deletes. A concurrent edit therefore causes a conflict instead of an overwrite.
		// AutoSync.Always refreshes the value after every insert and update, and the other columns
		// opt out with UpdateCheck.Never.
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
		
		// This is the discriminator column described above. Assigning a new value to a loaded
		// object changes only the stored code, not the object's CLR type.
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Type", DbType="SmallInt NOT NULL", UpdateCheck=global::System.Data.Linq.Mapping.UpdateCheck.Never, IsDiscriminator=true)]
		public short Type
		{
			get
			{
				return this._Type;
			}
			set
			{
				if ((this._Type != value))
				{
					this.SendPropertyChanging();
					this._Type = value;
					this.SendPropertyChanged("Type");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Description", DbType="NVarChar(255)", UpdateCheck=global::System.Data.Linq.Mapping.UpdateCheck.Never)]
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
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_NotifyUser", DbType="Bit NOT NULL", UpdateCheck=global::System.Data.Linq.Mapping.UpdateCheck.Never)]
		public bool NotifyUser
		{
			get
			{
				return this._NotifyUser;
			}
			set
			{
				if ((this._NotifyUser != value))
				{
					this.SendPropertyChanging();
					this._NotifyUser = value;
					this.SendPropertyChanged("NotifyUser");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_UserId", DbType="Int", UpdateCheck=global::System.Data.Linq.Mapping.UpdateCheck.Never)]
		public global::System.Nullable<int> UserId
		{
			get
			{
				return this._UserId;
			}
			set
			{
				if ((this._UserId != value))
				{
					// Once User has been loaded or assigned, the key can no longer be set
					// directly, and an attempt throws. To change the link, assign User instead; a
					// null UserId means the action has no user.
					if (this._User.HasLoadedOrAssignedValue)
					{
						throw new System.Data.Linq.ForeignKeyReferenceAlreadyHasValueException();
					}
					this.SendPropertyChanging();
					this._UserId = value;
					this.SendPropertyChanged("UserId");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="FK_Action_User", Storage="_User", ThisKey="UserId", OtherKey="RecordID", IsForeignKey=true)]
		public PUser User
		{
			get
			{
				return this._User.Entity;
			}
			set
			{
				if ((this._User.Entity != value))
				{
					this.SendPropertyChanging();
					this._User.Entity = value;
					this.SendPropertyChanged("User");
				}
			}
		}
		
		// DeleteRule "NO ACTION" means deleting an action does not cascade to its PScheduleAction
		// rows.
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="FK_ScheduleAction_Action", Storage="_ScheduleAction", ThisKey="RecordID", OtherKey="ActionId", DeleteRule="NO ACTION")]
		public global::System.Data.Linq.EntitySet<PScheduleAction> ScheduleAction
		{
			get
			{
				return this._ScheduleAction;
			}
			set
			{
				// Assign replaces the set's contents. Each removed and each added item passes
				// through detach_ScheduleAction or attach_ScheduleAction, so their back-references
				// are updated.
				this._ScheduleAction.Assign(value);
			}
		}
		
		// The event backing fields are excluded from serialization, so subscribers are not carried
		// along when a [Serializable] PAction is serialized.
		[field: global::System.NonSerialized]
		public event global::System.ComponentModel.PropertyChangingEventHandler PropertyChanging;
		
		[field: global::System.NonSerialized]
		public event global::System.ComponentModel.PropertyChangedEventHandler PropertyChanged;
		
		// This method is virtual so subclasses can change how notifications are raised. It always
		// passes the shared empty-name args.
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
				this.PropertyChanged(this, new global::System.ComponentModel.PropertyChangedEventArgs(propertyName));
			}
		}
		
		// Raising PropertyChanging on the parent first lets the tracker record this action's
		// state. Setting entity.Action then links the child to this action.
		private void attach_ScheduleAction(PScheduleAction entity)
		{
			this.SendPropertyChanging();
			entity.Action = this;
		}
		
		// The same order applies when removing a child: the parent is flagged first, and then the
		// child's Action reference is cleared.
		private void detach_ScheduleAction(PScheduleAction entity)
		{
			this.SendPropertyChanging();
			entity.Action = null;
		}
	}
}
#pragma warning restore 1591
