/*
 * Binds the Java class com.prilafen.categories.ItemData and its two nested callback interfaces to
 * .NET, so managed code can create ItemData instances and pass IDelegates and IDispatchClick
 * objects to and from Java. Calls run both ways. Each interface method on an invoker looks up and
 * caches a JNI method ID, then calls the Java method. Each static n_ method receives a call from
 * Java, resolves the managed receiver and arguments, and forwards to the interface method. The
 * static Get...Handler methods named in the Register attributes supply the delegates for those
 * Java entry points, and each invoker's Dispose releases the global class reference it holds.
 */
using System;
using Android.Runtime;

namespace Com.Prilafen.Categories {
	/// <summary>
	/// DoNotGenerateAcw marks this type as a wrapper over an existing Java class, so no Java
	/// callable wrapper is produced for it.
	/// </summary>
	[global::Android.Runtime.Register ("com/prilafen/categories/ItemData", DoNotGenerateAcw = true)]
	public class ItemData : global::Java.Lang.Object {
		// Metadata.xml XPath class reference: path="/api/package[@name='com.prilafen.categories']/class[@name='ItemData']"
		internal static IntPtr java_class_handle;
		/// <summary>
		/// Resolves the Java class on first access and caches it in java_class_handle; later reads
		/// reuse the cached handle through the ref parameter.
		/// </summary>
		internal static IntPtr class_ref {
			get {
				return JNIEnv.FindClass ("com/prilafen/categories/ItemData", ref java_class_handle);
			}
		}

		/// <summary>
		/// Reported to the Java.Lang.Object base as the Java class this wrapper binds;
		/// ThresholdType below gives the matching managed type.
		/// </summary>
		protected override IntPtr ThresholdClass {
			get { return class_ref; }
		}

		protected override global::System.Type ThresholdType {
			get { return typeof (ItemData); }
		}

		/// <summary>
		/// Used by the runtime to wrap an existing Java ItemData reference; transfer says whether
		/// this wrapper takes ownership of that reference.
		/// </summary>
		protected ItemData (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

		/// <summary>
		/// Cached JNI constructor ID, shared by all instances and looked up only when an exact
		/// ItemData is first constructed from managed code.
		/// </summary>
		static IntPtr id_ctor_Lcom_prilafen_categories_ItemData_IDelegates_;
		// Metadata.xml XPath constructor reference: path="/api/package[@name='com.prilafen.categories']/class[@name='ItemData']/constructor[@name='ItemData' and count(parameter)=1 and parameter[1][@type='com.prilafen.categories.ItemData.IDelegates']]"
		[Register (".ctor", "(Lcom/prilafen/categories/ItemData$IDelegates;)V", "")]
		public unsafe ItemData (global::Com.Prilafen.Categories.ItemData.IDelegates p0) : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// A non-zero handle means the Java peer already exists, as when the runtime wraps an
			// object Java created, so no second Java instance is made.
			if (((global::Java.Lang.Object) this).Handle != IntPtr.Zero)
				return;

			// The single constructor argument is marshalled into a stack-allocated JValue, which
			// lives only for the duration of this constructor.
			JValue* __args = stackalloc JValue [1];
			__args [0] = new JValue (p0);
			// A managed subclass needs its own Java type instantiated, so creation goes through
			// the runtime type and the constructor signature instead of ItemData's cached
			// constructor ID.
			if (((object) this).GetType () != typeof (ItemData)) {
				SetHandle (
						global::Android.Runtime.JNIEnv.StartCreateInstance (((object) this).GetType (), "(Lcom/prilafen/categories/ItemData$IDelegates;)V", __args),
						JniHandleOwnership.TransferLocalRef);
				// SetHandle has already taken ownership of the local reference from
				// StartCreateInstance, and FinishCreateInstance then runs the Java constructor on
				// that same handle.
				global::Android.Runtime.JNIEnv.FinishCreateInstance (((global::Java.Lang.Object) this).Handle, "(Lcom/prilafen/categories/ItemData$IDelegates;)V", __args);
				return;
			}

			// Exact ItemData case: the constructor ID is looked up once against class_ref and
			// reused on every later construction.
			if (id_ctor_Lcom_prilafen_categories_ItemData_IDelegates_ == IntPtr.Zero)
				id_ctor_Lcom_prilafen_categories_ItemData_IDelegates_ = JNIEnv.GetMethodID (class_ref, "<init>", "(Lcom/prilafen/categories/ItemData$IDelegates;)V");
			SetHandle (
					global::Android.Runtime.JNIEnv.StartCreateInstance (class_ref, id_ctor_Lcom_prilafen_categories_ItemData_IDelegates_, __args),
					JniHandleOwnership.TransferLocalRef);
			JNIEnv.FinishCreateInstance (((global::Java.Lang.Object) this).Handle, class_ref, id_ctor_Lcom_prilafen_categories_ItemData_IDelegates_, __args);
		}

