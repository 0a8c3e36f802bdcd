/*
 * Exposes a Java phone-number description object to managed code over JNI, and lets Java call back
 * into managed overrides of the same members. Each getter or method resolves its Java method ID
 * once, stores it in a static id_ field, then calls through the object's Handle. The call is
 * virtual when the runtime type equals ThresholdType, and non-virtual against ThresholdClass
 * otherwise. The Get...Handler methods lazily build the delegates named in the Register attributes
 * and cache them in cb_ fields. Those delegates point at n_ methods, which Java invokes with a raw
 * environment pointer and object pointer; each n_ method finds the managed peer, reads the managed
 * member and converts the result back into a JNI value.
 */
using System;
using Android.Runtime;

namespace Com.Google.I18n.Phonenumbers {
	public sealed partial class Phonemetadata {
		public partial class PhoneNumberDesc : global::Java.Lang.Object, global::Java.IO.IExternalizable {

			/// <summary>
			/// Reports whether the Java object has its example number set. The value is read from
			/// Java on every access; only the method ID is cached on the managed side.
			/// </summary>
			public virtual bool HasExampleNumber {
				// Ties this getter to the Java method hasExampleNumber with JNI signature ()Z,
				// which takes no arguments and returns a boolean. It also names the connector that
				// supplies the callback delegate when Java dispatches to a managed override.
				[Register ("hasExampleNumber", "()Z", "GetHasExampleNumberHandler")]
				get {
					// A zero ID means the lookup has not run yet. The first access resolves it
					// against class_ref, and later accesses reuse the stored ID.
					if (id_hasExampleNumber == IntPtr.Zero)
						id_hasExampleNumber = JNIEnv.GetMethodID (class_ref, "hasExampleNumber", "()Z");
					// The finally block holds no cleanup, so an exception raised by the JNI call
					// reaches the caller unchanged.
					try {
						// When the instance is exactly the binding type, a normal virtual Java
						// call is made. For a managed subclass, GetType() differs from
						// ThresholdType, so the call goes non-virtually to the ThresholdClass
						// implementation. A virtual call there could dispatch back through the
						// registered callback into the subclass override and recurse. This branch
						// looks up its method ID on every call instead of using the cached one.
						if (this.GetType () == ThresholdType)
							return JNIEnv.CallBooleanMethod  (this.Handle, id_hasExampleNumber);
						else
							return JNIEnv.CallNonvirtualBooleanMethod  (this.Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "hasExampleNumber", "()Z"));
					} finally {
					}
				}
			}

