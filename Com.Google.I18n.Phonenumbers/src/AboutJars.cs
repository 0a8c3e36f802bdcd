/*
 * Exposes the Java phone-number value class Phonenumber$PhoneNumber and its nested
 * CountryCodeSource enum to C# by calling through JNI on the Java object held in Handle. Each
 * wrapped member resolves its Java method or field ID once, caches it in a static field, and then
 * invokes it, converting ints, longs, booleans, strings and object references between the two
 * runtimes. For most members, a static n_ callback and a Get...Handler connector let Java code
 * that calls the method on a managed subclass's peer reach the C# override. The wrappers call the
 * Java implementation non-virtually when running on a subclass, so an override that calls base is
 * not re-entered. Setters, clear methods and MergeFrom return the PhoneNumber the Java call
 * returns, so calls can be chained.
 */
using System;
using System.Text;
using Android.Runtime;

namespace Com.Google.I18n.Phonenumbers {
	// Metadata.xml XPath class reference: path="/api/package[@name='com.google.i18n.phonenumbers']/class[@name='Phonenumber']"
	[global::Android.Runtime.Register ("com/google/i18n/phonenumbers/Phonenumber", DoNotGenerateAcw=true)]
	public sealed class Phonenumber : global::Java.Lang.Object {
		/// <summary>
		/// Only wraps a Java reference that already exists, with transfer deciding whether this
		/// wrapper takes over the JNI reference or leaves it with the caller; the outer Phonenumber
		/// type has no public constructor and here only contains PhoneNumber.
		/// </summary>
		internal Phonenumber (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
		{}

		// Metadata.xml XPath class reference: path="/api/package[@name='com.google.i18n.phonenumbers']/class[@name='Phonenumber$PhoneNumber']"
		[global::Android.Runtime.Register ("com/google/i18n/phonenumbers/Phonenumber$PhoneNumber", DoNotGenerateAcw=true)]
		public class PhoneNumber : global::Java.Lang.Object, global::Java.IO.ISerializable {
			/// <summary>
			/// Holds the JNI class reference that FindClass stores on the first read of class_ref.
			/// The new modifier hides the same-named field inherited from Java.Lang.Object, so this
			/// type keeps its own cache separate from other wrappers.
			/// </summary>
			internal new static IntPtr java_class_handle;
			/// <summary>
			/// Every method ID lookup and every non-virtual call in this class is resolved against
			/// this reference, so the class name here has to match the one in the Register
			/// attribute exactly.
			/// </summary>
			internal static IntPtr class_ref {
				get {
					// Passing the field by ref lets FindClass store the reference it finds, so
					// later reads reuse it instead of searching for the class again.
					return JNIEnv.FindClass ("com/google/i18n/phonenumbers/Phonenumber$PhoneNumber", ref java_class_handle);
				}
			}

			/// <summary>
			/// Tells the non-virtual branches which Java class implementation to run when the
			/// runtime type is a managed subclass rather than PhoneNumber itself.
			/// </summary>
			protected override IntPtr ThresholdClass {
				get { return class_ref; }
			}

			/// <summary>
			/// The wrappers compare this with GetType(); equality means the object is a plain
			/// PhoneNumber, so ordinary virtual JNI dispatch can be used without any risk of
			/// looping back into a C# override.
			/// </summary>
			protected override global::System.Type ThresholdType {
				get { return typeof (PhoneNumber); }
			}

			/// <summary>
			/// Used when a wrapper is needed for a Java object that already exists, for example the
			/// PhoneNumber returned by a setter. Subclasses chain to it to wrap an existing
			/// reference instead of creating a new Java object.
			/// </summary>
			protected PhoneNumber (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
			{}

			/// <summary>
			/// Cached ID of the Java no-argument constructor; it is only looked up and used when
			/// the object being built is exactly PhoneNumber.
			/// </summary>
			static IntPtr id_ctor;
			// Metadata.xml XPath constructor reference: path="/api/package[@name='com.google.i18n.phonenumbers']/class[@name='Phonenumber$PhoneNumber']/constructor[@name='Phonenumber.PhoneNumber' and count(parameter)=0]"
			[Register (".ctor", "()V", "")]
			public PhoneNumber () : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
			{
				// A handle already attached to this object means a Java peer exists, so returning
				// here prevents a second Java instance from being created and attached.
				if (Handle != IntPtr.Zero)
					return;

				try {
					// For a managed subclass, the Java class to instantiate is the one registered
					// for that subclass's type, not Phonenumber$PhoneNumber, so the new Java
					// object is the subclass's own peer and its overridden methods can call back
					// into C#.
					if (GetType () != typeof (PhoneNumber)) {
						// Allocation and the constructor call are split so the handle is attached
						// to this wrapper before the Java constructor runs; SetHandle takes
						// ownership of the local reference that StartCreateInstance returns.
						SetHandle (
								JNIEnv.StartCreateInstance (GetType (), "()V"),
								JniHandleOwnership.TransferLocalRef);
						// Runs the ()V constructor on the object just allocated, then returns so
						// the exact-type path below does not create a second instance.
						JNIEnv.FinishCreateInstance (Handle, "()V");
						return;
					}

					// The ID is resolved lazily; zero means no exact PhoneNumber has been
					// constructed yet in this process.
					if (id_ctor == IntPtr.Zero)
						id_ctor = JNIEnv.GetMethodID (class_ref, "<init>", "()V");
					// Allocates a Phonenumber$PhoneNumber with the cached constructor ID and hands
					// the local reference to this wrapper.
					SetHandle (
							JNIEnv.StartCreateInstance (class_ref, id_ctor),
							JniHandleOwnership.TransferLocalRef);
					// Runs the constructor on the allocated object; a freshly built Java
					// PhoneNumber has none of its fields set, so every Has... property reads false
					// until a setter is called.
					JNIEnv.FinishCreateInstance (Handle, class_ref, id_ctor);
				} finally {
				}
			}

			/// <summary>
			/// Cache for the connector delegate of getCountryCode; it is built once by
			/// GetGetCountryCodeHandler and then reused.
			/// </summary>
			static Delegate cb_getCountryCode;
#pragma warning disable 0169
			/// <summary>
			/// Named as the connector in the Register attribute on CountryCode, so it is asked for
			/// when Java methods of a managed subclass are registered, letting a Java call to
			/// getCountryCode land in n_GetCountryCode.
			/// </summary>
			static Delegate GetGetCountryCodeHandler ()
			{
				// The delegate type Func<IntPtr, IntPtr, int> mirrors the JNI signature ()I: JNI
				// environment pointer, receiver reference and an int result.
				if (cb_getCountryCode == null)
					cb_getCountryCode = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, int>) n_GetCountryCode);
				return cb_getCountryCode;
			}

			/// <summary>
			/// Java enters C# here when getCountryCode is called on a subclass peer; it forwards to
			/// the virtual C# property so any override decides the result.
			/// </summary>
			static int n_GetCountryCode (IntPtr jnienv, IntPtr native__this)
			{
				// DoNotTransfer because the receiver reference belongs to the calling Java frame;
				// GetObject finds or creates the managed wrapper for it without taking ownership.
				global::Com.Google.I18n.Phonenumbers.Phonenumber.PhoneNumber __this = global::Java.Lang.Object.GetObject<global::Com.Google.I18n.Phonenumbers.Phonenumber.PhoneNumber> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
				// Dispatches through the virtual property, so a subclass override runs; if that
				// override calls base, the non-virtual branch of the getter reaches Java's
				// implementation instead of coming back here.
				return __this.CountryCode;
			}
#pragma warning restore 0169

			/// <summary>
			/// Method ID of getCountryCode on Phonenumber$PhoneNumber, zero until CountryCode is
			/// first read.
			/// </summary>
			static IntPtr id_getCountryCode;
			/// <summary>
			/// Reads the Java int country calling code. For example, after SetCountryCode(44) this
			/// returns 44; a newly constructed number returns the Java default because nothing has
			/// been set.
			/// </summary>
			public unsafe virtual int CountryCode {
				// Metadata.xml XPath method reference: path="/api/package[@name='com.google.i18n.phonenumbers']/class[@name='Phonenumber$PhoneNumber']/method[@name='getCountryCode' and count(parameter)=0]"
				[Register ("getCountryCode", "()I", "GetGetCountryCodeHandler")]
				get {
					// The cached ID comes from class_ref, so it is used only on the exact-type
					// branch; the subclass branch resolves its own ID against ThresholdClass.
					if (id_getCountryCode == IntPtr.Zero)
						id_getCountryCode = JNIEnv.GetMethodID (class_ref, "getCountryCode", "()I");
					try {
						// Exact PhoneNumber: CallIntMethod dispatches virtually. Otherwise the ID
						// is resolved on ThresholdClass at each call and invoked non-virtually, so
						// a subclass override that calls base does not get re-entered through its
						// Java peer.
						if (GetType () == ThresholdType)
							return JNIEnv.CallIntMethod  (Handle, id_getCountryCode);
						else
							return JNIEnv.CallNonvirtualIntMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "getCountryCode", "()I"));
					} finally {
					}
				}
			}

			/// <summary>
			/// Connector delegate cache for getExtension, filled on first request by
			/// GetGetExtensionHandler.
			/// </summary>
			static Delegate cb_getExtension;
#pragma warning disable 0169
			/// <summary>
			/// Named in the Register attribute on Extension; wraps n_GetExtension so Java calls to
			/// getExtension on a subclass peer reach the C# property.
			/// </summary>
			static Delegate GetGetExtensionHandler ()
			{
				// Func<IntPtr, IntPtr, IntPtr> matches ()Ljava/lang/String;: the result is a JNI
				// reference to a Java string rather than a managed string.
				if (cb_getExtension == null)
					cb_getExtension = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_GetExtension);
				return cb_getExtension;
			}

			/// <summary>
			/// Called from Java for getExtension on a subclass peer; it must hand back a Java
			/// string reference, not a managed string.
			/// </summary>
			static IntPtr n_GetExtension (IntPtr jnienv, IntPtr native__this)
			{
				// The receiver stays owned by the Java caller, hence DoNotTransfer.
				global::Com.Google.I18n.Phonenumbers.Phonenumber.PhoneNumber __this = global::Java.Lang.Object.GetObject<global::Com.Google.I18n.Phonenumbers.Phonenumber.PhoneNumber> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
				// NewString turns the override's managed result into a new Java string local
				// reference, which the Java caller receives as the return value.
				return JNIEnv.NewString (__this.Extension);
			}
#pragma warning restore 0169

			/// <summary>
			/// Method ID of getExtension, cached after the first read of Extension.
			/// </summary>
			static IntPtr id_getExtension;
			/// <summary>
			/// Returns the extension digits as a string; for example, after SetExtension("123")
			/// this returns "123".
			/// </summary>
			public unsafe virtual string Extension {
				// Metadata.xml XPath method reference: path="/api/package[@name='com.google.i18n.phonenumbers']/class[@name='Phonenumber$PhoneNumber']/method[@name='getExtension' and count(parameter)=0]"
				[Register ("getExtension", "()Ljava/lang/String;", "GetGetExtensionHandler")]
				get {
					// Resolved once against class_ref; a zero value means Extension has not been
					// read yet.
					if (id_getExtension == IntPtr.Zero)
						id_getExtension = JNIEnv.GetMethodID (class_ref, "getExtension", "()Ljava/lang/String;");
					try {
						// GetString converts the returned Java string into a managed string and,
						// because of TransferLocalRef, releases the local reference afterwards, so
						// repeated reads do not pile up local references.
						if (GetType () == ThresholdType)
							return JNIEnv.GetString (JNIEnv.CallObjectMethod  (Handle, id_getExtension), JniHandleOwnership.TransferLocalRef);
						else
							return JNIEnv.GetString (JNIEnv.CallNonvirtualObjectMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "getExtension", "()Ljava/lang/String;")), JniHandleOwnership.TransferLocalRef);
					} finally {
					}
				}
			}

			/// <summary>
			/// Connector delegate cache for hasCountryCode.
			/// </summary>
			static Delegate cb_hasCountryCode;
#pragma warning disable 0169
			/// <summary>
			/// Connector named on HasCountryCode; it lets a Java call to hasCountryCode on a
			/// subclass peer run the C# property.
			/// </summary>
			static Delegate GetHasCountryCodeHandler ()
			{
				// Func<IntPtr, IntPtr, bool> matches the JNI signature ()Z, a boolean with no
				// arguments.
				if (cb_hasCountryCode == null)
					cb_hasCountryCode = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, bool>) n_HasCountryCode);
				return cb_hasCountryCode;
			}

			/// <summary>
			/// Java-to-C# entry for hasCountryCode; the bool returned by the property is handed
			/// straight back to Java.
			/// </summary>
			static bool n_HasCountryCode (IntPtr jnienv, IntPtr native__this)
			{
				// Looks up the wrapper for the Java receiver without taking ownership of the
				// reference.
				global::Com.Google.I18n.Phonenumbers.Phonenumber.PhoneNumber __this = global::Java.Lang.Object.GetObject<global::Com.Google.I18n.Phonenumbers.Phonenumber.PhoneNumber> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
				// Goes through the virtual property so an override is honoured.
				return __this.HasCountryCode;
			}
#pragma warning restore 0169

			/// <summary>
			/// Method ID of hasCountryCode, zero until first use.
			/// </summary>
			static IntPtr id_hasCountryCode;
			/// <summary>
			/// True only when a country code has been set on the Java object. For example, a new
			/// PhoneNumber gives false, SetCountryCode(1) makes it true, and ClearCountryCode makes
			/// it false again.
			/// </summary>
			public unsafe virtual bool HasCountryCode {
				// Metadata.xml XPath method reference: path="/api/package[@name='com.google.i18n.phonenumbers']/class[@name='Phonenumber$PhoneNumber']/method[@name='hasCountryCode' and count(parameter)=0]"
				[Register ("hasCountryCode", "()Z", "GetHasCountryCodeHandler")]
				get {
					// Looked up once against class_ref and reused on the exact-type path.
					if (id_hasCountryCode == IntPtr.Zero)
						id_hasCountryCode = JNIEnv.GetMethodID (class_ref, "hasCountryCode", "()Z");
					try {
						// Same dispatch rule as CountryCode: virtual call for an exact
						// PhoneNumber, non-virtual call on ThresholdClass for a subclass.
						if (GetType () == ThresholdType)
							return JNIEnv.CallBooleanMethod  (Handle, id_hasCountryCode);
						else
							return JNIEnv.CallNonvirtualBooleanMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "hasCountryCode", "()Z"));
					} finally {
					}
				}
			}

			/// <summary>
			/// Connector delegate cache for hasCountryCodeSource.
			/// </summary>
			static Delegate cb_hasCountryCodeSource;
#pragma warning disable 0169
			/// <summary>
			/// Connector named on HasCountryCodeSource, wrapping n_HasCountryCodeSource.
			/// </summary>
			static Delegate GetHasCountryCodeSourceHandler ()
			{
				// The delegate shape matches ()Z.
				if (cb_hasCountryCodeSource == null)
					cb_hasCountryCodeSource = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, bool>) n_HasCountryCodeSource);
				return cb_hasCountryCodeSource;
			}

			/// <summary>
			/// Java-to-C# entry for hasCountryCodeSource on a subclass peer.
			/// </summary>
			static bool n_HasCountryCodeSource (IntPtr jnienv, IntPtr native__this)
			{
				// The receiver reference is borrowed from the Java frame.
				global::Com.Google.I18n.Phonenumbers.Phonenumber.PhoneNumber __this = global::Java.Lang.Object.GetObject<global::Com.Google.I18n.Phonenumbers.Phonenumber.PhoneNumber> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
				// Forwards to the virtual property so an override takes effect.
				return __this.HasCountryCodeSource;
			}
