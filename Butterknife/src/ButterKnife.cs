/*
 * Exposes the static Java butterknife.ButterKnife API to C# by forwarding each managed call over
 * JNI. Every static wrapper follows one pattern: look up and cache a JNI method ID on first use,
 * turn managed arguments into Java references, make the call, then release any local references it
 * made. The Apply overloads send views (a list, one view or an array) with a Property, Action or
 * Setter to Java. The Bind and FindById overloads wrap the returned Java reference as a managed
 * object. The nested IActionInvoker and ISetterInvoker classes go the other way: they wrap Java
 * objects that implement the Action and Setter interfaces, and they route Java calls into managed
 * implementations.
 */
using System;
using System.Collections.Generic;
using Android.Runtime;
using Android.Views;
using Android.Util;
using Android.Content.Res;

namespace Butterknife
{
	// Metadata.xml XPath class reference: path="/api/package[@name='butterknife']/class[@name='ButterKnife']"
	[global::Android.Runtime.Register ("butterknife/ButterKnife", DoNotGenerateAcw=true)]
	public sealed class ButterKnife : Java.Lang.Object {
		/// <summary>
		/// Holds the cached JNI class handle. It stays zero until class_ref is first read, and
		/// FindClass then fills it through the ref parameter.
		/// </summary>
		internal static IntPtr java_class_handle;
		/// <summary>
		/// Every static wrapper below uses this as the class for both method-ID lookup and the
		/// call. Because of the ref cache, only the first access searches for the class, and later
		/// accesses return the stored handle.
		/// </summary>
		internal static IntPtr class_ref {
			get {
				return JNIEnv.FindClass ("butterknife/ButterKnife", ref java_class_handle);
			}
		}

		/// <summary>
		/// Gives the runtime base class the Java class this wrapper stands for, so it can tell this
		/// exact type apart from managed subclasses.
		/// </summary>
		protected override IntPtr ThresholdClass {
			get { return class_ref; }
		}

		/// <summary>
		/// The managed counterpart of ThresholdClass. The base class compares it with the runtime
		/// type of the instance.
		/// </summary>
		protected override Type ThresholdType {
			get { return typeof (ButterKnife); }
		}

