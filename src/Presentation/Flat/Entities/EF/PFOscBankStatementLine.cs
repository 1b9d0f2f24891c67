/*
 * Models one row of the OscBankStatementLine table as an EF Core entity, using the same setter
 * pattern as PFOscBankStatement: compare, validate, Changing, store, Changed, then forced change
 * detection. Its OscBankStatement navigation keeps the parent's line collection and the
 * OscBankStatementId field in step. The parent's attach and detach callbacks call back into that
 * navigation setter. Services for lazy loading, load hooks and change detection are supplied and
 * removed the same way as on the parent.
 */
using System;
using System.Collections.Generic;
using System.Data.SqlTypes;
using System.ComponentModel;
using System.ComponentModel.DataAnnotations;

namespace VALNEVIK.Huxley.Presentation.Flat.Entities.EF
{
	[global::System.Serializable]
	[global::System.ComponentModel.DataAnnotations.Schema.Table(@"OscBankStatementLine")]
	public class PFOscBankStatementLine : global::VALNEVIK.Huxley.Utilities.Context.IEFFlatPresentationEntity, global::VALNEVIK.Huxley.Utilities.Context.IEntity, global::System.ComponentModel.INotifyPropertyChanging, global::System.ComponentModel.INotifyPropertyChanged, global::VALNEVIK.Huxley.Utilities.Context.IEntityServices
	{
		int global::VALNEVIK.Huxley.Utilities.Context.IEntityServices.RealId => _RecordID;
		[field: global::System.NonSerialized]
		public event global::System.ComponentModel.PropertyChangingEventHandler PropertyChanging;
		[field: global::System.NonSerialized]
		public event global::System.ComponentModel.PropertyChangedEventHandler PropertyChanged;

		/// <summary>
		/// Shares one argument object that names no property, like the statement.
		/// </summary>
		protected virtual void SendPropertyChanging()
		{
			if ((PropertyChanging != null))
			{
				PropertyChanging(this, emptyChangingEventArgs);
			}
		}

		protected virtual void SendPropertyChanged(string propertyName)
		{
			if ((PropertyChanged != null))
			{
				PropertyChanged(this, new global::System.ComponentModel.PropertyChangedEventArgs(propertyName));
			}
		}

