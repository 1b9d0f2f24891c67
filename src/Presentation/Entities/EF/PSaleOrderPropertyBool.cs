/*
 * Boolean variant of PSaleOrderProperty that adds a ValueBool column with the usual
 * change-notifying setter and uses discriminator 4.
 */
using System;
using System.ComponentModel.DataAnnotations.Schema;
using VALNEVIK.Huxley.Utilities.Context;

namespace VALNEVIK.Huxley.Presentation.Entities.EF
{
    [Serializable]
    public class PSaleOrderPropertyBool : PSaleOrderProperty
    {
		private Boolean  _ValueBool;
		[Column("ValueBool")]
		[Mapped]
		public Boolean  ValueBool
		{
			get {  return _ValueBool; }
			set 
			{
				  if (_ValueBool != value)
				  {
				    SendPropertyChanging();
				    _ValueBool = value;
				    SendPropertyChanged("ValueBool");
				    ((IEntityServices)this).ForceDetectChanges();
				  }
			}
		}

        #region Constructor

		public PSaleOrderPropertyBool()
		{
	
            // Runs after the base constructor has set 6, replacing it with 4; it writes the field
            // because the Type setter would throw.
            _Type = 4;
		}


		public PSaleOrderPropertyBool(Microsoft.EntityFrameworkCore.Infrastructure.ILazyLoader lazyLoader, ILoadInvoker loadInvoker) : this()
		{
			_LazyLoader = lazyLoader;
			_LoadInvoker = loadInvoker;
		}
        #endregion

		[NonSerialized]
		public static int PSaleOrderPropertyBool_TypeId = 4;
    }
}