		/// <summary>
		/// Wraps an existing Java reference instead of creating a Java object. transfer tells the
		/// base class whether it takes over the handle or must make its own reference.
		/// </summary>
		internal ButterKnife (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

		/// <summary>
		/// Each Apply overload has its own static method-ID field, because all of them share the
		/// Java name "apply" and differ only in JNI signature. Zero means not looked up yet.
		/// </summary>
		static IntPtr id_apply_Ljava_util_List_Landroid_util_Property_Ljava_lang_Object_;
		// Metadata.xml XPath method reference: path="/api/package[@name='butterknife']/class[@name='ButterKnife']/method[@name='apply' and count(parameter)=3 and parameter[1][@type='java.util.List&lt;? extends T&gt;'] and parameter[2][@type='android.util.Property&lt;? super T, V&gt;'] and parameter[3][@type='V']]"
		[Register ("apply", "(Ljava/util/List;Landroid/util/Property;Ljava/lang/Object;)V", "")]
		[Java.Interop.JavaTypeParameters (new string [] {"T extends android.view.View", "V"})]
		public static unsafe void Apply (global::System.Collections.IList list, global::Android.Util.Property setter, global::Java.Lang.Object value)
		{
			// Lazy lookup. The descriptor string must match the Java method's parameter types
			// exactly, because it is the only thing that picks this overload out of the twelve
			// apply methods. After the first call the cached ID is reused.
			if (id_apply_Ljava_util_List_Landroid_util_Property_Ljava_lang_Object_ == IntPtr.Zero)
				id_apply_Ljava_util_List_Landroid_util_Property_Ljava_lang_Object_ = JNIEnv.GetStaticMethodID (class_ref, "apply", "(Ljava/util/List;Landroid/util/Property;Ljava/lang/Object;)V");
			// Builds a Java list reference from the managed IList. The local reference created
			// here is released in the finally block.
			IntPtr native_list = global::Android.Runtime.JavaList.ToLocalJniHandle (list);
			// The value becomes a local JNI reference, which the finally block also deletes.
			IntPtr native_value = global::Android.Runtime.JNIEnv.ToLocalJniHandle (value);
			try {
				// The argument slots are filled in the order of the descriptor (list, property,
				// value). Swapping them would pass the wrong types to Java.
				JValue* __args = stackalloc JValue [3];
				__args [0] = new JValue (native_list);
				// The Property is passed as its existing Java peer, so no local reference is made
				// for it and the finally block does not delete one.
				__args [1] = new JValue (setter);
				__args [2] = new JValue (native_value);
				// Returns nothing, so the only visible effects are what the Java method does to
				// the views.
				JNIEnv.CallStaticVoidMethod  (class_ref, id_apply_Ljava_util_List_Landroid_util_Property_Ljava_lang_Object_, __args);
			} finally {
				// Runs even when the Java call throws. Without it, each call would leave local
				// references behind in the current JNI frame.
				JNIEnv.DeleteLocalRef (native_list);
				JNIEnv.DeleteLocalRef (native_value);
			}
		}

		/// <summary>
		/// Method-ID cache for the list-plus-single-Action overload.
		/// </summary>
		static IntPtr id_apply_Ljava_util_List_Lbutterknife_ButterKnife_Action_;
		// Metadata.xml XPath method reference: path="/api/package[@name='butterknife']/class[@name='ButterKnife']/method[@name='apply' and count(parameter)=2 and parameter[1][@type='java.util.List&lt;? extends T&gt;'] and parameter[2][@type='butterknife.ButterKnife.Action&lt;? super T&gt;']]"
		[Register ("apply", "(Ljava/util/List;Lbutterknife/ButterKnife$Action;)V", "")]
		[Java.Interop.JavaTypeParameters (new string [] {"T extends android.view.View"})]
		public static unsafe void Apply (global::System.Collections.IList list, global::Butterknife.ButterKnife.IAction action)
		{
			if (id_apply_Ljava_util_List_Lbutterknife_ButterKnife_Action_ == IntPtr.Zero)
				id_apply_Ljava_util_List_Lbutterknife_ButterKnife_Action_ = JNIEnv.GetStaticMethodID (class_ref, "apply", "(Ljava/util/List;Lbutterknife/ButterKnife$Action;)V");
			// Only the list needs a temporary reference here, because the action is passed as its
			// own peer.
			IntPtr native_list = global::Android.Runtime.JavaList.ToLocalJniHandle (list);
			try {
				JValue* __args = stackalloc JValue [2];
				__args [0] = new JValue (native_list);
				// The Action's Java peer is handed over directly. A managed IAction implementation
				// reaches Java this way and is called back through the interface's connector.
				__args [1] = new JValue (action);
				JNIEnv.CallStaticVoidMethod  (class_ref, id_apply_Ljava_util_List_Lbutterknife_ButterKnife_Action_, __args);
			} finally {
				// Only native_list was created in this method, so it is the only reference to
				// release.
				JNIEnv.DeleteLocalRef (native_list);
			}
		}

		/// <summary>
		/// Method-ID cache for the list-plus-Action-array overload, whose descriptor ends in an
		/// Action array.
		/// </summary>
		static IntPtr id_apply_Ljava_util_List_arrayLbutterknife_ButterKnife_Action_;
		// Metadata.xml XPath method reference: path="/api/package[@name='butterknife']/class[@name='ButterKnife']/method[@name='apply' and count(parameter)=2 and parameter[1][@type='java.util.List&lt;? extends T&gt;'] and parameter[2][@type='butterknife.ButterKnife.Action&lt;? super T&gt;...']]"
		[Register ("apply", "(Ljava/util/List;[Lbutterknife/ButterKnife$Action;)V", "")]
		[Java.Interop.JavaTypeParameters (new string [] {"T extends android.view.View"})]
		public static unsafe void Apply (global::System.Collections.IList list, params global::Butterknife.ButterKnife.IAction[] actions)
		{
			if (id_apply_Ljava_util_List_arrayLbutterknife_ButterKnife_Action_ == IntPtr.Zero)
				id_apply_Ljava_util_List_arrayLbutterknife_ButterKnife_Action_ = JNIEnv.GetStaticMethodID (class_ref, "apply", "(Ljava/util/List;[Lbutterknife/ButterKnife$Action;)V");
			IntPtr native_list = global::Android.Runtime.JavaList.ToLocalJniHandle (list);
			// Builds a Java array holding the Java peers of the actions, in the same order as the
			// managed array.
			IntPtr native_actions = JNIEnv.NewArray (actions);
			try {
				JValue* __args = stackalloc JValue [2];
				__args [0] = new JValue (native_list);
				__args [1] = new JValue (native_actions);
				JNIEnv.CallStaticVoidMethod  (class_ref, id_apply_Ljava_util_List_arrayLbutterknife_ButterKnife_Action_, __args);
			} finally {
				JNIEnv.DeleteLocalRef (native_list);
				// A null actions array skips both the copy-back and the delete, so the managed
				// array is read only when it exists.
				if (actions != null) {
					// After the call, copies the Java array's elements back into the managed
					// array, so any element the Java side replaced is seen by the caller.
					JNIEnv.CopyArray (native_actions, actions);
					JNIEnv.DeleteLocalRef (native_actions);
				}
			}
		}

		/// <summary>
		/// Method-ID cache for the list-plus-Setter overload. It differs from the Property overload
		/// only in the interface type in its descriptor.
		/// </summary>
		static IntPtr id_apply_Ljava_util_List_Lbutterknife_ButterKnife_Setter_Ljava_lang_Object_;
		// Metadata.xml XPath method reference: path="/api/package[@name='butterknife']/class[@name='ButterKnife']/method[@name='apply' and count(parameter)=3 and parameter[1][@type='java.util.List&lt;? extends T&gt;'] and parameter[2][@type='butterknife.ButterKnife.Setter&lt;? super T, V&gt;'] and parameter[3][@type='V']]"
		[Register ("apply", "(Ljava/util/List;Lbutterknife/ButterKnife$Setter;Ljava/lang/Object;)V", "")]
		[Java.Interop.JavaTypeParameters (new string [] {"T extends android.view.View", "V"})]
		public static unsafe void Apply (global::System.Collections.IList list, global::Butterknife.ButterKnife.ISetter setter, global::Java.Lang.Object value)
		{
			if (id_apply_Ljava_util_List_Lbutterknife_ButterKnife_Setter_Ljava_lang_Object_ == IntPtr.Zero)
				id_apply_Ljava_util_List_Lbutterknife_ButterKnife_Setter_Ljava_lang_Object_ = JNIEnv.GetStaticMethodID (class_ref, "apply", "(Ljava/util/List;Lbutterknife/ButterKnife$Setter;Ljava/lang/Object;)V");
			// The same two temporary references as the Property overload: the list and the value,
			// both released in finally.
			IntPtr native_list = global::Android.Runtime.JavaList.ToLocalJniHandle (list);
			IntPtr native_value = global::Android.Runtime.JNIEnv.ToLocalJniHandle (value);
			try {
				JValue* __args = stackalloc JValue [3];
				__args [0] = new JValue (native_list);
				// The Setter goes across as its peer. Java then calls its set method back, which
				// reaches ISetterInvoker's callback when the setter is implemented in C#.
				__args [1] = new JValue (setter);
				__args [2] = new JValue (native_value);
				JNIEnv.CallStaticVoidMethod  (class_ref, id_apply_Ljava_util_List_Lbutterknife_ButterKnife_Setter_Ljava_lang_Object_, __args);
			} finally {
				JNIEnv.DeleteLocalRef (native_list);
				JNIEnv.DeleteLocalRef (native_value);
			}
		}

		/// <summary>
		/// Method-ID cache for the single-view overloads, whose descriptors start with
		/// android/view/View instead of java/util/List.
		/// </summary>
		static IntPtr id_apply_Landroid_view_View_Landroid_util_Property_Ljava_lang_Object_;
		// Metadata.xml XPath method reference: path="/api/package[@name='butterknife']/class[@name='ButterKnife']/method[@name='apply' and count(parameter)=3 and parameter[1][@type='T'] and parameter[2][@type='android.util.Property&lt;? super T, V&gt;'] and parameter[3][@type='V']]"
		[Register ("apply", "(Landroid/view/View;Landroid/util/Property;Ljava/lang/Object;)V", "")]
		[Java.Interop.JavaTypeParameters (new string [] {"T extends android.view.View", "V"})]
		public static unsafe void Apply (global::Java.Lang.Object view, global::Android.Util.Property setter, global::Java.Lang.Object value)
		{
			if (id_apply_Landroid_view_View_Landroid_util_Property_Ljava_lang_Object_ == IntPtr.Zero)
				id_apply_Landroid_view_View_Landroid_util_Property_Ljava_lang_Object_ = JNIEnv.GetStaticMethodID (class_ref, "apply", "(Landroid/view/View;Landroid/util/Property;Ljava/lang/Object;)V");
			// The view parameter is typed as Java.Lang.Object, but the JNI descriptor declares an
			// android.view.View, so the reference made here is passed as that type.
			IntPtr native_view = JNIEnv.ToLocalJniHandle (view);
			IntPtr native_value = global::Android.Runtime.JNIEnv.ToLocalJniHandle (value);
			try {
				JValue* __args = stackalloc JValue [3];
				__args [0] = new JValue (native_view);
				__args [1] = new JValue (setter);
				__args [2] = new JValue (native_value);
				JNIEnv.CallStaticVoidMethod  (class_ref, id_apply_Landroid_view_View_Landroid_util_Property_Ljava_lang_Object_, __args);
			} finally {
				// Both the view and value references are deleted here. The setter is left alone
				// because this method did not create a reference for it.
				JNIEnv.DeleteLocalRef (native_view);
				JNIEnv.DeleteLocalRef (native_value);
			}
		}

		/// <summary>
		/// Method-ID cache for the single-view, single-Action overload.
		/// </summary>
		static IntPtr id_apply_Landroid_view_View_Lbutterknife_ButterKnife_Action_;
		// Metadata.xml XPath method reference: path="/api/package[@name='butterknife']/class[@name='ButterKnife']/method[@name='apply' and count(parameter)=2 and parameter[1][@type='T'] and parameter[2][@type='butterknife.ButterKnife.Action&lt;? super T&gt;']]"
		[Register ("apply", "(Landroid/view/View;Lbutterknife/ButterKnife$Action;)V", "")]
		[Java.Interop.JavaTypeParameters (new string [] {"T extends android.view.View"})]
		public static unsafe void Apply (global::Java.Lang.Object view, global::Butterknife.ButterKnife.IAction action)
		{
			if (id_apply_Landroid_view_View_Lbutterknife_ButterKnife_Action_ == IntPtr.Zero)
				id_apply_Landroid_view_View_Lbutterknife_ButterKnife_Action_ = JNIEnv.GetStaticMethodID (class_ref, "apply", "(Landroid/view/View;Lbutterknife/ButterKnife$Action;)V");
			// The only temporary reference is the view. The action is passed directly.
			IntPtr native_view = JNIEnv.ToLocalJniHandle (view);
			try {
				JValue* __args = stackalloc JValue [2];
				__args [0] = new JValue (native_view);
				__args [1] = new JValue (action);
				JNIEnv.CallStaticVoidMethod  (class_ref, id_apply_Landroid_view_View_Lbutterknife_ButterKnife_Action_, __args);
			} finally {
				// Released even if the Java apply throws.
				JNIEnv.DeleteLocalRef (native_view);
			}
		}

		/// <summary>
		/// Method-ID cache for the single-view, Action-array overload.
		/// </summary>
		static IntPtr id_apply_Landroid_view_View_arrayLbutterknife_ButterKnife_Action_;
		// Metadata.xml XPath method reference: path="/api/package[@name='butterknife']/class[@name='ButterKnife']/method[@name='apply' and count(parameter)=2 and parameter[1][@type='T'] and parameter[2][@type='butterknife.ButterKnife.Action&lt;? super T&gt;...']]"
		[Register ("apply", "(Landroid/view/View;[Lbutterknife/ButterKnife$Action;)V", "")]
		[Java.Interop.JavaTypeParameters (new string [] {"T extends android.view.View"})]
		public static unsafe void Apply (global::Java.Lang.Object view, params global::Butterknife.ButterKnife.IAction[] actions)
		{
			if (id_apply_Landroid_view_View_arrayLbutterknife_ButterKnife_Action_ == IntPtr.Zero)
				id_apply_Landroid_view_View_arrayLbutterknife_ButterKnife_Action_ = JNIEnv.GetStaticMethodID (class_ref, "apply", "(Landroid/view/View;[Lbutterknife/ButterKnife$Action;)V");
			IntPtr native_view = JNIEnv.ToLocalJniHandle (view);
			// The params array is copied into a new Java array. For a call such as Apply(view, a,
			// b), this holds two Action peers.
			IntPtr native_actions = JNIEnv.NewArray (actions);
			try {
				JValue* __args = stackalloc JValue [2];
				__args [0] = new JValue (native_view);
				__args [1] = new JValue (native_actions);
				JNIEnv.CallStaticVoidMethod  (class_ref, id_apply_Landroid_view_View_arrayLbutterknife_ButterKnife_Action_, __args);
			} finally {
				JNIEnv.DeleteLocalRef (native_view);
				// Same guard as the list variant: with no managed array there is nothing to copy
				// back or delete.
				if (actions != null) {
					JNIEnv.CopyArray (native_actions, actions);
					JNIEnv.DeleteLocalRef (native_actions);
				}
			}
		}

		/// <summary>
		/// Method-ID cache for the single-view, Setter overload.
		/// </summary>
		static IntPtr id_apply_Landroid_view_View_Lbutterknife_ButterKnife_Setter_Ljava_lang_Object_;
		// Metadata.xml XPath method reference: path="/api/package[@name='butterknife']/class[@name='ButterKnife']/method[@name='apply' and count(parameter)=3 and parameter[1][@type='T'] and parameter[2][@type='butterknife.ButterKnife.Setter&lt;? super T, V&gt;'] and parameter[3][@type='V']]"
		[Register ("apply", "(Landroid/view/View;Lbutterknife/ButterKnife$Setter;Ljava/lang/Object;)V", "")]
		[Java.Interop.JavaTypeParameters (new string [] {"T extends android.view.View", "V"})]
		public static unsafe void Apply (global::Java.Lang.Object view, global::Butterknife.ButterKnife.ISetter setter, global::Java.Lang.Object value)
		{
			if (id_apply_Landroid_view_View_Lbutterknife_ButterKnife_Setter_Ljava_lang_Object_ == IntPtr.Zero)
				id_apply_Landroid_view_View_Lbutterknife_ButterKnife_Setter_Ljava_lang_Object_ = JNIEnv.GetStaticMethodID (class_ref, "apply", "(Landroid/view/View;Lbutterknife/ButterKnife$Setter;Ljava/lang/Object;)V");
			// Two temporary references, view and value. The setter itself needs none.
			IntPtr native_view = JNIEnv.ToLocalJniHandle (view);
			IntPtr native_value = global::Android.Runtime.JNIEnv.ToLocalJniHandle (value);
			try {
				JValue* __args = stackalloc JValue [3];
				__args [0] = new JValue (native_view);
				__args [1] = new JValue (setter);
				__args [2] = new JValue (native_value);
				JNIEnv.CallStaticVoidMethod  (class_ref, id_apply_Landroid_view_View_Lbutterknife_ButterKnife_Setter_Ljava_lang_Object_, __args);
			} finally {
				JNIEnv.DeleteLocalRef (native_view);
				JNIEnv.DeleteLocalRef (native_value);
			}
		}

		/// <summary>
		/// Method-ID cache for the array-of-views overloads, whose descriptors start with a View
		/// array.
		/// </summary>
		static IntPtr id_apply_arrayLandroid_view_View_Landroid_util_Property_Ljava_lang_Object_;
		// Metadata.xml XPath method reference: path="/api/package[@name='butterknife']/class[@name='ButterKnife']/method[@name='apply' and count(parameter)=3 and parameter[1][@type='T...'] and parameter[2][@type='android.util.Property&lt;? super T, V&gt;'] and parameter[3][@type='V']]"
		[Register ("apply", "([Landroid/view/View;Landroid/util/Property;Ljava/lang/Object;)V", "")]
		[Java.Interop.JavaTypeParameters (new string [] {"T extends android.view.View", "V"})]
		public static unsafe void Apply (global::Java.Lang.Object[] array, global::Android.Util.Property setter, global::Java.Lang.Object value)
		{
			if (id_apply_arrayLandroid_view_View_Landroid_util_Property_Ljava_lang_Object_ == IntPtr.Zero)
				id_apply_arrayLandroid_view_View_Landroid_util_Property_Ljava_lang_Object_ = JNIEnv.GetStaticMethodID (class_ref, "apply", "([Landroid/view/View;Landroid/util/Property;Ljava/lang/Object;)V");
			// The managed Java.Lang.Object array becomes a Java array. The descriptor declares it
			// as a View array.
			IntPtr native_array = JNIEnv.NewArray (array);
			IntPtr native_value = global::Android.Runtime.JNIEnv.ToLocalJniHandle (value);
			try {
				JValue* __args = stackalloc JValue [3];
				__args [0] = new JValue (native_array);
				__args [1] = new JValue (setter);
				__args [2] = new JValue (native_value);
				JNIEnv.CallStaticVoidMethod  (class_ref, id_apply_arrayLandroid_view_View_Landroid_util_Property_Ljava_lang_Object_, __args);
			} finally {
				// The views array is copied back and released only when it is non-null.
				if (array != null) {
					JNIEnv.CopyArray (native_array, array);
					JNIEnv.DeleteLocalRef (native_array);
				}
				// The value reference is released outside the null guard, because it was created
				// whether or not the array exists.
				JNIEnv.DeleteLocalRef (native_value);
			}
		}

		/// <summary>
		/// Method-ID cache for the array-of-views, single-Action overload.
		/// </summary>
		static IntPtr id_apply_arrayLandroid_view_View_Lbutterknife_ButterKnife_Action_;
		// Metadata.xml XPath method reference: path="/api/package[@name='butterknife']/class[@name='ButterKnife']/method[@name='apply' and count(parameter)=2 and parameter[1][@type='T...'] and parameter[2][@type='butterknife.ButterKnife.Action&lt;? super T&gt;']]"
		[Register ("apply", "([Landroid/view/View;Lbutterknife/ButterKnife$Action;)V", "")]
		[Java.Interop.JavaTypeParameters (new string [] {"T extends android.view.View"})]
		public static unsafe void Apply (global::Java.Lang.Object[] array, global::Butterknife.ButterKnife.IAction action)
		{
			if (id_apply_arrayLandroid_view_View_Lbutterknife_ButterKnife_Action_ == IntPtr.Zero)
				id_apply_arrayLandroid_view_View_Lbutterknife_ButterKnife_Action_ = JNIEnv.GetStaticMethodID (class_ref, "apply", "([Landroid/view/View;Lbutterknife/ButterKnife$Action;)V");
			// Only the views array needs converting. The action passes as its peer.
			IntPtr native_array = JNIEnv.NewArray (array);
			try {
				JValue* __args = stackalloc JValue [2];
				__args [0] = new JValue (native_array);
				__args [1] = new JValue (action);
				JNIEnv.CallStaticVoidMethod  (class_ref, id_apply_arrayLandroid_view_View_Lbutterknife_ButterKnife_Action_, __args);
			} finally {
				// Copies the Java array back into the caller's array, then frees it.
				if (array != null) {
					JNIEnv.CopyArray (native_array, array);
					JNIEnv.DeleteLocalRef (native_array);
				}
			}
		}

		/// <summary>
		/// Method-ID cache for the overload where both views and actions are arrays.
		/// </summary>
		static IntPtr id_apply_arrayLandroid_view_View_arrayLbutterknife_ButterKnife_Action_;
		// Metadata.xml XPath method reference: path="/api/package[@name='butterknife']/class[@name='ButterKnife']/method[@name='apply' and count(parameter)=2 and parameter[1][@type='T...'] and parameter[2][@type='butterknife.ButterKnife.Action&lt;? super T&gt;...']]"
		[Register ("apply", "([Landroid/view/View;[Lbutterknife/ButterKnife$Action;)V", "")]
		[Java.Interop.JavaTypeParameters (new string [] {"T extends android.view.View"})]
		public static unsafe void Apply (global::Java.Lang.Object[] array, params global::Butterknife.ButterKnife.IAction[] actions)
		{
			if (id_apply_arrayLandroid_view_View_arrayLbutterknife_ButterKnife_Action_ == IntPtr.Zero)
				id_apply_arrayLandroid_view_View_arrayLbutterknife_ButterKnife_Action_ = JNIEnv.GetStaticMethodID (class_ref, "apply", "([Landroid/view/View;[Lbutterknife/ButterKnife$Action;)V");
			// Two Java arrays are built here. Each is released under its own null guard in
			// finally, so a null views array does not block cleanup of the actions array, and the
			// reverse.
			IntPtr native_array = JNIEnv.NewArray (array);
			IntPtr native_actions = JNIEnv.NewArray (actions);
			try {
				JValue* __args = stackalloc JValue [2];
				__args [0] = new JValue (native_array);
				__args [1] = new JValue (native_actions);
				JNIEnv.CallStaticVoidMethod  (class_ref, id_apply_arrayLandroid_view_View_arrayLbutterknife_ButterKnife_Action_, __args);
			} finally {
				// Handles the views array first. The order of the two blocks does not matter,
				// because each touches only its own array.
				if (array != null) {
					JNIEnv.CopyArray (native_array, array);
					JNIEnv.DeleteLocalRef (native_array);
				}
				if (actions != null) {
					JNIEnv.CopyArray (native_actions, actions);
					JNIEnv.DeleteLocalRef (native_actions);
				}
			}
		}

		/// <summary>
		/// Method-ID cache for the array-of-views, Setter overload.
		/// </summary>
		static IntPtr id_apply_arrayLandroid_view_View_Lbutterknife_ButterKnife_Setter_Ljava_lang_Object_;
		// Metadata.xml XPath method reference: path="/api/package[@name='butterknife']/class[@name='ButterKnife']/method[@name='apply' and count(parameter)=3 and parameter[1][@type='T...'] and parameter[2][@type='butterknife.ButterKnife.Setter&lt;? super T, V&gt;'] and parameter[3][@type='V']]"
		[Register ("apply", "([Landroid/view/View;Lbutterknife/ButterKnife$Setter;Ljava/lang/Object;)V", "")]
		[Java.Interop.JavaTypeParameters (new string [] {"T extends android.view.View", "V"})]
		public static unsafe void Apply (global::Java.Lang.Object[] array, global::Butterknife.ButterKnife.ISetter setter, global::Java.Lang.Object value)
		{
			if (id_apply_arrayLandroid_view_View_Lbutterknife_ButterKnife_Setter_Ljava_lang_Object_ == IntPtr.Zero)
				id_apply_arrayLandroid_view_View_Lbutterknife_ButterKnife_Setter_Ljava_lang_Object_ = JNIEnv.GetStaticMethodID (class_ref, "apply", "([Landroid/view/View;Lbutterknife/ButterKnife$Setter;Ljava/lang/Object;)V");
			// The views array and the value are the two temporary Java references. The setter is
			// passed as is.
			IntPtr native_array = JNIEnv.NewArray (array);
			IntPtr native_value = global::Android.Runtime.JNIEnv.ToLocalJniHandle (value);
			try {
				JValue* __args = stackalloc JValue [3];
				__args [0] = new JValue (native_array);
				__args [1] = new JValue (setter);
				__args [2] = new JValue (native_value);
				JNIEnv.CallStaticVoidMethod  (class_ref, id_apply_arrayLandroid_view_View_Lbutterknife_ButterKnife_Setter_Ljava_lang_Object_, __args);
			} finally {
				// The array copy-back is guarded, while the value release below it always runs.
				if (array != null) {
					JNIEnv.CopyArray (native_array, array);
					JNIEnv.DeleteLocalRef (native_array);
				}
				JNIEnv.DeleteLocalRef (native_value);
			}
		}

		/// <summary>
		/// Method-ID cache for Bind(Activity). The Bind overloads differ only in the target and
		/// source types in their descriptors.
		/// </summary>
		static IntPtr id_bind_Landroid_app_Activity_;
		// Metadata.xml XPath method reference: path="/api/package[@name='butterknife']/class[@name='ButterKnife']/method[@name='bind' and count(parameter)=1 and parameter[1][@type='android.app.Activity']]"
		[Register ("bind", "(Landroid/app/Activity;)Lbutterknife/Unbinder;", "")]
		public static unsafe global::Butterknife.IUnbinder Bind (global::Android.App.Activity target)
		{
			// Looked up once, then reused for every later Bind(Activity) call.
			if (id_bind_Landroid_app_Activity_ == IntPtr.Zero)
				id_bind_Landroid_app_Activity_ = JNIEnv.GetStaticMethodID (class_ref, "bind", "(Landroid/app/Activity;)Lbutterknife/Unbinder;");
			try {
				JValue* __args = stackalloc JValue [1];
				// The activity is passed as its own peer, so this method makes no local reference
				// and the finally block is empty.
				__args [0] = new JValue (target);
				// The returned local reference is handed to the new IUnbinder wrapper with
				// TransferLocalRef. The wrapper takes over releasing it, which is why no
				// DeleteLocalRef follows.
				var __rm = global::Java.Lang.Object.GetObject<global::Butterknife.IUnbinder> (JNIEnv.CallStaticObjectMethod  (class_ref, id_bind_Landroid_app_Activity_, __args), JniHandleOwnership.TransferLocalRef);
				return __rm;
			} finally {
			}
		}

		/// <summary>
		/// Method-ID cache for Bind(Dialog).
		/// </summary>
		static IntPtr id_bind_Landroid_app_Dialog_;
		// Metadata.xml XPath method reference: path="/api/package[@name='butterknife']/class[@name='ButterKnife']/method[@name='bind' and count(parameter)=1 and parameter[1][@type='android.app.Dialog']]"
		[Register ("bind", "(Landroid/app/Dialog;)Lbutterknife/Unbinder;", "")]
		public static unsafe global::Butterknife.IUnbinder Bind (global::Android.App.Dialog target)
		{
			if (id_bind_Landroid_app_Dialog_ == IntPtr.Zero)
				id_bind_Landroid_app_Dialog_ = JNIEnv.GetStaticMethodID (class_ref, "bind", "(Landroid/app/Dialog;)Lbutterknife/Unbinder;");
			try {
				JValue* __args = stackalloc JValue [1];
				__args [0] = new JValue (target);
				// Same ownership handoff as Bind(Activity): the wrapper takes the local reference
				// that the Java call returned.
				var __rm = global::Java.Lang.Object.GetObject<global::Butterknife.IUnbinder> (JNIEnv.CallStaticObjectMethod  (class_ref, id_bind_Landroid_app_Dialog_, __args), JniHandleOwnership.TransferLocalRef);
				return __rm;
			} finally {
			}
		}

		/// <summary>
		/// Method-ID cache for Bind(View).
		/// </summary>
		static IntPtr id_bind_Landroid_view_View_;
		// Metadata.xml XPath method reference: path="/api/package[@name='butterknife']/class[@name='ButterKnife']/method[@name='bind' and count(parameter)=1 and parameter[1][@type='android.view.View']]"
		[Register ("bind", "(Landroid/view/View;)Lbutterknife/Unbinder;", "")]
		public static unsafe global::Butterknife.IUnbinder Bind (global::Android.Views.View target)
		{
			if (id_bind_Landroid_view_View_ == IntPtr.Zero)
				id_bind_Landroid_view_View_ = JNIEnv.GetStaticMethodID (class_ref, "bind", "(Landroid/view/View;)Lbutterknife/Unbinder;");
			try {
				JValue* __args = stackalloc JValue [1];
				__args [0] = new JValue (target);
				// The returned Unbinder is wrapped as IUnbinder, which resolves to the interface's
				// managed wrapper.
				var __rm = global::Java.Lang.Object.GetObject<global::Butterknife.IUnbinder> (JNIEnv.CallStaticObjectMethod  (class_ref, id_bind_Landroid_view_View_, __args), JniHandleOwnership.TransferLocalRef);
				return __rm;
			} finally {
			}
		}

		/// <summary>
		/// Method-ID cache for the two-argument Bind, where a separate target object is bound
		/// against an Activity source.
		/// </summary>
		static IntPtr id_bind_Ljava_lang_Object_Landroid_app_Activity_;
		// Metadata.xml XPath method reference: path="/api/package[@name='butterknife']/class[@name='ButterKnife']/method[@name='bind' and count(parameter)=2 and parameter[1][@type='java.lang.Object'] and parameter[2][@type='android.app.Activity']]"
		[Register ("bind", "(Ljava/lang/Object;Landroid/app/Activity;)Lbutterknife/Unbinder;", "")]
		public static unsafe global::Butterknife.IUnbinder Bind (global::Java.Lang.Object target, global::Android.App.Activity source)
		{
			if (id_bind_Ljava_lang_Object_Landroid_app_Activity_ == IntPtr.Zero)
				id_bind_Ljava_lang_Object_Landroid_app_Activity_ = JNIEnv.GetStaticMethodID (class_ref, "bind", "(Ljava/lang/Object;Landroid/app/Activity;)Lbutterknife/Unbinder;");
			try {
				JValue* __args = stackalloc JValue [2];
				// The target is any Java.Lang.Object and goes first, matching the
				// Object-then-Activity descriptor.
				__args [0] = new JValue (target);
				__args [1] = new JValue (source);
				var __rm = global::Java.Lang.Object.GetObject<global::Butterknife.IUnbinder> (JNIEnv.CallStaticObjectMethod  (class_ref, id_bind_Ljava_lang_Object_Landroid_app_Activity_, __args), JniHandleOwnership.TransferLocalRef);
				return __rm;
			} finally {
			}
		}

		/// <summary>
		/// Method-ID cache for Bind(target, Dialog).
		/// </summary>
		static IntPtr id_bind_Ljava_lang_Object_Landroid_app_Dialog_;
		// Metadata.xml XPath method reference: path="/api/package[@name='butterknife']/class[@name='ButterKnife']/method[@name='bind' and count(parameter)=2 and parameter[1][@type='java.lang.Object'] and parameter[2][@type='android.app.Dialog']]"
		[Register ("bind", "(Ljava/lang/Object;Landroid/app/Dialog;)Lbutterknife/Unbinder;", "")]
		public static unsafe global::Butterknife.IUnbinder Bind (global::Java.Lang.Object target, global::Android.App.Dialog source)
		{
			if (id_bind_Ljava_lang_Object_Landroid_app_Dialog_ == IntPtr.Zero)
				id_bind_Ljava_lang_Object_Landroid_app_Dialog_ = JNIEnv.GetStaticMethodID (class_ref, "bind", "(Ljava/lang/Object;Landroid/app/Dialog;)Lbutterknife/Unbinder;");
			try {
				JValue* __args = stackalloc JValue [2];
				// Argument order is target, then source, as the descriptor requires.
				__args [0] = new JValue (target);
				__args [1] = new JValue (source);
				var __rm = global::Java.Lang.Object.GetObject<global::Butterknife.IUnbinder> (JNIEnv.CallStaticObjectMethod  (class_ref, id_bind_Ljava_lang_Object_Landroid_app_Dialog_, __args), JniHandleOwnership.TransferLocalRef);
				return __rm;
			} finally {
			}
		}

		/// <summary>
		/// Method-ID cache for Bind(target, View).
		/// </summary>
		static IntPtr id_bind_Ljava_lang_Object_Landroid_view_View_;
		// Metadata.xml XPath method reference: path="/api/package[@name='butterknife']/class[@name='ButterKnife']/method[@name='bind' and count(parameter)=2 and parameter[1][@type='java.lang.Object'] and parameter[2][@type='android.view.View']]"
		[Register ("bind", "(Ljava/lang/Object;Landroid/view/View;)Lbutterknife/Unbinder;", "")]
		public static unsafe global::Butterknife.IUnbinder Bind (global::Java.Lang.Object target, global::Android.Views.View source)
		{
			if (id_bind_Ljava_lang_Object_Landroid_view_View_ == IntPtr.Zero)
				id_bind_Ljava_lang_Object_Landroid_view_View_ = JNIEnv.GetStaticMethodID (class_ref, "bind", "(Ljava/lang/Object;Landroid/view/View;)Lbutterknife/Unbinder;");
			try {
				JValue* __args = stackalloc JValue [2];
				__args [0] = new JValue (target);
				__args [1] = new JValue (source);
				// As in the other Bind overloads, ownership of the result moves to the wrapper.
				var __rm = global::Java.Lang.Object.GetObject<global::Butterknife.IUnbinder> (JNIEnv.CallStaticObjectMethod  (class_ref, id_bind_Ljava_lang_Object_Landroid_view_View_, __args), JniHandleOwnership.TransferLocalRef);
				return __rm;
			} finally {
			}
		}

		/// <summary>
		/// Method-ID cache for FindById(Activity, int). Each of the three FindById overloads has
		/// its own cache.
		/// </summary>
		static IntPtr id_findById_Landroid_app_Activity_I;
		// Metadata.xml XPath method reference: path="/api/package[@name='butterknife']/class[@name='ButterKnife']/method[@name='findById' and count(parameter)=2 and parameter[1][@type='android.app.Activity'] and parameter[2][@type='int']]"
		[Register ("findById", "(Landroid/app/Activity;I)Landroid/view/View;", "")]
		[Java.Interop.JavaTypeParameters (new string [] {"T extends android.view.View"})]
		public static unsafe global::Java.Lang.Object FindById (global::Android.App.Activity activity, int id)
		{
			// The descriptor returns android/view/View, but the managed wrapper below returns
			// Java.Lang.Object.
			if (id_findById_Landroid_app_Activity_I == IntPtr.Zero)
				id_findById_Landroid_app_Activity_I = JNIEnv.GetStaticMethodID (class_ref, "findById", "(Landroid/app/Activity;I)Landroid/view/View;");
			try {
				JValue* __args = stackalloc JValue [2];
				__args [0] = new JValue (activity);
				// The id is passed as a JNI int by value. No reference is involved, so nothing
				// needs releasing.
				__args [1] = new JValue (id);
				// The result is wrapped as Java.Lang.Object, not View. Callers that need view
				// members must convert it, for example with JavaCast.
				var __rm = global::Java.Lang.Object.GetObject<global::Java.Lang.Object> (JNIEnv.CallStaticObjectMethod  (class_ref, id_findById_Landroid_app_Activity_I, __args), JniHandleOwnership.TransferLocalRef);
				return __rm;
			} finally {
			}
		}

		/// <summary>
		/// Method-ID cache for FindById(Dialog, int).
		/// </summary>
		static IntPtr id_findById_Landroid_app_Dialog_I;
		// Metadata.xml XPath method reference: path="/api/package[@name='butterknife']/class[@name='ButterKnife']/method[@name='findById' and count(parameter)=2 and parameter[1][@type='android.app.Dialog'] and parameter[2][@type='int']]"
		[Register ("findById", "(Landroid/app/Dialog;I)Landroid/view/View;", "")]
		[Java.Interop.JavaTypeParameters (new string [] {"T extends android.view.View"})]
		public static unsafe global::Java.Lang.Object FindById (global::Android.App.Dialog dialog, int id)
		{
			if (id_findById_Landroid_app_Dialog_I == IntPtr.Zero)
				id_findById_Landroid_app_Dialog_I = JNIEnv.GetStaticMethodID (class_ref, "findById", "(Landroid/app/Dialog;I)Landroid/view/View;");
			try {
				JValue* __args = stackalloc JValue [2];
				__args [0] = new JValue (dialog);
				__args [1] = new JValue (id);
				// Same conversion as the Activity variant, with ownership of the returned local
				// reference moving to the wrapper.
				var __rm = global::Java.Lang.Object.GetObject<global::Java.Lang.Object> (JNIEnv.CallStaticObjectMethod  (class_ref, id_findById_Landroid_app_Dialog_I, __args), JniHandleOwnership.TransferLocalRef);
				return __rm;
			} finally {
			}
		}

		/// <summary>
		/// Method-ID cache for FindById(View, int), which searches starting from the given view.
		/// </summary>
		static IntPtr id_findById_Landroid_view_View_I;
		// Metadata.xml XPath method reference: path="/api/package[@name='butterknife']/class[@name='ButterKnife']/method[@name='findById' and count(parameter)=2 and parameter[1][@type='android.view.View'] and parameter[2][@type='int']]"
		[Register ("findById", "(Landroid/view/View;I)Landroid/view/View;", "")]
		[Java.Interop.JavaTypeParameters (new string [] {"T extends android.view.View"})]
		public static unsafe global::Java.Lang.Object FindById (global::Android.Views.View view, int id)
		{
			if (id_findById_Landroid_view_View_I == IntPtr.Zero)
				id_findById_Landroid_view_View_I = JNIEnv.GetStaticMethodID (class_ref, "findById", "(Landroid/view/View;I)Landroid/view/View;");
			try {
				JValue* __args = stackalloc JValue [2];
				__args [0] = new JValue (view);
				__args [1] = new JValue (id);
				// Wrapped as Java.Lang.Object, so a cast to a view type happens at the caller.
				var __rm = global::Java.Lang.Object.GetObject<global::Java.Lang.Object> (JNIEnv.CallStaticObjectMethod  (class_ref, id_findById_Landroid_view_View_I, __args), JniHandleOwnership.TransferLocalRef);
				return __rm;
			} finally {
			}
		}

		/// <summary>
		/// Method-ID cache for setDebug, whose descriptor takes a JNI boolean and returns void.
		/// </summary>
		static IntPtr id_setDebug_Z;
		// Metadata.xml XPath method reference: path="/api/package[@name='butterknife']/class[@name='ButterKnife']/method[@name='setDebug' and count(parameter)=1 and parameter[1][@type='boolean']]"
		[Register ("setDebug", "(Z)V", "")]
		public static unsafe void SetDebug (bool debug)
		{
			if (id_setDebug_Z == IntPtr.Zero)
				id_setDebug_Z = JNIEnv.GetStaticMethodID (class_ref, "setDebug", "(Z)V");
			try {
				JValue* __args = stackalloc JValue [1];
				// The bool goes into the argument slot as a JNI boolean. It creates no reference,
				// so the finally block has nothing to do.
				__args [0] = new JValue (debug);
				JNIEnv.CallStaticVoidMethod  (class_ref, id_setDebug_Z, __args);
			} finally {
			}
		}

		// Metadata.xml XPath interface reference: path="/api/package[@name='butterknife']/class[@name='ButterKnife']/interface[@name='ButterKnife.Action']"
		[Register ("butterknife/ButterKnife$Action", "", "Butterknife.ButterKnife/IActionInvoker")]
		[Java.Interop.JavaTypeParameters (new string [] {"T extends android.view.View"})]
		public interface IAction : IJavaObject, IDisposable {
			// Metadata.xml XPath method reference: path="/api/package[@name='butterknife']/class[@name='ButterKnife']/interface[@name='ButterKnife.Action']/method[@name='apply' and count(parameter)=2 and parameter[1][@type='T'] and parameter[2][@type='int']]"
			[Register ("apply", "(Landroid/view/View;I)V", "GetApply_Landroid_view_View_IHandler:Butterknife.ButterKnife/IActionInvoker, Butterknife")] void Apply (Java.Lang.Object p0, int p1);
		}

		/// <summary>
		/// Wraps a Java object that implements ButterKnife.Action, so C# code holding it through
		/// IAction can call its apply method. It is the type that IAction's Register attribute
		/// names.
		/// </summary>
		[global::Android.Runtime.Register ("butterknife/ButterKnife$Action", DoNotGenerateAcw=true)]
		internal class IActionInvoker : Java.Lang.Object, IAction {
			/// <summary>
			/// The Action interface class, looked up once when the type is initialized and used
			/// only by Validate for the instance check.
			/// </summary>
			static IntPtr java_class_ref = JNIEnv.FindClass ("butterknife/ButterKnife$Action");

			/// <summary>
			/// Unlike the outer class, this returns the per-instance class_ref, meaning the
			/// concrete class of the wrapped object.
			/// </summary>
			protected override IntPtr ThresholdClass {
				get { return class_ref; }
			}

			protected override Type ThresholdType {
				get { return typeof (IActionInvoker); }
			}

			/// <summary>
			/// A global reference to the wrapped object's runtime class. It is global so that it
			/// outlives the constructor's JNI frame, and Dispose deletes it.
			/// </summary>
			IntPtr class_ref;

			/// <summary>
			/// Wraps a handle as IAction through the runtime's object lookup, with transfer
			/// deciding who owns the handle.
			/// </summary>
			public static Butterknife.ButterKnife.IAction GetObject (IntPtr handle, JniHandleOwnership transfer)
			{
				return Java.Lang.Object.GetObject<Butterknife.ButterKnife.IAction> (handle, transfer);
			}

			/// <summary>
			/// Runs before the base constructor, so a handle that is not an Action instance never
			/// becomes a wrapper.
			/// </summary>
			static IntPtr Validate (IntPtr handle)
			{
				// On failure the message names the object's actual Java class, for example a plain
				// view passed where an Action was expected.
				if (!JNIEnv.IsInstanceOf (handle, java_class_ref))
					throw new InvalidCastException (string.Format ("Unable to convert instance of type '{0}' to type '{1}'.",
							JNIEnv.GetClassNameFromInstance (handle), "butterknife.ButterKnife.Action"));
				return handle;
			}

			/// <summary>
			/// Releases the class reference before the base disposal drops the object handle.
			/// </summary>
			protected override void Dispose (bool disposing)
			{
				if (this.class_ref != IntPtr.Zero)
					JNIEnv.DeleteGlobalRef (this.class_ref);
				// Zeroing makes a second Dispose skip DeleteGlobalRef instead of freeing the same
				// global reference twice.
				this.class_ref = IntPtr.Zero;
				base.Dispose (disposing);
			}

			/// <summary>
			/// Handle is valid here only because Validate returned it unchanged to the base
			/// constructor.
			/// </summary>
			public IActionInvoker (IntPtr handle, JniHandleOwnership transfer) : base (Validate (handle), transfer)
			{
				// Gets the object's class as a local reference, promotes it to a global one, then
				// frees the local one, so exactly one long-lived reference remains.
				IntPtr local_ref = JNIEnv.GetObjectClass (Handle);
				this.class_ref = JNIEnv.NewGlobalRef (local_ref);
				JNIEnv.DeleteLocalRef (local_ref);
			}

			
			
			/// <summary>
			/// Caches the callback delegate, so every Java call into a managed Action shares one
			/// wrapper delegate.
			/// </summary>
			static Delegate cb_apply_Landroid_view_View_I;
#pragma warning disable 0169
			/// <summary>
			/// Reached by name through the connector string on IAction.Apply, so nothing in C#
			/// calls it directly. It creates the delegate on first request and returns the cached
			/// one after that.
			/// </summary>
			static Delegate GetApply_Landroid_view_View_IHandler ()
			{
				if (cb_apply_Landroid_view_View_I == null)
					cb_apply_Landroid_view_View_I = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr, int>) n_Apply_Landroid_view_View_I);
				return cb_apply_Landroid_view_View_I;
			}

