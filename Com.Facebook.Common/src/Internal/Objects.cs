/*
 * Wraps the Java class com.facebook.common.internal.Objects and its nested ToStringHelper and
 * ValueHolder classes so that C# code can call them through JNI. Every bound method follows the
 * same steps. It looks up the Java method ID on first use and caches it, packs the arguments into
 * a stack-allocated JValue buffer, and calls the Java method. Any Java reference that comes back
 * is handed to a managed wrapper, which takes over that reference. Static calls on Objects go
 * through its class reference, while ToStringHelper calls go through the instance's own Handle and
 * return a helper, so calls can be chained. Temporary Java strings and arrays are made just before
 * each call and released in finally blocks.
 */
using System;
using Android.Runtime;

namespace Com.Facebook.Common.Internal {

	// Metadata.xml XPath class reference: path="/api/package[@name='com.facebook.common.internal']/class[@name='Objects']"
	[global::Android.Runtime.Register ("com/facebook/common/internal/Objects", DoNotGenerateAcw=true)]
	public sealed class Objects : global::Java.Lang.Object {
		/// <summary>
		/// Cached handle to the Java Objects class. It is IntPtr.Zero until class_ref is first
		/// read; FindClass then fills it, and later reads reuse it.
		/// </summary>
		internal static new IntPtr java_class_handle;
		/// <summary>
		/// Method IDs for the static Java methods, one field per overload. Each stays IntPtr.Zero
		/// until its method is first called, then holds the ID found by name and JNI signature. The
		/// lookup is keyed on the full signature, so the three toStringHelper overloads need three
		/// fields.
		/// </summary>
		static IntPtr id_equal_Ljava_lang_Object_Ljava_lang_Object_;
		static IntPtr id_firstNonNull_Ljava_lang_Object_Ljava_lang_Object_;
		static IntPtr id_hashCode_arrayLjava_lang_Object_;
		static IntPtr id_toStringHelper_Ljava_lang_Class_;
		static IntPtr id_toStringHelper_Ljava_lang_Object_;
		static IntPtr id_toStringHelper_Ljava_lang_String_;

		/// <summary>
		/// Resolves the Java class lazily and caches it in java_class_handle. Every method ID
		/// lookup and static call in this class passes through this property, so the class is
		/// always found before any of its methods is used.
		/// </summary>
		internal static IntPtr class_ref {
			get {
				return JNIEnv.FindClass ("com/facebook/common/internal/Objects", ref java_class_handle);
			}
		}

		/// <summary>
		/// Along with ThresholdType, tells the Java.Lang.Object base which Java class and managed
		/// type this wrapper stands for.
		/// </summary>
		protected override IntPtr ThresholdClass {
			get { return class_ref; }
		}

		protected override global::System.Type ThresholdType {
			get { return typeof (Objects); }
		}

