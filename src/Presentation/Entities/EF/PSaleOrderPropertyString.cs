/*
 * String variant of PSaleOrderProperty that adds a ValueString column limited by metadata to 255
 * characters and uses discriminator 2.
 */
using System;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using VALNEVIK.Huxley.Utilities.Context;

namespace VALNEVIK.Huxley.Presentation.Entities.EF
{
    [Serializable]
    public class PSaleOrderPropertyString : PSaleOrderProperty
    {
		private String  _ValueString;
		[Column("ValueString")]
		[Mapped]
		[StringLength(255)]
		public String  ValueString
		{
			get {  return _ValueString; }
			set 
			{
				  // String inequality compares contents, so a different instance with the same
				  // text raises no events; the 255 limit is not checked here.
				  if (_ValueString != value)
				  {
				    SendPropertyChanging();
				    _ValueString = value;
				    SendPropertyChanged("ValueString");
				    ((IEntityServices)this).ForceDetectChanges();
				  }
			}
		}

        #region Constructor

		public PSaleOrderPropertyString()
		{
	
            _Type = 2;
		}


		public PSaleOrderPropertyString(Microsoft.EntityFrameworkCore.Infrastructure.ILazyLoader lazyLoader, ILoadInvoker loadInvoker) : this()
		{
			_LazyLoader = lazyLoader;
			_LoadInvoker = loadInvoker;
		}
        #endregion

		[NonSerialized]
		public static int PSaleOrderPropertyString_TypeId = 2;
    }
}
