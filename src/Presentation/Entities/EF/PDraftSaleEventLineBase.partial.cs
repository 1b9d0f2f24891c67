/*
 * Defines the base for all draft sale lines: the parent id and the DraftEntity navigation that
 * ties a line to its draft. The sale's attach and detach callbacks work through this navigation.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using VALNEVIK.Huxley.Utilities.Context;
using Microsoft.EntityFrameworkCore.Infrastructure;

namespace VALNEVIK.Huxley.Presentation.Entities.EF
{
	[Serializable]
	public class PDraftSaleEventLineBase : PDraftEntityLine
	{
		#region primitiveType Properties
		/// <summary>
		///  Maps to column - ParentDraftEntityId
		/// </summary>
		private int? _ParentDraftEntityId;
		[Mapped]
		[Column("ParentDraftEntityId")]
		public int? ParentDraftEntityId
		{
			get
			{
				return _ParentDraftEntityId;
			}
			set
			{
				if (_ParentDraftEntityId != value)
				{
					SendPropertyChanging();
					_ParentDraftEntityId = value;
					SendPropertyChanged("ParentDraftEntityId");
					(this as IEntityServices).ForceDetectChanges();
				}
			}
		}
		
		#endregion

		
		#region reference type Properties
		
		private PDraftEntity _DraftEntity;
		[Mapped]
		public PDraftEntity DraftEntity
		{
			get
			{
				_LazyLoader?.Load(this, "DraftEntity");
				_LoadInvoker?.Invoke((object)_DraftEntity);
				return _DraftEntity;
			}
			set
			{
				if (!ReferenceEquals(_DraftEntity, value))
				{
					SendPropertyChanging();
					_DraftEntity = value;
					SendPropertyChanged("DraftEntity");
					// Assigning the parent fills ParentDraftEntityId from its RealId, so a line
					// attached to a sale whose RealId is 12 gets 12; null clears it.
					_ParentDraftEntityId = (value != null) ? new int?((value as IEntityServices).RealId) : null;
					(this as IEntityServices).ForceDetectChanges();
				}
			}
		}
		
		#endregion
		
		#region Constructors

		public PDraftSaleEventLineBase()
		{

			_DraftEntity = null;
			
			// This is the base value 9, which each subclass constructor overwrites after this one
			// runs.
			_Type = 9;
		             
		}

		public PDraftSaleEventLineBase(ILazyLoader lazyLoader, ILoadInvoker loadInvoker) : this()
		{
			_LazyLoader = lazyLoader;
			_LoadInvoker = loadInvoker;
		}
		#endregion
		
		/// <summary>
		/// Lists this class's 9 and every subclass value shown: 17, 19, 20, 21, 22 and 85.
		/// </summary>
		[NonSerialized]
		public static IEnumerable<int> PDraftSaleEventLineBase_TypeIds = new List<int>() { 9, 17, 19, 20, 21, 22, 85 };
	}
}