			/// <summary>
			/// Supplies the delegate Java uses to read HasNationalNumberPattern from a managed
			/// subclass. Its name matches the third argument of the property's Register attribute,
			/// which is how the two are linked.
			/// </summary>
			static Delegate GetHasNationalNumberPatternHandler ()
			{
				// Built on the first request and kept in a static field, so every later request
				// returns the same delegate instance.
				if (cb_hasNationalNumberPattern == null)
					cb_hasNationalNumberPattern = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, bool>) n_HasNationalNumberPattern);
				// Callers get the cached delegate, whether it was built now or earlier.
				return cb_hasNationalNumberPattern;
			}

			/// <summary>
			/// Java calls this with its environment pointer and the Java object pointer, and
			/// receives the managed property value as a JNI boolean.
			/// </summary>
			static bool n_HasNationalNumberPattern (IntPtr jnienv, IntPtr native__this)
			{
				// DoNotTransfer is used because the reference belongs to the calling Java frame.
				// The lookup finds or creates the managed peer without taking ownership of the
				// handle.
				global::Com.Google.I18n.Phonenumbers.Phonemetadata.PhoneNumberDesc __this = global::Java.Lang.Object.GetObject<global::Com.Google.I18n.Phonenumbers.Phonemetadata.PhoneNumberDesc> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
				// Reads through the virtual property, so a subclass override runs. If that
				// override calls the base getter, the base takes its non-virtual branch back to
				// Java.
				return __this.HasNationalNumberPattern;
			}

			/// <summary>
			/// Whether a national number pattern is set on the Java object. It uses the same cached
			/// ID and threshold dispatch as HasExampleNumber.
			/// </summary>
			public virtual bool HasNationalNumberPattern {
				[Register ("hasNationalNumberPattern", "()Z", "GetHasNationalNumberPatternHandler")]
				get {
					// Same lazy lookup; the ID is keyed to hasNationalNumberPattern with signature
					// ()Z.
					if (id_hasNationalNumberPattern == IntPtr.Zero)
						id_hasNationalNumberPattern = JNIEnv.GetMethodID (class_ref, "hasNationalNumberPattern", "()Z");
					try {
						if (this.GetType () == ThresholdType)
							return JNIEnv.CallBooleanMethod  (this.Handle, id_hasNationalNumberPattern);
						else
							return JNIEnv.CallNonvirtualBooleanMethod  (this.Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "hasNationalNumberPattern", "()Z"));
					} finally {
					}
				}
			}

			/// <summary>
			/// Connector for the HasPossibleNumberPattern callback, following the lazy, cached
			/// pattern of the other handlers.
			/// </summary>
			static Delegate GetHasPossibleNumberPatternHandler ()
			{
				if (cb_hasPossibleNumberPattern == null)
					cb_hasPossibleNumberPattern = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, bool>) n_HasPossibleNumberPattern);
				return cb_hasPossibleNumberPattern;
			}

			/// <summary>
			/// Java's entry point for HasPossibleNumberPattern on a managed subclass.
			/// </summary>
			static bool n_HasPossibleNumberPattern (IntPtr jnienv, IntPtr native__this)
			{
				global::Com.Google.I18n.Phonenumbers.Phonemetadata.PhoneNumberDesc __this = global::Java.Lang.Object.GetObject<global::Com.Google.I18n.Phonenumbers.Phonemetadata.PhoneNumberDesc> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
				// Runs the managed getter, which may be overridden, and passes its boolean
				// straight back.
				return __this.HasPossibleNumberPattern;
			}

			/// <summary>
			/// Whether a possible-number pattern is set on the Java object. It is answered by Java
			/// through the same dispatch rule as the other getters.
			/// </summary>
			public virtual bool HasPossibleNumberPattern {
				[Register ("hasPossibleNumberPattern", "()Z", "GetHasPossibleNumberPatternHandler")]
				get {
					if (id_hasPossibleNumberPattern == IntPtr.Zero)
						id_hasPossibleNumberPattern = JNIEnv.GetMethodID (class_ref, "hasPossibleNumberPattern", "()Z");
					try {
						if (this.GetType () == ThresholdType)
							return JNIEnv.CallBooleanMethod  (this.Handle, id_hasPossibleNumberPattern);
						else
							return JNIEnv.CallNonvirtualBooleanMethod  (this.Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "hasPossibleNumberPattern", "()Z"));
					} finally {
					}
				}
			}

			/// <summary>
			/// Connector for the national-number-pattern callback. The delegate shape
			/// Func&lt;IntPtr, IntPtr, IntPtr&gt; reflects a Java object result, here a string.
			/// </summary>
			static Delegate GetGetNationalNumberPatternHandler ()
			{
				if (cb_getNationalNumberPattern == null)
					cb_getNationalNumberPattern = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_GetNationalNumberPattern);
				return cb_getNationalNumberPattern;
			}

			/// <summary>
			/// Returns a JNI string handle instead of a managed string, because the caller is Java.
			/// </summary>
			static IntPtr n_GetNationalNumberPattern (IntPtr jnienv, IntPtr native__this)
			{
				global::Com.Google.I18n.Phonenumbers.Phonemetadata.PhoneNumberDesc __this = global::Java.Lang.Object.GetObject<global::Com.Google.I18n.Phonenumbers.Phonemetadata.PhoneNumberDesc> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
				// JNIEnv.NewString builds a fresh Java string from the managed value and returns
				// it to Java as a local reference.
				return JNIEnv.NewString (__this.NationalNumberPattern);
			}

			/// <summary>
			/// Returns the national number pattern text as a managed string, fetched from Java on
			/// each access.
			/// </summary>
			public virtual string NationalNumberPattern {
				[Register ("getNationalNumberPattern", "()Ljava/lang/String;", "GetGetNationalNumberPatternHandler")]
				get {
					if (id_getNationalNumberPattern == IntPtr.Zero)
						id_getNationalNumberPattern = JNIEnv.GetMethodID (class_ref, "getNationalNumberPattern", "()Ljava/lang/String;");
					try {
						// CallObjectMethod yields a local reference. GetString with
						// TransferLocalRef converts it to a managed string and takes over
						// releasing that reference, so repeated reads leave no local references
						// behind.
						if (this.GetType () == ThresholdType)
							return JNIEnv.GetString (JNIEnv.CallObjectMethod  (this.Handle, id_getNationalNumberPattern), JniHandleOwnership.TransferLocalRef);
						else
							return JNIEnv.GetString (JNIEnv.CallNonvirtualObjectMethod  (this.Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "getNationalNumberPattern", "()Ljava/lang/String;")), JniHandleOwnership.TransferLocalRef);
					} finally {
					}
				}
			}

			static Delegate GetGetPossibleLengthCountHandler ()
			{
				if (cb_getPossibleLengthCount == null)
					cb_getPossibleLengthCount = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, int>) n_GetPossibleLengthCount);
				return cb_getPossibleLengthCount;
			}

			/// <summary>
			/// Reports the managed count to Java. For a subclass, this is whatever its override
			/// returns.
			/// </summary>
			static int n_GetPossibleLengthCount (IntPtr jnienv, IntPtr native__this)
			{
				global::Com.Google.I18n.Phonenumbers.Phonemetadata.PhoneNumberDesc __this = global::Java.Lang.Object.GetObject<global::Com.Google.I18n.Phonenumbers.Phonemetadata.PhoneNumberDesc> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
				return __this.PossibleLengthCount;
			}

			/// <summary>
			/// Number of entries in the possible-length list, returned directly as a JNI int
			/// without any wrapping.
			/// </summary>
			public virtual int PossibleLengthCount {
				[Register ("getPossibleLengthCount", "()I", "GetGetPossibleLengthCountHandler")]
				get {
					if (id_getPossibleLengthCount == IntPtr.Zero)
						id_getPossibleLengthCount = JNIEnv.GetMethodID (class_ref, "getPossibleLengthCount", "()I");
					try {
						// An int result needs no reference handling, so the call returns its value
						// directly.
						if (this.GetType () == ThresholdType)
							return JNIEnv.CallIntMethod  (this.Handle, id_getPossibleLengthCount);
						else
							return JNIEnv.CallNonvirtualIntMethod  (this.Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "getPossibleLengthCount", "()I"));
					} finally {
					}
				}
			}

			/// <summary>
			/// Connector for the possible-length list callback. Java receives a list handle from
			/// it.
			/// </summary>
			static Delegate GetGetPossibleLengthListHandler ()
			{
				if (cb_getPossibleLengthList == null)
					cb_getPossibleLengthList = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_GetPossibleLengthList);
				return cb_getPossibleLengthList;
			}

			/// <summary>
			/// Gives Java a java.util.List handle for the managed list.
			/// </summary>
			static IntPtr n_GetPossibleLengthList (IntPtr jnienv, IntPtr native__this)
			{
				global::Com.Google.I18n.Phonenumbers.Phonemetadata.PhoneNumberDesc __this = global::Java.Lang.Object.GetObject<global::Com.Google.I18n.Phonenumbers.Phonemetadata.PhoneNumberDesc> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
				// ToLocalJniHandle turns the managed list returned by the property into a Java
				// list handle, delivered as a local reference.
				return JavaList<global::Java.Lang.Integer>.ToLocalJniHandle (__this.PossibleLengthList);
			}

			/// <summary>
			/// Elements are Java.Lang.Integer, the boxed Java type, so callers read lengths through
			/// its value accessors rather than as plain int.
			/// </summary>
			public virtual global::System.Collections.Generic.IList<global::Java.Lang.Integer> PossibleLengthList {
				[Register ("getPossibleLengthList", "()Ljava/util/List;", "GetGetPossibleLengthListHandler")]
				get {
					if (id_getPossibleLengthList == IntPtr.Zero)
						id_getPossibleLengthList = JNIEnv.GetMethodID (class_ref, "getPossibleLengthList", "()Ljava/util/List;");
					try {

						// FromJniHandle wraps the returned java.util.List as a managed IList and
						// takes ownership of the local reference. Each access makes a new JNI
						// call.
						if (this.GetType () == ThresholdType)
							return JavaList<global::Java.Lang.Integer>.FromJniHandle (JNIEnv.CallObjectMethod  (this.Handle, id_getPossibleLengthList), JniHandleOwnership.TransferLocalRef);
						else
							return JavaList<global::Java.Lang.Integer>.FromJniHandle (JNIEnv.CallNonvirtualObjectMethod  (this.Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "getPossibleLengthList", "()Ljava/util/List;")), JniHandleOwnership.TransferLocalRef);
					} finally {
					}
				}
			}

			/// <summary>
			/// Connector for the local-only count callback, built and cached like the others.
			/// </summary>
			static Delegate GetGetPossibleLengthLocalOnlyCountHandler ()
			{
				if (cb_getPossibleLengthLocalOnlyCount == null)
					cb_getPossibleLengthLocalOnlyCount = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, int>) n_GetPossibleLengthLocalOnlyCount);
				return cb_getPossibleLengthLocalOnlyCount;
			}

			/// <summary>
			/// Java's entry point for the local-only count on a managed subclass.
			/// </summary>
			static int n_GetPossibleLengthLocalOnlyCount (IntPtr jnienv, IntPtr native__this)
			{
				global::Com.Google.I18n.Phonenumbers.Phonemetadata.PhoneNumberDesc __this = global::Java.Lang.Object.GetObject<global::Com.Google.I18n.Phonenumbers.Phonemetadata.PhoneNumberDesc> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
				return __this.PossibleLengthLocalOnlyCount;
			}

			/// <summary>
			/// Count for the local-only length list. It is kept separately from
			/// PossibleLengthCount, and both come straight from Java.
			/// </summary>
			public virtual int PossibleLengthLocalOnlyCount {
				[Register ("getPossibleLengthLocalOnlyCount", "()I", "GetGetPossibleLengthLocalOnlyCountHandler")]
				get {
					if (id_getPossibleLengthLocalOnlyCount == IntPtr.Zero)
						id_getPossibleLengthLocalOnlyCount = JNIEnv.GetMethodID (class_ref, "getPossibleLengthLocalOnlyCount", "()I");
					try {
						if (this.GetType () == ThresholdType)
							return JNIEnv.CallIntMethod  (this.Handle, id_getPossibleLengthLocalOnlyCount);
						else
							return JNIEnv.CallNonvirtualIntMethod  (this.Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "getPossibleLengthLocalOnlyCount", "()I"));
					} finally {
					}
				}
			}

			/// <summary>
			/// Connector for the local-only list callback.
			/// </summary>
			static Delegate GetGetPossibleLengthLocalOnlyListHandler ()
			{
				if (cb_getPossibleLengthLocalOnlyList == null)
					cb_getPossibleLengthLocalOnlyList = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_GetPossibleLengthLocalOnlyList);
				return cb_getPossibleLengthLocalOnlyList;
			}

			/// <summary>
			/// Java's entry point for the local-only list; the list is converted the same way as
			/// the possible-length list.
			/// </summary>
			static IntPtr n_GetPossibleLengthLocalOnlyList (IntPtr jnienv, IntPtr native__this)
			{
				global::Com.Google.I18n.Phonenumbers.Phonemetadata.PhoneNumberDesc __this = global::Java.Lang.Object.GetObject<global::Com.Google.I18n.Phonenumbers.Phonemetadata.PhoneNumberDesc> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
				return JavaList<global::Java.Lang.Integer>.ToLocalJniHandle (__this.PossibleLengthLocalOnlyList);
			}

			/// <summary>
			/// Local-only lengths as boxed Java integers, wrapped from the Java list on every read.
			/// </summary>
			public virtual global::System.Collections.Generic.IList<global::Java.Lang.Integer> PossibleLengthLocalOnlyList {
				[Register ("getPossibleLengthLocalOnlyList", "()Ljava/util/List;", "GetGetPossibleLengthLocalOnlyListHandler")]
				get {
					if (id_getPossibleLengthLocalOnlyList == IntPtr.Zero)
						id_getPossibleLengthLocalOnlyList = JNIEnv.GetMethodID (class_ref, "getPossibleLengthLocalOnlyList", "()Ljava/util/List;");
					try {

						if (this.GetType () == ThresholdType)
							return JavaList<global::Java.Lang.Integer>.FromJniHandle (JNIEnv.CallObjectMethod  (this.Handle, id_getPossibleLengthLocalOnlyList), JniHandleOwnership.TransferLocalRef);
						else
							return JavaList<global::Java.Lang.Integer>.FromJniHandle (JNIEnv.CallNonvirtualObjectMethod  (this.Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "getPossibleLengthLocalOnlyList", "()Ljava/util/List;")), JniHandleOwnership.TransferLocalRef);
					} finally {
					}
				}
			}

			/// <summary>
			/// Connector for the possible-number pattern callback.
			/// </summary>
			static Delegate GetGetPossibleNumberPatternHandler ()
			{
				if (cb_getPossibleNumberPattern == null)
					cb_getPossibleNumberPattern = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_GetPossibleNumberPattern);
				return cb_getPossibleNumberPattern;
			}

			/// <summary>
			/// Returns a new Java string built from the managed pattern value.
			/// </summary>
			static IntPtr n_GetPossibleNumberPattern (IntPtr jnienv, IntPtr native__this)
			{
				global::Com.Google.I18n.Phonenumbers.Phonemetadata.PhoneNumberDesc __this = global::Java.Lang.Object.GetObject<global::Com.Google.I18n.Phonenumbers.Phonemetadata.PhoneNumberDesc> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
				return JNIEnv.NewString (__this.PossibleNumberPattern);
			}

			/// <summary>
			/// Possible-number pattern text, converted from a Java string with the same
			/// TransferLocalRef handling as NationalNumberPattern.
			/// </summary>
			public virtual string PossibleNumberPattern {
				[Register ("getPossibleNumberPattern", "()Ljava/lang/String;", "GetGetPossibleNumberPatternHandler")]
				get {
					if (id_getPossibleNumberPattern == IntPtr.Zero)
						id_getPossibleNumberPattern = JNIEnv.GetMethodID (class_ref, "getPossibleNumberPattern", "()Ljava/lang/String;");
					try {
						if (this.GetType () == ThresholdType)
							return JNIEnv.GetString (JNIEnv.CallObjectMethod  (this.Handle, id_getPossibleNumberPattern), JniHandleOwnership.TransferLocalRef);
						else
							return JNIEnv.GetString (JNIEnv.CallNonvirtualObjectMethod  (this.Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "getPossibleNumberPattern", "()Ljava/lang/String;")), JniHandleOwnership.TransferLocalRef);
					} finally {
					}
				}
			}

			/// <summary>
			/// Connector for AddPossibleLength. The delegate takes one int argument and returns an
			/// object handle.
			/// </summary>
			static Delegate GetAddPossibleLength_IHandler ()
			{
				if (cb_addPossibleLength_I == null)
					cb_addPossibleLength_I = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, int, IntPtr>) n_AddPossibleLength_I);
				return cb_addPossibleLength_I;
			}

			/// <summary>
			/// The int argument p0 arrives as a plain Java int and is passed to the managed method
			/// unchanged.
			/// </summary>
			static IntPtr n_AddPossibleLength_I (IntPtr jnienv, IntPtr native__this, int p0)
			{
				global::Com.Google.I18n.Phonenumbers.Phonemetadata.PhoneNumberDesc __this = global::Java.Lang.Object.GetObject<global::Com.Google.I18n.Phonenumbers.Phonemetadata.PhoneNumberDesc> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
				// AddPossibleLength returns a PhoneNumberDesc. ToLocalJniHandle converts that
				// object to a Java reference for the caller.
				return JNIEnv.ToLocalJniHandle (__this.AddPossibleLength (p0));
			}

			/// <summary>
			/// Connector for AddPossibleLengthLocalOnly, with the same int-in, object-out shape as
			/// AddPossibleLength.
			/// </summary>
			static Delegate GetAddPossibleLengthLocalOnly_IHandler ()
			{
				if (cb_addPossibleLengthLocalOnly_I == null)
					cb_addPossibleLengthLocalOnly_I = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, int, IntPtr>) n_AddPossibleLengthLocalOnly_I);
				return cb_addPossibleLengthLocalOnly_I;
			}

			/// <summary>
			/// Forwards p0 to the managed method and returns the resulting object as a Java local
			/// reference.
			/// </summary>
			static IntPtr n_AddPossibleLengthLocalOnly_I (IntPtr jnienv, IntPtr native__this, int p0)
			{
				global::Com.Google.I18n.Phonenumbers.Phonemetadata.PhoneNumberDesc __this = global::Java.Lang.Object.GetObject<global::Com.Google.I18n.Phonenumbers.Phonemetadata.PhoneNumberDesc> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
				return JNIEnv.ToLocalJniHandle (__this.AddPossibleLengthLocalOnly (p0));
			}

			/// <summary>
			/// Connector for ClearExampleNumber, whose Java result is an object handle.
			/// </summary>
			static Delegate GetClearExampleNumberHandler ()
			{
				if (cb_clearExampleNumber == null)
					cb_clearExampleNumber = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_ClearExampleNumber);
				return cb_clearExampleNumber;
			}

			/// <summary>
			/// Java's entry point when clearExampleNumber is dispatched to a managed subclass.
			/// </summary>
			static IntPtr n_ClearExampleNumber (IntPtr jnienv, IntPtr native__this)
			{
				global::Com.Google.I18n.Phonenumbers.Phonemetadata.PhoneNumberDesc __this = global::Java.Lang.Object.GetObject<global::Com.Google.I18n.Phonenumbers.Phonemetadata.PhoneNumberDesc> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
				return JNIEnv.ToLocalJniHandle (__this.ClearExampleNumber ());
			}

			/// <summary>
			/// Asks the Java object to clear its example number. The ()L...; signature declares an
			/// object of this same class as the result, which is returned as a managed
			/// PhoneNumberDesc.
			/// </summary>
			[Register ("clearExampleNumber", "()Lcom/google/i18n/phonenumbers/Phonemetadata$PhoneNumberDesc;", "GetClearExampleNumberHandler")]
			public virtual unsafe global::Com.Google.I18n.Phonenumbers.Phonemetadata.PhoneNumberDesc ClearExampleNumber ()
			{
				// The cached ID is keyed to the exact name and signature. A mismatch with the Java
				// class would make the lookup fail on first use.
				if (id_clearExampleNumber == IntPtr.Zero)
					id_clearExampleNumber = JNIEnv.GetMethodID (class_ref, "clearExampleNumber", "()Lcom/google/i18n/phonenumbers/Phonemetadata$PhoneNumberDesc;");
				try {
					// GetObject with TransferLocalRef maps the returned Java reference to a
					// managed PhoneNumberDesc and takes ownership of that local reference.
					if (this.GetType () == ThresholdType)
						return global::Java.Lang.Object.GetObject<global::Com.Google.I18n.Phonenumbers.Phonemetadata.PhoneNumberDesc> (JNIEnv.CallObjectMethod  (this.Handle, id_clearExampleNumber), JniHandleOwnership.TransferLocalRef);
					else
						return global::Java.Lang.Object.GetObject<global::Com.Google.I18n.Phonenumbers.Phonemetadata.PhoneNumberDesc> (JNIEnv.CallNonvirtualObjectMethod  (this.Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "clearExampleNumber", "()Lcom/google/i18n/phonenumbers/Phonemetadata$PhoneNumberDesc;")), JniHandleOwnership.TransferLocalRef);
				} finally {
				}
			}

			/// <summary>
			/// Connector for ClearNationalNumberPattern.
			/// </summary>
			static Delegate GetClearNationalNumberPatternHandler ()
			{
				if (cb_clearNationalNumberPattern == null)
					cb_clearNationalNumberPattern = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_ClearNationalNumberPattern);
				return cb_clearNationalNumberPattern;
			}

			/// <summary>
			/// Runs the managed clear, which may be overridden, and hands Java the returned object.
			/// </summary>
			static IntPtr n_ClearNationalNumberPattern (IntPtr jnienv, IntPtr native__this)
			{
				global::Com.Google.I18n.Phonenumbers.Phonemetadata.PhoneNumberDesc __this = global::Java.Lang.Object.GetObject<global::Com.Google.I18n.Phonenumbers.Phonemetadata.PhoneNumberDesc> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
				return JNIEnv.ToLocalJniHandle (__this.ClearNationalNumberPattern ());
			}

			/// <summary>
			/// Clears the national number pattern on the Java object, with the same dispatch and
			/// result mapping as ClearExampleNumber.
			/// </summary>
			[Register ("clearNationalNumberPattern", "()Lcom/google/i18n/phonenumbers/Phonemetadata$PhoneNumberDesc;", "GetClearNationalNumberPatternHandler")]
			public virtual unsafe global::Com.Google.I18n.Phonenumbers.Phonemetadata.PhoneNumberDesc ClearNationalNumberPattern ()
			{
				if (id_clearNationalNumberPattern == IntPtr.Zero)
					id_clearNationalNumberPattern = JNIEnv.GetMethodID (class_ref, "clearNationalNumberPattern", "()Lcom/google/i18n/phonenumbers/Phonemetadata$PhoneNumberDesc;");
				try {
					if (this.GetType () == ThresholdType)
						return global::Java.Lang.Object.GetObject<global::Com.Google.I18n.Phonenumbers.Phonemetadata.PhoneNumberDesc> (JNIEnv.CallObjectMethod  (this.Handle, id_clearNationalNumberPattern), JniHandleOwnership.TransferLocalRef);
					else
						return global::Java.Lang.Object.GetObject<global::Com.Google.I18n.Phonenumbers.Phonemetadata.PhoneNumberDesc> (JNIEnv.CallNonvirtualObjectMethod  (this.Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "clearNationalNumberPattern", "()Lcom/google/i18n/phonenumbers/Phonemetadata$PhoneNumberDesc;")), JniHandleOwnership.TransferLocalRef);
				} finally {
				}
			}

			/// <summary>
			/// Connector for ClearPossibleLength.
			/// </summary>
			static Delegate GetClearPossibleLengthHandler ()
			{
				if (cb_clearPossibleLength == null)
					cb_clearPossibleLength = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_ClearPossibleLength);
				return cb_clearPossibleLength;
			}

			/// <summary>
			/// Java's entry point for clearPossibleLength on a managed subclass.
			/// </summary>
			static IntPtr n_ClearPossibleLength (IntPtr jnienv, IntPtr native__this)
			{
				global::Com.Google.I18n.Phonenumbers.Phonemetadata.PhoneNumberDesc __this = global::Java.Lang.Object.GetObject<global::Com.Google.I18n.Phonenumbers.Phonemetadata.PhoneNumberDesc> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
				return JNIEnv.ToLocalJniHandle (__this.ClearPossibleLength ());
			}

			/// <summary>
			/// Clears the possible-length entries on the Java side and returns the object Java
			/// gives back.
			/// </summary>
			[Register ("clearPossibleLength", "()Lcom/google/i18n/phonenumbers/Phonemetadata$PhoneNumberDesc;", "GetClearPossibleLengthHandler")]
			public virtual unsafe global::Com.Google.I18n.Phonenumbers.Phonemetadata.PhoneNumberDesc ClearPossibleLength ()
			{
				if (id_clearPossibleLength == IntPtr.Zero)
					id_clearPossibleLength = JNIEnv.GetMethodID (class_ref, "clearPossibleLength", "()Lcom/google/i18n/phonenumbers/Phonemetadata$PhoneNumberDesc;");
				try {
					if (this.GetType () == ThresholdType)
						return global::Java.Lang.Object.GetObject<global::Com.Google.I18n.Phonenumbers.Phonemetadata.PhoneNumberDesc> (JNIEnv.CallObjectMethod  (this.Handle, id_clearPossibleLength), JniHandleOwnership.TransferLocalRef);
					else
						return global::Java.Lang.Object.GetObject<global::Com.Google.I18n.Phonenumbers.Phonemetadata.PhoneNumberDesc> (JNIEnv.CallNonvirtualObjectMethod  (this.Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "clearPossibleLength", "()Lcom/google/i18n/phonenumbers/Phonemetadata$PhoneNumberDesc;")), JniHandleOwnership.TransferLocalRef);
				} finally {
				}
			}

			/// <summary>
			/// Connector for ClearPossibleLengthLocalOnly.
			/// </summary>
			static Delegate GetClearPossibleLengthLocalOnlyHandler ()
			{
				if (cb_clearPossibleLengthLocalOnly == null)
					cb_clearPossibleLengthLocalOnly = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_ClearPossibleLengthLocalOnly);
				return cb_clearPossibleLengthLocalOnly;
			}

			/// <summary>
			/// Runs the managed clear for local-only lengths and converts the result to a Java
			/// handle.
			/// </summary>
			static IntPtr n_ClearPossibleLengthLocalOnly (IntPtr jnienv, IntPtr native__this)
			{
				global::Com.Google.I18n.Phonenumbers.Phonemetadata.PhoneNumberDesc __this = global::Java.Lang.Object.GetObject<global::Com.Google.I18n.Phonenumbers.Phonemetadata.PhoneNumberDesc> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
				return JNIEnv.ToLocalJniHandle (__this.ClearPossibleLengthLocalOnly ());
			}

			/// <summary>
			/// Clears the local-only length list on the Java object; the list read by
			/// PossibleLengthList is handled by ClearPossibleLength instead.
			/// </summary>
			[Register ("clearPossibleLengthLocalOnly", "()Lcom/google/i18n/phonenumbers/Phonemetadata$PhoneNumberDesc;", "GetClearPossibleLengthLocalOnlyHandler")]
			public virtual unsafe global::Com.Google.I18n.Phonenumbers.Phonemetadata.PhoneNumberDesc ClearPossibleLengthLocalOnly ()
			{
				if (id_clearPossibleLengthLocalOnly == IntPtr.Zero)
					id_clearPossibleLengthLocalOnly = JNIEnv.GetMethodID (class_ref, "clearPossibleLengthLocalOnly", "()Lcom/google/i18n/phonenumbers/Phonemetadata$PhoneNumberDesc;");
				try {
					if (this.GetType () == ThresholdType)
						return global::Java.Lang.Object.GetObject<global::Com.Google.I18n.Phonenumbers.Phonemetadata.PhoneNumberDesc> (JNIEnv.CallObjectMethod  (this.Handle, id_clearPossibleLengthLocalOnly), JniHandleOwnership.TransferLocalRef);
					else
						return global::Java.Lang.Object.GetObject<global::Com.Google.I18n.Phonenumbers.Phonemetadata.PhoneNumberDesc> (JNIEnv.CallNonvirtualObjectMethod  (this.Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "clearPossibleLengthLocalOnly", "()Lcom/google/i18n/phonenumbers/Phonemetadata$PhoneNumberDesc;")), JniHandleOwnership.TransferLocalRef);
				} finally {
				}
			}

			/// <summary>
			/// Connector for ClearPossibleNumberPattern.
			/// </summary>
			static Delegate GetClearPossibleNumberPatternHandler ()
			{
				if (cb_clearPossibleNumberPattern == null)
					cb_clearPossibleNumberPattern = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_ClearPossibleNumberPattern);
				return cb_clearPossibleNumberPattern;
			}

			/// <summary>
			/// Java's entry point for clearPossibleNumberPattern on a managed subclass.
			/// </summary>
			static IntPtr n_ClearPossibleNumberPattern (IntPtr jnienv, IntPtr native__this)
			{
				global::Com.Google.I18n.Phonenumbers.Phonemetadata.PhoneNumberDesc __this = global::Java.Lang.Object.GetObject<global::Com.Google.I18n.Phonenumbers.Phonemetadata.PhoneNumberDesc> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
				return JNIEnv.ToLocalJniHandle (__this.ClearPossibleNumberPattern ());
			}

			/// <summary>
			/// Clears the possible-number pattern on the Java object and returns the resulting
			/// PhoneNumberDesc.
			/// </summary>
			[Register ("clearPossibleNumberPattern", "()Lcom/google/i18n/phonenumbers/Phonemetadata$PhoneNumberDesc;", "GetClearPossibleNumberPatternHandler")]
			public virtual unsafe global::Com.Google.I18n.Phonenumbers.Phonemetadata.PhoneNumberDesc ClearPossibleNumberPattern ()
			{
				if (id_clearPossibleNumberPattern == IntPtr.Zero)
					id_clearPossibleNumberPattern = JNIEnv.GetMethodID (class_ref, "clearPossibleNumberPattern", "()Lcom/google/i18n/phonenumbers/Phonemetadata$PhoneNumberDesc;");
				try {
					if (this.GetType () == ThresholdType)
						return global::Java.Lang.Object.GetObject<global::Com.Google.I18n.Phonenumbers.Phonemetadata.PhoneNumberDesc> (JNIEnv.CallObjectMethod  (this.Handle, id_clearPossibleNumberPattern), JniHandleOwnership.TransferLocalRef);
					else
						return global::Java.Lang.Object.GetObject<global::Com.Google.I18n.Phonenumbers.Phonemetadata.PhoneNumberDesc> (JNIEnv.CallNonvirtualObjectMethod  (this.Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "clearPossibleNumberPattern", "()Lcom/google/i18n/phonenumbers/Phonemetadata$PhoneNumberDesc;")), JniHandleOwnership.TransferLocalRef);
				} finally {
				}
			}

			/// <summary>
			/// Connector for the ExactlySameAs callback. The delegate takes a second object pointer
			/// and returns a boolean.
			/// </summary>
			static Delegate GetExactlySameAs_Lcom_google_i18n_phonenumbers_Phonemetadata_PhoneNumberDesc_Handler ()
			{
				if (cb_exactlySameAs_Lcom_google_i18n_phonenumbers_Phonemetadata_PhoneNumberDesc_ == null)
					cb_exactlySameAs_Lcom_google_i18n_phonenumbers_Phonemetadata_PhoneNumberDesc_ = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr, bool>) n_ExactlySameAs_Lcom_google_i18n_phonenumbers_Phonemetadata_PhoneNumberDesc_);
				return cb_exactlySameAs_Lcom_google_i18n_phonenumbers_Phonemetadata_PhoneNumberDesc_;
			}

			/// <summary>
			/// Java calls this with the receiver pointer and a pointer to the object being
			/// compared.
			/// </summary>
			static bool n_ExactlySameAs_Lcom_google_i18n_phonenumbers_Phonemetadata_PhoneNumberDesc_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
			{
				global::Com.Google.I18n.Phonenumbers.Phonemetadata.PhoneNumberDesc __this = global::Java.Lang.Object.GetObject<global::Com.Google.I18n.Phonenumbers.Phonemetadata.PhoneNumberDesc> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
				// p0 arrives as a raw pointer and is mapped to a managed peer like the receiver,
				// again without taking ownership of the Java reference.
				global::Com.Google.I18n.Phonenumbers.Phonemetadata.PhoneNumberDesc p0 = global::Java.Lang.Object.GetObject<global::Com.Google.I18n.Phonenumbers.Phonemetadata.PhoneNumberDesc> (native_p0, JniHandleOwnership.DoNotTransfer);
				// The managed ExactlySameAs, possibly overridden, decides the result, which goes
				// back to Java as a JNI boolean.
				bool __ret = __this.ExactlySameAs (p0);
				return __ret;
			}

			/// <summary>
			/// Connector for a callback that takes one int argument and returns an int, as its
			/// Func&lt;IntPtr, IntPtr, int, int&gt; shape shows. It is built once and cached like
			/// the other handlers.
			/// </summary>
			static Delegate GetGetPossibleLength_IHandler ()
			{
				if (cb_getPossibleLength_I == null)
					cb_getPossibleLength_I = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, int, int>) n_GetPossibleLength_I);
				return cb_getPossibleLength_I;
			}
		}
	}
}
