/*
 * Maps one row of the BankFeedJournalLine table for LINQ to SQL, pairing a bank feed transaction
 * with a journal line through two integer foreign keys. Each key is held twice, as a raw id column
 * and as an EntityRef to the parent object. The association setters keep the two in step and add
 * or remove this row from the parent's BankFeedJournalLine collection. Every setter raises
 * PropertyChanging before it writes and PropertyChanged after, which is how a tracking DataContext
 * learns of edits. Once a parent reference has been loaded or assigned, its id can only change
 * through that reference.
 */
using System;
using System.Data;
using System.Data.Linq;
using System.Data.Linq.Mapping;
using System.ComponentModel;
using System.Collections.Generic;

namespace VALNEVIK.Huxley.Presentation.Entities
{
	/// <summary>
	/// Defines the entity class PBankFeedJournalLine, mapped onto the database table "BankFeedJournalLine".
	/// <remarks>This class is designed to be used together with Linq to SQL.</remarks>
	/// </summary>
	[global::System.Data.Linq.Mapping.TableAttribute(Name="BankFeedJournalLine")]
	[global::System.Serializable]
	public class PBankFeedJournalLine : global::System.ComponentModel.INotifyPropertyChanging, global::System.ComponentModel.INotifyPropertyChanged
	{
		/// <summary>
		/// Shared by every instance and every property, so changing notifications carry an empty
		/// property name and allocate no arguments per call.
		/// </summary>
		private static global::System.ComponentModel.PropertyChangingEventArgs emptyChangingEventArgs = new global::System.ComponentModel.PropertyChangingEventArgs(string.Empty);
		
		private int _RecordID;
		
		private global::System.Data.Linq.Binary _ChangeCtr;
		
		private int _BankFeedTransactionId;
		
		private int _JournalLineId;
		
		/// <summary>
		/// Parent object for BankFeedTransactionId; while HasLoadedOrAssignedValue is false, the
		/// raw id is the only link to the parent.
		/// </summary>
		private global::System.Data.Linq.EntityRef<PBankFeedTransaction> _BankFeedTransaction;
		
		private global::System.Data.Linq.EntityRef<PJournalLine> _JournalLine;
		
		public PBankFeedJournalLine()
		{
			// A default EntityRef starts with nothing loaded or assigned, so the id setters accept
			// writes until an association is touched.
			this._BankFeedTransaction = default(global::System.Data.Linq.EntityRef<PBankFeedTransaction>);
			this._JournalLine = default(global::System.Data.Linq.EntityRef<PJournalLine>);
        }