#pragma warning restore 0169

			/// <summary>
			/// Method ID of hasCountryCodeSource, cached on first read.
			/// </summary>
			static IntPtr id_hasCountryCodeSource;
			/// <summary>
			/// Reports whether a CountryCodeSource has been set with SetCountryCodeSource;
			/// ClearCountryCodeSource turns it back to false.
			/// </summary>
			public unsafe virtual bool HasCountryCodeSource {
				// Metadata.xml XPath method reference: path="/api/package[@name='com.google.i18n.phonenumbers']/class[@name='Phonenumber$PhoneNumber']/method[@name='hasCountryCodeSource' and count(parameter)=0]"
				[Register ("hasCountryCodeSource", "()Z", "GetHasCountryCodeSourceHandler")]
				get {
					// Resolved once against class_ref.
					if (id_hasCountryCodeSource == IntPtr.Zero)
						id_hasCountryCodeSource = JNIEnv.GetMethodID (class_ref, "hasCountryCodeSource", "()Z");
					try {
						// Exact type dispatches virtually; a subclass calls Java's implementation
						// non-virtually through ThresholdClass.
						if (GetType () == ThresholdType)
							return JNIEnv.CallBooleanMethod  (Handle, id_hasCountryCodeSource);
						else
							return JNIEnv.CallNonvirtualBooleanMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "hasCountryCodeSource", "()Z"));
					} finally {
					}
				}
			}

			/// <summary>
			/// Connector delegate cache for hasExtension.
			/// </summary>
			static Delegate cb_hasExtension;
#pragma warning disable 0169
			/// <summary>
			/// Connector named on HasExtension, wrapping n_HasExtension for Java-side calls.
			/// </summary>
			static Delegate GetHasExtensionHandler ()
			{
				// Func<IntPtr, IntPtr, bool> matches ()Z.
				if (cb_hasExtension == null)
					cb_hasExtension = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, bool>) n_HasExtension);
				return cb_hasExtension;
			}

			/// <summary>
			/// Java-to-C# entry for hasExtension on a subclass peer.
			/// </summary>
			static bool n_HasExtension (IntPtr jnienv, IntPtr native__this)
			{
				// Borrows the receiver without taking ownership.
				global::Com.Google.I18n.Phonenumbers.Phonenumber.PhoneNumber __this = global::Java.Lang.Object.GetObject<global::Com.Google.I18n.Phonenumbers.Phonenumber.PhoneNumber> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
				// Routed through the virtual property so a subclass override decides the result.
				return __this.HasExtension;
			}
#pragma warning restore 0169

			/// <summary>
			/// Method ID of hasExtension, zero until first use.
			/// </summary>
			static IntPtr id_hasExtension;
			/// <summary>
			/// True once an extension has been set, even to an empty string, because it reports the
			/// set flag and not the content; ClearExtension resets it.
			/// </summary>
			public unsafe virtual bool HasExtension {
				// Metadata.xml XPath method reference: path="/api/package[@name='com.google.i18n.phonenumbers']/class[@name='Phonenumber$PhoneNumber']/method[@name='hasExtension' and count(parameter)=0]"
				[Register ("hasExtension", "()Z", "GetHasExtensionHandler")]
				get {
					// Cached after the first lookup on class_ref.
					if (id_hasExtension == IntPtr.Zero)
						id_hasExtension = JNIEnv.GetMethodID (class_ref, "hasExtension", "()Z");
					try {
						// Exact type uses virtual dispatch; subclasses use the non-virtual call so
						// base does not re-enter the override.
						if (GetType () == ThresholdType)
							return JNIEnv.CallBooleanMethod  (Handle, id_hasExtension);
						else
							return JNIEnv.CallNonvirtualBooleanMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "hasExtension", "()Z"));
					} finally {
					}
				}
			}

			/// <summary>
			/// Connector delegate cache for hasItalianLeadingZero.
			/// </summary>
			static Delegate cb_hasItalianLeadingZero;
#pragma warning disable 0169
			/// <summary>
			/// Connector named on HasItalianLeadingZero, wrapping n_HasItalianLeadingZero.
			/// </summary>
			static Delegate GetHasItalianLeadingZeroHandler ()
			{
				// The delegate shape matches ()Z.
				if (cb_hasItalianLeadingZero == null)
					cb_hasItalianLeadingZero = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, bool>) n_HasItalianLeadingZero);
				return cb_hasItalianLeadingZero;
			}

			/// <summary>
			/// Java-to-C# entry for hasItalianLeadingZero on a subclass peer.
			/// </summary>
			static bool n_HasItalianLeadingZero (IntPtr jnienv, IntPtr native__this)
			{
				// Receiver borrowed from the Java caller.
				global::Com.Google.I18n.Phonenumbers.Phonenumber.PhoneNumber __this = global::Java.Lang.Object.GetObject<global::Com.Google.I18n.Phonenumbers.Phonenumber.PhoneNumber> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
				// Forwards to the virtual property.
				return __this.HasItalianLeadingZero;
			}
#pragma warning restore 0169

			/// <summary>
			/// Method ID of hasItalianLeadingZero, cached on first read.
			/// </summary>
			static IntPtr id_hasItalianLeadingZero;
			/// <summary>
			/// Reports whether the flag was set at all, not its value: after
			/// SetItalianLeadingZero(false) this is true while IsItalianLeadingZero is false.
			/// </summary>
			public unsafe virtual bool HasItalianLeadingZero {
				// Metadata.xml XPath method reference: path="/api/package[@name='com.google.i18n.phonenumbers']/class[@name='Phonenumber$PhoneNumber']/method[@name='hasItalianLeadingZero' and count(parameter)=0]"
				[Register ("hasItalianLeadingZero", "()Z", "GetHasItalianLeadingZeroHandler")]
				get {
					// Resolved once against class_ref.
					if (id_hasItalianLeadingZero == IntPtr.Zero)
						id_hasItalianLeadingZero = JNIEnv.GetMethodID (class_ref, "hasItalianLeadingZero", "()Z");
					try {
						// Virtual call for an exact PhoneNumber, non-virtual call through
						// ThresholdClass for subclasses.
						if (GetType () == ThresholdType)
							return JNIEnv.CallBooleanMethod  (Handle, id_hasItalianLeadingZero);
						else
							return JNIEnv.CallNonvirtualBooleanMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "hasItalianLeadingZero", "()Z"));
					} finally {
					}
				}
			}

			/// <summary>
			/// Connector delegate cache for hasNationalNumber.
			/// </summary>
			static Delegate cb_hasNationalNumber;
#pragma warning disable 0169
			/// <summary>
			/// Connector named on HasNationalNumber, wrapping n_HasNationalNumber.
			/// </summary>
			static Delegate GetHasNationalNumberHandler ()
			{
				// The delegate shape matches ()Z.
				if (cb_hasNationalNumber == null)
					cb_hasNationalNumber = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, bool>) n_HasNationalNumber);
				return cb_hasNationalNumber;
			}

			/// <summary>
			/// Java-to-C# entry for hasNationalNumber on a subclass peer.
			/// </summary>
			static bool n_HasNationalNumber (IntPtr jnienv, IntPtr native__this)
			{
				// Receiver borrowed with DoNotTransfer.
				global::Com.Google.I18n.Phonenumbers.Phonenumber.PhoneNumber __this = global::Java.Lang.Object.GetObject<global::Com.Google.I18n.Phonenumbers.Phonenumber.PhoneNumber> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
				// Goes through the virtual property so an override is used.
				return __this.HasNationalNumber;
			}
#pragma warning restore 0169

			/// <summary>
			/// Method ID of hasNationalNumber, zero until first use.
			/// </summary>
			static IntPtr id_hasNationalNumber;
			/// <summary>
			/// True once SetNationalNumber has been called, including with 0, because it reports
			/// the set flag; ClearNationalNumber resets it to false.
			/// </summary>
			public unsafe virtual bool HasNationalNumber {
				// Metadata.xml XPath method reference: path="/api/package[@name='com.google.i18n.phonenumbers']/class[@name='Phonenumber$PhoneNumber']/method[@name='hasNationalNumber' and count(parameter)=0]"
				[Register ("hasNationalNumber", "()Z", "GetHasNationalNumberHandler")]
				get {
					// Cached after the first lookup.
					if (id_hasNationalNumber == IntPtr.Zero)
						id_hasNationalNumber = JNIEnv.GetMethodID (class_ref, "hasNationalNumber", "()Z");
					try {
						// Same exact-type versus subclass dispatch as the other getters.
						if (GetType () == ThresholdType)
							return JNIEnv.CallBooleanMethod  (Handle, id_hasNationalNumber);
						else
							return JNIEnv.CallNonvirtualBooleanMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "hasNationalNumber", "()Z"));
					} finally {
					}
				}
			}

			/// <summary>
			/// Connector delegate cache for hasNumberOfLeadingZeros.
			/// </summary>
			static Delegate cb_hasNumberOfLeadingZeros;
#pragma warning disable 0169
			/// <summary>
			/// Connector named on HasNumberOfLeadingZeros, wrapping n_HasNumberOfLeadingZeros.
			/// </summary>
			static Delegate GetHasNumberOfLeadingZerosHandler ()
			{
				// The delegate shape matches ()Z.
				if (cb_hasNumberOfLeadingZeros == null)
					cb_hasNumberOfLeadingZeros = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, bool>) n_HasNumberOfLeadingZeros);
				return cb_hasNumberOfLeadingZeros;
			}

			/// <summary>
			/// Java-to-C# entry for hasNumberOfLeadingZeros on a subclass peer.
			/// </summary>
			static bool n_HasNumberOfLeadingZeros (IntPtr jnienv, IntPtr native__this)
			{
				// Receiver borrowed from the Java frame.
				global::Com.Google.I18n.Phonenumbers.Phonenumber.PhoneNumber __this = global::Java.Lang.Object.GetObject<global::Com.Google.I18n.Phonenumbers.Phonenumber.PhoneNumber> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
				// Forwards through the virtual property.
				return __this.HasNumberOfLeadingZeros;
			}
#pragma warning restore 0169

			/// <summary>
			/// Method ID of hasNumberOfLeadingZeros, cached on first read.
			/// </summary>
			static IntPtr id_hasNumberOfLeadingZeros;
			/// <summary>
			/// Reports whether SetNumberOfLeadingZeros has been called, independent of the count
			/// that NumberOfLeadingZeros returns.
			/// </summary>
			public unsafe virtual bool HasNumberOfLeadingZeros {
				// Metadata.xml XPath method reference: path="/api/package[@name='com.google.i18n.phonenumbers']/class[@name='Phonenumber$PhoneNumber']/method[@name='hasNumberOfLeadingZeros' and count(parameter)=0]"
				[Register ("hasNumberOfLeadingZeros", "()Z", "GetHasNumberOfLeadingZerosHandler")]
				get {
					// Resolved once against class_ref.
					if (id_hasNumberOfLeadingZeros == IntPtr.Zero)
						id_hasNumberOfLeadingZeros = JNIEnv.GetMethodID (class_ref, "hasNumberOfLeadingZeros", "()Z");
					try {
						// Virtual dispatch for the exact type, non-virtual for subclasses.
						if (GetType () == ThresholdType)
							return JNIEnv.CallBooleanMethod  (Handle, id_hasNumberOfLeadingZeros);
						else
							return JNIEnv.CallNonvirtualBooleanMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "hasNumberOfLeadingZeros", "()Z"));
					} finally {
					}
				}
			}

			/// <summary>
			/// Connector delegate cache for hasPreferredDomesticCarrierCode.
			/// </summary>
			static Delegate cb_hasPreferredDomesticCarrierCode;
#pragma warning disable 0169
			/// <summary>
			/// Connector named on HasPreferredDomesticCarrierCode, wrapping the n_ callback.
			/// </summary>
			static Delegate GetHasPreferredDomesticCarrierCodeHandler ()
			{
				// The delegate shape matches ()Z.
				if (cb_hasPreferredDomesticCarrierCode == null)
					cb_hasPreferredDomesticCarrierCode = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, bool>) n_HasPreferredDomesticCarrierCode);
				return cb_hasPreferredDomesticCarrierCode;
			}

			/// <summary>
			/// Java-to-C# entry for hasPreferredDomesticCarrierCode on a subclass peer.
			/// </summary>
			static bool n_HasPreferredDomesticCarrierCode (IntPtr jnienv, IntPtr native__this)
			{
				// Receiver borrowed with DoNotTransfer.
				global::Com.Google.I18n.Phonenumbers.Phonenumber.PhoneNumber __this = global::Java.Lang.Object.GetObject<global::Com.Google.I18n.Phonenumbers.Phonenumber.PhoneNumber> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
				// Routed through the virtual property.
				return __this.HasPreferredDomesticCarrierCode;
			}
#pragma warning restore 0169

			/// <summary>
			/// Method ID of hasPreferredDomesticCarrierCode, zero until first use.
			/// </summary>
			static IntPtr id_hasPreferredDomesticCarrierCode;
			/// <summary>
			/// True once a carrier code has been set through SetPreferredDomesticCarrierCode;
			/// ClearPreferredDomesticCarrierCode makes it false.
			/// </summary>
			public unsafe virtual bool HasPreferredDomesticCarrierCode {
				// Metadata.xml XPath method reference: path="/api/package[@name='com.google.i18n.phonenumbers']/class[@name='Phonenumber$PhoneNumber']/method[@name='hasPreferredDomesticCarrierCode' and count(parameter)=0]"
				[Register ("hasPreferredDomesticCarrierCode", "()Z", "GetHasPreferredDomesticCarrierCodeHandler")]
				get {
					// Cached after the first lookup on class_ref.
					if (id_hasPreferredDomesticCarrierCode == IntPtr.Zero)
						id_hasPreferredDomesticCarrierCode = JNIEnv.GetMethodID (class_ref, "hasPreferredDomesticCarrierCode", "()Z");
					try {
						// Same dispatch split between exact PhoneNumber and subclasses.
						if (GetType () == ThresholdType)
							return JNIEnv.CallBooleanMethod  (Handle, id_hasPreferredDomesticCarrierCode);
						else
							return JNIEnv.CallNonvirtualBooleanMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "hasPreferredDomesticCarrierCode", "()Z"));
					} finally {
					}
				}
			}

			/// <summary>
			/// Connector delegate cache for hasRawInput.
			/// </summary>
			static Delegate cb_hasRawInput;
#pragma warning disable 0169
			/// <summary>
			/// Connector named on HasRawInput, wrapping n_HasRawInput.
			/// </summary>
			static Delegate GetHasRawInputHandler ()
			{
				// The delegate shape matches ()Z.
				if (cb_hasRawInput == null)
					cb_hasRawInput = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, bool>) n_HasRawInput);
				return cb_hasRawInput;
			}

			/// <summary>
			/// Java-to-C# entry for hasRawInput on a subclass peer.
			/// </summary>
			static bool n_HasRawInput (IntPtr jnienv, IntPtr native__this)
			{
				// Receiver borrowed from the Java caller.
				global::Com.Google.I18n.Phonenumbers.Phonenumber.PhoneNumber __this = global::Java.Lang.Object.GetObject<global::Com.Google.I18n.Phonenumbers.Phonenumber.PhoneNumber> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
				// Forwards to the virtual property so overrides apply.
				return __this.HasRawInput;
			}
