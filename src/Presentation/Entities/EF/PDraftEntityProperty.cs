/*
 * An Entity Framework Core entity for the DraftEntityProperty table: a named value attached to a
 * PDraftEntity, with a ValueLong column and a Type discriminator. The constructor writes 6; each
 * derived class (Int 1, String 2, Float 3, Bool 4, DateTime 5) overwrites it in its own
 * constructor and adds one typed value column. Scalar setters use the same compare, notify, store,
 * notify, force-detect sequence as the line entity. The DraftEntity setter keeps both ends of the
 * relationship in step by moving this object between the old and new parent's DraftEntityProperty
 * collections and copying the parent's RealId into DraftEntityId.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data.SqlTypes;

using VALNEVIK.Huxley.API;
using VALNEVIK.Huxley.Utilities.Context;

using Microsoft.EntityFrameworkCore.Infrastructure;
using System.ComponentModel.DataAnnotations.Schema;
using System.ComponentModel.DataAnnotations;

namespace VALNEVIK.Huxley.Presentation.Entities.EF
{
  #pragma warning disable CS1591 

	[Serializable]
	[Table("DraftEntityProperty")]
	public class PDraftEntityProperty : IEFPresentationEntity, IEntity, INotifyPropertyChanging, INotifyPropertyChanged, IEntityServices
	{
		#region members

		protected int _RecordID;
		private byte[] _ChangeCtr;
		private int _DraftEntityId;
		private string _Name;
		/// <summary>
		/// This field is protected so derived constructors can overwrite the 6 written here. For
		/// example, new PDraftEntityPropertyBool() first gets 6 here and then 4.
		/// </summary>
		protected int _Type ;
		private long? _ValueLong;

		private PDraftEntity _DraftEntity;

		[field: NonSerialized]
		public event PropertyChangingEventHandler PropertyChanging;

		[field: NonSerialized]
		public event PropertyChangedEventHandler PropertyChanged;

		[NonSerialized]
		protected ILazyLoader _LazyLoader;
		[NonSerialized]
		protected ILoadInvoker _LoadInvoker;
		[NonSerialized]
		protected IForceDetectChanges _ForceDetectChanges;

		#endregion

		#region constructors
		public PDraftEntityProperty()  : this(null,null)
		{
		}

		public PDraftEntityProperty(ILazyLoader lazyLoader, ILoadInvoker loadInvoker)
		{
			_LazyLoader = lazyLoader;
			_LoadInvoker = loadInvoker;
			_DraftEntity = null;
			// A plain PDraftEntityProperty keeps 6; derived classes replace it after this
			// constructor has run.
			_Type = 6;
		}
		#endregion

		#region properties

		[Mapped]
		[System.ComponentModel.DataAnnotations.Key]
		[Column("RecordID")]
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
					SendPropertyChanged("RecordID");
					((IEntityServices)this).ForceDetectChanges();
				}
			}
		}

		[Mapped]
		[Timestamp]
		[Column("ChangeCtr")]
		public byte [] ChangeCtr
		{
			get
			{
				return _ChangeCtr;
			}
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

		[Mapped]
		[Column("DraftEntityId")]
		public int DraftEntityId
		{
			get
			{
				return _DraftEntityId;
			}
			set
			{
				if (_DraftEntityId != value)
				{
					SendPropertyChanging();
					_DraftEntityId = value;
					SendPropertyChanged("DraftEntityId");
					((IEntityServices)this).ForceDetectChanges();
				}
			}
		}

		/// <summary>
		/// StringLength(255) is only an annotation; the setter does not enforce it.
		/// </summary>
		[Mapped]
		[StringLength(255)]
		[Column("Name")]
		public string Name
		{
			get
			{
				return _Name;
			}
			set
			{
				if (_Name != value)
				{
					SendPropertyChanging();
					_Name = value;
					SendPropertyChanged("Name");
					((IEntityServices)this).ForceDetectChanges();
				}
			}
		}
		
		[Mapped]
		[Column("Type")]
		public int Type
		{
			get
			{
				return _Type;
			}
			// Only the current value is accepted silently; any other value throws, so the
			// discriminator cannot be changed after construction.
			set
			{
				if (_Type != value)
				{
					throw new HuxleyDataException(ExceptionCodes.DataException_DiscriminatorValueModification, "Invalid Discriminator Value", value);
				}
			}
		}

		[Mapped]
		[Column("ValueLong")]
		public long? ValueLong
		{
			get
			{
				return _ValueLong;
			}
			set
			{
				if (_ValueLong != value)
				{
					SendPropertyChanging();
					_ValueLong = value;
					SendPropertyChanged("ValueLong");
					((IEntityServices)this).ForceDetectChanges();
				}
			}
		}
		
		[Mapped]
		public PDraftEntity DraftEntity
		{
			get
			{
				// Every read asks the lazy loader for "DraftEntity" and then hands the field,
				// possibly still null, to the invoker.
				if (_LazyLoader != null)
				{
					_LazyLoader.Load(this, "DraftEntity");
				}

				if(_LoadInvoker != null)
				{
					_LoadInvoker.Invoke(_DraftEntity);
				}

				return _DraftEntity;
			}
			set
			{
				// This reads the field, not the getter, so assigning a parent triggers no lazy
				// load.
				PDraftEntity prev = _DraftEntity;
				if (prev != value)
				{
					SendPropertyChanging();

					if (prev != null)
					{
            // The field is nulled before the removal, so while Remove runs this object no longer
            // points at prev.
            this._DraftEntity = null;
            prev.DraftEntityProperty.Remove(this);
					}
					
					_DraftEntity = value;
					if (value != null)
					{   
						// The property is added to the new parent's collection before the foreign
						// key is copied from the parent's RealId.
						value.DraftEntityProperty.Add(this);
            _DraftEntityId = ((IEntityServices)value).RealId;
					}
					else
					{
						// DraftEntityId is a non-nullable int, so detaching from a parent stores 0
						// rather than null.
						_DraftEntityId = 0;
					}

					// PropertyChanged is raised only after both collections and the foreign key
					// are updated. No event fires for DraftEntityId.
					SendPropertyChanged("DraftEntity");
					((IEntityServices)this).ForceDetectChanges();
				}
			}
		}

		#endregion
		
		/// <summary>
		/// These are the discriminator values 1 to 6: 6 is set by this class and 1 to 5 by the
		/// derived classes.
		/// </summary>
		[NonSerialized]
		public static System.Collections.Generic.IEnumerable<int> PDraftEntityProperty_TypeIds = new System.Collections.Generic.List<int> { 1, 2, 3, 4, 5, 6}; 

		#region privates

		/// <summary>
		/// Every PropertyChanging event carries this shared empty-name argument.
		/// </summary>
		private static PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs(String.Empty);

		protected virtual void SendPropertyChanging()
		{
			if (PropertyChanging != null)
			{
				PropertyChanging(this, emptyChangingEventArgs);
			}
		}

		protected virtual void SendPropertyChanged(String propertyName)
		{
			if ((PropertyChanged != null))
			{
				PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
			}
		}
		
		/// <summary>
		/// This returns the stored key, which is what RealId reports when this entity is a
		/// reference target.
		/// </summary>
		int VALNEVIK.Huxley.Utilities.Context.IEntityServices.RealId 
		{
			get
			{
				return _RecordID;
			}
		}
		

		#endregion

		#region IEntityServices

		/// <summary>
		/// A service is taken from its factory only while the field is null; existing services are
		/// kept.
		/// </summary>
		void VALNEVIK.Huxley.Utilities.Context.IEntityServices.SetServices(Func<ILazyLoader> lazyLoader, Func<ILoadInvoker> loadInvoker, Func<IForceDetectChanges> forceDetectChanges)
		{	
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
		
		/// <summary>
		/// After clearing, reads skip loading and setters skip change detection.
		/// </summary>
		void VALNEVIK.Huxley.Utilities.Context.IEntityServices.ClearServices()
		{
			_LazyLoader = null;
			_LoadInvoker = null;
			_ForceDetectChanges = null;
		}

		void VALNEVIK.Huxley.Utilities.Context.IEntityServices.ForceDetectChanges()
		{
			if(_ForceDetectChanges != null)
			{ 
				_ForceDetectChanges.ForceDetectChanges();
			}
		}
		
		/// <summary>
		/// This sets the key directly, with no events and no change detection.
		/// </summary>
		void IEntityServices.ResetEntityId()
		{
			_RecordID = 0;
		}
		
		
		
		#endregion
		#pragma warning restore CS1591
	}
	#pragma warning disable CS0169
	#pragma warning disable CS0108
	#pragma warning disable CS0162
	#pragma warning disable CS0219
	#pragma warning disable CS0472
	#pragma warning disable CS0612
	#pragma warning disable CS1572
	#pragma warning disable CS1591
	#pragma warning disable CS9113
}