		/// <summary>
		/// Wraps an existing Java reference instead of creating a Java object. transfer says
		/// whether the wrapper copies the reference or takes ownership of it; GetObject with
		/// TransferLocalRef reaches wrappers this way. Because it is internal, outside code gets
		/// instances from methods that return them.
		/// </summary>
		internal Objects (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
		{
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.facebook.common.internal']/class[@name='Objects']/method[@name='equal' and count(parameter)=2 and parameter[1][@type='java.lang.Object'] and parameter[2][@type='java.lang.Object']]"
		[Register ("equal", "(Ljava/lang/Object;Ljava/lang/Object;)Z", "")]
		public static unsafe bool Equal (global::Java.Lang.Object p0, global::Java.Lang.Object p1)
		{
			// Lazy lookup of the static method ID. The signature
			// (Ljava/lang/Object;Ljava/lang/Object;)Z means two objects in and a JNI boolean out,
			// which matches the two C# parameters and the bool result.
			if (id_equal_Ljava_lang_Object_Ljava_lang_Object_ == IntPtr.Zero)
				id_equal_Ljava_lang_Object_Ljava_lang_Object_ = JNIEnv.GetStaticMethodID (class_ref, "equal", "(Ljava/lang/Object;Ljava/lang/Object;)Z");
			// Two-slot argument buffer on the stack, with one JValue per Java parameter in
			// signature order. It is freed when the method returns, which is soon enough because
			// the Java call is synchronous.
			JValue* __args = stackalloc JValue [2];
			// Both wrappers are passed through their existing handles, and no extra local
			// references are made. That is why this method has nothing to release and no
			// try/finally.
			__args [0] = new JValue (p0);
			__args [1] = new JValue (p1);
			// The Java boolean comes back directly as a C# bool, so no reference has to be adopted
			// or deleted.
			bool __rm = JNIEnv.CallStaticBooleanMethod  (class_ref, id_equal_Ljava_lang_Object_Ljava_lang_Object_, __args);
			return __rm;
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.facebook.common.internal']/class[@name='Objects']/method[@name='firstNonNull' and count(parameter)=2 and parameter[1][@type='T'] and parameter[2][@type='T']]"
		[Register ("firstNonNull", "(Ljava/lang/Object;Ljava/lang/Object;)Ljava/lang/Object;", "")]
		[global::Java.Interop.JavaTypeParameters (new string [] {"T"})]
		public static unsafe global::Java.Lang.Object FirstNonNull (global::Java.Lang.Object p0, global::Java.Lang.Object p1)
		{
			// The Java type parameter T is erased in the JNI signature, which returns
			// java.lang.Object. The C# method therefore works in Java.Lang.Object, and callers
			// must cast the result to the type they expect.
			if (id_firstNonNull_Ljava_lang_Object_Ljava_lang_Object_ == IntPtr.Zero)
				id_firstNonNull_Ljava_lang_Object_Ljava_lang_Object_ = JNIEnv.GetStaticMethodID (class_ref, "firstNonNull", "(Ljava/lang/Object;Ljava/lang/Object;)Ljava/lang/Object;");
			// This method makes its own local references for both arguments, so it must delete
			// them once the call is done.
			IntPtr native_p0 = JNIEnv.ToLocalJniHandle (p0);
			IntPtr native_p1 = JNIEnv.ToLocalJniHandle (p1);
			// The try block makes sure both argument references are deleted even if the Java call
			// throws or building the result wrapper fails.
			try {
				JValue* __args = stackalloc JValue [2];
				__args [0] = new JValue (native_p0);
				__args [1] = new JValue (native_p1);
				// CallStaticObjectMethod yields a new local reference. TransferLocalRef gives
				// ownership of it to the wrapper, so the method does not delete it here.
				global::Java.Lang.Object __rm = global::Java.Lang.Object.GetObject<global::Java.Lang.Object> (JNIEnv.CallStaticObjectMethod  (class_ref, id_firstNonNull_Ljava_lang_Object_Ljava_lang_Object_, __args), JniHandleOwnership.TransferLocalRef);
				return __rm;
			} finally {
				// Only the two argument references are released here. The returned reference now
				// belongs to the wrapper in __rm.
				JNIEnv.DeleteLocalRef (native_p0);
				JNIEnv.DeleteLocalRef (native_p1);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.facebook.common.internal']/class[@name='Objects']/method[@name='hashCode' and count(parameter)=1 and parameter[1][@type='java.lang.Object...']]"
		[Register ("hashCode", "([Ljava/lang/Object;)I", "")]
		public static unsafe int HashCode (params global::Java.Lang.Object[]? p0)
		{
			// The signature takes one Java Object array, so the C# params array becomes a single
			// Java array argument. For example, HashCode(a, b) packs a and b into a two-element
			// Java array passed in one JValue slot.
			if (id_hashCode_arrayLjava_lang_Object_ == IntPtr.Zero)
				id_hashCode_arrayLjava_lang_Object_ = JNIEnv.GetStaticMethodID (class_ref, "hashCode", "([Ljava/lang/Object;)I");
			// Copies the managed array into a new Java array and returns a local reference to it,
			// which this method owns until the finally block.
			IntPtr native_p0 = JNIEnv.NewArray (p0);
			// The int result is read before finally runs, so the clean-up cannot change the value
			// returned.
			try {
				JValue* __args = stackalloc JValue [1];
				__args [0] = new JValue (native_p0);
				int __rm = JNIEnv.CallStaticIntMethod  (class_ref, id_hashCode_arrayLjava_lang_Object_, __args);
				return __rm;
			} finally {
				// The copy-back and delete run only when a managed array was passed in.
				if (p0 != null) {
					// Writes the Java array's elements back into p0, so the managed array matches
					// the Java array after the call. The temporary Java array is then deleted.
					JNIEnv.CopyArray (native_p0, p0);
					JNIEnv.DeleteLocalRef (native_p0);
				}
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.facebook.common.internal']/class[@name='Objects']/method[@name='toStringHelper' and count(parameter)=1 and parameter[1][@type='java.lang.Class']]"
		[Register ("toStringHelper", "(Ljava/lang/Class;)Lcom/facebook/common/internal/Objects$ToStringHelper;", "")]
		public static unsafe global::Com.Facebook.Common.Internal.Objects.ToStringHelper? InvokeToStringHelper (global::Java.Lang.Class? p0)
		{
			// Three toStringHelper overloads share one Java name and differ only in parameter
			// type, so each has its own cached ID and signature. C# chooses among them by the
			// static type of the argument. A string literal picks the String overload. A
			// Java.Lang.Class picks this Class overload over the Object one, because Class derives
			// from Java.Lang.Object and is the more specific match.
			if (id_toStringHelper_Ljava_lang_Class_ == IntPtr.Zero)
				id_toStringHelper_Ljava_lang_Class_ = JNIEnv.GetStaticMethodID (class_ref, "toStringHelper", "(Ljava/lang/Class;)Lcom/facebook/common/internal/Objects$ToStringHelper;");
			// The Class wrapper is passed through its existing handle, so no temporary reference
			// is made and nothing needs deleting.
			JValue* __args = stackalloc JValue [1];
			__args [0] = new JValue (p0);
			// The returned local reference is adopted by a new ToStringHelper wrapper, whose
			// instance methods below carry on from here.
			global::Com.Facebook.Common.Internal.Objects.ToStringHelper __rm = global::Java.Lang.Object.GetObject<global::Com.Facebook.Common.Internal.Objects.ToStringHelper> (JNIEnv.CallStaticObjectMethod  (class_ref, id_toStringHelper_Ljava_lang_Class_, __args), JniHandleOwnership.TransferLocalRef);
			return __rm;
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.facebook.common.internal']/class[@name='Objects']/method[@name='toStringHelper' and count(parameter)=1 and parameter[1][@type='java.lang.Object']]"
		[Register ("toStringHelper", "(Ljava/lang/Object;)Lcom/facebook/common/internal/Objects$ToStringHelper;", "")]
		public static unsafe global::Com.Facebook.Common.Internal.Objects.ToStringHelper? InvokeToStringHelper (global::Java.Lang.Object? p0)
		{
			// Used for any Java.Lang.Object argument that C# does not resolve to the Class
			// overload. Like that overload, it passes the argument's existing handle without a
			// temporary reference.
			if (id_toStringHelper_Ljava_lang_Object_ == IntPtr.Zero)
				id_toStringHelper_Ljava_lang_Object_ = JNIEnv.GetStaticMethodID (class_ref, "toStringHelper", "(Ljava/lang/Object;)Lcom/facebook/common/internal/Objects$ToStringHelper;");
			JValue* __args = stackalloc JValue [1];
			__args [0] = new JValue (p0);
			global::Com.Facebook.Common.Internal.Objects.ToStringHelper __rm = global::Java.Lang.Object.GetObject<global::Com.Facebook.Common.Internal.Objects.ToStringHelper> (JNIEnv.CallStaticObjectMethod  (class_ref, id_toStringHelper_Ljava_lang_Object_, __args), JniHandleOwnership.TransferLocalRef);
			return __rm;
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.facebook.common.internal']/class[@name='Objects']/method[@name='toStringHelper' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
		[Register ("toStringHelper", "(Ljava/lang/String;)Lcom/facebook/common/internal/Objects$ToStringHelper;", "")]
		public static unsafe global::Com.Facebook.Common.Internal.Objects.ToStringHelper? InvokeToStringHelper (string? p0)
		{
			// Unlike the other two overloads, this one must first turn the C# string into a Java
			// string.
			if (id_toStringHelper_Ljava_lang_String_ == IntPtr.Zero)
				id_toStringHelper_Ljava_lang_String_ = JNIEnv.GetStaticMethodID (class_ref, "toStringHelper", "(Ljava/lang/String;)Lcom/facebook/common/internal/Objects$ToStringHelper;");
			// Creates a Java string with the same characters and returns a local reference that
			// this method owns.
			IntPtr native_p0 = JNIEnv.NewString (p0);
			try {
				JValue* __args = stackalloc JValue [1];
				__args [0] = new JValue (native_p0);
				// The result is adopted by its wrapper before finally runs, so deleting the
				// argument string cannot affect it.
				global::Com.Facebook.Common.Internal.Objects.ToStringHelper __rm = global::Java.Lang.Object.GetObject<global::Com.Facebook.Common.Internal.Objects.ToStringHelper> (JNIEnv.CallStaticObjectMethod  (class_ref, id_toStringHelper_Ljava_lang_String_, __args), JniHandleOwnership.TransferLocalRef);
				return __rm;
			} finally {
				// Runs whether the call returned or threw. Deleting a local reference releases
				// only this method's handle and leaves alone any reference Java kept to the
				// string.
				JNIEnv.DeleteLocalRef (native_p0);
			}
		}

		/// <summary>
		/// Wrapper for the nested Java class Objects$ToStringHelper; in JNI class names, $
		/// separates a nested class from its outer class. Instances are reached through
		/// InvokeToStringHelper, then through the chained calls below.
		/// </summary>
		[global::Android.Runtime.Register ("com/facebook/common/internal/Objects$ToStringHelper", DoNotGenerateAcw=true)]
		public sealed class ToStringHelper : global::Java.Lang.Object {
			/// <summary>
			/// Class handle for the nested class, cached separately from the outer Objects handle.
			/// </summary>
			internal static new IntPtr java_class_handle;
			static IntPtr id_add_Ljava_lang_String_Z;
			static IntPtr id_add_Ljava_lang_String_C;
			static IntPtr id_add_Ljava_lang_String_D;
			static IntPtr id_add_Ljava_lang_String_F;
			static IntPtr id_add_Ljava_lang_String_I;
			static IntPtr id_add_Ljava_lang_String_Ljava_lang_Object_;
			static IntPtr id_add_Ljava_lang_String_J;
			static IntPtr id_addValue_Z;
			static IntPtr id_addValue_C;
			static IntPtr id_addValue_D;
			static IntPtr id_addValue_F;
			static IntPtr id_addValue_I;
			static IntPtr id_addValue_Ljava_lang_Object_;
			static IntPtr id_addValue_J;
			static IntPtr id_omitNullValues;

			/// <summary>
			/// Same lazy lookup as the outer class_ref, but for the nested class. Every instance
			/// method ID below is looked up against this class.
			/// </summary>
			internal static IntPtr class_ref {
				get {
					return JNIEnv.FindClass ("com/facebook/common/internal/Objects$ToStringHelper", ref java_class_handle);
				}
			}

			/// <summary>
			/// Together with ThresholdType, tells the base class which Java class and managed type
			/// this wrapper binds.
			/// </summary>
			protected override IntPtr ThresholdClass {
				get { return class_ref; }
			}

			protected override global::System.Type ThresholdType {
				get { return typeof (ToStringHelper); }
			}

			/// <summary>
			/// Used when a Java call returns a ToStringHelper, so each chained call yields a
			/// wrapper built around the returned reference.
			/// </summary>
			internal ToStringHelper (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
			{
			}

			// Metadata.xml XPath method reference: path="/api/package[@name='com.facebook.common.internal']/class[@name='Objects$ToStringHelper']/method[@name='add' and count(parameter)=2 and parameter[1][@type='java.lang.String'] and parameter[2][@type='boolean']]"
			[Register ("add", "(Ljava/lang/String;Z)Lcom/facebook/common/internal/Objects$ToStringHelper;", "")]
			public unsafe global::Com.Facebook.Common.Internal.Objects.ToStringHelper? Add (string? p0, bool p1)
			{
				// These are instance methods, so their IDs come from GetMethodID instead of
				// GetStaticMethodID, and calls go through this object's Handle instead of the
				// class reference.
				if (id_add_Ljava_lang_String_Z == IntPtr.Zero)
					id_add_Ljava_lang_String_Z = JNIEnv.GetMethodID (class_ref, "add", "(Ljava/lang/String;Z)Lcom/facebook/common/internal/Objects$ToStringHelper;");
				// The name argument becomes a temporary Java string owned by this method and
				// deleted in finally.
				IntPtr native_p0 = JNIEnv.NewString (p0);
				try {
					JValue* __args = stackalloc JValue [2];
					__args [0] = new JValue (native_p0);
					__args [1] = new JValue (p1);
					// CallObjectMethod runs the Java method on the object behind Handle. The
					// returned reference is adopted so callers can chain, as in helper.Add("a",
					// true)?.Add("b", 2). The result is nullable, hence ?. between steps.
					global::Com.Facebook.Common.Internal.Objects.ToStringHelper __rm = global::Java.Lang.Object.GetObject<global::Com.Facebook.Common.Internal.Objects.ToStringHelper> (JNIEnv.CallObjectMethod  (Handle, id_add_Ljava_lang_String_Z, __args), JniHandleOwnership.TransferLocalRef);
					return __rm;
				} finally {
					JNIEnv.DeleteLocalRef (native_p0);
				}
			}

			// Metadata.xml XPath method reference: path="/api/package[@name='com.facebook.common.internal']/class[@name='Objects$ToStringHelper']/method[@name='add' and count(parameter)=2 and parameter[1][@type='java.lang.String'] and parameter[2][@type='char']]"
			[Register ("add", "(Ljava/lang/String;C)Lcom/facebook/common/internal/Objects$ToStringHelper;", "")]
			public unsafe global::Com.Facebook.Common.Internal.Objects.ToStringHelper? Add (string? p0, char p1)
			{
				// Signature code C. A C# char and a Java char are both 16-bit UTF-16 units, so the
				// value passes unchanged.
				if (id_add_Ljava_lang_String_C == IntPtr.Zero)
					id_add_Ljava_lang_String_C = JNIEnv.GetMethodID (class_ref, "add", "(Ljava/lang/String;C)Lcom/facebook/common/internal/Objects$ToStringHelper;");
				IntPtr native_p0 = JNIEnv.NewString (p0);
				try {
					JValue* __args = stackalloc JValue [2];
					__args [0] = new JValue (native_p0);
					__args [1] = new JValue (p1);
					global::Com.Facebook.Common.Internal.Objects.ToStringHelper __rm = global::Java.Lang.Object.GetObject<global::Com.Facebook.Common.Internal.Objects.ToStringHelper> (JNIEnv.CallObjectMethod  (Handle, id_add_Ljava_lang_String_C, __args), JniHandleOwnership.TransferLocalRef);
					return __rm;
				} finally {
					JNIEnv.DeleteLocalRef (native_p0);
				}
			}

			// Metadata.xml XPath method reference: path="/api/package[@name='com.facebook.common.internal']/class[@name='Objects$ToStringHelper']/method[@name='add' and count(parameter)=2 and parameter[1][@type='java.lang.String'] and parameter[2][@type='double']]"
			[Register ("add", "(Ljava/lang/String;D)Lcom/facebook/common/internal/Objects$ToStringHelper;", "")]
			public unsafe global::Com.Facebook.Common.Internal.Objects.ToStringHelper? Add (string? p0, double p1)
			{
				// Signature code D. The C# double passes as a 64-bit Java double.
				if (id_add_Ljava_lang_String_D == IntPtr.Zero)
					id_add_Ljava_lang_String_D = JNIEnv.GetMethodID (class_ref, "add", "(Ljava/lang/String;D)Lcom/facebook/common/internal/Objects$ToStringHelper;");
				IntPtr native_p0 = JNIEnv.NewString (p0);
				try {
					JValue* __args = stackalloc JValue [2];
					__args [0] = new JValue (native_p0);
					__args [1] = new JValue (p1);
					global::Com.Facebook.Common.Internal.Objects.ToStringHelper __rm = global::Java.Lang.Object.GetObject<global::Com.Facebook.Common.Internal.Objects.ToStringHelper> (JNIEnv.CallObjectMethod  (Handle, id_add_Ljava_lang_String_D, __args), JniHandleOwnership.TransferLocalRef);
					return __rm;
				} finally {
					JNIEnv.DeleteLocalRef (native_p0);
				}
			}

			// Metadata.xml XPath method reference: path="/api/package[@name='com.facebook.common.internal']/class[@name='Objects$ToStringHelper']/method[@name='add' and count(parameter)=2 and parameter[1][@type='java.lang.String'] and parameter[2][@type='float']]"
			[Register ("add", "(Ljava/lang/String;F)Lcom/facebook/common/internal/Objects$ToStringHelper;", "")]
			public unsafe global::Com.Facebook.Common.Internal.Objects.ToStringHelper? Add (string? p0, float p1)
			{
				// Signature code F. C# picks this overload only for float arguments: Add("x",
				// 1.5f) lands here, while Add("x", 1.5) goes to the double overload.
				if (id_add_Ljava_lang_String_F == IntPtr.Zero)
					id_add_Ljava_lang_String_F = JNIEnv.GetMethodID (class_ref, "add", "(Ljava/lang/String;F)Lcom/facebook/common/internal/Objects$ToStringHelper;");
				IntPtr native_p0 = JNIEnv.NewString (p0);
				try {
					JValue* __args = stackalloc JValue [2];
					__args [0] = new JValue (native_p0);
					__args [1] = new JValue (p1);
					global::Com.Facebook.Common.Internal.Objects.ToStringHelper __rm = global::Java.Lang.Object.GetObject<global::Com.Facebook.Common.Internal.Objects.ToStringHelper> (JNIEnv.CallObjectMethod  (Handle, id_add_Ljava_lang_String_F, __args), JniHandleOwnership.TransferLocalRef);
					return __rm;
				} finally {
					JNIEnv.DeleteLocalRef (native_p0);
				}
			}

			// Metadata.xml XPath method reference: path="/api/package[@name='com.facebook.common.internal']/class[@name='Objects$ToStringHelper']/method[@name='add' and count(parameter)=2 and parameter[1][@type='java.lang.String'] and parameter[2][@type='int']]"
			[Register ("add", "(Ljava/lang/String;I)Lcom/facebook/common/internal/Objects$ToStringHelper;", "")]
			public unsafe global::Com.Facebook.Common.Internal.Objects.ToStringHelper? Add (string? p0, int p1)
			{
				// Signature code I. C# int and Java int are both 32-bit signed, so any int passes
				// unchanged.
				if (id_add_Ljava_lang_String_I == IntPtr.Zero)
					id_add_Ljava_lang_String_I = JNIEnv.GetMethodID (class_ref, "add", "(Ljava/lang/String;I)Lcom/facebook/common/internal/Objects$ToStringHelper;");
				IntPtr native_p0 = JNIEnv.NewString (p0);
				try {
					// Example: Add("count", 3) fills slot 0 with the handle of the new Java string
					// "count" and slot 1 with the int 3, matching (Ljava/lang/String;I).
					JValue* __args = stackalloc JValue [2];
					__args [0] = new JValue (native_p0);
					__args [1] = new JValue (p1);
					global::Com.Facebook.Common.Internal.Objects.ToStringHelper __rm = global::Java.Lang.Object.GetObject<global::Com.Facebook.Common.Internal.Objects.ToStringHelper> (JNIEnv.CallObjectMethod  (Handle, id_add_Ljava_lang_String_I, __args), JniHandleOwnership.TransferLocalRef);
					return __rm;
				} finally {
					JNIEnv.DeleteLocalRef (native_p0);
				}
			}

			// Metadata.xml XPath method reference: path="/api/package[@name='com.facebook.common.internal']/class[@name='Objects$ToStringHelper']/method[@name='add' and count(parameter)=2 and parameter[1][@type='java.lang.String'] and parameter[2][@type='java.lang.Object']]"
			[Register ("add", "(Ljava/lang/String;Ljava/lang/Object;)Lcom/facebook/common/internal/Objects$ToStringHelper;", "")]
			public unsafe global::Com.Facebook.Common.Internal.Objects.ToStringHelper? Add (string? p0, global::Java.Lang.Object? p1)
			{
				// Only the name needs a temporary Java string; the value passes through its
				// existing handle. That is why finally deletes just native_p0.
				if (id_add_Ljava_lang_String_Ljava_lang_Object_ == IntPtr.Zero)
					id_add_Ljava_lang_String_Ljava_lang_Object_ = JNIEnv.GetMethodID (class_ref, "add", "(Ljava/lang/String;Ljava/lang/Object;)Lcom/facebook/common/internal/Objects$ToStringHelper;");
				IntPtr native_p0 = JNIEnv.NewString (p0);
				try {
					JValue* __args = stackalloc JValue [2];
					__args [0] = new JValue (native_p0);
					__args [1] = new JValue (p1);
					global::Com.Facebook.Common.Internal.Objects.ToStringHelper __rm = global::Java.Lang.Object.GetObject<global::Com.Facebook.Common.Internal.Objects.ToStringHelper> (JNIEnv.CallObjectMethod  (Handle, id_add_Ljava_lang_String_Ljava_lang_Object_, __args), JniHandleOwnership.TransferLocalRef);
					return __rm;
				} finally {
					JNIEnv.DeleteLocalRef (native_p0);
				}
			}

			// Metadata.xml XPath method reference: path="/api/package[@name='com.facebook.common.internal']/class[@name='Objects$ToStringHelper']/method[@name='add' and count(parameter)=2 and parameter[1][@type='java.lang.String'] and parameter[2][@type='long']]"
			[Register ("add", "(Ljava/lang/String;J)Lcom/facebook/common/internal/Objects$ToStringHelper;", "")]
			public unsafe global::Com.Facebook.Common.Internal.Objects.ToStringHelper? Add (string? p0, long p1)
			{
				// Signature code J, a 64-bit signed long. A plain literal such as Add("n", 5)
				// resolves to the int overload, so reaching this one takes a long-typed value such
				// as 5L.
				if (id_add_Ljava_lang_String_J == IntPtr.Zero)
					id_add_Ljava_lang_String_J = JNIEnv.GetMethodID (class_ref, "add", "(Ljava/lang/String;J)Lcom/facebook/common/internal/Objects$ToStringHelper;");
				IntPtr native_p0 = JNIEnv.NewString (p0);
				try {
					JValue* __args = stackalloc JValue [2];
					__args [0] = new JValue (native_p0);
					__args [1] = new JValue (p1);
					global::Com.Facebook.Common.Internal.Objects.ToStringHelper __rm = global::Java.Lang.Object.GetObject<global::Com.Facebook.Common.Internal.Objects.ToStringHelper> (JNIEnv.CallObjectMethod  (Handle, id_add_Ljava_lang_String_J, __args), JniHandleOwnership.TransferLocalRef);
					return __rm;
				} finally {
					JNIEnv.DeleteLocalRef (native_p0);
				}
			}

			// Metadata.xml XPath method reference: path="/api/package[@name='com.facebook.common.internal']/class[@name='Objects$ToStringHelper']/method[@name='addValue' and count(parameter)=1 and parameter[1][@type='boolean']]"
			[Register ("addValue", "(Z)Lcom/facebook/common/internal/Objects$ToStringHelper;", "")]
			public unsafe global::Com.Facebook.Common.Internal.Objects.ToStringHelper? AddValue (bool p0)
			{
				// The addValue overloads take a value with no name, so they create no Java string
				// and need no try/finally. The JValue buffer has a single slot.
				if (id_addValue_Z == IntPtr.Zero)
					id_addValue_Z = JNIEnv.GetMethodID (class_ref, "addValue", "(Z)Lcom/facebook/common/internal/Objects$ToStringHelper;");
				JValue* __args = stackalloc JValue [1];
				__args [0] = new JValue (p0);
				// As with add, the returned reference is adopted by a wrapper so that calls can be
				// chained.
				global::Com.Facebook.Common.Internal.Objects.ToStringHelper __rm = global::Java.Lang.Object.GetObject<global::Com.Facebook.Common.Internal.Objects.ToStringHelper> (JNIEnv.CallObjectMethod  (Handle, id_addValue_Z, __args), JniHandleOwnership.TransferLocalRef);
				return __rm;
			}

			// Metadata.xml XPath method reference: path="/api/package[@name='com.facebook.common.internal']/class[@name='Objects$ToStringHelper']/method[@name='addValue' and count(parameter)=1 and parameter[1][@type='char']]"
			[Register ("addValue", "(C)Lcom/facebook/common/internal/Objects$ToStringHelper;", "")]
			public unsafe global::Com.Facebook.Common.Internal.Objects.ToStringHelper? AddValue (char p0)
			{
				// Signature code C. The 16-bit char goes straight into the single JValue slot.
				if (id_addValue_C == IntPtr.Zero)
					id_addValue_C = JNIEnv.GetMethodID (class_ref, "addValue", "(C)Lcom/facebook/common/internal/Objects$ToStringHelper;");
				JValue* __args = stackalloc JValue [1];
				__args [0] = new JValue (p0);
				global::Com.Facebook.Common.Internal.Objects.ToStringHelper __rm = global::Java.Lang.Object.GetObject<global::Com.Facebook.Common.Internal.Objects.ToStringHelper> (JNIEnv.CallObjectMethod  (Handle, id_addValue_C, __args), JniHandleOwnership.TransferLocalRef);
				return __rm;
			}

			// Metadata.xml XPath method reference: path="/api/package[@name='com.facebook.common.internal']/class[@name='Objects$ToStringHelper']/method[@name='addValue' and count(parameter)=1 and parameter[1][@type='double']]"
			[Register ("addValue", "(D)Lcom/facebook/common/internal/Objects$ToStringHelper;", "")]
			public unsafe global::Com.Facebook.Common.Internal.Objects.ToStringHelper? AddValue (double p0)
			{
				// Signature code D. An unsuffixed literal such as AddValue(2.5) picks this
				// overload rather than the float one.
				if (id_addValue_D == IntPtr.Zero)
					id_addValue_D = JNIEnv.GetMethodID (class_ref, "addValue", "(D)Lcom/facebook/common/internal/Objects$ToStringHelper;");
				JValue* __args = stackalloc JValue [1];
				__args [0] = new JValue (p0);
				global::Com.Facebook.Common.Internal.Objects.ToStringHelper __rm = global::Java.Lang.Object.GetObject<global::Com.Facebook.Common.Internal.Objects.ToStringHelper> (JNIEnv.CallObjectMethod  (Handle, id_addValue_D, __args), JniHandleOwnership.TransferLocalRef);
				return __rm;
			}

			// Metadata.xml XPath method reference: path="/api/package[@name='com.facebook.common.internal']/class[@name='Objects$ToStringHelper']/method[@name='addValue' and count(parameter)=1 and parameter[1][@type='float']]"
			[Register ("addValue", "(F)Lcom/facebook/common/internal/Objects$ToStringHelper;", "")]
			public unsafe global::Com.Facebook.Common.Internal.Objects.ToStringHelper? AddValue (float p0)
			{
				if (id_addValue_F == IntPtr.Zero)
					id_addValue_F = JNIEnv.GetMethodID (class_ref, "addValue", "(F)Lcom/facebook/common/internal/Objects$ToStringHelper;");
				JValue* __args = stackalloc JValue [1];
				__args [0] = new JValue (p0);
				global::Com.Facebook.Common.Internal.Objects.ToStringHelper __rm = global::Java.Lang.Object.GetObject<global::Com.Facebook.Common.Internal.Objects.ToStringHelper> (JNIEnv.CallObjectMethod  (Handle, id_addValue_F, __args), JniHandleOwnership.TransferLocalRef);
				return __rm;
			}

			// Metadata.xml XPath method reference: path="/api/package[@name='com.facebook.common.internal']/class[@name='Objects$ToStringHelper']/method[@name='addValue' and count(parameter)=1 and parameter[1][@type='int']]"
			[Register ("addValue", "(I)Lcom/facebook/common/internal/Objects$ToStringHelper;", "")]
			public unsafe global::Com.Facebook.Common.Internal.Objects.ToStringHelper? AddValue (int p0)
			{
				// Signature code I. This is the overload picked for plain integer literals such as
				// AddValue(7).
				if (id_addValue_I == IntPtr.Zero)
					id_addValue_I = JNIEnv.GetMethodID (class_ref, "addValue", "(I)Lcom/facebook/common/internal/Objects$ToStringHelper;");
				JValue* __args = stackalloc JValue [1];
				__args [0] = new JValue (p0);
				global::Com.Facebook.Common.Internal.Objects.ToStringHelper __rm = global::Java.Lang.Object.GetObject<global::Com.Facebook.Common.Internal.Objects.ToStringHelper> (JNIEnv.CallObjectMethod  (Handle, id_addValue_I, __args), JniHandleOwnership.TransferLocalRef);
				return __rm;
			}

			// Metadata.xml XPath method reference: path="/api/package[@name='com.facebook.common.internal']/class[@name='Objects$ToStringHelper']/method[@name='addValue' and count(parameter)=1 and parameter[1][@type='java.lang.Object']]"
			[Register ("addValue", "(Ljava/lang/Object;)Lcom/facebook/common/internal/Objects$ToStringHelper;", "")]
			public unsafe global::Com.Facebook.Common.Internal.Objects.ToStringHelper? AddValue (global::Java.Lang.Object? p0)
			{
				// The object value passes through its existing handle, with no temporary reference
				// to release.
				if (id_addValue_Ljava_lang_Object_ == IntPtr.Zero)
					id_addValue_Ljava_lang_Object_ = JNIEnv.GetMethodID (class_ref, "addValue", "(Ljava/lang/Object;)Lcom/facebook/common/internal/Objects$ToStringHelper;");
				JValue* __args = stackalloc JValue [1];
				__args [0] = new JValue (p0);
				global::Com.Facebook.Common.Internal.Objects.ToStringHelper __rm = global::Java.Lang.Object.GetObject<global::Com.Facebook.Common.Internal.Objects.ToStringHelper> (JNIEnv.CallObjectMethod  (Handle, id_addValue_Ljava_lang_Object_, __args), JniHandleOwnership.TransferLocalRef);
				return __rm;
			}

			// Metadata.xml XPath method reference: path="/api/package[@name='com.facebook.common.internal']/class[@name='Objects$ToStringHelper']/method[@name='addValue' and count(parameter)=1 and parameter[1][@type='long']]"
			[Register ("addValue", "(J)Lcom/facebook/common/internal/Objects$ToStringHelper;", "")]
			public unsafe global::Com.Facebook.Common.Internal.Objects.ToStringHelper? AddValue (long p0)
			{
				// Signature code J. This overload needs a long-typed argument, since int values
				// resolve to the int overload.
				if (id_addValue_J == IntPtr.Zero)
					id_addValue_J = JNIEnv.GetMethodID (class_ref, "addValue", "(J)Lcom/facebook/common/internal/Objects$ToStringHelper;");
				JValue* __args = stackalloc JValue [1];
				__args [0] = new JValue (p0);
				global::Com.Facebook.Common.Internal.Objects.ToStringHelper __rm = global::Java.Lang.Object.GetObject<global::Com.Facebook.Common.Internal.Objects.ToStringHelper> (JNIEnv.CallObjectMethod  (Handle, id_addValue_J, __args), JniHandleOwnership.TransferLocalRef);
				return __rm;
			}

			// Metadata.xml XPath method reference: path="/api/package[@name='com.facebook.common.internal']/class[@name='Objects$ToStringHelper']/method[@name='omitNullValues' and count(parameter)=0]"
			[Register ("omitNullValues", "()Lcom/facebook/common/internal/Objects$ToStringHelper;", "")]
			public global::Com.Facebook.Common.Internal.Objects.ToStringHelper? OmitNullValues ()
			{
				// The method takes no arguments, so it builds no JValue buffer. It uses the
				// CallObjectMethod form without an argument array, which is why it is not marked
				// unsafe.
				if (id_omitNullValues == IntPtr.Zero)
					id_omitNullValues = JNIEnv.GetMethodID (class_ref, "omitNullValues", "()Lcom/facebook/common/internal/Objects$ToStringHelper;");
				// The returned reference is adopted by a new wrapper, the same way as in add and
				// addValue.
				global::Com.Facebook.Common.Internal.Objects.ToStringHelper __rm = global::Java.Lang.Object.GetObject<global::Com.Facebook.Common.Internal.Objects.ToStringHelper> (JNIEnv.CallObjectMethod  (Handle, id_omitNullValues), JniHandleOwnership.TransferLocalRef);
				return __rm;
			}

			/// <summary>
			/// Wrapper for the Java class ToStringHelper$ValueHolder. It exposes no Java methods or
			/// fields here, only the class lookup and the internal constructor, so C# code can hold
			/// such objects but cannot act on them through this type.
			/// </summary>
			[global::Android.Runtime.Register ("com/facebook/common/internal/Objects$ToStringHelper$ValueHolder", DoNotGenerateAcw=true)]
			public sealed class ValueHolder : global::Java.Lang.Object {
				/// <summary>
				/// Its own cached class handle, filled on the first read of its class_ref.
				/// </summary>
				internal static new IntPtr java_class_handle;
				internal static IntPtr class_ref {
					get {
						return JNIEnv.FindClass ("com/facebook/common/internal/Objects$ToStringHelper$ValueHolder", ref java_class_handle);
					}
				}

				protected override IntPtr ThresholdClass {
					get { return class_ref; }
				}

				protected override global::System.Type ThresholdType {
					get { return typeof (ValueHolder); }
				}

				/// <summary>
				/// Wraps an existing ValueHolder reference passed in with its ownership mode. Being
				/// internal, it cannot be called from outside this assembly.
				/// </summary>
				internal ValueHolder (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
				{
				}
			}
		}
	}
}
