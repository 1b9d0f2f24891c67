/*
 * Maps a row of the OscBankAccount table to an entity that raises change notifications and owns a
 * collection of bank statements. Each scalar setter compares the new value with its field, raises
 * PropertyChanging, stores the value, raises PropertyChanged and then asks the change-detection
 * service to run. A lazy loader, a load invoker and a change detector come from the constructor or
 * from SetServices, and ClearServices drops them. While they are null, property access touches
 * only the fields.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

using Microsoft.EntityFrameworkCore.Infrastructure;

using VALNEVIK.Huxley.API;
using VALNEVIK.Huxley.Utilities.Context;
using System.Diagnostics.CodeAnalysis;

namespace VALNEVIK.Huxley.Presentation.Entities.EF {

    [Serializable]
	[Table("OscBankAccount")]
    [SuppressMessage("Microsoft.StyleCop.CSharp.MaintainabilityRules", "SA1401:FieldsMustBePrivate", Justification = "Designer")]
	public class POscBankAccount : IEFPresentationEntity , IEntity, INotifyPropertyChanging, INotifyPropertyChanged , IEntityServices, IPresentationTable {

		private int _RecordID;
		private byte[] _ChangeCtr;
		private string _Bsb;
		private string _AccountNumber;
		private string _AccountName;
		private string _BankCode;
		private ICollection<POscBankStatement> _OscBankStatement;

		[NonSerialized]
        protected ILazyLoader _LazyLoader;

		[NonSerialized]
		protected ILoadInvoker _LoadInvoker;

		[NonSerialized]
		protected IForceDetectChanges _ForceDetectChanges;

		private static PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs(String.Empty);

		public POscBankAccount()
		{
			// Every constructor path builds this set, because the service constructor chains here.
			// The handlers given to it set or clear each statement's OscBankAccount.
			_OscBankStatement = new NotifyingHashSet<POscBankStatement>(this, attach_OscBankStatement, detach_OscBankStatement);

		}

		/// <summary>
		/// The change detector is not taken here, so until SetServices supplies it, setters raise
		/// events but ForceDetectChanges does nothing.
		/// </summary>
		public POscBankAccount(ILazyLoader lazyLoader, ILoadInvoker loadInvoker) : this()
		{
			_LazyLoader = lazyLoader;
			_LoadInvoker = loadInvoker;
		}

		[Key]
		[Column("RecordID")]
		[Mapped]
		public int RecordID
		{
			get
			{
				return _RecordID;
			}
			set
			{
				if (_RecordID != value)
				{
					SendPropertyChanging();
					_RecordID = value;
					this.SendPropertyChanged("RecordID");
					((IEntityServices)this).ForceDetectChanges();
          		}
			}
		}

		[Timestamp]
		[Column("ChangeCtr")]
		[Mapped]
		public byte[] ChangeCtr
		{
			get
			{
				return _ChangeCtr;
			}
			set
			{
				// Byte arrays compare by reference, so a new array with identical contents still
				// counts as a change and raises both events.
				if (_ChangeCtr != value)
				{
					SendPropertyChanging();
					_ChangeCtr = value;
					this.SendPropertyChanged("ChangeCtr");
					((IEntityServices)this).ForceDetectChanges();
          		}
			}
		}

		[StringLength(255)]
		[Column("Bsb")]
		[Mapped]
		public string Bsb
		{
			get
			{
				return _Bsb;
			}
			set
			{
				if (_Bsb != value)
				{
					SendPropertyChanging();
					_Bsb = value;
					this.SendPropertyChanged("Bsb");
					((IEntityServices)this).ForceDetectChanges();
          		}
			}
		}

		[StringLength(255)]
		[Column("AccountNumber")]
		[Mapped]
		public string AccountNumber
		{
			get
			{
				return _AccountNumber;
			}
			set
			{
				if (_AccountNumber != value)
				{
					SendPropertyChanging();
					_AccountNumber = value;
					this.SendPropertyChanged("AccountNumber");
					((IEntityServices)this).ForceDetectChanges();
          		}
			}
		}

		[StringLength(255)]
		[Column("AccountName")]
		[Mapped]
		public string AccountName
		{
			get
			{
				return _AccountName;
			}
			set
			{
				if (_AccountName != value)
				{
					SendPropertyChanging();
					_AccountName = value;
					this.SendPropertyChanged("AccountName");
					((IEntityServices)this).ForceDetectChanges();
          		}
			}
		}

		[StringLength(255)]
		[Column("BankCode")]
		[Mapped]
		public string BankCode
		{
			get
			{
				return _BankCode;
			}
			set
			{
				if (_BankCode != value)
				{
					SendPropertyChanging();
					_BankCode = value;
					this.SendPropertyChanged("BankCode");
					((IEntityServices)this).ForceDetectChanges();
          		}
			}
		}

		[Mapped]
		public ICollection<POscBankStatement> OscBankStatement
		{
			get
			{
				// Every read goes through the loader and then the invoker, not just the first
				// read; with both null the field is returned as is.
				if (_LazyLoader != null)
				{
          			_LazyLoader.Load(this, "OscBankStatement");
				}
				if (_LoadInvoker != null)
				{
					_LoadInvoker.Invoke(_OscBankStatement);
				}

				return _OscBankStatement;
			}
			set
			{
				// Unlike the scalar setters, this one has no equality check and raises no property
				// events. A collection that is not a NotifyingHashSet is stored without services
				// being injected.
				_OscBankStatement = value;
				var notifyingCollection = value as NotifyingHashSet<POscBankStatement>;
				if (notifyingCollection != null)
				{
					notifyingCollection.InjectEntityServices(this);
				}
				((IEntityServices)this).ForceDetectChanges();
			
				
			}
		}

		int IEntityServices.RealId
		{
			get { return _RecordID; }
		}


		/// <summary>
		/// Occurs when a property value is changing.
		/// </summary>
		[field:NonSerializedAttribute()]
		public event PropertyChangingEventHandler PropertyChanging;
 
		/// <summary>
		/// Occurs when a property value has changed.
		/// </summary>
		[field:NonSerializedAttribute()]
		public event PropertyChangedEventHandler PropertyChanged;

		protected virtual void SendPropertyChanging()
		{
			if ((this.PropertyChanging != null))
			{
				// Every setter shares one static argument with an empty property name, so a
				// PropertyChanging listener cannot tell which property is about to change.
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

		#region notifying collection attach/detach handlers
		private void attach_OscBankStatement(POscBankStatement entity)
		{
			this.SendPropertyChanging();
			// The statement's navigation setter also copies this account's RealId into its foreign
			// key, and that is still 0 while RecordID is unset.
			entity.OscBankAccount = this;
		}

		private void detach_OscBankStatement(POscBankStatement entity)
		{
			this.SendPropertyChanging();
			entity.OscBankAccount = null;
		}
		#endregion

		void IEntityServices.SetServices(Func<ILazyLoader> lazyLoader, Func<ILoadInvoker> loadInvoker, Func<IForceDetectChanges> forceDetectChanges)
		{
			// Only null services are filled, and each factory is called only then, so services
			// passed to the constructor are kept.
			if (_LazyLoader == null)
			{
				_LazyLoader = lazyLoader();
			}

			if (_LoadInvoker == null)
			{
				_LoadInvoker = loadInvoker();
			}

			if (_ForceDetectChanges == null)
			{
				_ForceDetectChanges = forceDetectChanges();
			}
		}

		void IEntityServices.ClearServices()
		{
			_LazyLoader = null;
			_LoadInvoker = null;
			_ForceDetectChanges = null;
		}

		void IEntityServices.ForceDetectChanges()
		{
			if (_ForceDetectChanges != null)
			{
				_ForceDetectChanges.ForceDetectChanges();
			}
		}

		void IEntityServices.ResetEntityId()
		{
			// Writes the field directly, so no property events or change detection follow the
			// reset.
			_RecordID = 0; 		
		}
	}
}