#pragma warning restore 0169

			/// <summary>
			/// Method ID of hasRawInput, cached on first read.
			/// </summary>
			static IntPtr id_hasRawInput;
			/// <summary>
			/// Reports whether SetRawInput has been called; ClearRawInput resets it.
			/// </summary>
			public unsafe virtual bool HasRawInput {
				// Metadata.xml XPath method reference: path="/api/package[@name='com.google.i18n.phonenumbers']/class[@name='Phonenumber$PhoneNumber']/method[@name='hasRawInput' and count(parameter)=0]"
				[Register ("hasRawInput", "()Z", "GetHasRawInputHandler")]
				get {
					// Resolved once against class_ref.
					if (id_hasRawInput == IntPtr.Zero)
						id_hasRawInput = JNIEnv.GetMethodID (class_ref, "hasRawInput", "()Z");
					try {
						// Virtual call for the exact type, non-virtual call through ThresholdClass
						// otherwise.
						if (GetType () == ThresholdType)
							return JNIEnv.CallBooleanMethod  (Handle, id_hasRawInput);
						else
							return JNIEnv.CallNonvirtualBooleanMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "hasRawInput", "()Z"));
					} finally {
					}
				}
			}

			/// <summary>
			/// Connector delegate cache for isItalianLeadingZero.
			/// </summary>
			static Delegate cb_isItalianLeadingZero;
#pragma warning disable 0169
			/// <summary>
			/// Connector named on IsItalianLeadingZero, wrapping n_IsItalianLeadingZero.
			/// </summary>
			static Delegate GetIsItalianLeadingZeroHandler ()
			{
				// The delegate shape matches ()Z.
				if (cb_isItalianLeadingZero == null)
					cb_isItalianLeadingZero = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, bool>) n_IsItalianLeadingZero);
				return cb_isItalianLeadingZero;
			}

			/// <summary>
			/// Java-to-C# entry for isItalianLeadingZero on a subclass peer.
			/// </summary>
			static bool n_IsItalianLeadingZero (IntPtr jnienv, IntPtr native__this)
			{
				// Receiver borrowed with DoNotTransfer.
				global::Com.Google.I18n.Phonenumbers.Phonenumber.PhoneNumber __this = global::Java.Lang.Object.GetObject<global::Com.Google.I18n.Phonenumbers.Phonenumber.PhoneNumber> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
				// Goes through the virtual property.
				return __this.IsItalianLeadingZero;
			}
#pragma warning restore 0169

			/// <summary>
			/// Method ID of isItalianLeadingZero, zero until first use.
			/// </summary>
			static IntPtr id_isItalianLeadingZero;
			/// <summary>
			/// Returns the stored flag value itself; pair it with HasItalianLeadingZero to tell an
			/// explicit false from a flag that was never set.
			/// </summary>
			public unsafe virtual bool IsItalianLeadingZero {
				// Metadata.xml XPath method reference: path="/api/package[@name='com.google.i18n.phonenumbers']/class[@name='Phonenumber$PhoneNumber']/method[@name='isItalianLeadingZero' and count(parameter)=0]"
				[Register ("isItalianLeadingZero", "()Z", "GetIsItalianLeadingZeroHandler")]
				get {
					// Cached after the first lookup.
					if (id_isItalianLeadingZero == IntPtr.Zero)
						id_isItalianLeadingZero = JNIEnv.GetMethodID (class_ref, "isItalianLeadingZero", "()Z");
					try {
						// Same dispatch split as the other getters.
						if (GetType () == ThresholdType)
							return JNIEnv.CallBooleanMethod  (Handle, id_isItalianLeadingZero);
						else
							return JNIEnv.CallNonvirtualBooleanMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "isItalianLeadingZero", "()Z"));
					} finally {
					}
				}
			}

			/// <summary>
			/// Connector delegate cache for getNationalNumber.
			/// </summary>
			static Delegate cb_getNationalNumber;
#pragma warning disable 0169
			/// <summary>
			/// Connector named on NationalNumber, wrapping n_GetNationalNumber.
			/// </summary>
			static Delegate GetGetNationalNumberHandler ()
			{
				// Func<IntPtr, IntPtr, long> matches ()J; the Java long and C# long are both
				// 64-bit, so the value crosses JNI without narrowing.
				if (cb_getNationalNumber == null)
					cb_getNationalNumber = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, long>) n_GetNationalNumber);
				return cb_getNationalNumber;
			}

			/// <summary>
			/// Java-to-C# entry for getNationalNumber on a subclass peer.
			/// </summary>
			static long n_GetNationalNumber (IntPtr jnienv, IntPtr native__this)
			{
				// Receiver borrowed from the Java frame.
				global::Com.Google.I18n.Phonenumbers.Phonenumber.PhoneNumber __this = global::Java.Lang.Object.GetObject<global::Com.Google.I18n.Phonenumbers.Phonenumber.PhoneNumber> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
				// Returns the virtual property's value so an override is used.
				return __this.NationalNumber;
			}
#pragma warning restore 0169

			/// <summary>
			/// Method ID of getNationalNumber, cached on first read.
			/// </summary>
			static IntPtr id_getNationalNumber;
			/// <summary>
			/// The national significant number as a 64-bit value. For example, after
			/// SetNationalNumber(2025550123) this returns 2025550123; leading zeros are not part of
			/// a long and are tracked by NumberOfLeadingZeros and IsItalianLeadingZero instead.
			/// </summary>
			public unsafe virtual long NationalNumber {
				// Metadata.xml XPath method reference: path="/api/package[@name='com.google.i18n.phonenumbers']/class[@name='Phonenumber$PhoneNumber']/method[@name='getNationalNumber' and count(parameter)=0]"
				[Register ("getNationalNumber", "()J", "GetGetNationalNumberHandler")]
				get {
					// Resolved once against class_ref.
					if (id_getNationalNumber == IntPtr.Zero)
						id_getNationalNumber = JNIEnv.GetMethodID (class_ref, "getNationalNumber", "()J");
					try {
						// CallLongMethod for an exact PhoneNumber, CallNonvirtualLongMethod on
						// ThresholdClass for a subclass.
						if (GetType () == ThresholdType)
							return JNIEnv.CallLongMethod  (Handle, id_getNationalNumber);
						else
							return JNIEnv.CallNonvirtualLongMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "getNationalNumber", "()J"));
					} finally {
					}
				}
			}

			/// <summary>
			/// Connector delegate cache for getNumberOfLeadingZeros.
			/// </summary>
			static Delegate cb_getNumberOfLeadingZeros;
#pragma warning disable 0169
			/// <summary>
			/// Connector named on NumberOfLeadingZeros, wrapping its n_ callback.
			/// </summary>
			static Delegate GetGetNumberOfLeadingZerosHandler ()
			{
				// Func<IntPtr, IntPtr, int> matches ()I.
				if (cb_getNumberOfLeadingZeros == null)
					cb_getNumberOfLeadingZeros = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, int>) n_GetNumberOfLeadingZeros);
				return cb_getNumberOfLeadingZeros;
			}

			/// <summary>
			/// Java-to-C# entry for getNumberOfLeadingZeros on a subclass peer.
			/// </summary>
			static int n_GetNumberOfLeadingZeros (IntPtr jnienv, IntPtr native__this)
			{
				// Receiver borrowed with DoNotTransfer.
				global::Com.Google.I18n.Phonenumbers.Phonenumber.PhoneNumber __this = global::Java.Lang.Object.GetObject<global::Com.Google.I18n.Phonenumbers.Phonenumber.PhoneNumber> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
				// Forwards through the virtual property.
				return __this.NumberOfLeadingZeros;
			}
#pragma warning restore 0169

			/// <summary>
			/// Method ID of getNumberOfLeadingZeros, zero until first use.
			/// </summary>
			static IntPtr id_getNumberOfLeadingZeros;
			/// <summary>
			/// Returns the leading-zero count stored on the Java object; for example, after
			/// SetNumberOfLeadingZeros(2) it returns 2.
			/// </summary>
			public unsafe virtual int NumberOfLeadingZeros {
				// Metadata.xml XPath method reference: path="/api/package[@name='com.google.i18n.phonenumbers']/class[@name='Phonenumber$PhoneNumber']/method[@name='getNumberOfLeadingZeros' and count(parameter)=0]"
				[Register ("getNumberOfLeadingZeros", "()I", "GetGetNumberOfLeadingZerosHandler")]
				get {
					// Cached after the first lookup on class_ref.
					if (id_getNumberOfLeadingZeros == IntPtr.Zero)
						id_getNumberOfLeadingZeros = JNIEnv.GetMethodID (class_ref, "getNumberOfLeadingZeros", "()I");
					try {
						// Same exact-type versus subclass dispatch as CountryCode.
						if (GetType () == ThresholdType)
							return JNIEnv.CallIntMethod  (Handle, id_getNumberOfLeadingZeros);
						else
							return JNIEnv.CallNonvirtualIntMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "getNumberOfLeadingZeros", "()I"));
					} finally {
					}
				}
			}

			/// <summary>
			/// Connector delegate cache for getPreferredDomesticCarrierCode.
			/// </summary>
			static Delegate cb_getPreferredDomesticCarrierCode;
#pragma warning disable 0169
			/// <summary>
			/// Connector named on PreferredDomesticCarrierCode, wrapping its n_ callback.
			/// </summary>
			static Delegate GetGetPreferredDomesticCarrierCodeHandler ()
			{
				// The result slot is an IntPtr because Java expects a string reference back.
				if (cb_getPreferredDomesticCarrierCode == null)
					cb_getPreferredDomesticCarrierCode = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_GetPreferredDomesticCarrierCode);
				return cb_getPreferredDomesticCarrierCode;
			}

			/// <summary>
			/// Java-to-C# entry for getPreferredDomesticCarrierCode on a subclass peer.
			/// </summary>
			static IntPtr n_GetPreferredDomesticCarrierCode (IntPtr jnienv, IntPtr native__this)
			{
				// Receiver borrowed from the Java caller.
				global::Com.Google.I18n.Phonenumbers.Phonenumber.PhoneNumber __this = global::Java.Lang.Object.GetObject<global::Com.Google.I18n.Phonenumbers.Phonenumber.PhoneNumber> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
				// The override's managed string becomes a new Java string local reference for the
				// caller.
				return JNIEnv.NewString (__this.PreferredDomesticCarrierCode);
			}
#pragma warning restore 0169

			/// <summary>
			/// Method ID of getPreferredDomesticCarrierCode, cached on first read.
			/// </summary>
			static IntPtr id_getPreferredDomesticCarrierCode;
			/// <summary>
			/// Returns the carrier code string stored on the Java object, converted to a managed
			/// string.
			/// </summary>
			public unsafe virtual string PreferredDomesticCarrierCode {
				// Metadata.xml XPath method reference: path="/api/package[@name='com.google.i18n.phonenumbers']/class[@name='Phonenumber$PhoneNumber']/method[@name='getPreferredDomesticCarrierCode' and count(parameter)=0]"
				[Register ("getPreferredDomesticCarrierCode", "()Ljava/lang/String;", "GetGetPreferredDomesticCarrierCodeHandler")]
				get {
					// Resolved once against class_ref.
					if (id_getPreferredDomesticCarrierCode == IntPtr.Zero)
						id_getPreferredDomesticCarrierCode = JNIEnv.GetMethodID (class_ref, "getPreferredDomesticCarrierCode", "()Ljava/lang/String;");
					try {
						// GetString with TransferLocalRef converts the Java string and releases
						// its local reference on both branches.
						if (GetType () == ThresholdType)
							return JNIEnv.GetString (JNIEnv.CallObjectMethod  (Handle, id_getPreferredDomesticCarrierCode), JniHandleOwnership.TransferLocalRef);
						else
							return JNIEnv.GetString (JNIEnv.CallNonvirtualObjectMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "getPreferredDomesticCarrierCode", "()Ljava/lang/String;")), JniHandleOwnership.TransferLocalRef);
					} finally {
					}
				}
			}

			/// <summary>
			/// Connector delegate cache for getRawInput.
			/// </summary>
			static Delegate cb_getRawInput;
#pragma warning disable 0169
			/// <summary>
			/// Connector named on RawInput, wrapping n_GetRawInput.
			/// </summary>
			static Delegate GetGetRawInputHandler ()
			{
				// The result slot is an IntPtr carrying a Java string reference.
				if (cb_getRawInput == null)
					cb_getRawInput = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_GetRawInput);
				return cb_getRawInput;
			}

			/// <summary>
			/// Java-to-C# entry for getRawInput on a subclass peer.
			/// </summary>
			static IntPtr n_GetRawInput (IntPtr jnienv, IntPtr native__this)
			{
				// Receiver borrowed with DoNotTransfer.
				global::Com.Google.I18n.Phonenumbers.Phonenumber.PhoneNumber __this = global::Java.Lang.Object.GetObject<global::Com.Google.I18n.Phonenumbers.Phonenumber.PhoneNumber> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
				// Converts the override's string into a new Java string local reference.
				return JNIEnv.NewString (__this.RawInput);
			}
#pragma warning restore 0169

			/// <summary>
			/// Method ID of getRawInput, zero until first use.
			/// </summary>
			static IntPtr id_getRawInput;
			/// <summary>
			/// Returns the raw input text kept on the Java object, exactly as it was passed to
			/// SetRawInput.
			/// </summary>
			public unsafe virtual string RawInput {
				// Metadata.xml XPath method reference: path="/api/package[@name='com.google.i18n.phonenumbers']/class[@name='Phonenumber$PhoneNumber']/method[@name='getRawInput' and count(parameter)=0]"
				[Register ("getRawInput", "()Ljava/lang/String;", "GetGetRawInputHandler")]
				get {
					// Cached after the first lookup.
					if (id_getRawInput == IntPtr.Zero)
						id_getRawInput = JNIEnv.GetMethodID (class_ref, "getRawInput", "()Ljava/lang/String;");
					try {
						// Same string conversion and reference release as Extension.
						if (GetType () == ThresholdType)
							return JNIEnv.GetString (JNIEnv.CallObjectMethod  (Handle, id_getRawInput), JniHandleOwnership.TransferLocalRef);
						else
							return JNIEnv.GetString (JNIEnv.CallNonvirtualObjectMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "getRawInput", "()Ljava/lang/String;")), JniHandleOwnership.TransferLocalRef);
					} finally {
					}
				}
			}

			/// <summary>
			/// Method ID of clear. Clear is not virtual and carries an empty connector, so there is
			/// no n_ callback and no subclass branch: it calls Java's clear through
			/// CallObjectMethod.
			/// </summary>
			static IntPtr id_clear;
			// Metadata.xml XPath method reference: path="/api/package[@name='com.google.i18n.phonenumbers']/class[@name='Phonenumber$PhoneNumber']/method[@name='clear' and count(parameter)=0]"
			[Register ("clear", "()Lcom/google/i18n/phonenumbers/Phonenumber$PhoneNumber;", "")]
			public unsafe global::Com.Google.I18n.Phonenumbers.Phonenumber.PhoneNumber Clear ()
			{
				// Resolved once against class_ref.
				if (id_clear == IntPtr.Zero)
					id_clear = JNIEnv.GetMethodID (class_ref, "clear", "()Lcom/google/i18n/phonenumbers/Phonenumber$PhoneNumber;");
				try {

					// Java's clear resets every field and set-flag and returns the same object,
					// which GetObject maps back to a managed wrapper and whose local reference it
					// takes over.
					return global::Java.Lang.Object.GetObject<global::Com.Google.I18n.Phonenumbers.Phonenumber.PhoneNumber> (JNIEnv.CallObjectMethod  (Handle, id_clear), JniHandleOwnership.TransferLocalRef);
				} finally {
				}
			}

			/// <summary>
			/// Connector delegate cache for clearCountryCode.
			/// </summary>
			static Delegate cb_clearCountryCode;
