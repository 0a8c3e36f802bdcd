using System;
using System.Collections.Generic;
using Android.Runtime;

namespace Com.Prilafen.Categories {

	// Metadata.xml XPath class reference: path="/api/package[@name='com.prilafen.categories']/class[@name='Helper']"
	[global::Android.Runtime.Register ("com/prilafen/categories/Helper", DoNotGenerateAcw=true)]
	public partial class Helper : global::Java.Lang.Object {

		internal static IntPtr java_class_handle;
		internal static IntPtr class_ref {
			get {
				return JNIEnv.FindClass ("com/prilafen/categories/Helper", ref java_class_handle);
			}
		}

		protected override IntPtr ThresholdClass {
			get { return class_ref; }
		}

		protected override global::System.Type ThresholdType {
			get { return typeof (Helper); }
		}

		protected Helper (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

		static IntPtr id_createCategory_Lcom_prilafen_categories_ItemData_Ljava_util_List_;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.prilafen.categories']/class[@name='Helper']/method[@name='createCategory' and count(parameter)=2 and parameter[1][@type='com.prilafen.categories.ItemData'] and parameter[2][@type='java.util.List&lt;com.prilafen.categories.IItem&gt;']]"
		[Register ("createCategory", "(Lcom/prilafen/categories/ItemData;Ljava/util/List;)Lcom/prilafen/categories/IItem;", "")]
		public static unsafe global::Com.Prilafen.Categories.IItem CreateCategory (global::Com.Prilafen.Categories.ItemData p0, global::System.Collections.Generic.IList<global::Com.Prilafen.Categories.IItem> p1)
		{
			if (id_createCategory_Lcom_prilafen_categories_ItemData_Ljava_util_List_ == IntPtr.Zero)
				id_createCategory_Lcom_prilafen_categories_ItemData_Ljava_util_List_ = JNIEnv.GetStaticMethodID (class_ref, "createCategory", "(Lcom/prilafen/categories/ItemData;Ljava/util/List;)Lcom/prilafen/categories/IItem;");
			IntPtr native_p1 = global::Android.Runtime.JavaList<global::Com.Prilafen.Categories.IItem>.ToLocalJniHandle (p1);
			try {
				JValue* __args = stackalloc JValue [2];
				__args [0] = new JValue (p0);
				__args [1] = new JValue (native_p1);
				return global::Java.Lang.Object.GetObject<global::Com.Prilafen.Categories.IItem> (JNIEnv.CallStaticObjectMethod  (class_ref, id_createCategory_Lcom_prilafen_categories_ItemData_Ljava_util_List_, __args), JniHandleOwnership.TransferLocalRef);
			} finally {
				JNIEnv.DeleteLocalRef (native_p1);
			}
		}

		static IntPtr id_createItem_Lcom_prilafen_categories_ItemData_;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.prilafen.categories']/class[@name='Helper']/method[@name='createItem' and count(parameter)=1 and parameter[1][@type='com.prilafen.categories.ItemData']]"
		[Register ("createItem", "(Lcom/prilafen/categories/ItemData;)Lcom/prilafen/categories/IItem;", "")]
		public static unsafe global::Com.Prilafen.Categories.IItem CreateItem (global::Com.Prilafen.Categories.ItemData p0)
		{
			if (id_createItem_Lcom_prilafen_categories_ItemData_ == IntPtr.Zero)
				id_createItem_Lcom_prilafen_categories_ItemData_ = JNIEnv.GetStaticMethodID (class_ref, "createItem", "(Lcom/prilafen/categories/ItemData;)Lcom/prilafen/categories/IItem;");
			JValue* __args = stackalloc JValue [1];
			__args [0] = new JValue (p0);
			return global::Java.Lang.Object.GetObject<global::Com.Prilafen.Categories.IItem> (JNIEnv.CallStaticObjectMethod  (class_ref, id_createItem_Lcom_prilafen_categories_ItemData_, __args), JniHandleOwnership.TransferLocalRef);
		}

		// Metadata.xml XPath class reference: path="/api/package[@name='com.prilafen.categories']/class[@name='Helper.Adapter']"
		[global::Android.Runtime.Register ("com/prilafen/categories/Helper$Adapter", DoNotGenerateAcw=true)]
		public partial class Adapter : global::Java.Lang.Object {

			internal static new IntPtr java_class_handle;
			internal static new IntPtr class_ref {
				get {
					return JNIEnv.FindClass ("com/prilafen/categories/Helper$Adapter", ref java_class_handle);
				}
			}

			protected override IntPtr ThresholdClass {
				get { return class_ref; }
			}

			protected override global::System.Type ThresholdType {
				get { return typeof (Adapter); }
			}

			protected Adapter (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

			static IntPtr id_ctor_Ljava_util_List_Lcom_prilafen_categories_CategoriesAdapterData_;
			// Metadata.xml XPath constructor reference: path="/api/package[@name='com.prilafen.categories']/class[@name='Helper.Adapter']/constructor[@name='Helper.Adapter' and count(parameter)=2 and parameter[1][@type='java.util.List&lt;com.prilafen.categories.IItem&gt;'] and parameter[2][@type='com.prilafen.categories.CategoriesAdapterData']]"
			[Register (".ctor", "(Ljava/util/List;Lcom/prilafen/categories/CategoriesAdapterData;)V", "")]
			public unsafe Adapter (global::System.Collections.Generic.IList<global::Com.Prilafen.Categories.IItem> p0, global::Com.Prilafen.Categories.CategoriesAdapterData p1) : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
			{
				if (((global::Java.Lang.Object) this).Handle != IntPtr.Zero)
					return;

				IntPtr native_p0 = global::Android.Runtime.JavaList<global::Com.Prilafen.Categories.IItem>.ToLocalJniHandle (p0);
				try {
					JValue* __args = stackalloc JValue [2];
					__args [0] = new JValue (native_p0);
					__args [1] = new JValue (p1);
					if (((object) this).GetType () != typeof (Adapter)) {
						SetHandle (
								global::Android.Runtime.JNIEnv.StartCreateInstance (((object) this).GetType (), "(Ljava/util/List;Lcom/prilafen/categories/CategoriesAdapterData;)V", __args),
								JniHandleOwnership.TransferLocalRef);
						global::Android.Runtime.JNIEnv.FinishCreateInstance (((global::Java.Lang.Object) this).Handle, "(Ljava/util/List;Lcom/prilafen/categories/CategoriesAdapterData;)V", __args);
						return;
					}

					if (id_ctor_Ljava_util_List_Lcom_prilafen_categories_CategoriesAdapterData_ == IntPtr.Zero)
						id_ctor_Ljava_util_List_Lcom_prilafen_categories_CategoriesAdapterData_ = JNIEnv.GetMethodID (class_ref, "<init>", "(Ljava/util/List;Lcom/prilafen/categories/CategoriesAdapterData;)V");
					SetHandle (
							global::Android.Runtime.JNIEnv.StartCreateInstance (class_ref, id_ctor_Ljava_util_List_Lcom_prilafen_categories_CategoriesAdapterData_, __args),
							JniHandleOwnership.TransferLocalRef);
					JNIEnv.FinishCreateInstance (((global::Java.Lang.Object) this).Handle, class_ref, id_ctor_Ljava_util_List_Lcom_prilafen_categories_CategoriesAdapterData_, __args);
				} finally {
					JNIEnv.DeleteLocalRef (native_p0);
				}
			}

			static IntPtr id_set_Landroid_support_v7_widget_RecyclerView_;
			// Metadata.xml XPath method reference: path="/api/package[@name='com.prilafen.categories']/class[@name='Helper.Adapter']/method[@name='set' and count(parameter)=1 and parameter[1][@type='android.support.v7.widget.RecyclerView']]"
			[Register ("set", "(Landroid/support/v7/widget/RecyclerView;)V", "")]
			public unsafe void Set (global::Android.Support.V7.Widget.RecyclerView p0)
			{
				if (id_set_Landroid_support_v7_widget_RecyclerView_ == IntPtr.Zero)
					id_set_Landroid_support_v7_widget_RecyclerView_ = JNIEnv.GetMethodID (class_ref, "set", "(Landroid/support/v7/widget/RecyclerView;)V");
				JValue* __args = stackalloc JValue [1];
				__args [0] = new JValue (p0);
				JNIEnv.CallVoidMethod  (((global::Java.Lang.Object) this).Handle, id_set_Landroid_support_v7_widget_RecyclerView_, __args);
			}
		}
	}
}