		// Metadata.xml XPath interface reference: path="/api/package[@name='com.prilafen.categories']/interface[@name='ItemData.IDelegates']"
		[Register ("com/prilafen/categories/ItemData$IDelegates", DoNotGenerateAcw = true)]
		internal class IDelegatesInvoker : global::Java.Lang.Object, IDelegates {
			/// <summary>
			/// Used by Validate to check incoming handles; it is resolved once, when the invoker
			/// type is first initialised.
			/// </summary>
			static readonly IntPtr java_class_ref = JNIEnv.FindClass ("com/prilafen/categories/ItemData$IDelegates");

			/// <summary>
			/// Global reference to the wrapped object's runtime class, owned by this invoker;
			/// method IDs are looked up against it, and Dispose releases it.
			/// </summary>
			IntPtr class_ref;

			protected override IntPtr ThresholdClass {
				get { return class_ref; }
			}

			protected override global::System.Type ThresholdType {
				get { return typeof (IDelegatesInvoker); }
			}

			/// <summary>
			/// Passes the handle to Java.Lang.Object.GetObject, which returns the managed
			/// IDelegates for that handle and applies transfer to the reference's ownership.
			/// </summary>
			public static IDelegates GetObject (IntPtr handle, JniHandleOwnership transfer)
			{
				return global::Java.Lang.Object.GetObject<IDelegates> (handle, transfer);
			}

			/// <summary>
			/// Runs before the base constructor, so a handle whose object does not implement
			/// IDelegates fails with an InvalidCastException that names its Java class, instead of
			/// producing a wrapper of the wrong type.
			/// </summary>
			static IntPtr Validate (IntPtr handle)
			{
				if (!JNIEnv.IsInstanceOf (handle, java_class_ref))
					throw new InvalidCastException (string.Format ("Unable to convert instance of type '{0}' to type '{1}'.",
								JNIEnv.GetClassNameFromInstance (handle), "com.prilafen.categories.ItemData.IDelegates"));
				return handle;
			}

			/// <summary>
			/// The class reference is deleted and then zeroed before base disposal, so a second
			/// Dispose sees zero and does not delete it twice.
			/// </summary>
			protected override void Dispose (bool disposing)
			{
				if (this.class_ref != IntPtr.Zero)
					JNIEnv.DeleteGlobalRef (this.class_ref);
				this.class_ref = IntPtr.Zero;
				base.Dispose (disposing);
			}

			public IDelegatesInvoker (IntPtr handle, JniHandleOwnership transfer) : base (Validate (handle), transfer)
			{
				// The object's class arrives as a local reference; it is promoted to a global
				// reference that outlives this call, and then the local reference is freed.
				IntPtr local_ref = JNIEnv.GetObjectClass (((global::Java.Lang.Object) this).Handle);
				this.class_ref = JNIEnv.NewGlobalRef (local_ref);
				JNIEnv.DeleteLocalRef (local_ref);
			}
			static Delegate cb_bind_Lcom_prilafen_categories_IItem_Lcom_prilafen_categories_ItemData_IDispatchClick_;
#pragma warning disable 0169
			/// <summary>
			/// Creates the JNI-callable delegate for n_Bind on the first request and caches it
			/// statically; the Register attribute on IDelegates.Bind names this method, which links
			/// Java's bind to it.
			/// </summary>
			static Delegate GetBind_Lcom_prilafen_categories_IItem_Lcom_prilafen_categories_ItemData_IDispatchClick_Handler ()
			{
				if (cb_bind_Lcom_prilafen_categories_IItem_Lcom_prilafen_categories_ItemData_IDispatchClick_ == null)
					cb_bind_Lcom_prilafen_categories_IItem_Lcom_prilafen_categories_ItemData_IDispatchClick_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr, IntPtr>) n_Bind_Lcom_prilafen_categories_IItem_Lcom_prilafen_categories_ItemData_IDispatchClick_);
				return cb_bind_Lcom_prilafen_categories_IItem_Lcom_prilafen_categories_ItemData_IDispatchClick_;
			}