#pragma warning disable 0169
			/// <summary>
			/// Connector named on ClearCountryCode, wrapping n_ClearCountryCode.
			/// </summary>
			static Delegate GetClearCountryCodeHandler ()
			{
				// Func<IntPtr, IntPtr, IntPtr> matches a no-argument method returning a
				// PhoneNumber reference.
				if (cb_clearCountryCode == null)
					cb_clearCountryCode = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_ClearCountryCode);
				return cb_clearCountryCode;
			}

			/// <summary>
			/// Java-to-C# entry for clearCountryCode on a subclass peer; the override's result has
			/// to go back to Java as a reference.
			/// </summary>
			static IntPtr n_ClearCountryCode (IntPtr jnienv, IntPtr native__this)
			{
				// Receiver borrowed from the Java frame.
				global::Com.Google.I18n.Phonenumbers.Phonenumber.PhoneNumber __this = global::Java.Lang.Object.GetObject<global::Com.Google.I18n.Phonenumbers.Phonenumber.PhoneNumber> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
				// ToLocalJniHandle turns the managed PhoneNumber returned by the override into a
				// local reference Java can use as the return value.
				return JNIEnv.ToLocalJniHandle (__this.ClearCountryCode ());
			}
#pragma warning restore 0169

			/// <summary>
			/// Method ID of clearCountryCode, cached on first use. ClearCountryCode resets the
			/// country code and makes HasCountryCode false, returning the number it was called on.
			/// </summary>
			static IntPtr id_clearCountryCode;
			// Metadata.xml XPath method reference: path="/api/package[@name='com.google.i18n.phonenumbers']/class[@name='Phonenumber$PhoneNumber']/method[@name='clearCountryCode' and count(parameter)=0]"
			[Register ("clearCountryCode", "()Lcom/google/i18n/phonenumbers/Phonenumber$PhoneNumber;", "GetClearCountryCodeHandler")]
			public virtual unsafe global::Com.Google.I18n.Phonenumbers.Phonenumber.PhoneNumber ClearCountryCode ()
			{
				// Resolved once against class_ref.
				if (id_clearCountryCode == IntPtr.Zero)
					id_clearCountryCode = JNIEnv.GetMethodID (class_ref, "clearCountryCode", "()Lcom/google/i18n/phonenumbers/Phonenumber$PhoneNumber;");
				try {
					// Exact type dispatches virtually; subclasses call the Java implementation
					// non-virtually. Either way GetObject takes over the returned local reference.
					if (GetType () == ThresholdType)
						return global::Java.Lang.Object.GetObject<global::Com.Google.I18n.Phonenumbers.Phonenumber.PhoneNumber> (JNIEnv.CallObjectMethod  (Handle, id_clearCountryCode), JniHandleOwnership.TransferLocalRef);
					else
						return global::Java.Lang.Object.GetObject<global::Com.Google.I18n.Phonenumbers.Phonenumber.PhoneNumber> (JNIEnv.CallNonvirtualObjectMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "clearCountryCode", "()Lcom/google/i18n/phonenumbers/Phonenumber$PhoneNumber;")), JniHandleOwnership.TransferLocalRef);
				} finally {
				}
			}

			/// <summary>
			/// Connector delegate cache for clearCountryCodeSource.
			/// </summary>
			static Delegate cb_clearCountryCodeSource;
#pragma warning disable 0169
			/// <summary>
			/// Connector named on ClearCountryCodeSource, wrapping its n_ callback.
			/// </summary>
			static Delegate GetClearCountryCodeSourceHandler ()
			{
				// Delegate shape for a no-argument method returning a PhoneNumber reference.
				if (cb_clearCountryCodeSource == null)
					cb_clearCountryCodeSource = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_ClearCountryCodeSource);
				return cb_clearCountryCodeSource;
			}

			/// <summary>
			/// Java-to-C# entry for clearCountryCodeSource on a subclass peer.
			/// </summary>
			static IntPtr n_ClearCountryCodeSource (IntPtr jnienv, IntPtr native__this)
			{
				// Receiver borrowed with DoNotTransfer.
				global::Com.Google.I18n.Phonenumbers.Phonenumber.PhoneNumber __this = global::Java.Lang.Object.GetObject<global::Com.Google.I18n.Phonenumbers.Phonenumber.PhoneNumber> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
				// Converts the override's returned wrapper into a local reference for Java.
				return JNIEnv.ToLocalJniHandle (__this.ClearCountryCodeSource ());
			}
#pragma warning restore 0169

			/// <summary>
			/// Method ID of clearCountryCodeSource. The call unsets the country code source so
			/// HasCountryCodeSource becomes false.
			/// </summary>
			static IntPtr id_clearCountryCodeSource;
			// Metadata.xml XPath method reference: path="/api/package[@name='com.google.i18n.phonenumbers']/class[@name='Phonenumber$PhoneNumber']/method[@name='clearCountryCodeSource' and count(parameter)=0]"
			[Register ("clearCountryCodeSource", "()Lcom/google/i18n/phonenumbers/Phonenumber$PhoneNumber;", "GetClearCountryCodeSourceHandler")]
			public virtual unsafe global::Com.Google.I18n.Phonenumbers.Phonenumber.PhoneNumber ClearCountryCodeSource ()
			{
				// Cached after the first lookup on class_ref.
				if (id_clearCountryCodeSource == IntPtr.Zero)
					id_clearCountryCodeSource = JNIEnv.GetMethodID (class_ref, "clearCountryCodeSource", "()Lcom/google/i18n/phonenumbers/Phonenumber$PhoneNumber;");
				try {
					// Same virtual versus non-virtual split as ClearCountryCode.
					if (GetType () == ThresholdType)
						return global::Java.Lang.Object.GetObject<global::Com.Google.I18n.Phonenumbers.Phonenumber.PhoneNumber> (JNIEnv.CallObjectMethod  (Handle, id_clearCountryCodeSource), JniHandleOwnership.TransferLocalRef);
					else
						return global::Java.Lang.Object.GetObject<global::Com.Google.I18n.Phonenumbers.Phonenumber.PhoneNumber> (JNIEnv.CallNonvirtualObjectMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "clearCountryCodeSource", "()Lcom/google/i18n/phonenumbers/Phonenumber$PhoneNumber;")), JniHandleOwnership.TransferLocalRef);
				} finally {
				}
			}

			/// <summary>
			/// Connector delegate cache for clearExtension.
			/// </summary>
			static Delegate cb_clearExtension;
#pragma warning disable 0169
			/// <summary>
			/// Connector named on ClearExtension, wrapping n_ClearExtension.
			/// </summary>
			static Delegate GetClearExtensionHandler ()
			{
				// Delegate shape for a no-argument method returning a PhoneNumber reference.
				if (cb_clearExtension == null)
					cb_clearExtension = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_ClearExtension);
				return cb_clearExtension;
			}

			/// <summary>
			/// Java-to-C# entry for clearExtension on a subclass peer.
			/// </summary>
			static IntPtr n_ClearExtension (IntPtr jnienv, IntPtr native__this)
			{
				// Receiver borrowed from the Java caller.
				global::Com.Google.I18n.Phonenumbers.Phonenumber.PhoneNumber __this = global::Java.Lang.Object.GetObject<global::Com.Google.I18n.Phonenumbers.Phonenumber.PhoneNumber> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
				// Hands the override's result back to Java as a local reference.
				return JNIEnv.ToLocalJniHandle (__this.ClearExtension ());
			}
#pragma warning restore 0169

			/// <summary>
			/// Method ID of clearExtension. The call removes the extension so HasExtension becomes
			/// false.
			/// </summary>
			static IntPtr id_clearExtension;
			// Metadata.xml XPath method reference: path="/api/package[@name='com.google.i18n.phonenumbers']/class[@name='Phonenumber$PhoneNumber']/method[@name='clearExtension' and count(parameter)=0]"
			[Register ("clearExtension", "()Lcom/google/i18n/phonenumbers/Phonenumber$PhoneNumber;", "GetClearExtensionHandler")]
			public virtual unsafe global::Com.Google.I18n.Phonenumbers.Phonenumber.PhoneNumber ClearExtension ()
			{
				// Resolved once against class_ref.
				if (id_clearExtension == IntPtr.Zero)
					id_clearExtension = JNIEnv.GetMethodID (class_ref, "clearExtension", "()Lcom/google/i18n/phonenumbers/Phonenumber$PhoneNumber;");
				try {
					// Virtual call for the exact type, non-virtual call on ThresholdClass for
					// subclasses.
					if (GetType () == ThresholdType)
						return global::Java.Lang.Object.GetObject<global::Com.Google.I18n.Phonenumbers.Phonenumber.PhoneNumber> (JNIEnv.CallObjectMethod  (Handle, id_clearExtension), JniHandleOwnership.TransferLocalRef);
					else
						return global::Java.Lang.Object.GetObject<global::Com.Google.I18n.Phonenumbers.Phonenumber.PhoneNumber> (JNIEnv.CallNonvirtualObjectMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "clearExtension", "()Lcom/google/i18n/phonenumbers/Phonenumber$PhoneNumber;")), JniHandleOwnership.TransferLocalRef);
				} finally {
				}
			}

			/// <summary>
			/// Connector delegate cache for clearItalianLeadingZero.
			/// </summary>
			static Delegate cb_clearItalianLeadingZero;
#pragma warning disable 0169
			/// <summary>
			/// Connector named on ClearItalianLeadingZero, wrapping its n_ callback.
			/// </summary>
			static Delegate GetClearItalianLeadingZeroHandler ()
			{
				// Delegate shape for a no-argument method returning a PhoneNumber reference.
				if (cb_clearItalianLeadingZero == null)
					cb_clearItalianLeadingZero = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_ClearItalianLeadingZero);
				return cb_clearItalianLeadingZero;
			}

			/// <summary>
			/// Java-to-C# entry for clearItalianLeadingZero on a subclass peer.
			/// </summary>
			static IntPtr n_ClearItalianLeadingZero (IntPtr jnienv, IntPtr native__this)
			{
				// Receiver borrowed with DoNotTransfer.
				global::Com.Google.I18n.Phonenumbers.Phonenumber.PhoneNumber __this = global::Java.Lang.Object.GetObject<global::Com.Google.I18n.Phonenumbers.Phonenumber.PhoneNumber> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
				// Converts the returned wrapper to a Java local reference.
				return JNIEnv.ToLocalJniHandle (__this.ClearItalianLeadingZero ());
			}
#pragma warning restore 0169

			/// <summary>
			/// Method ID of clearItalianLeadingZero. The call unsets the flag so
			/// HasItalianLeadingZero reads false afterwards.
			/// </summary>
			static IntPtr id_clearItalianLeadingZero;
			// Metadata.xml XPath method reference: path="/api/package[@name='com.google.i18n.phonenumbers']/class[@name='Phonenumber$PhoneNumber']/method[@name='clearItalianLeadingZero' and count(parameter)=0]"
			[Register ("clearItalianLeadingZero", "()Lcom/google/i18n/phonenumbers/Phonenumber$PhoneNumber;", "GetClearItalianLeadingZeroHandler")]
			public virtual unsafe global::Com.Google.I18n.Phonenumbers.Phonenumber.PhoneNumber ClearItalianLeadingZero ()
			{
				// Cached after the first lookup.
				if (id_clearItalianLeadingZero == IntPtr.Zero)
					id_clearItalianLeadingZero = JNIEnv.GetMethodID (class_ref, "clearItalianLeadingZero", "()Lcom/google/i18n/phonenumbers/Phonenumber$PhoneNumber;");
				try {
					// Same dispatch split as the other clear methods.
					if (GetType () == ThresholdType)
						return global::Java.Lang.Object.GetObject<global::Com.Google.I18n.Phonenumbers.Phonenumber.PhoneNumber> (JNIEnv.CallObjectMethod  (Handle, id_clearItalianLeadingZero), JniHandleOwnership.TransferLocalRef);
					else
						return global::Java.Lang.Object.GetObject<global::Com.Google.I18n.Phonenumbers.Phonenumber.PhoneNumber> (JNIEnv.CallNonvirtualObjectMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "clearItalianLeadingZero", "()Lcom/google/i18n/phonenumbers/Phonenumber$PhoneNumber;")), JniHandleOwnership.TransferLocalRef);
				} finally {
				}
			}

			/// <summary>
			/// Connector delegate cache for clearNationalNumber.
			/// </summary>
			static Delegate cb_clearNationalNumber;
#pragma warning disable 0169
			/// <summary>
			/// Connector named on ClearNationalNumber, wrapping n_ClearNationalNumber.
			/// </summary>
			static Delegate GetClearNationalNumberHandler ()
			{
				// Delegate shape for a no-argument method returning a PhoneNumber reference.
				if (cb_clearNationalNumber == null)
					cb_clearNationalNumber = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_ClearNationalNumber);
				return cb_clearNationalNumber;
			}

			/// <summary>
			/// Java-to-C# entry for clearNationalNumber on a subclass peer.
			/// </summary>
			static IntPtr n_ClearNationalNumber (IntPtr jnienv, IntPtr native__this)
			{
				// Receiver borrowed from the Java frame.
				global::Com.Google.I18n.Phonenumbers.Phonenumber.PhoneNumber __this = global::Java.Lang.Object.GetObject<global::Com.Google.I18n.Phonenumbers.Phonenumber.PhoneNumber> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
				// Returns the override's result to Java as a local reference.
				return JNIEnv.ToLocalJniHandle (__this.ClearNationalNumber ());
			}
#pragma warning restore 0169

			/// <summary>
			/// Method ID of clearNationalNumber. The call unsets the national number so
			/// HasNationalNumber becomes false.
			/// </summary>
			static IntPtr id_clearNationalNumber;
			// Metadata.xml XPath method reference: path="/api/package[@name='com.google.i18n.phonenumbers']/class[@name='Phonenumber$PhoneNumber']/method[@name='clearNationalNumber' and count(parameter)=0]"
			[Register ("clearNationalNumber", "()Lcom/google/i18n/phonenumbers/Phonenumber$PhoneNumber;", "GetClearNationalNumberHandler")]
			public virtual unsafe global::Com.Google.I18n.Phonenumbers.Phonenumber.PhoneNumber ClearNationalNumber ()
			{
				// Resolved once against class_ref.
				if (id_clearNationalNumber == IntPtr.Zero)
					id_clearNationalNumber = JNIEnv.GetMethodID (class_ref, "clearNationalNumber", "()Lcom/google/i18n/phonenumbers/Phonenumber$PhoneNumber;");
				try {
					// Virtual call for the exact type, non-virtual call for subclasses.
					if (GetType () == ThresholdType)
						return global::Java.Lang.Object.GetObject<global::Com.Google.I18n.Phonenumbers.Phonenumber.PhoneNumber> (JNIEnv.CallObjectMethod  (Handle, id_clearNationalNumber), JniHandleOwnership.TransferLocalRef);
					else
						return global::Java.Lang.Object.GetObject<global::Com.Google.I18n.Phonenumbers.Phonenumber.PhoneNumber> (JNIEnv.CallNonvirtualObjectMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "clearNationalNumber", "()Lcom/google/i18n/phonenumbers/Phonenumber$PhoneNumber;")), JniHandleOwnership.TransferLocalRef);
				} finally {
				}
			}

			/// <summary>
			/// Connector delegate cache for clearNumberOfLeadingZeros.
			/// </summary>
			static Delegate cb_clearNumberOfLeadingZeros;
