/*
 * Maps a row of the OscBankStatementLine table to an object that reports its own changes and links
 * to its parent statement. Each setter skips an equal value, raises PropertyChanging, stores the
 * value, raises PropertyChanged and then calls the change detector. The OscBankStatement
 * navigation keeps both sides in step: it moves the line between the statements'
 * OscBankStatementLine collections and copies the parent's RealId into OscBankStatementId. Lazy
 * loading and change detection act only once services arrive through the constructor or
 * SetServices, and ClearServices switches them off.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using System.Data.SqlTypes;
using System.ComponentModel;
using VALNEVIK.Huxley.Utilities.Context;
using Microsoft.EntityFrameworkCore.Infrastructure;

namespace VALNEVIK.Huxley.Presentation.Entities.EF
{
	#region Entity POscBankStatementLine

	/// <summary>
	/// Definition for POscBankStatementLine Persistent Class
	/// </summary>
	[Serializable]
	[Table("OscBankStatementLine")]
	public class POscBankStatementLine : IEFPresentationEntity, IEntity, INotifyPropertyChanging, INotifyPropertyChanged, IEntityServices
	{
		private int _RecordID;
		private byte[] _ChangeCtr;
		private int _OscBankStatementId;
		private int _TransactionCode;
		private decimal _Amount;
		private string _ReferenceNumber;
		private string _Description;
		private string _ReferenceText;
				
		/// <summary>
		/// Parent statement. Unlike the service fields it is not NonSerialized, so serializing a
		/// line carries the statement object along with it.
		/// </summary>
		private POscBankStatement _OscBankStatement;
		
		/// <summary>
		/// Services are left out of serialization, so a deserialized line has none until
		/// SetServices fills them.
		/// </summary>
		[NonSerialized]
		protected ILazyLoader _LazyLoader;
		
		[NonSerialized]
		protected ILoadInvoker _LoadInvoker;
		
		[NonSerialized]
		protected IForceDetectChanges _ForceDetectChanges;
		/// <summary>
		/// Default Constructor
		/// </summary>
		public POscBankStatementLine()
		{
	_OscBankStatement = null;
		}
		/// <summary>
		/// Supplies loading services up front, and SetServices later keeps them because it only
		/// fills fields that are still null. No change detector is taken here, so setters trigger
		/// no detection until SetServices provides one.
		/// </summary>
		public POscBankStatementLine(ILazyLoader lazyLoader, ILoadInvoker loadInvoker) : this()
		{
			_LazyLoader = lazyLoader;
			_LoadInvoker = loadInvoker;
		}

		#region primitive type properties

		[Mapped]
		[Key]
		[Column("RecordID")]
		public int RecordID
		{
			get { return _RecordID; }
			set
			{
				// An equal value returns here, so reassigning the current value raises no events
				// and runs no change detection.
				if (_RecordID == value) return;
				SendPropertyChanging();
				_RecordID = value;
				SendPropertyChanged("RecordID");
				((IEntityServices)this).ForceDetectChanges();
			}
		}
		
		/// <summary>
		/// Timestamp marks this column as EF's concurrency token. The setter compares arrays by
		/// reference, so a different array with the same bytes still counts as a change.
		/// </summary>
		[Mapped]
		[Timestamp]
		[Column("ChangeCtr")]
		public byte[] ChangeCtr
		{
			get { return _ChangeCtr; }
			set
			{
				if (_ChangeCtr == value) return;
				SendPropertyChanging();
				_ChangeCtr = value;
				SendPropertyChanged("ChangeCtr");
				((IEntityServices)this).ForceDetectChanges();
			}
		}
		
		/// <summary>
		/// Foreign key to the parent. The OscBankStatement setter writes the backing field
		/// directly, so that path raises no OscBankStatementId event.
		/// </summary>
		[Mapped]
		[Column("OscBankStatementId")]
		public int OscBankStatementId
		{
			get { return _OscBankStatementId; }
			set
			{
				if (_OscBankStatementId == value) return;
				SendPropertyChanging();
				_OscBankStatementId = value;
				SendPropertyChanged("OscBankStatementId");
				((IEntityServices)this).ForceDetectChanges();
			}
		}
		
		[Mapped]
		[Column("TransactionCode")]
		public int TransactionCode
		{
			get { return _TransactionCode; }
			set
			{
				if (_TransactionCode == value) return;
				SendPropertyChanging();
				_TransactionCode = value;
				SendPropertyChanged("TransactionCode");
				((IEntityServices)this).ForceDetectChanges();
			}
		}
		
		[Mapped]
		[Column("Amount")]
		public decimal Amount
		{
			get { return _Amount; }
			set
			{
				if (_Amount == value) return;
				// Before any event fires, the value is test-converted to SQL decimal(19,6), which
				// allows 13 digits before the point. A value such as 12345678901234, which has 14,
				// makes the conversion throw, and that exception is rethrown as
				// HuxleyDataException with ValueOutOfRange. The converted result is discarded, so
				// the original value is stored.
				try
				{ SqlDecimal.ConvertToPrecScale(new SqlDecimal(value), 19, 6); }
				catch (Exception ex)
				{ throw new VALNEVIK.Huxley.API.HuxleyDataException(VALNEVIK.Huxley.API.ExceptionCodes.ValueOutOfRange, ex); }
				SendPropertyChanging();
				_Amount = value;
				SendPropertyChanged("Amount");
				((IEntityServices)this).ForceDetectChanges();
			}
		}
		
		[Mapped]
		[StringLength(255)]
		[Column("ReferenceNumber")]
		public string ReferenceNumber
		{
			get { return _ReferenceNumber; }
			set
			{
				if (_ReferenceNumber == value) return;
				SendPropertyChanging();
				_ReferenceNumber = value;
				SendPropertyChanged("ReferenceNumber");
				((IEntityServices)this).ForceDetectChanges();
			}
		}
		
		[Mapped]
		[StringLength(255)]
		[Column("Description")]
		public string Description
		{
			get { return _Description; }
			set
			{
				if (_Description == value) return;
				SendPropertyChanging();
				_Description = value;
				SendPropertyChanged("Description");
				((IEntityServices)this).ForceDetectChanges();
			}
		}
		
		[Mapped]
		[Column("ReferenceText")]
		public string ReferenceText
		{
			get { return _ReferenceText; }
			set
			{
				if (_ReferenceText == value) return;
				SendPropertyChanging();
				_ReferenceText = value;
				SendPropertyChanged("ReferenceText");
				((IEntityServices)this).ForceDetectChanges();
			}
		}
		
		#endregion primitive type properties

		#region navigation properties
				
		[Mapped]
		public POscBankStatement OscBankStatement
		{
			get
			{
				// With no loader, whether before SetServices or after ClearServices, the getter
				// simply returns the field, which may be null.
				_LazyLoader?.Load(this, nameof(OscBankStatement));
				_LoadInvoker?.Invoke(_OscBankStatement);
				return _OscBankStatement;
			}
			set
			{
				var initialValue = _OscBankStatement;
				// The check uses reference equality, so only assigning the very same instance is a
				// no-op.
				if (ReferenceEquals(initialValue, value)) return;
				SendPropertyChanging();
				if (initialValue != null)
				{
	// The field is cleared before the old statement's collection drops this line. If that removal
	// assigns null back to this property, the reference check above returns at once.
	_OscBankStatement = null;
					initialValue.OscBankStatementLine.Remove(this);
				}
				_OscBankStatement = value;
				if (value != null)
				{
					// The field already holds the new statement before Add, so an assignment of
					// the same statement coming back from the collection side also returns early.
					value.OscBankStatementLine.Add(this);
					// The foreign key copies the parent's RealId as it is at this moment, and
					// nothing here updates it later.
					_OscBankStatementId = ((IEntityServices)value).RealId;
				}
				else 
				{
					_OscBankStatementId = 0;
				}
				SendPropertyChanged("OscBankStatement");
				((IEntityServices)this).ForceDetectChanges();
			}
		}
		
		#endregion navigation properties
		
		#region entity definition
		
		[NotMapped]
		int IEntityServices.RealId => _RecordID;
		
		#endregion entity definition
		
		#region INotifyPropertyChanging members
		
		[field: NonSerialized]
		public event PropertyChangingEventHandler PropertyChanging;

		/// <summary>
		/// One shared instance with an empty name serves every setter, so this event alone does not
		/// tell listeners which property is changing.
		/// </summary>
		private static PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs(String.Empty);

		protected virtual void SendPropertyChanging() 
		{
			PropertyChanging?.Invoke(this, emptyChangingEventArgs);
		}
		
		#endregion INotifyPropertyChanging members
		
		#region INotifyPropertyChanged Members
		
		[field: NonSerialized]
		public event PropertyChangedEventHandler PropertyChanged;
		
		protected virtual void SendPropertyChanged(String propertyName)
		{
			PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(propertyName));
		}
		
		#endregion INotifyPropertyChanged Members
		
		#region IEntityServices Members
		
		/// <summary>
		/// Each factory is called only when its field is null, so services already set are kept and
		/// calling this again replaces nothing.
		/// </summary>
		void IEntityServices.SetServices(
			Func<ILazyLoader> lazyLoader, 
			Func<ILoadInvoker> loadInvoker,
			Func<IForceDetectChanges> forceDetectChanges)
		{
			_LazyLoader = _LazyLoader ?? lazyLoader();
			_LoadInvoker = _LoadInvoker ?? loadInvoker();
			_ForceDetectChanges = _ForceDetectChanges ?? forceDetectChanges();
		}
		
		void IEntityServices.ClearServices()
		{
			_LazyLoader = null;
			_LoadInvoker = null;
			_ForceDetectChanges = null;
		}
		
		void IEntityServices.ForceDetectChanges()
		{
			_ForceDetectChanges?.ForceDetectChanges();
		}
		
		/// <summary>
		/// Writes the field directly, with no events and no change detection, and RealId returns 0
		/// afterwards.
		/// </summary>
		void IEntityServices.ResetEntityId()
		{
			_RecordID = 0;
		}
		
		#endregion IEntityServices Members
	}

	#endregion Entity POscBankStatementLine
}
