/*
 * Entity Framework base class for lines of a purchase event template, linking each line to its
 * parent PPurchaseEventTemplate. The reference setter keeps both sides in step: it leaves the old
 * template's BusinessEventLineTemplate collection, joins the new one and copies the template's
 * RealId into BusinessEventTemplateId. That collection is a NotifyingHashSet whose attach and
 * detach callbacks set this property back. The field order in the setter therefore stops those
 * callbacks from looping.
 */
using System.ComponentModel.DataAnnotations.Schema;
using VALNEVIK.Huxley.Utilities.Context;
using System;
using System.Collections.Generic;
using Microsoft.EntityFrameworkCore.Infrastructure;

namespace VALNEVIK.Huxley.Presentation.Entities.EF
{
	/// <summary>
    /// base line object
    /// </summary>
    [Serializable]
    public class PPurchaseEventLineTemplateBase : PBusinessEventLineTemplate
    {
		/// <summary>
		/// All class members
		/// </summary>	
		#region public class members		
		#region TypePropertyList

		/// <summary>
		/// The type IDs that map to this entity type.
		/// </summary>
		[NonSerialized]
		public static IEnumerable<int> PPurchaseEventLineTemplateBase_TypeIds = new[] {(int)BusinessEventLineTemplateType.PurchaseOrderLine,(int)BusinessEventLineTemplateType.PurchaseOrderLine_Transaction,(int)BusinessEventLineTemplateType.PurchaseOrderLine_SubTotal,(int)BusinessEventLineTemplateType.PurchaseOrderLine_ProfessionalComment,(int)BusinessEventLineTemplateType.PurchaseOrderLine_GST,(int)BusinessEventLineTemplateType.PurchaseOrderLine_Freight,(int)BusinessEventLineTemplateType.PurchaseOrderLine_Rounding,(int)BusinessEventLineTemplateType.PurchaseOrderLine_Miscellaneous,(int)BusinessEventLineTemplateType.PurchaseOrderLine_Professional};

		#endregion


        #endregion

        #region private class members
        #region field definition
        #endregion

        #region Constructor

		/// <summary>
		/// Initialize the class
		/// </summary>
		public PPurchaseEventLineTemplateBase() : 
				base()
		
		{
		
			_BusinessEventTemplate = null;
		
			// The default template line type; subclass constructors, such as the subtotal
			// template, overwrite it after base().
			_Type = (int)BusinessEventLineTemplateType.PurchaseOrderLine;
		}

		/// <summary>
		/// Initializes a new instance of the <see cref="PPurchaseEventLineTemplateBase" /> class.
		/// </summary>
		/// <param name="lazyLoader"></param>
		/// <param name="loadInvoker"></param>
		public PPurchaseEventLineTemplateBase(ILazyLoader lazyLoader,
						            ILoadInvoker loadInvoker)
										: this()
		{
	        _LazyLoader = lazyLoader;
		    _LoadInvoker = loadInvoker;
		}				
		#endregion

        #endregion

        #region Properties
		/// <summary>
		/// Reference to its parent template
		/// </summary>
		[Mapped]
		[Column("BusinessEventTemplateId")]
		public int? BusinessEventTemplateId
		{
			get 
			{
				return _BusinessEventTemplateId;
			}
			set
			{
				// Changing only the id leaves the BusinessEventTemplate reference unchanged, so
				// the two can differ until one is set again.
				if (!(_BusinessEventTemplateId == value))
				{
					SendPropertyChanging();
					_BusinessEventTemplateId = (Int32?)value;
					SendPropertyChanged("BusinessEventTemplateId");
					(this as IEntityServices).ForceDetectChanges();
				}
			}
		}
		[Mapped]
		public PPurchaseEventTemplate BusinessEventTemplate
		{
			get
			{
				// The lazy loader fills the field if needed, and the load invoker then receives
				// the loaded value.
				if (_LazyLoader != null)
					_LazyLoader.Load(this, "BusinessEventTemplate");
				if (_LoadInvoker != null)
					_LoadInvoker.Invoke(_BusinessEventTemplate);
				return _BusinessEventTemplate;
			}
			set 
			{
				// Reference equality ends the recursion: the template's attach callback assigns
				// this same template, and detach assigns null.
				if (!ReferenceEquals(_BusinessEventTemplate, value))
				{
					SendPropertyChanging();
					if (_BusinessEventTemplate != null)
					{
						PPurchaseEventTemplate previousBusinessEventTemplate = _BusinessEventTemplate;
						// The field is cleared first, so detach_BusinessEventLineTemplate setting
						// null becomes a no-op.
						_BusinessEventTemplate = null;
						previousBusinessEventTemplate.BusinessEventLineTemplate.Remove(this);
					}
					
					// The field is set before Add, so attach_BusinessEventLineTemplate assigning
					// this template returns at once.
					_BusinessEventTemplate = (PPurchaseEventTemplate)value;
					
					if (value != null)
					{
						value.BusinessEventLineTemplate.Add(this);
						// The key is taken from the template's RealId at assignment time.
						_BusinessEventTemplateId = (value as IEntityServices).RealId;
					}
					else
					{
						// A null template clears the key as well.
						_BusinessEventTemplateId = null;
					}

					SendPropertyChanged("BusinessEventTemplate");
					(this as IEntityServices).ForceDetectChanges();
				}
			}
		}
        #endregion
        #region Fields
#pragma warning disable 1591		
        private Int32? _BusinessEventTemplateId;
        private PPurchaseEventTemplate _BusinessEventTemplate;
#pragma warning restore 1591
        #endregion

    }
}