#pragma warning disable 0169
			/// <summary>
			/// Connector named on ClearNumberOfLeadingZeros, wrapping its n_ callback.
			/// </summary>
			static Delegate GetClearNumberOfLeadingZerosHandler ()
			{
				// Delegate shape for a no-argument method returning a PhoneNumber reference.
				if (cb_clearNumberOfLeadingZeros == null)
					cb_clearNumberOfLeadingZeros = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_ClearNumberOfLeadingZeros);
				return cb_clearNumberOfLeadingZeros;
			}

			/// <summary>
			/// Java-to-C# entry for clearNumberOfLeadingZeros on a subclass peer.
			/// </summary>
			static IntPtr n_ClearNumberOfLeadingZeros (IntPtr jnienv, IntPtr native__this)
			{
				// Receiver borrowed with DoNotTransfer.
				global::Com.Google.I18n.Phonenumbers.Phonenumber.PhoneNumber __this = global::Java.Lang.Object.GetObject<global::Com.Google.I18n.Phonenumbers.Phonenumber.PhoneNumber> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
				// Converts the returned wrapper for the Java caller.
				return JNIEnv.ToLocalJniHandle (__this.ClearNumberOfLeadingZeros ());
			}
#pragma warning restore 0169

			/// <summary>
			/// Method ID of clearNumberOfLeadingZeros. The call unsets the count so
			/// HasNumberOfLeadingZeros becomes false.
			/// </summary>
			static IntPtr id_clearNumberOfLeadingZeros;
			// Metadata.xml XPath method reference: path="/api/package[@name='com.google.i18n.phonenumbers']/class[@name='Phonenumber$PhoneNumber']/method[@name='clearNumberOfLeadingZeros' and count(parameter)=0]"
			[Register ("clearNumberOfLeadingZeros", "()Lcom/google/i18n/phonenumbers/Phonenumber$PhoneNumber;", "GetClearNumberOfLeadingZerosHandler")]
			public virtual unsafe global::Com.Google.I18n.Phonenumbers.Phonenumber.PhoneNumber ClearNumberOfLeadingZeros ()
			{
				// Cached after the first lookup on class_ref.
				if (id_clearNumberOfLeadingZeros == IntPtr.Zero)
					id_clearNumberOfLeadingZeros = JNIEnv.GetMethodID (class_ref, "clearNumberOfLeadingZeros", "()Lcom/google/i18n/phonenumbers/Phonenumber$PhoneNumber;");
				try {
					// Same dispatch split as the other clear methods.
					if (GetType () == ThresholdType)
						return global::Java.Lang.Object.GetObject<global::Com.Google.I18n.Phonenumbers.Phonenumber.PhoneNumber> (JNIEnv.CallObjectMethod  (Handle, id_clearNumberOfLeadingZeros), JniHandleOwnership.TransferLocalRef);
					else
						return global::Java.Lang.Object.GetObject<global::Com.Google.I18n.Phonenumbers.Phonenumber.PhoneNumber> (JNIEnv.CallNonvirtualObjectMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "clearNumberOfLeadingZeros", "()Lcom/google/i18n/phonenumbers/Phonenumber$PhoneNumber;")), JniHandleOwnership.TransferLocalRef);
				} finally {
				}
			}

			/// <summary>
			/// Connector delegate cache for clearPreferredDomesticCarrierCode.
			/// </summary>
			static Delegate cb_clearPreferredDomesticCarrierCode;
#pragma warning disable 0169
			/// <summary>
			/// Connector named on ClearPreferredDomesticCarrierCode, wrapping its n_ callback.
			/// </summary>
			static Delegate GetClearPreferredDomesticCarrierCodeHandler ()
			{
				// Delegate shape for a no-argument method returning a PhoneNumber reference.
				if (cb_clearPreferredDomesticCarrierCode == null)
					cb_clearPreferredDomesticCarrierCode = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_ClearPreferredDomesticCarrierCode);
				return cb_clearPreferredDomesticCarrierCode;
			}

			/// <summary>
			/// Java-to-C# entry for clearPreferredDomesticCarrierCode on a subclass peer.
			/// </summary>
			static IntPtr n_ClearPreferredDomesticCarrierCode (IntPtr jnienv, IntPtr native__this)
			{
				// Receiver borrowed from the Java caller.
				global::Com.Google.I18n.Phonenumbers.Phonenumber.PhoneNumber __this = global::Java.Lang.Object.GetObject<global::Com.Google.I18n.Phonenumbers.Phonenumber.PhoneNumber> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
				// Hands the override's result back as a local reference.
				return JNIEnv.ToLocalJniHandle (__this.ClearPreferredDomesticCarrierCode ());
			}
#pragma warning restore 0169

			/// <summary>
			/// Method ID of clearPreferredDomesticCarrierCode. The call unsets the carrier code so
			/// HasPreferredDomesticCarrierCode becomes false.
			/// </summary>
			static IntPtr id_clearPreferredDomesticCarrierCode;
			// Metadata.xml XPath method reference: path="/api/package[@name='com.google.i18n.phonenumbers']/class[@name='Phonenumber$PhoneNumber']/method[@name='clearPreferredDomesticCarrierCode' and count(parameter)=0]"
			[Register ("clearPreferredDomesticCarrierCode", "()Lcom/google/i18n/phonenumbers/Phonenumber$PhoneNumber;", "GetClearPreferredDomesticCarrierCodeHandler")]
			public virtual unsafe global::Com.Google.I18n.Phonenumbers.Phonenumber.PhoneNumber ClearPreferredDomesticCarrierCode ()
			{
				// Resolved once against class_ref.
				if (id_clearPreferredDomesticCarrierCode == IntPtr.Zero)
					id_clearPreferredDomesticCarrierCode = JNIEnv.GetMethodID (class_ref, "clearPreferredDomesticCarrierCode", "()Lcom/google/i18n/phonenumbers/Phonenumber$PhoneNumber;");
				try {
					// Virtual call for the exact type, non-virtual call on ThresholdClass for
					// subclasses.
					if (GetType () == ThresholdType)
						return global::Java.Lang.Object.GetObject<global::Com.Google.I18n.Phonenumbers.Phonenumber.PhoneNumber> (JNIEnv.CallObjectMethod  (Handle, id_clearPreferredDomesticCarrierCode), JniHandleOwnership.TransferLocalRef);
					else
						return global::Java.Lang.Object.GetObject<global::Com.Google.I18n.Phonenumbers.Phonenumber.PhoneNumber> (JNIEnv.CallNonvirtualObjectMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "clearPreferredDomesticCarrierCode", "()Lcom/google/i18n/phonenumbers/Phonenumber$PhoneNumber;")), JniHandleOwnership.TransferLocalRef);
				} finally {
				}
			}

			/// <summary>
			/// Connector delegate cache for clearRawInput.
			/// </summary>
			static Delegate cb_clearRawInput;
#pragma warning disable 0169
			/// <summary>
			/// Connector named on ClearRawInput, wrapping n_ClearRawInput.
			/// </summary>
			static Delegate GetClearRawInputHandler ()
			{
				// Delegate shape for a no-argument method returning a PhoneNumber reference.
				if (cb_clearRawInput == null)
					cb_clearRawInput = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_ClearRawInput);
				return cb_clearRawInput;
			}

			/// <summary>
			/// Java-to-C# entry for clearRawInput on a subclass peer.
			/// </summary>
			static IntPtr n_ClearRawInput (IntPtr jnienv, IntPtr native__this)
			{
				// Receiver borrowed with DoNotTransfer.
				global::Com.Google.I18n.Phonenumbers.Phonenumber.PhoneNumber __this = global::Java.Lang.Object.GetObject<global::Com.Google.I18n.Phonenumbers.Phonenumber.PhoneNumber> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
				// Converts the override's returned wrapper into a Java local reference.
				return JNIEnv.ToLocalJniHandle (__this.ClearRawInput ());
			}
#pragma warning restore 0169

			/// <summary>
			/// Method ID of clearRawInput. The call unsets the raw input so HasRawInput becomes
			/// false.
			/// </summary>
			static IntPtr id_clearRawInput;
			// Metadata.xml XPath method reference: path="/api/package[@name='com.google.i18n.phonenumbers']/class[@name='Phonenumber$PhoneNumber']/method[@name='clearRawInput' and count(parameter)=0]"
			[Register ("clearRawInput", "()Lcom/google/i18n/phonenumbers/Phonenumber$PhoneNumber;", "GetClearRawInputHandler")]
			public virtual unsafe global::Com.Google.I18n.Phonenumbers.Phonenumber.PhoneNumber ClearRawInput ()
			{
				// Cached after the first lookup.
				if (id_clearRawInput == IntPtr.Zero)
					id_clearRawInput = JNIEnv.GetMethodID (class_ref, "clearRawInput", "()Lcom/google/i18n/phonenumbers/Phonenumber$PhoneNumber;");
				try {
					// Same dispatch split as the other clear methods.
					if (GetType () == ThresholdType)
						return global::Java.Lang.Object.GetObject<global::Com.Google.I18n.Phonenumbers.Phonenumber.PhoneNumber> (JNIEnv.CallObjectMethod  (Handle, id_clearRawInput), JniHandleOwnership.TransferLocalRef);
					else
						return global::Java.Lang.Object.GetObject<global::Com.Google.I18n.Phonenumbers.Phonenumber.PhoneNumber> (JNIEnv.CallNonvirtualObjectMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "clearRawInput", "()Lcom/google/i18n/phonenumbers/Phonenumber$PhoneNumber;")), JniHandleOwnership.TransferLocalRef);
				} finally {
				}
			}

			/// <summary>
			/// Connector delegate cache for exactlySameAs, whose name encodes its single
			/// PhoneNumber parameter.
			/// </summary>
			static Delegate cb_exactlySameAs_Lcom_google_i18n_phonenumbers_Phonenumber_PhoneNumber_;
#pragma warning disable 0169
			/// <summary>
			/// Connector named on ExactlySameAs, wrapping the three-argument n_ callback.
			/// </summary>
			static Delegate GetExactlySameAs_Lcom_google_i18n_phonenumbers_Phonenumber_PhoneNumber_Handler ()
			{
				// Func<IntPtr, IntPtr, IntPtr, bool> matches
				// (Lcom/google/i18n/phonenumbers/Phonenumber$PhoneNumber;)Z: environment,
				// receiver, argument reference and a boolean result.
				if (cb_exactlySameAs_Lcom_google_i18n_phonenumbers_Phonenumber_PhoneNumber_ == null)
					cb_exactlySameAs_Lcom_google_i18n_phonenumbers_Phonenumber_PhoneNumber_ = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr, bool>) n_ExactlySameAs_Lcom_google_i18n_phonenumbers_Phonenumber_PhoneNumber_);
				return cb_exactlySameAs_Lcom_google_i18n_phonenumbers_Phonenumber_PhoneNumber_;
			}

			/// <summary>
			/// Java-to-C# entry for exactlySameAs on a subclass peer; both the receiver and the
			/// argument arrive as JNI references.
			/// </summary>
			static bool n_ExactlySameAs_Lcom_google_i18n_phonenumbers_Phonenumber_PhoneNumber_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
			{
				// Receiver borrowed from the Java frame.
				global::Com.Google.I18n.Phonenumbers.Phonenumber.PhoneNumber __this = global::Java.Lang.Object.GetObject<global::Com.Google.I18n.Phonenumbers.Phonenumber.PhoneNumber> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
				// The argument reference also belongs to the Java caller, so it is wrapped with
				// DoNotTransfer and must not be released here.
				global::Com.Google.I18n.Phonenumbers.Phonenumber.PhoneNumber p0 = global::Java.Lang.Object.GetObject<global::Com.Google.I18n.Phonenumbers.Phonenumber.PhoneNumber> (native_p0, JniHandleOwnership.DoNotTransfer);
				// Goes through the virtual method so a subclass override decides equality.
				bool __ret = __this.ExactlySameAs (p0);
				return __ret;
			}
#pragma warning restore 0169

			/// <summary>
			/// Method ID of exactlySameAs. The Java method compares every field and set-flag of the
			/// two numbers, so two numbers with the same digits but different raw input are not
			/// exactly the same.
			/// </summary>
			static IntPtr id_exactlySameAs_Lcom_google_i18n_phonenumbers_Phonenumber_PhoneNumber_;
			// Metadata.xml XPath method reference: path="/api/package[@name='com.google.i18n.phonenumbers']/class[@name='Phonenumber$PhoneNumber']/method[@name='exactlySameAs' and count(parameter)=1 and parameter[1][@type='com.google.i18n.phonenumbers.Phonenumber$PhoneNumber']]"
			[Register ("exactlySameAs", "(Lcom/google/i18n/phonenumbers/Phonenumber$PhoneNumber;)Z", "GetExactlySameAs_Lcom_google_i18n_phonenumbers_Phonenumber_PhoneNumber_Handler")]
			public virtual unsafe bool ExactlySameAs (global::Com.Google.I18n.Phonenumbers.Phonenumber.PhoneNumber p0)
			{
				// Resolved once against class_ref.
				if (id_exactlySameAs_Lcom_google_i18n_phonenumbers_Phonenumber_PhoneNumber_ == IntPtr.Zero)
					id_exactlySameAs_Lcom_google_i18n_phonenumbers_Phonenumber_PhoneNumber_ = JNIEnv.GetMethodID (class_ref, "exactlySameAs", "(Lcom/google/i18n/phonenumbers/Phonenumber$PhoneNumber;)Z");
				try {
					// JValue(p0) passes the argument's Java reference; the exact type dispatches
					// virtually, a subclass non-virtually through ThresholdClass.
					if (GetType () == ThresholdType)
						return JNIEnv.CallBooleanMethod  (Handle, id_exactlySameAs_Lcom_google_i18n_phonenumbers_Phonenumber_PhoneNumber_, new JValue (p0));
					else
						return JNIEnv.CallNonvirtualBooleanMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "exactlySameAs", "(Lcom/google/i18n/phonenumbers/Phonenumber$PhoneNumber;)Z"), new JValue (p0));
				} finally {
				}
			}

			/// <summary>
			/// Connector delegate cache for getCountryCodeSource.
			/// </summary>
			static Delegate cb_getCountryCodeSource;
#pragma warning disable 0169
			/// <summary>
			/// Connector named on GetCountryCodeSource, wrapping n_GetCountryCodeSource.
			/// </summary>
			static Delegate GetGetCountryCodeSourceHandler ()
			{
				// The result slot is an IntPtr because the enum constant travels as a Java object
				// reference.
				if (cb_getCountryCodeSource == null)
					cb_getCountryCodeSource = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_GetCountryCodeSource);
				return cb_getCountryCodeSource;
			}

			/// <summary>
			/// Java-to-C# entry for getCountryCodeSource on a subclass peer.
			/// </summary>
			static IntPtr n_GetCountryCodeSource (IntPtr jnienv, IntPtr native__this)
			{
				// Receiver borrowed with DoNotTransfer.
				global::Com.Google.I18n.Phonenumbers.Phonenumber.PhoneNumber __this = global::Java.Lang.Object.GetObject<global::Com.Google.I18n.Phonenumbers.Phonenumber.PhoneNumber> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
				// Converts the override's CountryCodeSource wrapper into a local reference for
				// Java.
				return JNIEnv.ToLocalJniHandle (__this.GetCountryCodeSource ());
			}
