/*
 * Floating-point variant of PSaleOrderProperty that adds a ValueFloat double column and uses
 * discriminator 3.
 */
using System;
using System.ComponentModel.DataAnnotations.Schema;
using VALNEVIK.Huxley.Utilities.Context;

namespace VALNEVIK.Huxley.Presentation.Entities.EF
{
    [Serializable]
    public class PSaleOrderPropertyFloat : PSaleOrderProperty
    {
		private Double  _ValueFloat;
		[Column("ValueFloat")]
		[Mapped]
		public Double  ValueFloat
		{
			get {  return _ValueFloat; }
			set 
			{
				  // Uses IEEE comparison: 0.0 and -0.0 count as equal, so no event fires, while
				  // NaN never equals itself, so reassigning NaN raises the events every time.
				  if (_ValueFloat != value)
				  {
				    SendPropertyChanging();
				    _ValueFloat = value;
				    SendPropertyChanged("ValueFloat");
				    ((IEntityServices)this).ForceDetectChanges();
				  }
			}
		}

        #region Constructor

		public PSaleOrderPropertyFloat()
		{
	
            _Type = 3;
		}


		public PSaleOrderPropertyFloat(Microsoft.EntityFrameworkCore.Infrastructure.ILazyLoader lazyLoader, ILoadInvoker loadInvoker) : this()
		{
			_LazyLoader = lazyLoader;
			_LoadInvoker = loadInvoker;
		}
        #endregion

		[NonSerialized]
		public static int PSaleOrderPropertyFloat_TypeId = 3;
    }
}