			/// <summary>
			/// Entry point for Java calling bind on a managed IDelegates: the receiver and both
			/// arguments become managed objects without taking ownership of Java's references, and
			/// then the call is forwarded.
			/// </summary>
			static void n_Bind_Lcom_prilafen_categories_IItem_Lcom_prilafen_categories_ItemData_IDispatchClick_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0, IntPtr native_p1)
			{
				global::Com.Prilafen.Categories.ItemData.IDelegates __this = global::Java.Lang.Object.GetObject<global::Com.Prilafen.Categories.ItemData.IDelegates> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
				global::Com.Prilafen.Categories.IItem p0 = global::Java.Lang.Object.GetObject<global::Com.Prilafen.Categories.IItem> (native_p0, JniHandleOwnership.DoNotTransfer);
				global::Com.Prilafen.Categories.ItemData.IDispatchClick p1 = global::Java.Lang.Object.GetObject<global::Com.Prilafen.Categories.ItemData.IDispatchClick> (native_p1, JniHandleOwnership.DoNotTransfer);
				__this.Bind (p0, p1);
			}
#pragma warning restore 0169

			IntPtr id_bind_Lcom_prilafen_categories_IItem_Lcom_prilafen_categories_ItemData_IDispatchClick_;
			public unsafe void Bind (global::Com.Prilafen.Categories.IItem p0, global::Com.Prilafen.Categories.ItemData.IDispatchClick p1)
			{
				// The bind method ID is found on this object's class on first use and cached per
				// invoker, so later calls skip the lookup.
				if (id_bind_Lcom_prilafen_categories_IItem_Lcom_prilafen_categories_ItemData_IDispatchClick_ == IntPtr.Zero)
					id_bind_Lcom_prilafen_categories_IItem_Lcom_prilafen_categories_ItemData_IDispatchClick_ = JNIEnv.GetMethodID (class_ref, "bind", "(Lcom/prilafen/categories/IItem;Lcom/prilafen/categories/ItemData$IDispatchClick;)V");
				// Both arguments go into a stack-allocated JValue array in Java parameter order
				// before the void call.
				JValue* __args = stackalloc JValue [2];
				__args [0] = new JValue (p0);
				__args [1] = new JValue (p1);
				JNIEnv.CallVoidMethod (((global::Java.Lang.Object) this).Handle, id_bind_Lcom_prilafen_categories_IItem_Lcom_prilafen_categories_ItemData_IDispatchClick_, __args);
			}

			static Delegate cb_construct_Landroid_view_View_;
#pragma warning disable 0169
			/// <summary>
			/// Same lazy static caching as the bind handler, here for the delegate behind Java's
			/// construct(View).
			/// </summary>
			static Delegate GetConstruct_Landroid_view_View_Handler ()
			{
				if (cb_construct_Landroid_view_View_ == null)
					cb_construct_Landroid_view_View_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_Construct_Landroid_view_View_);
				return cb_construct_Landroid_view_View_;
			}

			/// <summary>
			/// Java-to-managed path for construct: the incoming View reference is wrapped without
			/// taking ownership and passed to the managed Construct.
			/// </summary>
			static void n_Construct_Landroid_view_View_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
			{
				global::Com.Prilafen.Categories.ItemData.IDelegates __this = global::Java.Lang.Object.GetObject<global::Com.Prilafen.Categories.ItemData.IDelegates> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
				global::Android.Views.View p0 = global::Java.Lang.Object.GetObject<global::Android.Views.View> (native_p0, JniHandleOwnership.DoNotTransfer);
				__this.Construct (p0);
			}
#pragma warning restore 0169

			IntPtr id_construct_Landroid_view_View_;
			public unsafe void Construct (global::Android.Views.View p0)
			{
				// Resolves construct(View) on the object's runtime class once, then calls it with
				// the view as the single argument.
				if (id_construct_Landroid_view_View_ == IntPtr.Zero)
					id_construct_Landroid_view_View_ = JNIEnv.GetMethodID (class_ref, "construct", "(Landroid/view/View;)V");
				JValue* __args = stackalloc JValue [1];
				__args [0] = new JValue (p0);
				JNIEnv.CallVoidMethod (((global::Java.Lang.Object) this).Handle, id_construct_Landroid_view_View_, __args);
			}

			static Delegate cb_contract;