#pragma warning restore 0169

			/// <summary>
			/// Method ID of getCountryCodeSource, cached on first use.
			/// </summary>
			static IntPtr id_getCountryCodeSource;
			// Metadata.xml XPath method reference: path="/api/package[@name='com.google.i18n.phonenumbers']/class[@name='Phonenumber$PhoneNumber']/method[@name='getCountryCodeSource' and count(parameter)=0]"
			[Register ("getCountryCodeSource", "()Lcom/google/i18n/phonenumbers/Phonenumber$PhoneNumber$CountryCodeSource;", "GetGetCountryCodeSourceHandler")]
			public virtual unsafe global::Com.Google.I18n.Phonenumbers.Phonenumber.PhoneNumber.CountryCodeSource GetCountryCodeSource ()
			{
				// Resolved once against class_ref; the signature names the nested
				// CountryCodeSource enum class as the return type.
				if (id_getCountryCodeSource == IntPtr.Zero)
					id_getCountryCodeSource = JNIEnv.GetMethodID (class_ref, "getCountryCodeSource", "()Lcom/google/i18n/phonenumbers/Phonenumber$PhoneNumber$CountryCodeSource;");
				try {
					// The returned enum reference is mapped to a CountryCodeSource wrapper that
					// takes over the local reference; compare it with the static constants such as
					// FromNumberWithPlusSign.
					if (GetType () == ThresholdType)
						return global::Java.Lang.Object.GetObject<global::Com.Google.I18n.Phonenumbers.Phonenumber.PhoneNumber.CountryCodeSource> (JNIEnv.CallObjectMethod  (Handle, id_getCountryCodeSource), JniHandleOwnership.TransferLocalRef);
					else
						return global::Java.Lang.Object.GetObject<global::Com.Google.I18n.Phonenumbers.Phonenumber.PhoneNumber.CountryCodeSource> (JNIEnv.CallNonvirtualObjectMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "getCountryCodeSource", "()Lcom/google/i18n/phonenumbers/Phonenumber$PhoneNumber$CountryCodeSource;")), JniHandleOwnership.TransferLocalRef);
				} finally {
				}
			}

			/// <summary>
			/// Connector delegate cache for mergeFrom.
			/// </summary>
			static Delegate cb_mergeFrom_Lcom_google_i18n_phonenumbers_Phonenumber_PhoneNumber_;
#pragma warning disable 0169
			/// <summary>
			/// Connector named on MergeFrom, wrapping the three-argument n_ callback.
			/// </summary>
			static Delegate GetMergeFrom_Lcom_google_i18n_phonenumbers_Phonenumber_PhoneNumber_Handler ()
			{
				// Func<IntPtr, IntPtr, IntPtr, IntPtr> matches a method taking a PhoneNumber
				// reference and returning one.
				if (cb_mergeFrom_Lcom_google_i18n_phonenumbers_Phonenumber_PhoneNumber_ == null)
					cb_mergeFrom_Lcom_google_i18n_phonenumbers_Phonenumber_PhoneNumber_ = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr, IntPtr>) n_MergeFrom_Lcom_google_i18n_phonenumbers_Phonenumber_PhoneNumber_);
				return cb_mergeFrom_Lcom_google_i18n_phonenumbers_Phonenumber_PhoneNumber_;
			}

			/// <summary>
			/// Java-to-C# entry for mergeFrom on a subclass peer.
			/// </summary>
			static IntPtr n_MergeFrom_Lcom_google_i18n_phonenumbers_Phonenumber_PhoneNumber_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
			{
				// Receiver borrowed from the Java frame.
				global::Com.Google.I18n.Phonenumbers.Phonenumber.PhoneNumber __this = global::Java.Lang.Object.GetObject<global::Com.Google.I18n.Phonenumbers.Phonenumber.PhoneNumber> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
				// The source number's reference stays owned by the Java caller, hence
				// DoNotTransfer.
				global::Com.Google.I18n.Phonenumbers.Phonenumber.PhoneNumber p0 = global::Java.Lang.Object.GetObject<global::Com.Google.I18n.Phonenumbers.Phonenumber.PhoneNumber> (native_p0, JniHandleOwnership.DoNotTransfer);
				// Returns the override's result to Java as a local reference.
				return JNIEnv.ToLocalJniHandle (__this.MergeFrom (p0));
			}
#pragma warning restore 0169

			/// <summary>
			/// Method ID of mergeFrom. The Java method copies into this number each field that is
			/// set in p0 and returns this number; fields unset in p0 keep their current values.
			/// </summary>
			static IntPtr id_mergeFrom_Lcom_google_i18n_phonenumbers_Phonenumber_PhoneNumber_;
			// Metadata.xml XPath method reference: path="/api/package[@name='com.google.i18n.phonenumbers']/class[@name='Phonenumber$PhoneNumber']/method[@name='mergeFrom' and count(parameter)=1 and parameter[1][@type='com.google.i18n.phonenumbers.Phonenumber$PhoneNumber']]"
			[Register ("mergeFrom", "(Lcom/google/i18n/phonenumbers/Phonenumber$PhoneNumber;)Lcom/google/i18n/phonenumbers/Phonenumber$PhoneNumber;", "GetMergeFrom_Lcom_google_i18n_phonenumbers_Phonenumber_PhoneNumber_Handler")]
			public virtual unsafe global::Com.Google.I18n.Phonenumbers.Phonenumber.PhoneNumber MergeFrom (global::Com.Google.I18n.Phonenumbers.Phonenumber.PhoneNumber p0)
			{
				// Resolved once against class_ref.
				if (id_mergeFrom_Lcom_google_i18n_phonenumbers_Phonenumber_PhoneNumber_ == IntPtr.Zero)
					id_mergeFrom_Lcom_google_i18n_phonenumbers_Phonenumber_PhoneNumber_ = JNIEnv.GetMethodID (class_ref, "mergeFrom", "(Lcom/google/i18n/phonenumbers/Phonenumber$PhoneNumber;)Lcom/google/i18n/phonenumbers/Phonenumber$PhoneNumber;");
				try {
					// JValue(p0) passes the source's Java reference; the returned reference is
					// taken over by GetObject on both branches.
					if (GetType () == ThresholdType)
						return global::Java.Lang.Object.GetObject<global::Com.Google.I18n.Phonenumbers.Phonenumber.PhoneNumber> (JNIEnv.CallObjectMethod  (Handle, id_mergeFrom_Lcom_google_i18n_phonenumbers_Phonenumber_PhoneNumber_, new JValue (p0)), JniHandleOwnership.TransferLocalRef);
					else
						return global::Java.Lang.Object.GetObject<global::Com.Google.I18n.Phonenumbers.Phonenumber.PhoneNumber> (JNIEnv.CallNonvirtualObjectMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "mergeFrom", "(Lcom/google/i18n/phonenumbers/Phonenumber$PhoneNumber;)Lcom/google/i18n/phonenumbers/Phonenumber$PhoneNumber;"), new JValue (p0)), JniHandleOwnership.TransferLocalRef);
				} finally {
				}
			}

			/// <summary>
			/// Connector delegate cache for setCountryCode.
			/// </summary>
			static Delegate cb_setCountryCode_I;
#pragma warning disable 0169
			/// <summary>
			/// Connector named on SetCountryCode, wrapping n_SetCountryCode_I.
			/// </summary>
			static Delegate GetSetCountryCode_IHandler ()
			{
				// Func<IntPtr, IntPtr, int, IntPtr> matches (I) returning a PhoneNumber reference.
				if (cb_setCountryCode_I == null)
					cb_setCountryCode_I = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, int, IntPtr>) n_SetCountryCode_I);
				return cb_setCountryCode_I;
			}

			/// <summary>
			/// Java-to-C# entry for setCountryCode; the int argument arrives by value, so nothing
			/// needs converting or releasing.
			/// </summary>
			static IntPtr n_SetCountryCode_I (IntPtr jnienv, IntPtr native__this, int p0)
			{
				// Receiver borrowed with DoNotTransfer.
				global::Com.Google.I18n.Phonenumbers.Phonenumber.PhoneNumber __this = global::Java.Lang.Object.GetObject<global::Com.Google.I18n.Phonenumbers.Phonenumber.PhoneNumber> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
				// SetCountryCode is declared non-virtual, so this callback reaches that method
				// directly; its result goes back to Java as a local reference.
				return JNIEnv.ToLocalJniHandle (__this.SetCountryCode (p0));
			}
#pragma warning restore 0169

			/// <summary>
			/// Method ID of setCountryCode. After SetCountryCode(44), CountryCode returns 44 and
			/// HasCountryCode returns true.
			/// </summary>
			static IntPtr id_setCountryCode_I;
			// Metadata.xml XPath method reference: path="/api/package[@name='com.google.i18n.phonenumbers']/class[@name='Phonenumber$PhoneNumber']/method[@name='setCountryCode' and count(parameter)=1 and parameter[1][@type='int']]"
			[Register ("setCountryCode", "(I)Lcom/google/i18n/phonenumbers/Phonenumber$PhoneNumber;", "GetSetCountryCode_IHandler")]
			public unsafe global::Com.Google.I18n.Phonenumbers.Phonenumber.PhoneNumber SetCountryCode (int p0)
			{
				// Resolved once against class_ref.
				if (id_setCountryCode_I == IntPtr.Zero)
					id_setCountryCode_I = JNIEnv.GetMethodID (class_ref, "setCountryCode", "(I)Lcom/google/i18n/phonenumbers/Phonenumber$PhoneNumber;");
				try {
					// JValue(p0) carries the int; the exact type dispatches virtually, a subclass
					// non-virtually through ThresholdClass.
					if (GetType () == ThresholdType)
						return global::Java.Lang.Object.GetObject<global::Com.Google.I18n.Phonenumbers.Phonenumber.PhoneNumber> (JNIEnv.CallObjectMethod  (Handle, id_setCountryCode_I, new JValue (p0)), JniHandleOwnership.TransferLocalRef);
					else
						return global::Java.Lang.Object.GetObject<global::Com.Google.I18n.Phonenumbers.Phonenumber.PhoneNumber> (JNIEnv.CallNonvirtualObjectMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "setCountryCode", "(I)Lcom/google/i18n/phonenumbers/Phonenumber$PhoneNumber;"), new JValue (p0)), JniHandleOwnership.TransferLocalRef);
				} finally {
				}
			}

			/// <summary>
			/// Connector delegate cache for setCountryCodeSource.
			/// </summary>
			static Delegate cb_setCountryCodeSource_Lcom_google_i18n_phonenumbers_Phonenumber_PhoneNumber_CountryCodeSource_;
#pragma warning disable 0169
			/// <summary>
			/// Connector named on SetCountryCodeSource, wrapping its n_ callback.
			/// </summary>
			static Delegate GetSetCountryCodeSource_Lcom_google_i18n_phonenumbers_Phonenumber_PhoneNumber_CountryCodeSource_Handler ()
			{
				// Delegate shape for one object-reference argument and a PhoneNumber reference
				// result.
				if (cb_setCountryCodeSource_Lcom_google_i18n_phonenumbers_Phonenumber_PhoneNumber_CountryCodeSource_ == null)
					cb_setCountryCodeSource_Lcom_google_i18n_phonenumbers_Phonenumber_PhoneNumber_CountryCodeSource_ = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr, IntPtr>) n_SetCountryCodeSource_Lcom_google_i18n_phonenumbers_Phonenumber_PhoneNumber_CountryCodeSource_);
				return cb_setCountryCodeSource_Lcom_google_i18n_phonenumbers_Phonenumber_PhoneNumber_CountryCodeSource_;
			}

			/// <summary>
			/// Java-to-C# entry for setCountryCodeSource on a subclass peer.
			/// </summary>
			static IntPtr n_SetCountryCodeSource_Lcom_google_i18n_phonenumbers_Phonenumber_PhoneNumber_CountryCodeSource_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
			{
				// Receiver borrowed from the Java frame.
				global::Com.Google.I18n.Phonenumbers.Phonenumber.PhoneNumber __this = global::Java.Lang.Object.GetObject<global::Com.Google.I18n.Phonenumbers.Phonenumber.PhoneNumber> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
				// The enum argument is wrapped as a CountryCodeSource without taking over the
				// caller's reference.
				global::Com.Google.I18n.Phonenumbers.Phonenumber.PhoneNumber.CountryCodeSource p0 = global::Java.Lang.Object.GetObject<global::Com.Google.I18n.Phonenumbers.Phonenumber.PhoneNumber.CountryCodeSource> (native_p0, JniHandleOwnership.DoNotTransfer);
				// Returns the override's result to Java as a local reference.
				return JNIEnv.ToLocalJniHandle (__this.SetCountryCodeSource (p0));
			}
#pragma warning restore 0169

			/// <summary>
			/// Method ID of setCountryCodeSource. After the call, GetCountryCodeSource returns the
			/// given constant and HasCountryCodeSource is true.
			/// </summary>
			static IntPtr id_setCountryCodeSource_Lcom_google_i18n_phonenumbers_Phonenumber_PhoneNumber_CountryCodeSource_;
			// Metadata.xml XPath method reference: path="/api/package[@name='com.google.i18n.phonenumbers']/class[@name='Phonenumber$PhoneNumber']/method[@name='setCountryCodeSource' and count(parameter)=1 and parameter[1][@type='com.google.i18n.phonenumbers.Phonenumber$PhoneNumber$CountryCodeSource']]"
			[Register ("setCountryCodeSource", "(Lcom/google/i18n/phonenumbers/Phonenumber$PhoneNumber$CountryCodeSource;)Lcom/google/i18n/phonenumbers/Phonenumber$PhoneNumber;", "GetSetCountryCodeSource_Lcom_google_i18n_phonenumbers_Phonenumber_PhoneNumber_CountryCodeSource_Handler")]
			public virtual unsafe global::Com.Google.I18n.Phonenumbers.Phonenumber.PhoneNumber SetCountryCodeSource (global::Com.Google.I18n.Phonenumbers.Phonenumber.PhoneNumber.CountryCodeSource p0)
			{
				// Resolved once against class_ref.
				if (id_setCountryCodeSource_Lcom_google_i18n_phonenumbers_Phonenumber_PhoneNumber_CountryCodeSource_ == IntPtr.Zero)
					id_setCountryCodeSource_Lcom_google_i18n_phonenumbers_Phonenumber_PhoneNumber_CountryCodeSource_ = JNIEnv.GetMethodID (class_ref, "setCountryCodeSource", "(Lcom/google/i18n/phonenumbers/Phonenumber$PhoneNumber$CountryCodeSource;)Lcom/google/i18n/phonenumbers/Phonenumber$PhoneNumber;");
				try {
					// JValue(p0) passes the enum constant's Java reference on both branches.
					if (GetType () == ThresholdType)
						return global::Java.Lang.Object.GetObject<global::Com.Google.I18n.Phonenumbers.Phonenumber.PhoneNumber> (JNIEnv.CallObjectMethod  (Handle, id_setCountryCodeSource_Lcom_google_i18n_phonenumbers_Phonenumber_PhoneNumber_CountryCodeSource_, new JValue (p0)), JniHandleOwnership.TransferLocalRef);
					else
						return global::Java.Lang.Object.GetObject<global::Com.Google.I18n.Phonenumbers.Phonenumber.PhoneNumber> (JNIEnv.CallNonvirtualObjectMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "setCountryCodeSource", "(Lcom/google/i18n/phonenumbers/Phonenumber$PhoneNumber$CountryCodeSource;)Lcom/google/i18n/phonenumbers/Phonenumber$PhoneNumber;"), new JValue (p0)), JniHandleOwnership.TransferLocalRef);
				} finally {
				}
			}

			/// <summary>
			/// Connector delegate cache for setExtension.
			/// </summary>
			static Delegate cb_setExtension_Ljava_lang_String_;
#pragma warning disable 0169
			/// <summary>
			/// Connector named on SetExtension, wrapping n_SetExtension_Ljava_lang_String_.
			/// </summary>
			static Delegate GetSetExtension_Ljava_lang_String_Handler ()
			{
				// Delegate shape for one string-reference argument and a PhoneNumber reference
				// result.
				if (cb_setExtension_Ljava_lang_String_ == null)
					cb_setExtension_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr, IntPtr>) n_SetExtension_Ljava_lang_String_);
				return cb_setExtension_Ljava_lang_String_;
			}

			/// <summary>
			/// Java-to-C# entry for setExtension on a subclass peer.
			/// </summary>
			static IntPtr n_SetExtension_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
			{
				// Receiver borrowed with DoNotTransfer.
				global::Com.Google.I18n.Phonenumbers.Phonenumber.PhoneNumber __this = global::Java.Lang.Object.GetObject<global::Com.Google.I18n.Phonenumbers.Phonenumber.PhoneNumber> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
				// Copies the Java string into a managed string without releasing the caller's
				// reference.
				string p0 = JNIEnv.GetString (native_p0, JniHandleOwnership.DoNotTransfer);
				// Returns the override's result to Java as a local reference.
				return JNIEnv.ToLocalJniHandle (__this.SetExtension (p0));
			}