			/// <summary>
			/// The entry point Java calls when apply runs on the Java peer of a managed IAction. It
			/// turns the raw handles into managed objects and dispatches to the managed
			/// implementation.
			/// </summary>
			static void n_Apply_Landroid_view_View_I (IntPtr jnienv, IntPtr native__this, IntPtr native_p0, int p1)
			{
				// DoNotTransfer because the references belong to the calling Java frame, so the
				// wrappers must not delete them.
				Butterknife.ButterKnife.IAction __this = global::Java.Lang.Object.GetObject<Butterknife.ButterKnife.IAction> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
				global::Java.Lang.Object p0 = global::Java.Lang.Object.GetObject<global::Java.Lang.Object> (native_p0, JniHandleOwnership.DoNotTransfer);
				// The view and the int arrive in the order given by the (View, int) descriptor.
				__this.Apply (p0, p1);
			}
#pragma warning restore 0169

			/// <summary>
			/// An instance field rather than static, because the lookup uses the per-instance
			/// class_ref. Each wrapper finds the ID on its own first call.
			/// </summary>
			IntPtr id_apply_Landroid_view_View_I;
			public unsafe void Apply (Java.Lang.Object p0, int p1)
			{
				if (id_apply_Landroid_view_View_I == IntPtr.Zero)
					id_apply_Landroid_view_View_I = JNIEnv.GetMethodID (class_ref, "apply", "(Landroid/view/View;I)V");
				// The view becomes a local reference for the call and is deleted right after it.
				IntPtr native_p0 = JNIEnv.ToLocalJniHandle (p0);
				JValue* __args = stackalloc JValue [2];
				__args [0] = new JValue (native_p0);
				__args [1] = new JValue (p1);
				// A virtual call on the wrapped Java object, so the object's own apply
				// implementation runs.
				JNIEnv.CallVoidMethod (Handle, id_apply_Landroid_view_View_I, __args);
				JNIEnv.DeleteLocalRef (native_p0);
			}

		}