		int _RecordID;
		/// <summary>
		/// Primary key; ResetEntityId bypasses this setter and writes the field silently.
		/// </summary>
		[Mapped]
		[global::System.ComponentModel.DataAnnotations.Key]
		[global::System.ComponentModel.DataAnnotations.Schema.Column(@"RecordID")]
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
					(this as global::VALNEVIK.Huxley.Utilities.Context.IEntityServices).ForceDetectChanges();
				}
			}
		}

		byte[] _ChangeCtr;
		/// <summary>
		/// Compared by array reference, so a new array with equal bytes still raises both events.
		/// </summary>
		[Mapped]
		[global::System.ComponentModel.DataAnnotations.Timestamp]
		[global::System.ComponentModel.DataAnnotations.Schema.Column(@"ChangeCtr")]
		public byte[] ChangeCtr 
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
					(this as global::VALNEVIK.Huxley.Utilities.Context.IEntityServices).ForceDetectChanges();
				}
			}
		}

		int _TransactionCode;
		[Mapped]
		[global::System.ComponentModel.DataAnnotations.Schema.Column(@"TransactionCode")]
		public int TransactionCode
		{
			get
			{
				return this._TransactionCode;
			}
			set
			{
				if ((this._TransactionCode != value))
				{
					this.SendPropertyChanging();
					this._TransactionCode = value;
					this.SendPropertyChanged("TransactionCode");
					(this as global::VALNEVIK.Huxley.Utilities.Context.IEntityServices).ForceDetectChanges();
				}
			}
		}

		decimal _Amount;
		[Mapped]
		[global::System.ComponentModel.DataAnnotations.Schema.Column(@"Amount")]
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
						// Same precision 19, scale 6 check as the statement's amounts: more than
						// 13 integer digits throws before any event, and the stored value is the
						// original decimal.
						var validate = System.Data.SqlTypes.SqlDecimal.ConvertToPrecScale(new System.Data.SqlTypes.SqlDecimal(value), 19, 6);
					}
					catch (System.Exception ex)
					{
						throw new global::VALNEVIK.Huxley.API.HuxleyDataException(global::VALNEVIK.Huxley.API.ExceptionCodes.Framework_InvalidDate, ex);
					}
					this.SendPropertyChanging();
					this._Amount = value;
					this.SendPropertyChanged("Amount");
					(this as global::VALNEVIK.Huxley.Utilities.Context.IEntityServices).ForceDetectChanges();
				}
			}
		}

		string _ReferenceNumber;
		/// <summary>
		/// The 255 limit is an annotation only; the setter stores any length.
		/// </summary>
		[Mapped]
		[global::System.ComponentModel.DataAnnotations.StringLength(255)]
		[global::System.ComponentModel.DataAnnotations.Schema.Column(@"ReferenceNumber")]
		public string ReferenceNumber 
		{
			get
			{
				return this._ReferenceNumber;
			}
			set
			{
				if ((this._ReferenceNumber != value))
				{
					this.SendPropertyChanging();
					this._ReferenceNumber = value;
					this.SendPropertyChanged("ReferenceNumber");
					(this as global::VALNEVIK.Huxley.Utilities.Context.IEntityServices).ForceDetectChanges();
				}
			}
		}

		string _Description;
		[Mapped]
		[global::System.ComponentModel.DataAnnotations.StringLength(255)]
		[global::System.ComponentModel.DataAnnotations.Schema.Column(@"Description")]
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
					(this as global::VALNEVIK.Huxley.Utilities.Context.IEntityServices).ForceDetectChanges();
				}
			}
		}

		string _ReferenceText;
		/// <summary>
		/// Unlike ReferenceNumber and Description, this column carries no length annotation.
		/// </summary>
		[Mapped]
		[global::System.ComponentModel.DataAnnotations.Schema.Column(@"ReferenceText")]
		public string ReferenceText 
		{
			get
			{
				return this._ReferenceText;
			}
			set
			{
				if ((this._ReferenceText != value))
				{
					this.SendPropertyChanging();
					this._ReferenceText = value;
					this.SendPropertyChanged("ReferenceText");
					(this as global::VALNEVIK.Huxley.Utilities.Context.IEntityServices).ForceDetectChanges();
				}
			}
		}

		int _OscBankStatementId;
		/// <summary>
		/// Setting the key here leaves OscBankStatement unchanged; the navigation setter writes the
		/// field directly instead.
		/// </summary>
		[Mapped]
		[global::System.ComponentModel.DataAnnotations.Schema.Column(@"OscBankStatementId")]
		public int OscBankStatementId
		{
			get
			{
				return this._OscBankStatementId;
			}
			set
			{
				if ((this._OscBankStatementId != value))
				{
					this.SendPropertyChanging();
					this._OscBankStatementId = value;
					this.SendPropertyChanged("OscBankStatementId");
					(this as global::VALNEVIK.Huxley.Utilities.Context.IEntityServices).ForceDetectChanges();
				}
			}
		}


		/// <summary>
		/// Services are not serialized and are null after deserialization until SetServices runs.
		/// </summary>
		[global::System.NonSerialized]
		protected global::Microsoft.EntityFrameworkCore.Infrastructure.ILazyLoader _LazyLoader;
		[global::System.NonSerialized]
		protected global::VALNEVIK.Huxley.Utilities.Context.ILoadInvoker _LoadInvoker;
		[global::System.NonSerialized]
		protected global::VALNEVIK.Huxley.Utilities.Context.IForceDetectChanges _ForceDetectChanges;
		PFOscBankStatement _OscBankStatement;
		[Mapped]
		public PFOscBankStatement OscBankStatement
		{
			get
			{
				// Lazy-loads by the literal navigation name, then lets the load invoker see the
				// value before returning it.
				_LazyLoader?.Load(this, "OscBankStatement");
				_LoadInvoker?.Invoke(_OscBankStatement);
				return _OscBankStatement;
			}
			set
			{
				var existing = _OscBankStatement;
				// Besides skipping no-op assignments, this ends the call made back into this
				// setter when the parent's attach or detach callback assigns the value the field
				// already holds.
				if (ReferenceEquals(existing, value))
					return;
				SendPropertyChanging();
				if (existing != null)
				{
					// The field is cleared first so that, if the statement's collection runs its
					// detach callback on Remove, the callback's null assignment stops at the
					// reference check instead of recursing.
					_OscBankStatement = null;
					existing.OscBankStatementLine.Remove(this);
				}
				_OscBankStatement = value;
				if (value != null)
				{
					// If Add runs the statement's attach callback, that callback assigns this same
					// statement back to the property, and the call returns at once because the
					// field was set just above. For example, moving line L from S1 to S2 removes L
					// from S1's set, adds it to S2's, and sets OscBankStatementId to S2's RealId.
					value.OscBankStatementLine.Add(this);
					_OscBankStatementId = (value as global::VALNEVIK.Huxley.Utilities.Context.IEntityServices).RealId;
				}
				else
				{
					// Unlinking zeroes the foreign key without raising an OscBankStatementId
					// event.
					_OscBankStatementId = (int)0;
				}
				SendPropertyChanged("OscBankStatement");
				(this as global::VALNEVIK.Huxley.Utilities.Context.IEntityServices).ForceDetectChanges();
			}
		}
		

		/// <summary>
		/// A line owns no collection, so only the navigation needs initialising.
		/// </summary>
		public PFOscBankStatementLine()
		{
			_OscBankStatement = null;
		}

		public PFOscBankStatementLine(global::Microsoft.EntityFrameworkCore.Infrastructure.ILazyLoader lazyLoader, global::VALNEVIK.Huxley.Utilities.Context.ILoadInvoker loadInvoker) : this()
		{
			_LazyLoader = lazyLoader;
			_LoadInvoker = loadInvoker;
		}


		/// <summary>
		/// Fills only empty slots, so services from the constructor or an earlier call are kept.
		/// </summary>
		void global::VALNEVIK.Huxley.Utilities.Context.IEntityServices.SetServices(global::System.Func<global::Microsoft.EntityFrameworkCore.Infrastructure.ILazyLoader> lazyLoader, global::System.Func<global::VALNEVIK.Huxley.Utilities.Context.ILoadInvoker> loadInvoker, global::System.Func<global::VALNEVIK.Huxley.Utilities.Context.IForceDetectChanges> forceDetectChanges)
		{
			if (_LazyLoader is null)
			{
				_LazyLoader = lazyLoader.Invoke();
			}
			if (_LoadInvoker is null)
			{
				_LoadInvoker = loadInvoker.Invoke();
			}
			if (_ForceDetectChanges is null)
			{
				_ForceDetectChanges = forceDetectChanges.Invoke();
			}
		}

		/// <summary>
		/// Drops all three services; lazy loading and forced change detection stop until
		/// SetServices runs again.
		/// </summary>
		void global::VALNEVIK.Huxley.Utilities.Context.IEntityServices.ClearServices()
		{
			_LazyLoader = null;
			_LoadInvoker = null;
			_ForceDetectChanges = null;
		}

		/// <summary>
		/// A no-op when no change-detection service is present.
		/// </summary>
		void global::VALNEVIK.Huxley.Utilities.Context.IEntityServices.ForceDetectChanges()
		{
			if ((_ForceDetectChanges is not null))
			{
				_ForceDetectChanges.ForceDetectChanges();
			}
		}

		/// <summary>
		/// Writes the key field directly, raising no events and forcing no change detection.
		/// </summary>
		void global::VALNEVIK.Huxley.Utilities.Context.IEntityServices.ResetEntityId()
		{
			_RecordID = (int)0;
		}
		/// <summary>
		/// One static instance is shared by every line and every Changing event it raises.
		/// </summary>
		private static global::System.ComponentModel.PropertyChangingEventArgs emptyChangingEventArgs = new global::System.ComponentModel.PropertyChangingEventArgs(string.Empty);
	}
}