#pragma warning restore 0169

			/// <summary>
			/// Method ID of setExtension. After SetExtension("123"), Extension returns "123" and
			/// HasExtension is true.
			/// </summary>
			static IntPtr id_setExtension_Ljava_lang_String_;
			// Metadata.xml XPath method reference: path="/api/package[@name='com.google.i18n.phonenumbers']/class[@name='Phonenumber$PhoneNumber']/method[@name='setExtension' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
			[Register ("setExtension", "(Ljava/lang/String;)Lcom/google/i18n/phonenumbers/Phonenumber$PhoneNumber;", "GetSetExtension_Ljava_lang_String_Handler")]
			public virtual unsafe global::Com.Google.I18n.Phonenumbers.Phonenumber.PhoneNumber SetExtension (string p0)
			{
				// Resolved once against class_ref.
				if (id_setExtension_Ljava_lang_String_ == IntPtr.Zero)
					id_setExtension_Ljava_lang_String_ = JNIEnv.GetMethodID (class_ref, "setExtension", "(Ljava/lang/String;)Lcom/google/i18n/phonenumbers/Phonenumber$PhoneNumber;");
				// The managed string is copied into a new Java string local reference before the
				// call, because JNI needs a Java object as the argument.
				IntPtr native_p0 = JNIEnv.NewString (p0);
				try {
					// The temporary string reference is passed in a JValue on both branches; the
					// returned PhoneNumber reference is taken over by GetObject.
					if (GetType () == ThresholdType)
						return global::Java.Lang.Object.GetObject<global::Com.Google.I18n.Phonenumbers.Phonenumber.PhoneNumber> (JNIEnv.CallObjectMethod  (Handle, id_setExtension_Ljava_lang_String_, new JValue (native_p0)), JniHandleOwnership.TransferLocalRef);
					else
						return global::Java.Lang.Object.GetObject<global::Com.Google.I18n.Phonenumbers.Phonenumber.PhoneNumber> (JNIEnv.CallNonvirtualObjectMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "setExtension", "(Ljava/lang/String;)Lcom/google/i18n/phonenumbers/Phonenumber$PhoneNumber;"), new JValue (native_p0)), JniHandleOwnership.TransferLocalRef);
				} finally {
					// Releases the temporary string reference whether the call returns or throws,
					// so repeated calls do not fill the JNI local reference table.
					JNIEnv.DeleteLocalRef (native_p0);
				}
			}

			/// <summary>
			/// Connector delegate cache for setItalianLeadingZero.
			/// </summary>
			static Delegate cb_setItalianLeadingZero_Z;
#pragma warning disable 0169
			/// <summary>
			/// Connector named on SetItalianLeadingZero, wrapping n_SetItalianLeadingZero_Z.
			/// </summary>
			static Delegate GetSetItalianLeadingZero_ZHandler ()
			{
				// Func<IntPtr, IntPtr, bool, IntPtr> matches (Z) returning a PhoneNumber
				// reference.
				if (cb_setItalianLeadingZero_Z == null)
					cb_setItalianLeadingZero_Z = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, bool, IntPtr>) n_SetItalianLeadingZero_Z);
				return cb_setItalianLeadingZero_Z;
			}

			/// <summary>
			/// Java-to-C# entry for setItalianLeadingZero on a subclass peer.
			/// </summary>
			static IntPtr n_SetItalianLeadingZero_Z (IntPtr jnienv, IntPtr native__this, bool p0)
			{
				// Receiver borrowed from the Java frame.
				global::Com.Google.I18n.Phonenumbers.Phonenumber.PhoneNumber __this = global::Java.Lang.Object.GetObject<global::Com.Google.I18n.Phonenumbers.Phonenumber.PhoneNumber> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
				// Hands the override's result back as a local reference.
				return JNIEnv.ToLocalJniHandle (__this.SetItalianLeadingZero (p0));
			}
#pragma warning restore 0169

			/// <summary>
			/// Method ID of setItalianLeadingZero. Calling it with false still marks the flag as
			/// set, so HasItalianLeadingZero becomes true and IsItalianLeadingZero false.
			/// </summary>
			static IntPtr id_setItalianLeadingZero_Z;
			// Metadata.xml XPath method reference: path="/api/package[@name='com.google.i18n.phonenumbers']/class[@name='Phonenumber$PhoneNumber']/method[@name='setItalianLeadingZero' and count(parameter)=1 and parameter[1][@type='boolean']]"
			[Register ("setItalianLeadingZero", "(Z)Lcom/google/i18n/phonenumbers/Phonenumber$PhoneNumber;", "GetSetItalianLeadingZero_ZHandler")]
			public virtual unsafe global::Com.Google.I18n.Phonenumbers.Phonenumber.PhoneNumber SetItalianLeadingZero (bool p0)
			{
				// Resolved once against class_ref.
				if (id_setItalianLeadingZero_Z == IntPtr.Zero)
					id_setItalianLeadingZero_Z = JNIEnv.GetMethodID (class_ref, "setItalianLeadingZero", "(Z)Lcom/google/i18n/phonenumbers/Phonenumber$PhoneNumber;");
				try {
					// JValue(p0) carries the boolean; the usual virtual versus non-virtual split
					// applies.
					if (GetType () == ThresholdType)
						return global::Java.Lang.Object.GetObject<global::Com.Google.I18n.Phonenumbers.Phonenumber.PhoneNumber> (JNIEnv.CallObjectMethod  (Handle, id_setItalianLeadingZero_Z, new JValue (p0)), JniHandleOwnership.TransferLocalRef);
					else
						return global::Java.Lang.Object.GetObject<global::Com.Google.I18n.Phonenumbers.Phonenumber.PhoneNumber> (JNIEnv.CallNonvirtualObjectMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "setItalianLeadingZero", "(Z)Lcom/google/i18n/phonenumbers/Phonenumber$PhoneNumber;"), new JValue (p0)), JniHandleOwnership.TransferLocalRef);
				} finally {
				}
			}

			/// <summary>
			/// Connector delegate cache for setNationalNumber.
			/// </summary>
			static Delegate cb_setNationalNumber_J;
#pragma warning disable 0169
			/// <summary>
			/// Connector named on SetNationalNumber, wrapping n_SetNationalNumber_J.
			/// </summary>
			static Delegate GetSetNationalNumber_JHandler ()
			{
				// Func<IntPtr, IntPtr, long, IntPtr> matches (J), a 64-bit argument.
				if (cb_setNationalNumber_J == null)
					cb_setNationalNumber_J = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, long, IntPtr>) n_SetNationalNumber_J);
				return cb_setNationalNumber_J;
			}

			/// <summary>
			/// Java-to-C# entry for setNationalNumber on a subclass peer.
			/// </summary>
			static IntPtr n_SetNationalNumber_J (IntPtr jnienv, IntPtr native__this, long p0)
			{
				// Receiver borrowed with DoNotTransfer.
				global::Com.Google.I18n.Phonenumbers.Phonenumber.PhoneNumber __this = global::Java.Lang.Object.GetObject<global::Com.Google.I18n.Phonenumbers.Phonenumber.PhoneNumber> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
				// Returns the override's result to Java as a local reference.
				return JNIEnv.ToLocalJniHandle (__this.SetNationalNumber (p0));
			}
#pragma warning restore 0169

			/// <summary>
			/// Method ID of setNationalNumber. The full 64-bit value is stored, so
			/// SetNationalNumber(2025550123) followed by NationalNumber returns 2025550123.
			/// </summary>
			static IntPtr id_setNationalNumber_J;
			// Metadata.xml XPath method reference: path="/api/package[@name='com.google.i18n.phonenumbers']/class[@name='Phonenumber$PhoneNumber']/method[@name='setNationalNumber' and count(parameter)=1 and parameter[1][@type='long']]"
			[Register ("setNationalNumber", "(J)Lcom/google/i18n/phonenumbers/Phonenumber$PhoneNumber;", "GetSetNationalNumber_JHandler")]
			public virtual unsafe global::Com.Google.I18n.Phonenumbers.Phonenumber.PhoneNumber SetNationalNumber (long p0)
			{
				// Resolved once against class_ref.
				if (id_setNationalNumber_J == IntPtr.Zero)
					id_setNationalNumber_J = JNIEnv.GetMethodID (class_ref, "setNationalNumber", "(J)Lcom/google/i18n/phonenumbers/Phonenumber$PhoneNumber;");
				try {
					// JValue(p0) carries the long on both branches.
					if (GetType () == ThresholdType)
						return global::Java.Lang.Object.GetObject<global::Com.Google.I18n.Phonenumbers.Phonenumber.PhoneNumber> (JNIEnv.CallObjectMethod  (Handle, id_setNationalNumber_J, new JValue (p0)), JniHandleOwnership.TransferLocalRef);
					else
						return global::Java.Lang.Object.GetObject<global::Com.Google.I18n.Phonenumbers.Phonenumber.PhoneNumber> (JNIEnv.CallNonvirtualObjectMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "setNationalNumber", "(J)Lcom/google/i18n/phonenumbers/Phonenumber$PhoneNumber;"), new JValue (p0)), JniHandleOwnership.TransferLocalRef);
				} finally {
				}
			}

			/// <summary>
			/// Connector delegate cache for setNumberOfLeadingZeros.
			/// </summary>
			static Delegate cb_setNumberOfLeadingZeros_I;
#pragma warning disable 0169
			/// <summary>
			/// Connector named on SetNumberOfLeadingZeros, wrapping its n_ callback.
			/// </summary>
			static Delegate GetSetNumberOfLeadingZeros_IHandler ()
			{
				// Func<IntPtr, IntPtr, int, IntPtr> matches (I) returning a PhoneNumber reference.
				if (cb_setNumberOfLeadingZeros_I == null)
					cb_setNumberOfLeadingZeros_I = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, int, IntPtr>) n_SetNumberOfLeadingZeros_I);
				return cb_setNumberOfLeadingZeros_I;
			}

			/// <summary>
			/// Java-to-C# entry for setNumberOfLeadingZeros on a subclass peer.
			/// </summary>
			static IntPtr n_SetNumberOfLeadingZeros_I (IntPtr jnienv, IntPtr native__this, int p0)
			{
				// Receiver borrowed from the Java frame.
				global::Com.Google.I18n.Phonenumbers.Phonenumber.PhoneNumber __this = global::Java.Lang.Object.GetObject<global::Com.Google.I18n.Phonenumbers.Phonenumber.PhoneNumber> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
				// Converts the override's result for the Java caller.
				return JNIEnv.ToLocalJniHandle (__this.SetNumberOfLeadingZeros (p0));
			}
#pragma warning restore 0169

			/// <summary>
			/// Method ID of setNumberOfLeadingZeros. After SetNumberOfLeadingZeros(2),
			/// NumberOfLeadingZeros returns 2 and HasNumberOfLeadingZeros is true.
			/// </summary>
			static IntPtr id_setNumberOfLeadingZeros_I;
			// Metadata.xml XPath method reference: path="/api/package[@name='com.google.i18n.phonenumbers']/class[@name='Phonenumber$PhoneNumber']/method[@name='setNumberOfLeadingZeros' and count(parameter)=1 and parameter[1][@type='int']]"
			[Register ("setNumberOfLeadingZeros", "(I)Lcom/google/i18n/phonenumbers/Phonenumber$PhoneNumber;", "GetSetNumberOfLeadingZeros_IHandler")]
			public virtual unsafe global::Com.Google.I18n.Phonenumbers.Phonenumber.PhoneNumber SetNumberOfLeadingZeros (int p0)
			{
				// Resolved once against class_ref.
				if (id_setNumberOfLeadingZeros_I == IntPtr.Zero)
					id_setNumberOfLeadingZeros_I = JNIEnv.GetMethodID (class_ref, "setNumberOfLeadingZeros", "(I)Lcom/google/i18n/phonenumbers/Phonenumber$PhoneNumber;");
				try {
					// JValue(p0) carries the int; dispatch follows the exact-type check.
					if (GetType () == ThresholdType)
						return global::Java.Lang.Object.GetObject<global::Com.Google.I18n.Phonenumbers.Phonenumber.PhoneNumber> (JNIEnv.CallObjectMethod  (Handle, id_setNumberOfLeadingZeros_I, new JValue (p0)), JniHandleOwnership.TransferLocalRef);
					else
						return global::Java.Lang.Object.GetObject<global::Com.Google.I18n.Phonenumbers.Phonenumber.PhoneNumber> (JNIEnv.CallNonvirtualObjectMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "setNumberOfLeadingZeros", "(I)Lcom/google/i18n/phonenumbers/Phonenumber$PhoneNumber;"), new JValue (p0)), JniHandleOwnership.TransferLocalRef);
				} finally {
				}
			}

			/// <summary>
			/// Connector delegate cache for setPreferredDomesticCarrierCode.
			/// </summary>
			static Delegate cb_setPreferredDomesticCarrierCode_Ljava_lang_String_;
#pragma warning disable 0169
			/// <summary>
			/// Connector named on SetPreferredDomesticCarrierCode, wrapping its n_ callback.
			/// </summary>
			static Delegate GetSetPreferredDomesticCarrierCode_Ljava_lang_String_Handler ()
			{
				// Delegate shape for one string-reference argument and a PhoneNumber reference
				// result.
				if (cb_setPreferredDomesticCarrierCode_Ljava_lang_String_ == null)
					cb_setPreferredDomesticCarrierCode_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr, IntPtr>) n_SetPreferredDomesticCarrierCode_Ljava_lang_String_);
				return cb_setPreferredDomesticCarrierCode_Ljava_lang_String_;
			}

			/// <summary>
			/// Java-to-C# entry for setPreferredDomesticCarrierCode on a subclass peer.
			/// </summary>
			static IntPtr n_SetPreferredDomesticCarrierCode_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
			{
				// Receiver borrowed with DoNotTransfer.
				global::Com.Google.I18n.Phonenumbers.Phonenumber.PhoneNumber __this = global::Java.Lang.Object.GetObject<global::Com.Google.I18n.Phonenumbers.Phonenumber.PhoneNumber> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
				// Copies the Java string argument into a managed string, leaving the caller's
				// reference alone.
				string p0 = JNIEnv.GetString (native_p0, JniHandleOwnership.DoNotTransfer);
				// Returns the override's result to Java as a local reference.
				return JNIEnv.ToLocalJniHandle (__this.SetPreferredDomesticCarrierCode (p0));
			}