#pragma warning disable 0169
			/// <summary>
			/// Lazily created and cached delegate for the parameterless contract callback.
			/// </summary>
			static Delegate GetContractHandler ()
			{
				if (cb_contract == null)
					cb_contract = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr>) n_Contract);
				return cb_contract;
			}

			/// <summary>
			/// With no arguments to convert, only the receiver is resolved before Contract runs.
			/// </summary>
			static void n_Contract (IntPtr jnienv, IntPtr native__this)
			{
				global::Com.Prilafen.Categories.ItemData.IDelegates __this = global::Java.Lang.Object.GetObject<global::Com.Prilafen.Categories.ItemData.IDelegates> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
				__this.Contract ();
			}
#pragma warning restore 0169

			IntPtr id_contract;
			public void Contract ()
			{
				// A parameterless method needs no argument array, so CallVoidMethod receives just
				// the handle and the cached ID.
				if (id_contract == IntPtr.Zero)
					id_contract = JNIEnv.GetMethodID (class_ref, "contract", "()V");
				JNIEnv.CallVoidMethod (((global::Java.Lang.Object) this).Handle, id_contract);
			}

			static Delegate cb_expand;
#pragma warning disable 0169
			/// <summary>
			/// Lazily created and cached delegate for the parameterless expand callback.
			/// </summary>
			static Delegate GetExpandHandler ()
			{
				if (cb_expand == null)
					cb_expand = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr>) n_Expand);
				return cb_expand;
			}

			static void n_Expand (IntPtr jnienv, IntPtr native__this)
			{
				global::Com.Prilafen.Categories.ItemData.IDelegates __this = global::Java.Lang.Object.GetObject<global::Com.Prilafen.Categories.ItemData.IDelegates> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
				__this.Expand ();
			}
#pragma warning restore 0169

			IntPtr id_expand;
			public void Expand ()
			{
				// Looks up expand once per invoker, then calls it on the wrapped Java object.
				if (id_expand == IntPtr.Zero)
					id_expand = JNIEnv.GetMethodID (class_ref, "expand", "()V");
				JNIEnv.CallVoidMethod (((global::Java.Lang.Object) this).Handle, id_expand);
			}

		}
		// Metadata.xml XPath interface reference: path="/api/package[@name='com.prilafen.categories']/interface[@name='ItemData.IDispatchClick']"
		[Register ("com/prilafen/categories/ItemData$IDispatchClick", DoNotGenerateAcw = true)]
		internal class IDispatchClickInvoker : global::Java.Lang.Object, IDispatchClick {
			/// <summary>
			/// Used by Validate to check handles before they are wrapped as IDispatchClick.
			/// </summary>
			static readonly IntPtr java_class_ref = JNIEnv.FindClass ("com/prilafen/categories/ItemData$IDispatchClick");

			IntPtr class_ref;

			protected override IntPtr ThresholdClass {
				get { return class_ref; }
			}

			protected override global::System.Type ThresholdType {
				get { return typeof (IDispatchClickInvoker); }
			}

			public static IDispatchClick GetObject (IntPtr handle, JniHandleOwnership transfer)
			{
				return global::Java.Lang.Object.GetObject<IDispatchClick> (handle, transfer);
			}

			/// <summary>
			/// Rejects a handle whose object does not implement IDispatchClick, throwing an
			/// InvalidCastException that names its actual Java class.
			/// </summary>
			static IntPtr Validate (IntPtr handle)
			{
				if (!JNIEnv.IsInstanceOf (handle, java_class_ref))
					throw new InvalidCastException (string.Format ("Unable to convert instance of type '{0}' to type '{1}'.",
								JNIEnv.GetClassNameFromInstance (handle), "com.prilafen.categories.ItemData.IDispatchClick"));
				return handle;
			}

			/// <summary>
			/// Releases the per-instance class reference; zeroing it makes a repeated disposal
			/// harmless.
			/// </summary>
			protected override void Dispose (bool disposing)
			{
				if (this.class_ref != IntPtr.Zero)
					JNIEnv.DeleteGlobalRef (this.class_ref);
				this.class_ref = IntPtr.Zero;
				base.Dispose (disposing);
			}

			public IDispatchClickInvoker (IntPtr handle, JniHandleOwnership transfer) : base (Validate (handle), transfer)
			{
				// Promotes the object's class to a global reference so that the dispatchClick
				// method ID looked up against it stays usable across calls.
				IntPtr local_ref = JNIEnv.GetObjectClass (((global::Java.Lang.Object) this).Handle);
				this.class_ref = JNIEnv.NewGlobalRef (local_ref);
				JNIEnv.DeleteLocalRef (local_ref);
			}
			static Delegate cb_dispatchClick;
#pragma warning disable 0169
			/// <summary>
			/// Cached delegate for Java's dispatchClick entry point, as named in the Register
			/// attribute on IDispatchClick.DispatchClick.
			/// </summary>
			static Delegate GetDispatchClickHandler ()
			{
				if (cb_dispatchClick == null)
					cb_dispatchClick = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr>) n_DispatchClick);
				return cb_dispatchClick;
			}

			/// <summary>
			/// Forwards a Java dispatchClick call to the managed IDispatchClick behind
			/// native__this.
			/// </summary>
			static void n_DispatchClick (IntPtr jnienv, IntPtr native__this)
			{
				global::Com.Prilafen.Categories.ItemData.IDispatchClick __this = global::Java.Lang.Object.GetObject<global::Com.Prilafen.Categories.ItemData.IDispatchClick> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
				__this.DispatchClick ();
			}
