/*
 * Exposes a Java interface whose one member returns an ItemData; the registered invoker type wraps
 * Java objects that implement it.
 */
using Android.Runtime;

namespace Com.Prilafen.Categories
{
	[Register ("com/prilafen/categories/IItem", "", "Com.Prilafen.Categories.IItemInvoker")]
	public interface IItem : IJavaObject {
		global::Com.Prilafen.Categories.ItemData Data {
			[Register ("getData", "()Lcom/prilafen/categories/ItemData;", "GetGetDataHandler:Com.Prilafen.Categories.IItemInvoker, Categories")] get;
		}
	}
}