#pragma warning restore 0169

			/// <summary>
			/// Method ID of setPreferredDomesticCarrierCode. After the call,
			/// PreferredDomesticCarrierCode returns the given string and
			/// HasPreferredDomesticCarrierCode is true.
			/// </summary>
			static IntPtr id_setPreferredDomesticCarrierCode_Ljava_lang_String_;
			// Metadata.xml XPath method reference: path="/api/package[@name='com.google.i18n.phonenumbers']/class[@name='Phonenumber$PhoneNumber']/method[@name='setPreferredDomesticCarrierCode' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
			[Register ("setPreferredDomesticCarrierCode", "(Ljava/lang/String;)Lcom/google/i18n/phonenumbers/Phonenumber$PhoneNumber;", "GetSetPreferredDomesticCarrierCode_Ljava_lang_String_Handler")]
			public virtual unsafe global::Com.Google.I18n.Phonenumbers.Phonenumber.PhoneNumber SetPreferredDomesticCarrierCode (string p0)
			{
				// Resolved once against class_ref.
				if (id_setPreferredDomesticCarrierCode_Ljava_lang_String_ == IntPtr.Zero)
					id_setPreferredDomesticCarrierCode_Ljava_lang_String_ = JNIEnv.GetMethodID (class_ref, "setPreferredDomesticCarrierCode", "(Ljava/lang/String;)Lcom/google/i18n/phonenumbers/Phonenumber$PhoneNumber;");
				// Creates a temporary Java string for the argument; it is owned by this method
				// until the finally block.
				IntPtr native_p0 = JNIEnv.NewString (p0);
				try {
					// The temporary reference is passed in a JValue; GetObject takes over the
					// returned PhoneNumber reference.
					if (GetType () == ThresholdType)
						return global::Java.Lang.Object.GetObject<global::Com.Google.I18n.Phonenumbers.Phonenumber.PhoneNumber> (JNIEnv.CallObjectMethod  (Handle, id_setPreferredDomesticCarrierCode_Ljava_lang_String_, new JValue (native_p0)), JniHandleOwnership.TransferLocalRef);
					else
						return global::Java.Lang.Object.GetObject<global::Com.Google.I18n.Phonenumbers.Phonenumber.PhoneNumber> (JNIEnv.CallNonvirtualObjectMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "setPreferredDomesticCarrierCode", "(Ljava/lang/String;)Lcom/google/i18n/phonenumbers/Phonenumber$PhoneNumber;"), new JValue (native_p0)), JniHandleOwnership.TransferLocalRef);
				} finally {
					// Frees the temporary string reference even when the Java call throws.
					JNIEnv.DeleteLocalRef (native_p0);
				}
			}

			/// <summary>
			/// Connector delegate cache for setRawInput.
			/// </summary>
			static Delegate cb_setRawInput_Ljava_lang_String_;
#pragma warning disable 0169
			/// <summary>
			/// Connector named on SetRawInput, wrapping n_SetRawInput_Ljava_lang_String_.
			/// </summary>
			static Delegate GetSetRawInput_Ljava_lang_String_Handler ()
			{
				// Delegate shape for one string-reference argument and a PhoneNumber reference
				// result.
				if (cb_setRawInput_Ljava_lang_String_ == null)
					cb_setRawInput_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr, IntPtr>) n_SetRawInput_Ljava_lang_String_);
				return cb_setRawInput_Ljava_lang_String_;
			}

			/// <summary>
			/// Java-to-C# entry for setRawInput on a subclass peer.
			/// </summary>
			static IntPtr n_SetRawInput_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
			{
				// Receiver borrowed from the Java frame.
				global::Com.Google.I18n.Phonenumbers.Phonenumber.PhoneNumber __this = global::Java.Lang.Object.GetObject<global::Com.Google.I18n.Phonenumbers.Phonenumber.PhoneNumber> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
				// Copies the Java string argument without taking over its reference.
				string p0 = JNIEnv.GetString (native_p0, JniHandleOwnership.DoNotTransfer);
				// Hands the override's result back as a local reference.
				return JNIEnv.ToLocalJniHandle (__this.SetRawInput (p0));
			}
#pragma warning restore 0169

			/// <summary>
			/// Method ID of setRawInput. After SetRawInput("+1 202"), RawInput returns "+1 202" and
			/// HasRawInput is true.
			/// </summary>
			static IntPtr id_setRawInput_Ljava_lang_String_;
			// Metadata.xml XPath method reference: path="/api/package[@name='com.google.i18n.phonenumbers']/class[@name='Phonenumber$PhoneNumber']/method[@name='setRawInput' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
			[Register ("setRawInput", "(Ljava/lang/String;)Lcom/google/i18n/phonenumbers/Phonenumber$PhoneNumber;", "GetSetRawInput_Ljava_lang_String_Handler")]
			public virtual unsafe global::Com.Google.I18n.Phonenumbers.Phonenumber.PhoneNumber SetRawInput (string p0)
			{
				// Resolved once against class_ref.
				if (id_setRawInput_Ljava_lang_String_ == IntPtr.Zero)
					id_setRawInput_Ljava_lang_String_ = JNIEnv.GetMethodID (class_ref, "setRawInput", "(Ljava/lang/String;)Lcom/google/i18n/phonenumbers/Phonenumber$PhoneNumber;");
				// Creates the temporary Java string passed to setRawInput.
				IntPtr native_p0 = JNIEnv.NewString (p0);
				try {
					// Both branches pass the same temporary reference; only the dispatch differs.
					if (GetType () == ThresholdType)
						return global::Java.Lang.Object.GetObject<global::Com.Google.I18n.Phonenumbers.Phonenumber.PhoneNumber> (JNIEnv.CallObjectMethod  (Handle, id_setRawInput_Ljava_lang_String_, new JValue (native_p0)), JniHandleOwnership.TransferLocalRef);
					else
						return global::Java.Lang.Object.GetObject<global::Com.Google.I18n.Phonenumbers.Phonenumber.PhoneNumber> (JNIEnv.CallNonvirtualObjectMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "setRawInput", "(Ljava/lang/String;)Lcom/google/i18n/phonenumbers/Phonenumber$PhoneNumber;"), new JValue (native_p0)), JniHandleOwnership.TransferLocalRef);
				} finally {
					// Releases the temporary string reference on every exit path, including
					// exceptions.
					JNIEnv.DeleteLocalRef (native_p0);
				}
			}

			// Metadata.xml XPath class reference: path="/api/package[@name='com.google.i18n.phonenumbers']/class[@name='Phonenumber$PhoneNumber$CountryCodeSource']"
			[global::Android.Runtime.Register ("com/google/i18n/phonenumbers/Phonenumber$PhoneNumber$CountryCodeSource", DoNotGenerateAcw=true)]
			public sealed class CountryCodeSource : global::Java.Lang.Enum {
				/// <summary>
				/// The enum's own cached class reference; new hides the inherited field so it does
				/// not share the PhoneNumber cache or the base Enum cache.
				/// </summary>
				internal new static IntPtr java_class_handle;
				/// <summary>
				/// Static method and field lookups for the enum constants below all resolve against
				/// this reference.
				/// </summary>
				internal static IntPtr class_ref {
					get {
						// Stores the found class reference through the ref field so later reads
						// skip the lookup.
						return JNIEnv.FindClass ("com/google/i18n/phonenumbers/Phonenumber$PhoneNumber$CountryCodeSource", ref java_class_handle);
					}
				}

				/// <summary>
				/// Supplies the enum's Java class as the threshold; the class is sealed, so no
				/// managed subclass can differ from it.
				/// </summary>
				protected override IntPtr ThresholdClass {
					get { return class_ref; }
				}

				/// <summary>
				/// Reports CountryCodeSource as the threshold type for the Java.Lang.Object
				/// machinery.
				/// </summary>
				protected override global::System.Type ThresholdType {
					get { return typeof (CountryCodeSource); }
				}

				/// <summary>
				/// Wrappers are only created for enum constants Java hands back, as in Values, the
				/// static properties and GetCountryCodeSource; there is no public constructor.
				/// </summary>
				internal CountryCodeSource (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
				{}

				static IntPtr id_valueOf_Ljava_lang_String_;
				/// <summary>
				/// Cached static method ID of values, looked up on the first call to Values.
				/// </summary>
				static IntPtr id_values;
				// Metadata.xml XPath method reference: path="/api/package[@name='com.google.i18n.phonenumbers']/class[@name='Phonenumber$PhoneNumber$CountryCodeSource']/method[@name='values' and count(parameter)=0]"
				[Register ("values", "()[Lcom/google/i18n/phonenumbers/Phonenumber$PhoneNumber$CountryCodeSource;", "")]
				public static unsafe global::Com.Google.I18n.Phonenumbers.Phonenumber.PhoneNumber.CountryCodeSource[] Values ()
				{
					// Static methods need GetStaticMethodID rather than GetMethodID, and are
					// called on the class reference, not on an instance.
					if (id_values == IntPtr.Zero)
						id_values = JNIEnv.GetStaticMethodID (class_ref, "values", "()[Lcom/google/i18n/phonenumbers/Phonenumber$PhoneNumber$CountryCodeSource;");
					try {
						// Calls the static values method, which returns a new Java array of every
						// constant; GetArray converts it into a managed array of CountryCodeSource
						// wrappers and releases the array's local reference.
						return (global::Com.Google.I18n.Phonenumbers.Phonenumber.PhoneNumber.CountryCodeSource[]) JNIEnv.GetArray (JNIEnv.CallStaticObjectMethod  (class_ref, id_values), JniHandleOwnership.TransferLocalRef, typeof (global::Com.Google.I18n.Phonenumbers.Phonenumber.PhoneNumber.CountryCodeSource));
					} finally {
					}
				}

				/// <summary>
				/// Cached static field ID of FROM_DEFAULT_COUNTRY.
				/// </summary>
				static IntPtr FROM_DEFAULT_COUNTRY_jfieldId;
				// Metadata.xml XPath field reference: path="/api/package[@name='com.google.i18n.phonenumbers']/class[@name='Phonenumber$PhoneNumber$CountryCodeSource']/field[@name='FROM_DEFAULT_COUNTRY']"
				[Register ("FROM_DEFAULT_COUNTRY")]
				public static unsafe global::Com.Google.I18n.Phonenumbers.Phonenumber.PhoneNumber.CountryCodeSource FromDefaultCountry {
					// Each read fetches the Java static field again; only the field ID is cached,
					// not the constant.
					get {
						// Static fields use GetStaticFieldID, and the type descriptor must name
						// the enum class exactly.
						if (FROM_DEFAULT_COUNTRY_jfieldId == IntPtr.Zero)
							FROM_DEFAULT_COUNTRY_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "FROM_DEFAULT_COUNTRY", "Lcom/google/i18n/phonenumbers/Phonenumber$PhoneNumber$CountryCodeSource;");
						// Returns a local reference to the constant that the next line hands over
						// to a wrapper.
						IntPtr __ret = JNIEnv.GetStaticObjectField (class_ref, FROM_DEFAULT_COUNTRY_jfieldId);
						// Maps the constant to a CountryCodeSource wrapper that takes over the
						// local reference. This constant marks a country code taken from the
						// default region rather than from the number's own digits.
						return global::Java.Lang.Object.GetObject<global::Com.Google.I18n.Phonenumbers.Phonenumber.PhoneNumber.CountryCodeSource> (__ret, JniHandleOwnership.TransferLocalRef);
					}
				}

				/// <summary>
				/// Cached static field ID of FROM_NUMBER_WITHOUT_PLUS_SIGN.
				/// </summary>
				static IntPtr FROM_NUMBER_WITHOUT_PLUS_SIGN_jfieldId;
				// Metadata.xml XPath field reference: path="/api/package[@name='com.google.i18n.phonenumbers']/class[@name='Phonenumber$PhoneNumber$CountryCodeSource']/field[@name='FROM_NUMBER_WITHOUT_PLUS_SIGN']"
				[Register ("FROM_NUMBER_WITHOUT_PLUS_SIGN")]
				public static unsafe global::Com.Google.I18n.Phonenumbers.Phonenumber.PhoneNumber.CountryCodeSource FromNumberWithoutPlusSign {
					// Reads the Java static field on every access; only the ID is cached.
					get {
						// Resolved once against the enum's class_ref.
						if (FROM_NUMBER_WITHOUT_PLUS_SIGN_jfieldId == IntPtr.Zero)
							FROM_NUMBER_WITHOUT_PLUS_SIGN_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "FROM_NUMBER_WITHOUT_PLUS_SIGN", "Lcom/google/i18n/phonenumbers/Phonenumber$PhoneNumber$CountryCodeSource;");
						// Local reference to the constant, consumed on the next line.
						IntPtr __ret = JNIEnv.GetStaticObjectField (class_ref, FROM_NUMBER_WITHOUT_PLUS_SIGN_jfieldId);
						// Wraps the constant and takes over its reference. It marks a country code
						// read from the number's digits when no plus sign or international prefix
						// was present.
						return global::Java.Lang.Object.GetObject<global::Com.Google.I18n.Phonenumbers.Phonenumber.PhoneNumber.CountryCodeSource> (__ret, JniHandleOwnership.TransferLocalRef);
					}
				}

				/// <summary>
				/// Cached static field ID of FROM_NUMBER_WITH_IDD.
				/// </summary>
				static IntPtr FROM_NUMBER_WITH_IDD_jfieldId;
				// Metadata.xml XPath field reference: path="/api/package[@name='com.google.i18n.phonenumbers']/class[@name='Phonenumber$PhoneNumber$CountryCodeSource']/field[@name='FROM_NUMBER_WITH_IDD']"
				[Register ("FROM_NUMBER_WITH_IDD")]
				public static unsafe global::Com.Google.I18n.Phonenumbers.Phonenumber.PhoneNumber.CountryCodeSource FromNumberWithIdd {
					// Fetches the Java static field each time the property is read.
					get {
						// Resolved once against the enum's class_ref.
						if (FROM_NUMBER_WITH_IDD_jfieldId == IntPtr.Zero)
							FROM_NUMBER_WITH_IDD_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "FROM_NUMBER_WITH_IDD", "Lcom/google/i18n/phonenumbers/Phonenumber$PhoneNumber$CountryCodeSource;");
						// Local reference to the constant, consumed on the next line.
						IntPtr __ret = JNIEnv.GetStaticObjectField (class_ref, FROM_NUMBER_WITH_IDD_jfieldId);
						// Wraps the constant and takes over its reference. It marks a country code
						// that followed an international dialling prefix in the input.
						return global::Java.Lang.Object.GetObject<global::Com.Google.I18n.Phonenumbers.Phonenumber.PhoneNumber.CountryCodeSource> (__ret, JniHandleOwnership.TransferLocalRef);
					}
				}

				/// <summary>
				/// Cached static field ID of FROM_NUMBER_WITH_PLUS_SIGN.
				/// </summary>
				static IntPtr FROM_NUMBER_WITH_PLUS_SIGN_jfieldId;
				// Metadata.xml XPath field reference: path="/api/package[@name='com.google.i18n.phonenumbers']/class[@name='Phonenumber$PhoneNumber$CountryCodeSource']/field[@name='FROM_NUMBER_WITH_PLUS_SIGN']"
				[Register ("FROM_NUMBER_WITH_PLUS_SIGN")]
				public static unsafe global::Com.Google.I18n.Phonenumbers.Phonenumber.PhoneNumber.CountryCodeSource FromNumberWithPlusSign {
					// Fetches the Java static field each time the property is read.
					get {
						// Resolved once against the enum's class_ref.
						if (FROM_NUMBER_WITH_PLUS_SIGN_jfieldId == IntPtr.Zero)
							FROM_NUMBER_WITH_PLUS_SIGN_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "FROM_NUMBER_WITH_PLUS_SIGN", "Lcom/google/i18n/phonenumbers/Phonenumber$PhoneNumber$CountryCodeSource;");
						// Local reference to the constant, consumed on the next line.
						IntPtr __ret = JNIEnv.GetStaticObjectField (class_ref, FROM_NUMBER_WITH_PLUS_SIGN_jfieldId);
						// Wraps the constant and takes over its reference. It marks a country code
						// that followed a leading plus sign, for example the 44 in "+44".
						return global::Java.Lang.Object.GetObject<global::Com.Google.I18n.Phonenumbers.Phonenumber.PhoneNumber.CountryCodeSource> (__ret, JniHandleOwnership.TransferLocalRef);
					}
				}
			}
		}
	}
}