#pragma warning restore 0169

			IntPtr id_dispatchClick;
			public void DispatchClick ()
			{
				// Looks up dispatchClick once per invoker, then calls it on the wrapped Java
				// object.
				if (id_dispatchClick == IntPtr.Zero)
					id_dispatchClick = JNIEnv.GetMethodID (class_ref, "dispatchClick", "()V");
				JNIEnv.CallVoidMethod (((global::Java.Lang.Object) this).Handle, id_dispatchClick);
			}

		}
		/// <summary>
		/// The third Register argument names IDelegatesInvoker as the wrapper the runtime uses when
		/// a Java object implementing this interface reaches managed code.
		/// </summary>
		[Register ("com/prilafen/categories/ItemData$IDelegates", "", "Com.Prilafen.Categories.ItemData/IDelegatesInvoker")]
		public interface IDelegates : IJavaObject {

			/// <summary>
			/// Each Register attribute ties the Java name and signature to the handler method that
			/// supplies the delegate for the matching n_ entry point.
			/// </summary>
			[Register ("bind", "(Lcom/prilafen/categories/IItem;Lcom/prilafen/categories/ItemData$IDispatchClick;)V", "GetBind_Lcom_prilafen_categories_IItem_Lcom_prilafen_categories_ItemData_IDispatchClick_Handler:Com.Prilafen.Categories.ItemData/IDelegatesInvoker, Categories")]
			void Bind (global::Com.Prilafen.Categories.IItem p0, global::Com.Prilafen.Categories.ItemData.IDispatchClick p1);

			[Register ("construct", "(Landroid/view/View;)V", "GetConstruct_Landroid_view_View_Handler:Com.Prilafen.Categories.ItemData/IDelegatesInvoker, Categories")]
			void Construct (global::Android.Views.View p0);

			[Register ("contract", "()V", "GetContractHandler:Com.Prilafen.Categories.ItemData/IDelegatesInvoker, Categories")]
			void Contract ();

			[Register ("expand", "()V", "GetExpandHandler:Com.Prilafen.Categories.ItemData/IDelegatesInvoker, Categories")]
			void Expand ();

		}

		/// <summary>
		/// IDispatchClickInvoker wraps implementations that live in Java, while managed
		/// implementations receive Java calls through n_DispatchClick.
		/// </summary>
		[Register ("com/prilafen/categories/ItemData$IDispatchClick", "", "Com.Prilafen.Categories.ItemData/IDispatchClickInvoker")]
		public interface IDispatchClick : IJavaObject {

			[Register ("dispatchClick", "()V", "GetDispatchClickHandler:Com.Prilafen.Categories.ItemData/IDispatchClickInvoker, Categories")]
			void DispatchClick ();

		}
	}
}