		// Metadata.xml XPath interface reference: path="/api/package[@name='butterknife']/class[@name='ButterKnife']/interface[@name='ButterKnife.Setter']"
		[Register ("butterknife/ButterKnife$Setter", "", "Butterknife.ButterKnife/ISetterInvoker")]
		[Java.Interop.JavaTypeParameters (new string [] {"T extends android.view.View", "V"})]
		public interface ISetter : IJavaObject, IDisposable {
			// Metadata.xml XPath method reference: path="/api/package[@name='butterknife']/class[@name='ButterKnife']/interface[@name='ButterKnife.Setter']/method[@name='set' and count(parameter)=3 and parameter[1][@type='T'] and parameter[2][@type='V'] and parameter[3][@type='int']]"
			[Register ("set", "(Landroid/view/View;Ljava/lang/Object;I)V", "GetSet_Landroid_view_View_Ljava_lang_Object_IHandler:Butterknife.ButterKnife/ISetterInvoker, Butterknife")] void Set (Java.Lang.Object p0, Java.Lang.Object p1, int p2);
		}

		/// <summary>
		/// Mirrors IActionInvoker for ButterKnife.Setter: it validates the handle, holds a global
		/// reference to the object's class, and forwards set in both directions.
		/// </summary>
		[global::Android.Runtime.Register ("butterknife/ButterKnife$Setter", DoNotGenerateAcw=true)]
		internal class ISetterInvoker : Java.Lang.Object, ISetter {
			/// <summary>
			/// The Setter interface class, used only by Validate to reject handles that do not
			/// implement it.
			/// </summary>
			static IntPtr java_class_ref = JNIEnv.FindClass ("butterknife/ButterKnife$Setter");