		/// <summary>
		/// Identity primary key: the database picks the value on insert and AutoSync.OnInsert
		/// copies it back, so a new object reads 0 until it is submitted.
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
		/// Version member: since every other column uses UpdateCheck.Never, conflict checks on
		/// update and delete compare this value alone, and AutoSync.Always reloads it after each
		/// insert and update.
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
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_BankFeedTransactionId", DbType="Int NOT NULL", UpdateCheck=global::System.Data.Linq.Mapping.UpdateCheck.Never)]
		public int BankFeedTransactionId
		{
			get
			{
				return this._BankFeedTransactionId;
			}
			set
			{
				if ((this._BankFeedTransactionId != value))
				{
					// Changing the id alone while the reference is loaded or assigned would leave
					// the two out of step, so the write is refused; set BankFeedTransaction
					// instead.
					if (this._BankFeedTransaction.HasLoadedOrAssignedValue)
					{
						throw new global::System.Data.Linq.ForeignKeyReferenceAlreadyHasValueException();
					}
					this.SendPropertyChanging();
					this._BankFeedTransactionId = value;
					this.SendPropertyChanged("BankFeedTransactionId");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_JournalLineId", DbType="Int NOT NULL", UpdateCheck=global::System.Data.Linq.Mapping.UpdateCheck.Never)]
		public int JournalLineId
		{
			get
			{
				return this._JournalLineId;
			}
			set
			{
				if ((this._JournalLineId != value))
				{
					if (this._JournalLine.HasLoadedOrAssignedValue)
					{
						throw new global::System.Data.Linq.ForeignKeyReferenceAlreadyHasValueException();
					}
					this.SendPropertyChanging();
					this._JournalLineId = value;
					this.SendPropertyChanged("JournalLineId");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="FK_BankFeedJournalLine_BankFeedTransaction", Storage="_BankFeedTransaction", ThisKey="BankFeedTransactionId", OtherKey="RecordID", IsForeignKey=true)]
		public PBankFeedTransaction BankFeedTransaction
		{
			get
			{
				return this._BankFeedTransaction.Entity;
			}
			set
			{
				PBankFeedTransaction previousValue = this._BankFeedTransaction.Entity;
				// Runs when the parent differs or when the reference was never loaded or assigned,
				// so even a first assignment of null marks it as assigned and sets the id to 0.
				if (((previousValue != value) 
							|| (this._BankFeedTransaction.HasLoadedOrAssignedValue == false)))
				{
					this.SendPropertyChanging();
					if ((previousValue != null))
					{
						// Cleared before the old parent's collection is asked to remove this row,
						// so a callback that sets this property to null finds null already and
						// changes nothing.
						this._BankFeedTransaction.Entity = null;
						previousValue.BankFeedJournalLine.Remove(this);
					}
					this._BankFeedTransaction.Entity = value;
					if ((value != null))
					{
						value.BankFeedJournalLine.Add(this);
						// Written to the field directly, bypassing the id setter and its
						// exception; a parent with RecordID 42 gives BankFeedTransactionId 42,
						// while an unsaved parent still reading 0 gives 0.
						this._BankFeedTransactionId = value.RecordID;
					}
					else
					{
						// The id is a non-nullable int, so clearing the parent resets it to 0
						// rather than null.
						this._BankFeedTransactionId = default(int);
					}
					this.SendPropertyChanged("BankFeedTransaction");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="FK_BankFeedJournalLine_JournalLine", Storage="_JournalLine", ThisKey="JournalLineId", OtherKey="RecordID", IsForeignKey=true)]
		public PJournalLine JournalLine
		{
			get
			{
				return this._JournalLine.Entity;
			}
			set
			{
				PJournalLine previousValue = this._JournalLine.Entity;
				// Same pattern as BankFeedTransaction, but against the journal line's own
				// BankFeedJournalLine collection, so one row sits in a collection on each parent.
				if (((previousValue != value) 
							|| (this._JournalLine.HasLoadedOrAssignedValue == false)))
				{
					this.SendPropertyChanging();
					if ((previousValue != null))
					{
						this._JournalLine.Entity = null;
						previousValue.BankFeedJournalLine.Remove(this);
					}
					this._JournalLine.Entity = value;
					if ((value != null))
					{
						value.BankFeedJournalLine.Add(this);
						this._JournalLineId = value.RecordID;
					}
					else
					{
						this._JournalLineId = default(int);
					}
					this.SendPropertyChanged("JournalLine");
				}
			}
		}
		
		/// <summary>
		/// The class is Serializable; NonSerialized keeps subscribers out of the serialized data.
		/// </summary>
		[field: global::System.NonSerialized]
		public event global::System.ComponentModel.PropertyChangingEventHandler PropertyChanging;
		
		[field: global::System.NonSerialized]
		public event global::System.ComponentModel.PropertyChangedEventHandler PropertyChanged;
		
		/// <summary>
		/// Called before each field write so a listener can record the old value; it always passes
		/// the shared empty arguments.
		/// </summary>
		protected virtual void SendPropertyChanging()
		{
			if ((this.PropertyChanging != null))
			{
				this.PropertyChanging(this, emptyChangingEventArgs);
			}
		}
		
		/// <summary>
		/// Unlike the changing notification, this one builds fresh arguments that name the
		/// property.
		/// </summary>
		protected virtual void SendPropertyChanged(string propertyName)
		{
			if ((this.PropertyChanged != null))
			{
				this.PropertyChanged(this, new global::System.ComponentModel.PropertyChangedEventArgs(propertyName));
			}
		}
	}
}
