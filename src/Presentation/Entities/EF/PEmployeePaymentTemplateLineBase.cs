/*
 * Root entity for the EmployeePaymentTemplateLine table, where the derived line types share one
 * table and are told apart by the Type discriminator column. It owns the record id, the
 * concurrency token, the discriminator and the link to the parent template. It also provides the
 * notification and IEntityServices members that derived setters call: SendPropertyChanging,
 * SendPropertyChanged and ForceDetectChanges. The lazy loader, load invoker and change detector
 * are not serialized. They arrive through a constructor or SetServices and are dropped by
 * ClearServices.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using VALNEVIK.Huxley.API;
using VALNEVIK.Huxley.Utilities.Context;

namespace VALNEVIK.Huxley.Presentation.Entities.EF
{
	[Serializable]
	[Table("EmployeePaymentTemplateLine")]
	public class PEmployeePaymentTemplateLineBase: IEFPresentationEntity, IEntity, INotifyPropertyChanging, INotifyPropertyChanged, IEntityServices
	{
		protected Int32 _RecordID;
		/// <summary>
		/// Row version marked by the Timestamp attribute as the concurrency token. Its setter
		/// compares array references, not contents.
		/// </summary>
		private byte[] _ChangeCtr;
		protected Int32 _Type;
		private Int32 _EmployeePaymentTemplateId;
		private PEmployeePaymentTemplate _EmployeePaymentTemplate;

		[NonSerialized]
		protected Microsoft.EntityFrameworkCore.Infrastructure.ILazyLoader _LazyLoader;
		[NonSerialized]
		protected ILoadInvoker _LoadInvoker;
		[NonSerialized]
		protected IForceDetectChanges _ForceDetectChanges;
		
		public PEmployeePaymentTemplateLineBase()
		{
			_EmployeePaymentTemplate = null;
			// The value 10 stands for a plain base line. Each derived constructor runs after this
			// one and writes its own value.
			_Type = (int)10;
		}

		public PEmployeePaymentTemplateLineBase(Microsoft.EntityFrameworkCore.Infrastructure.ILazyLoader lazyLoader, ILoadInvoker loadInvoker): this()
		{
			_LazyLoader = lazyLoader;
			_LoadInvoker = loadInvoker;
		}

		/// <summary>
		/// Corresponds to PEmployeePaymentTemplateLineBaseEntityType.RecordID property
		/// </summary>
		[Mapped]
		[Key]
		[Column("RecordID")]
		public Int32 RecordID
		{
			get { return _RecordID; }
			set
			{
				if (_RecordID != value)
				{
					SendPropertyChanging();
					_RecordID = value;
					SendPropertyChanged("RecordID");
					((IEntityServices)this).ForceDetectChanges();
				}
			}
		}
		/// <summary>
		/// Corresponds to PEmployeePaymentTemplateLineBaseEntityType.ChangeCtr property
		/// </summary>
		[Mapped]
		[Timestamp]
		[Column("ChangeCtr")]
		public byte[] ChangeCtr
		{
			get { return _ChangeCtr;}
			set
			{
				if (_ChangeCtr != value)
				{
					SendPropertyChanging();
					_ChangeCtr = value;
					SendPropertyChanged("ChangeCtr");
					((IEntityServices)this).ForceDetectChanges();
				}
			}
		}

		/// <summary>
		/// Corresponds to PEmployeePaymentTemplateLineBaseEntityType.Type property
		/// </summary>
		[Mapped]
		[Column("Type")]
		public Int32 Type
		{
			get { return _Type; }
			set
			{
				if (_Type != value)
				{
					// Assigning the value already held does nothing; any other value throws
					// InvalidDiscriminator instead of changing the line's kind.
					throw new HuxleyDataException(ExceptionCodes.InvalidDiscriminator, "Invalid Discriminator Value", value);
				}
			}
		}
		/// <summary>
		/// Corresponds to PEmployeePaymentTemplateLineBaseEntityType.EmployeePaymentTemplateId property
		/// </summary>
		[Mapped]
		[Column("EmployeePaymentTemplateId")]
		public Int32 EmployeePaymentTemplateId
		{
			get { return _EmployeePaymentTemplateId; }
			set
			{
				if (_EmployeePaymentTemplateId != value)
				{
					SendPropertyChanging();
					_EmployeePaymentTemplateId = value;
					SendPropertyChanged("EmployeePaymentTemplateId");
					((IEntityServices)this).ForceDetectChanges();
				}
			}
		}
		/// <summary>
		/// Corresponds to PEmployeePaymentTemplateLineBaseEntityType.EmployeePaymentTemplate navigation property
		/// </summary>
		[Mapped]
		public PEmployeePaymentTemplate EmployeePaymentTemplate
		{
			get
			{
				_LazyLoader?.Load(this, nameof (EmployeePaymentTemplate));
				_LoadInvoker?.Invoke(_EmployeePaymentTemplate);
				return _EmployeePaymentTemplate;
			}
			set
			{
				var previousValue = _EmployeePaymentTemplate;
				if (previousValue != value)
				{
					SendPropertyChanging();
					if (previousValue != null)
					{
						// The field is cleared before Remove, so a call back into this setter from
						// the old template's collection finds null and does nothing.
						_EmployeePaymentTemplate = null;
						previousValue.EmployeePaymentTemplateLine.Remove(this);
					}
					_EmployeePaymentTemplate = value;
					if (value != null)
					{
						value.EmployeePaymentTemplateLine.Add(this);
					// A null template maps to 0 because EmployeePaymentTemplateId is a
					// non-nullable Int32.
					_EmployeePaymentTemplateId = ((IEntityServices)value).RealId;
					}
					else
						_EmployeePaymentTemplateId = 0;
					SendPropertyChanged("EmployeePaymentTemplate");
					((IEntityServices)this).ForceDetectChanges();
				}
			}
		}

		#region IEntityServices
		[field: NonSerialized]
		public event PropertyChangingEventHandler PropertyChanging;
		[field: NonSerialized] 
		public event PropertyChangedEventHandler PropertyChanged;

		/// <summary>
		/// One instance is shared by all lines. Changing events carry an empty property name, so
		/// listeners learn only that something on the entity is about to change.
		/// </summary>
		private static PropertyChangingEventArgs emptyChangingEventArgs = new System.ComponentModel.PropertyChangingEventArgs(String.Empty);

		protected virtual void SendPropertyChanging()
		{
			if (PropertyChanging != null)
			{
				PropertyChanging(this, emptyChangingEventArgs);
			}
		}

		protected virtual void SendPropertyChanged(String propertyName)
		{
			if (PropertyChanged != null)
			{
				PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
			}
		}

		/// <summary>
		/// Exposes the record id as RealId, which navigation setters read to fill their foreign key
		/// ids. It is 0 for a new instance and after ResetEntityId.
		/// </summary>
		int IEntityServices.RealId => _RecordID;

		void IEntityServices.SetServices(System.Func<Microsoft.EntityFrameworkCore.Infrastructure.ILazyLoader> lazyLoader, System.Func<ILoadInvoker> loadInvoker, System.Func<IForceDetectChanges> forceDetectChanges)
		{
			// Each service is set only when missing, so services given to the constructor are kept
			// and their factory delegates are not called.
			if(_LazyLoader == null)
				_LazyLoader = lazyLoader();
			if(_LoadInvoker == null)
				_LoadInvoker = loadInvoker();
			if(_ForceDetectChanges == null)
				_ForceDetectChanges = forceDetectChanges();
		}
	
		void IEntityServices.ClearServices()
		{
			// Afterwards lazy loading, load invocation and forced change detection do nothing,
			// because each use of these fields is null-conditional.
			_LazyLoader = null;
			_LoadInvoker = null;
			_ForceDetectChanges = null;
		}
	
		void IEntityServices.ForceDetectChanges()
		{
			_ForceDetectChanges?.ForceDetectChanges();
		}
	
		void IEntityServices.ResetEntityId()
		{
			// Only the key field changes; no notification or change detection is raised.
			_RecordID = 0;
		}

		#endregion

		/// <summary>
		/// Lists every value from 1 to 13, including 10 for this class itself.
		/// </summary>
		[NonSerialized]
		public static IEnumerable<int> PEmployeePaymentTemplateLineBase_TypeIds = new List<int> { 1, 2, 3, 4, 5, 6, 7, 8, 9, 10, 11, 12, 13 };
	}
}