			protected override IntPtr ThresholdClass {
				get { return class_ref; }
			}

			protected override Type ThresholdType {
				get { return typeof (ISetterInvoker); }
			}

			/// <summary>
			/// The global class reference created in the constructor and released in Dispose, which
			/// also zeroes it to prevent a double delete.
			/// </summary>
			IntPtr class_ref;

			public static Butterknife.ButterKnife.ISetter GetObject (IntPtr handle, JniHandleOwnership transfer)
			{
				return Java.Lang.Object.GetObject<Butterknife.ButterKnife.ISetter> (handle, transfer);
			}

			/// <summary>
			/// Throws InvalidCastException before the base constructor runs if the object does not
			/// implement Setter.
			/// </summary>
			static IntPtr Validate (IntPtr handle)
			{
				if (!JNIEnv.IsInstanceOf (handle, java_class_ref))
					throw new InvalidCastException (string.Format ("Unable to convert instance of type '{0}' to type '{1}'.",
							JNIEnv.GetClassNameFromInstance (handle), "butterknife.ButterKnife.Setter"));
				return handle;
			}

			protected override void Dispose (bool disposing)
			{
				if (this.class_ref != IntPtr.Zero)
					JNIEnv.DeleteGlobalRef (this.class_ref);
				this.class_ref = IntPtr.Zero;
				base.Dispose (disposing);
			}

			/// <summary>
			/// Promotes the object's class to a global reference and frees the temporary local one.
			/// </summary>
			public ISetterInvoker (IntPtr handle, JniHandleOwnership transfer) : base (Validate (handle), transfer)
			{
				IntPtr local_ref = JNIEnv.GetObjectClass (Handle);
				this.class_ref = JNIEnv.NewGlobalRef (local_ref);
				JNIEnv.DeleteLocalRef (local_ref);
			}

			
			
			/// <summary>
			/// Cached callback delegate for set, created once on first request.
			/// </summary>
			static Delegate cb_set_Landroid_view_View_Ljava_lang_Object_I;
#pragma warning disable 0169
			/// <summary>
			/// Looked up by name from ISetter.Set's connector string, so it has no direct C#
			/// callers.
			/// </summary>
			static Delegate GetSet_Landroid_view_View_Ljava_lang_Object_IHandler ()
			{
				if (cb_set_Landroid_view_View_Ljava_lang_Object_I == null)
					cb_set_Landroid_view_View_Ljava_lang_Object_I = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr, IntPtr, int>) n_Set_Landroid_view_View_Ljava_lang_Object_I);
				return cb_set_Landroid_view_View_Ljava_lang_Object_I;
			}

			/// <summary>
			/// Java calls this when set runs on the peer of a managed ISetter. It wraps the view
			/// and value without taking ownership, then calls the managed Set.
			/// </summary>
			static void n_Set_Landroid_view_View_Ljava_lang_Object_I (IntPtr jnienv, IntPtr native__this, IntPtr native_p0, IntPtr native_p1, int p2)
			{
				Butterknife.ButterKnife.ISetter __this = global::Java.Lang.Object.GetObject<Butterknife.ButterKnife.ISetter> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
				global::Java.Lang.Object p0 = global::Java.Lang.Object.GetObject<global::Java.Lang.Object> (native_p0, JniHandleOwnership.DoNotTransfer);
				// The value is wrapped as Java.Lang.Object regardless of its actual Java type,
				// because the interface declares it only as Object.
				global::Java.Lang.Object p1 = global::Java.Lang.Object.GetObject<global::Java.Lang.Object> (native_p1, JniHandleOwnership.DoNotTransfer);
				__this.Set (p0, p1, p2);
			}
#pragma warning restore 0169

			/// <summary>
			/// A per-instance method-ID cache, filled on the first Set call against this object's
			/// class.
			/// </summary>
			IntPtr id_set_Landroid_view_View_Ljava_lang_Object_I;
			public unsafe void Set (Java.Lang.Object p0, Java.Lang.Object p1, int p2)
			{
				if (id_set_Landroid_view_View_Ljava_lang_Object_I == IntPtr.Zero)
					id_set_Landroid_view_View_Ljava_lang_Object_I = JNIEnv.GetMethodID (class_ref, "set", "(Landroid/view/View;Ljava/lang/Object;I)V");
				IntPtr native_p0 = JNIEnv.ToLocalJniHandle (p0);
				// Both object arguments become local references, and the int is passed by value.
				IntPtr native_p1 = JNIEnv.ToLocalJniHandle (p1);
				JValue* __args = stackalloc JValue [3];
				__args [0] = new JValue (native_p0);
				__args [1] = new JValue (native_p1);
				__args [2] = new JValue (p2);
				// Calls the wrapped Java object's own set with view, value and int in descriptor
				// order.
				JNIEnv.CallVoidMethod (Handle, id_set_Landroid_view_View_Ljava_lang_Object_I, __args);
				JNIEnv.DeleteLocalRef (native_p0);
				// Deletes both temporary references after the call, in the same order they were
				// created.
				JNIEnv.DeleteLocalRef (native_p1);
			}

		}
	}
}
