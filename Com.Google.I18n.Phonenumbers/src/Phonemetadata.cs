/*
 * Lets .NET code use the Java class Phonemetadata and its nested NumberFormat class through JNI,
 * with each managed member forwarding to the Java method of the same name. Each getter or method
 * looks up the Java method ID on first use and caches it in a static field shared by all
 * instances. It then calls the Java method on Handle and converts the returned local reference
 * into a managed string, bool or NumberFormat. Calls in the other direction go through each
 * Get...Handler named in a Register attribute. It caches a delegate over an n_ method, which finds
 * the managed peer of the Java object and reads its virtual member. The class reference from
 * class_ref must resolve before any method ID can be looked up, so every lookup goes through it.
 */
using System;
using Android.Runtime;

namespace Com.Google.I18n.Phonenumbers {
	[global::Android.Runtime.Register ("com/google/i18n/phonenumbers/Phonemetadata", DoNotGenerateAcw=true)]
	public sealed partial class Phonemetadata : Java.Lang.Object {

		/// <summary>
		/// Wraps an existing Java object reference; transfer states whether this wrapper takes over
		/// that reference or leaves it with the caller.
		/// </summary>
		internal Phonemetadata (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {
		}

		[global::Android.Runtime.Register ("com/google/i18n/phonenumbers/Phonemetadata$NumberFormat", DoNotGenerateAcw=true)]
		public partial class NumberFormat : Java.Lang.Object, Java.IO.IExternalizable, Java.IO.ISerializable {
			/// <summary>
			/// Starts as IntPtr.Zero and is passed by ref to JNIEnv.FindClass, so the class looked
			/// up on first use can be stored here and reused by every later class_ref read.
			/// </summary>
			internal static IntPtr java_class_handle;
			/// <summary>
			/// Every method-ID lookup in NumberFormat goes through this property, so the Java class
			/// is resolved before any ID is requested.
			/// </summary>
			internal static IntPtr class_ref {
				get {
					return JNIEnv.FindClass ("com/google/i18n/phonenumbers/Phonemetadata$NumberFormat", ref java_class_handle);
				}
			}

			/// <summary>
			/// The Java class used as the target of the non-virtual calls below when the instance
			/// belongs to a managed subclass.
			/// </summary>
			protected override IntPtr ThresholdClass {
				get { return class_ref; }
			}

			/// <summary>
			/// Compared with GetType() in every member: equal means the instance is exactly
			/// NumberFormat, and anything else means a managed subclass.
			/// </summary>
			protected override global::System.Type ThresholdType {
				get { return typeof (NumberFormat); }
			}

			/// <summary>
			/// Used to wrap a Java object that already exists instead of creating a new one.
			/// </summary>
			protected NumberFormat (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

			/// <summary>
			/// Method ID of the Java no-argument constructor, looked up only on the first
			/// construction of an exact NumberFormat and shared afterwards.
			/// </summary>
			static IntPtr id_ctor;
			 // Metadata.xml XPath method reference: path="/api/package[@name='com.google.i18n.phonenumbers']/class[@name='Phonemetadata.NumberFormat']/constructor[@name='Phonemetadata.NumberFormat' and count(parameter)=0]"
			[Register (".ctor", "()V", "")]
			public NumberFormat () : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
			{
				// The base constructor received IntPtr.Zero. A non-zero Handle here means a Java
				// object is already attached, so no second Java instance is created.
				if (Handle != IntPtr.Zero)
					return;

				try {
					// For a managed subclass, the Java object is created from the subclass's own
					// type with the "()V" signature rather than from NumberFormat's class and
					// cached constructor ID.
					if (GetType () != typeof (NumberFormat)) {
						SetHandle (
								JNIEnv.StartCreateInstance (GetType (), "()V"),
								JniHandleOwnership.TransferLocalRef);
						// Creation is split in two. SetHandle attaches the newly allocated object
						// before FinishCreateInstance runs the Java constructor, so anything the
						// constructor calls back can already find this managed object.
						JNIEnv.FinishCreateInstance (Handle, "()V");
						return;
					}

					// Reached only when the instance is exactly NumberFormat, so the cached
					// constructor ID of this class is valid here.
					if (id_ctor == IntPtr.Zero)
						id_ctor = JNIEnv.GetMethodID (class_ref, "<init>", "()V");
					SetHandle (
							JNIEnv.StartCreateInstance (class_ref, id_ctor),
							JniHandleOwnership.TransferLocalRef);
					// Runs the Java constructor on the handle that StartCreateInstance allocated
					// and SetHandle attached.
					JNIEnv.FinishCreateInstance (Handle, class_ref, id_ctor);
				} finally {
				}
			}

			/// <summary>
			/// Holds the delegate built by the handler below; it stays null until the first request
			/// and is then reused.
			/// </summary>
			static Delegate cb_getDomesticCarrierCodeFormattingRule;
#pragma warning disable 0169
			/// <summary>
			/// Named as the connector in the Register attribute of
			/// DomesticCarrierCodeFormattingRule. It wraps n_GetDomesticCarrierCodeFormattingRule
			/// with JNINativeWrapper.CreateDelegate once and returns that same delegate on every
			/// later call.
			/// </summary>
			static Delegate GetGetDomesticCarrierCodeFormattingRuleHandler ()
			{
				if (cb_getDomesticCarrierCodeFormattingRule == null)
					cb_getDomesticCarrierCodeFormattingRule = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_GetDomesticCarrierCodeFormattingRule);
				return cb_getDomesticCarrierCodeFormattingRule;
			}

			/// <summary>
			/// Entry point for calls from Java. It resolves the managed object from the Java this
			/// reference with DoNotTransfer, because that reference stays with the caller. It then
			/// reads the virtual property, so a subclass override supplies the value, and returns
			/// it as a new Java string.
			/// </summary>
			static IntPtr n_GetDomesticCarrierCodeFormattingRule (IntPtr jnienv, IntPtr native__this)
			{
				Com.Google.I18n.Phonenumbers.Phonemetadata.NumberFormat __this = global::Java.Lang.Object.GetObject<Com.Google.I18n.Phonenumbers.Phonemetadata.NumberFormat> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
				return JNIEnv.NewString (__this.DomesticCarrierCodeFormattingRule);
			}
#pragma warning restore 0169

			/// <summary>
			/// Looked up on the first read of the property and shared by all instances afterwards.
			/// </summary>
			static IntPtr id_getDomesticCarrierCodeFormattingRule;
			public unsafe virtual string DomesticCarrierCodeFormattingRule {
				// Metadata.xml XPath method reference: path="/api/package[@name='com.google.i18n.phonenumbers']/class[@name='Phonemetadata.NumberFormat']/method[@name='getDomesticCarrierCodeFormattingRule' and count(parameter)=0]"
				[Register ("getDomesticCarrierCodeFormattingRule", "()Ljava/lang/String;", "GetGetDomesticCarrierCodeFormattingRuleHandler")]
				get {
					// GetMethodID is called only once per process for this getter, because later
					// reads find the field non-zero.
					if (id_getDomesticCarrierCodeFormattingRule == IntPtr.Zero)
						id_getDomesticCarrierCodeFormattingRule = JNIEnv.GetMethodID (class_ref, "getDomesticCarrierCodeFormattingRule", "()Ljava/lang/String;");
					try {

						// An exact NumberFormat uses an ordinary virtual Java call. For a
						// subclass, a virtual call could reach the subclass's Java override and
						// re-enter this property, so the call is made non-virtually against
						// ThresholdClass. That path looks the method ID up on every read instead
						// of caching it. TransferLocalRef lets GetString take over and release the
						// local reference returned by the call.
						if (GetType () == ThresholdType)
							return JNIEnv.GetString (JNIEnv.CallObjectMethod  (Handle, id_getDomesticCarrierCodeFormattingRule), JniHandleOwnership.TransferLocalRef);
						else
							return JNIEnv.GetString (JNIEnv.CallNonvirtualObjectMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "getDomesticCarrierCodeFormattingRule", "()Ljava/lang/String;")), JniHandleOwnership.TransferLocalRef);
					} finally {
					}
				}
			}

			/// <summary>
			/// Delegate slot for the getFormat callback, filled on first request by
			/// GetGetFormatHandler.
			/// </summary>
			static Delegate cb_getFormat;
#pragma warning disable 0169
			static Delegate GetGetFormatHandler ()
			{
				if (cb_getFormat == null)
					cb_getFormat = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_GetFormat);
				return cb_getFormat;
			}

			/// <summary>
			/// Converts the managed Format value, including any subclass override, into a new Java
			/// string for the Java caller.
			/// </summary>
			static IntPtr n_GetFormat (IntPtr jnienv, IntPtr native__this)
			{
				Com.Google.I18n.Phonenumbers.Phonemetadata.NumberFormat __this = global::Java.Lang.Object.GetObject<Com.Google.I18n.Phonenumbers.Phonemetadata.NumberFormat> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
				return JNIEnv.NewString (__this.Format);
			}
#pragma warning restore 0169

			static IntPtr id_getFormat;
			public unsafe virtual string Format {
				// Metadata.xml XPath method reference: path="/api/package[@name='com.google.i18n.phonenumbers']/class[@name='Phonemetadata.NumberFormat']/method[@name='getFormat' and count(parameter)=0]"
				[Register ("getFormat", "()Ljava/lang/String;", "GetGetFormatHandler")]
				get {
					// Same lazy lookup as the other getters, against getFormat with a String
					// return signature.
					if (id_getFormat == IntPtr.Zero)
						id_getFormat = JNIEnv.GetMethodID (class_ref, "getFormat", "()Ljava/lang/String;");
					try {

						// Same split between virtual and non-virtual dispatch as
						// DomesticCarrierCodeFormattingRule.
						if (GetType () == ThresholdType)
							return JNIEnv.GetString (JNIEnv.CallObjectMethod  (Handle, id_getFormat), JniHandleOwnership.TransferLocalRef);
						else
							return JNIEnv.GetString (JNIEnv.CallNonvirtualObjectMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "getFormat", "()Ljava/lang/String;")), JniHandleOwnership.TransferLocalRef);
					} finally {
					}
				}
			}

			static Delegate cb_hasDomesticCarrierCodeFormattingRule;
#pragma warning disable 0169
			static Delegate GetHasDomesticCarrierCodeFormattingRuleHandler ()
			{
				if (cb_hasDomesticCarrierCodeFormattingRule == null)
					cb_hasDomesticCarrierCodeFormattingRule = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, bool>) n_HasDomesticCarrierCodeFormattingRule);
				return cb_hasDomesticCarrierCodeFormattingRule;
			}

			/// <summary>
			/// A bool goes back to Java as-is, so no Java reference is created or released on this
			/// path.
			/// </summary>
			static bool n_HasDomesticCarrierCodeFormattingRule (IntPtr jnienv, IntPtr native__this)
			{
				Com.Google.I18n.Phonenumbers.Phonemetadata.NumberFormat __this = global::Java.Lang.Object.GetObject<Com.Google.I18n.Phonenumbers.Phonemetadata.NumberFormat> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
				return __this.HasDomesticCarrierCodeFormattingRule;
			}
#pragma warning restore 0169

			static IntPtr id_hasDomesticCarrierCodeFormattingRule;
			public unsafe virtual bool HasDomesticCarrierCodeFormattingRule {
				// Metadata.xml XPath method reference: path="/api/package[@name='com.google.i18n.phonenumbers']/class[@name='Phonemetadata.NumberFormat']/method[@name='hasDomesticCarrierCodeFormattingRule' and count(parameter)=0]"
				[Register ("hasDomesticCarrierCodeFormattingRule", "()Z", "GetHasDomesticCarrierCodeFormattingRuleHandler")]
				get {
					// The "()Z" signature marks a Java boolean return, so CallBooleanMethod is
					// used instead of an object call.
					if (id_hasDomesticCarrierCodeFormattingRule == IntPtr.Zero)
						id_hasDomesticCarrierCodeFormattingRule = JNIEnv.GetMethodID (class_ref, "hasDomesticCarrierCodeFormattingRule", "()Z");
					try {

						// The boolean result needs no conversion or reference handling, unlike the
						// string getters.
						if (GetType () == ThresholdType)
							return JNIEnv.CallBooleanMethod (Handle, id_hasDomesticCarrierCodeFormattingRule);
						else
							return JNIEnv.CallNonvirtualBooleanMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "hasDomesticCarrierCodeFormattingRule", "()Z"));
					} finally {
					}
				}
			}

			static Delegate cb_hasFormat;
#pragma warning disable 0169
			static Delegate GetHasFormatHandler ()
			{
				if (cb_hasFormat == null)
					cb_hasFormat = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, bool>) n_HasFormat);
				return cb_hasFormat;
			}

			/// <summary>
			/// Reads the managed HasFormat property of the peer found from the Java this reference
			/// and returns its value directly.
			/// </summary>
			static bool n_HasFormat (IntPtr jnienv, IntPtr native__this)
			{
				Com.Google.I18n.Phonenumbers.Phonemetadata.NumberFormat __this = global::Java.Lang.Object.GetObject<Com.Google.I18n.Phonenumbers.Phonemetadata.NumberFormat> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
				return __this.HasFormat;
			}
#pragma warning restore 0169

			static IntPtr id_hasFormat;
			public unsafe virtual bool HasFormat {
				// Metadata.xml XPath method reference: path="/api/package[@name='com.google.i18n.phonenumbers']/class[@name='Phonemetadata.NumberFormat']/method[@name='hasFormat' and count(parameter)=0]"
				[Register ("hasFormat", "()Z", "GetHasFormatHandler")]
				get {
					// Cached the first time HasFormat is read.
					if (id_hasFormat == IntPtr.Zero)
						id_hasFormat = JNIEnv.GetMethodID (class_ref, "hasFormat", "()Z");
					try {

						if (GetType () == ThresholdType)
							return JNIEnv.CallBooleanMethod (Handle, id_hasFormat);
						else
							return JNIEnv.CallNonvirtualBooleanMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "hasFormat", "()Z"));
					} finally {
					}
				}
			}

			static Delegate cb_hasNationalPrefixFormattingRule;
#pragma warning disable 0169
			static Delegate GetHasNationalPrefixFormattingRuleHandler ()
			{
				if (cb_hasNationalPrefixFormattingRule == null)
					cb_hasNationalPrefixFormattingRule = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, bool>) n_HasNationalPrefixFormattingRule);
				return cb_hasNationalPrefixFormattingRule;
			}

			/// <summary>
			/// Forwards the Java hasNationalPrefixFormattingRule callback to the managed virtual
			/// property.
			/// </summary>
			static bool n_HasNationalPrefixFormattingRule (IntPtr jnienv, IntPtr native__this)
			{
				Com.Google.I18n.Phonenumbers.Phonemetadata.NumberFormat __this = global::Java.Lang.Object.GetObject<Com.Google.I18n.Phonenumbers.Phonemetadata.NumberFormat> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
				return __this.HasNationalPrefixFormattingRule;
			}
#pragma warning restore 0169

			static IntPtr id_hasNationalPrefixFormattingRule;
			public unsafe virtual bool HasNationalPrefixFormattingRule {
				// Metadata.xml XPath method reference: path="/api/package[@name='com.google.i18n.phonenumbers']/class[@name='Phonemetadata.NumberFormat']/method[@name='hasNationalPrefixFormattingRule' and count(parameter)=0]"
				[Register ("hasNationalPrefixFormattingRule", "()Z", "GetHasNationalPrefixFormattingRuleHandler")]
				get {
					// Looked up once, then reused for every later read of
					// HasNationalPrefixFormattingRule.
					if (id_hasNationalPrefixFormattingRule == IntPtr.Zero)
						id_hasNationalPrefixFormattingRule = JNIEnv.GetMethodID (class_ref, "hasNationalPrefixFormattingRule", "()Z");
					try {

						if (GetType () == ThresholdType)
							return JNIEnv.CallBooleanMethod (Handle, id_hasNationalPrefixFormattingRule);
						else
							return JNIEnv.CallNonvirtualBooleanMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "hasNationalPrefixFormattingRule", "()Z"));
					} finally {
					}
				}
			}

			static Delegate cb_hasNationalPrefixOptionalWhenFormatting;
#pragma warning disable 0169
			static Delegate GetHasNationalPrefixOptionalWhenFormattingHandler ()
			{
				if (cb_hasNationalPrefixOptionalWhenFormatting == null)
					cb_hasNationalPrefixOptionalWhenFormatting = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, bool>) n_HasNationalPrefixOptionalWhenFormatting);
				return cb_hasNationalPrefixOptionalWhenFormatting;
			}

			/// <summary>
			/// Routes the Java hasNationalPrefixOptionalWhenFormatting call to the managed property
			/// with the same name.
			/// </summary>
			static bool n_HasNationalPrefixOptionalWhenFormatting (IntPtr jnienv, IntPtr native__this)
			{
				Com.Google.I18n.Phonenumbers.Phonemetadata.NumberFormat __this = global::Java.Lang.Object.GetObject<Com.Google.I18n.Phonenumbers.Phonemetadata.NumberFormat> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
				return __this.HasNationalPrefixOptionalWhenFormatting;
			}
#pragma warning restore 0169

			static IntPtr id_hasNationalPrefixOptionalWhenFormatting;
			/// <summary>
			/// Binds hasNationalPrefixOptionalWhenFormatting, a Java method distinct from
			/// isNationalPrefixOptionalWhenFormatting even though both have the "()Z" signature.
			/// Each property keeps its own ID and delegate.
			/// </summary>
			public unsafe virtual bool HasNationalPrefixOptionalWhenFormatting {
				// Metadata.xml XPath method reference: path="/api/package[@name='com.google.i18n.phonenumbers']/class[@name='Phonemetadata.NumberFormat']/method[@name='hasNationalPrefixOptionalWhenFormatting' and count(parameter)=0]"
				[Register ("hasNationalPrefixOptionalWhenFormatting", "()Z", "GetHasNationalPrefixOptionalWhenFormattingHandler")]
				get {
					if (id_hasNationalPrefixOptionalWhenFormatting == IntPtr.Zero)
						id_hasNationalPrefixOptionalWhenFormatting = JNIEnv.GetMethodID (class_ref, "hasNationalPrefixOptionalWhenFormatting", "()Z");
					try {

						// The virtual call is used only when the runtime type equals
						// ThresholdType.
						if (GetType () == ThresholdType)
							return JNIEnv.CallBooleanMethod (Handle, id_hasNationalPrefixOptionalWhenFormatting);
						else
							return JNIEnv.CallNonvirtualBooleanMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "hasNationalPrefixOptionalWhenFormatting", "()Z"));
					} finally {
					}
				}
			}

			static Delegate cb_hasPattern;
#pragma warning disable 0169
			static Delegate GetHasPatternHandler ()
			{
				if (cb_hasPattern == null)
					cb_hasPattern = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, bool>) n_HasPattern);
				return cb_hasPattern;
			}

			/// <summary>
			/// Forwards the Java hasPattern call to the managed HasPattern property.
			/// </summary>
			static bool n_HasPattern (IntPtr jnienv, IntPtr native__this)
			{
				Com.Google.I18n.Phonenumbers.Phonemetadata.NumberFormat __this = global::Java.Lang.Object.GetObject<Com.Google.I18n.Phonenumbers.Phonemetadata.NumberFormat> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
				return __this.HasPattern;
			}
#pragma warning restore 0169

			static IntPtr id_hasPattern;
			public unsafe virtual bool HasPattern {
				// Metadata.xml XPath method reference: path="/api/package[@name='com.google.i18n.phonenumbers']/class[@name='Phonemetadata.NumberFormat']/method[@name='hasPattern' and count(parameter)=0]"
				[Register ("hasPattern", "()Z", "GetHasPatternHandler")]
				get {
					// Cached the first time HasPattern is read.
					if (id_hasPattern == IntPtr.Zero)
						id_hasPattern = JNIEnv.GetMethodID (class_ref, "hasPattern", "()Z");
					try {

						if (GetType () == ThresholdType)
							return JNIEnv.CallBooleanMethod (Handle, id_hasPattern);
						else
							return JNIEnv.CallNonvirtualBooleanMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "hasPattern", "()Z"));
					} finally {
					}
				}
			}

			static Delegate cb_isNationalPrefixOptionalWhenFormatting;
#pragma warning disable 0169
			static Delegate GetIsNationalPrefixOptionalWhenFormattingHandler ()
			{
				if (cb_isNationalPrefixOptionalWhenFormatting == null)
					cb_isNationalPrefixOptionalWhenFormatting = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, bool>) n_IsNationalPrefixOptionalWhenFormatting);
				return cb_isNationalPrefixOptionalWhenFormatting;
			}

			/// <summary>
			/// Routes the Java isNationalPrefixOptionalWhenFormatting call to the managed
			/// IsNationalPrefixOptionalWhenFormatting property.
			/// </summary>
			static bool n_IsNationalPrefixOptionalWhenFormatting (IntPtr jnienv, IntPtr native__this)
			{
				Com.Google.I18n.Phonenumbers.Phonemetadata.NumberFormat __this = global::Java.Lang.Object.GetObject<Com.Google.I18n.Phonenumbers.Phonemetadata.NumberFormat> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
				return __this.IsNationalPrefixOptionalWhenFormatting;
			}
#pragma warning restore 0169

			static IntPtr id_isNationalPrefixOptionalWhenFormatting;
			/// <summary>
			/// Binds the Java method isNationalPrefixOptionalWhenFormatting, kept separate from
			/// hasNationalPrefixOptionalWhenFormatting above.
			/// </summary>
			public unsafe virtual bool IsNationalPrefixOptionalWhenFormatting {
				// Metadata.xml XPath method reference: path="/api/package[@name='com.google.i18n.phonenumbers']/class[@name='Phonemetadata.NumberFormat']/method[@name='isNationalPrefixOptionalWhenFormatting' and count(parameter)=0]"
				[Register ("isNationalPrefixOptionalWhenFormatting", "()Z", "GetIsNationalPrefixOptionalWhenFormattingHandler")]
				get {
					if (id_isNationalPrefixOptionalWhenFormatting == IntPtr.Zero)
						id_isNationalPrefixOptionalWhenFormatting = JNIEnv.GetMethodID (class_ref, "isNationalPrefixOptionalWhenFormatting", "()Z");
					try {

						if (GetType () == ThresholdType)
							return JNIEnv.CallBooleanMethod (Handle, id_isNationalPrefixOptionalWhenFormatting);
						else
							return JNIEnv.CallNonvirtualBooleanMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "isNationalPrefixOptionalWhenFormatting", "()Z"));
					} finally {
					}
				}
			}

			static Delegate cb_getNationalPrefixFormattingRule;
#pragma warning disable 0169
			static Delegate GetGetNationalPrefixFormattingRuleHandler ()
			{
				if (cb_getNationalPrefixFormattingRule == null)
					cb_getNationalPrefixFormattingRule = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_GetNationalPrefixFormattingRule);
				return cb_getNationalPrefixFormattingRule;
			}

			/// <summary>
			/// Returns the managed NationalPrefixFormattingRule value, including any override, to
			/// Java as a new Java string.
			/// </summary>
			static IntPtr n_GetNationalPrefixFormattingRule (IntPtr jnienv, IntPtr native__this)
			{
				Com.Google.I18n.Phonenumbers.Phonemetadata.NumberFormat __this = global::Java.Lang.Object.GetObject<Com.Google.I18n.Phonenumbers.Phonemetadata.NumberFormat> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
				return JNIEnv.NewString (__this.NationalPrefixFormattingRule);
			}
#pragma warning restore 0169

			static IntPtr id_getNationalPrefixFormattingRule;
			public unsafe virtual string NationalPrefixFormattingRule {
				// Metadata.xml XPath method reference: path="/api/package[@name='com.google.i18n.phonenumbers']/class[@name='Phonemetadata.NumberFormat']/method[@name='getNationalPrefixFormattingRule' and count(parameter)=0]"
				[Register ("getNationalPrefixFormattingRule", "()Ljava/lang/String;", "GetGetNationalPrefixFormattingRuleHandler")]
				get {
					// Cached on the first read of NationalPrefixFormattingRule.
					if (id_getNationalPrefixFormattingRule == IntPtr.Zero)
						id_getNationalPrefixFormattingRule = JNIEnv.GetMethodID (class_ref, "getNationalPrefixFormattingRule", "()Ljava/lang/String;");
					try {

						// GetString takes over the local reference returned by the Java call, as
						// in the other string getters.
						if (GetType () == ThresholdType)
							return JNIEnv.GetString (JNIEnv.CallObjectMethod  (Handle, id_getNationalPrefixFormattingRule), JniHandleOwnership.TransferLocalRef);
						else
							return JNIEnv.GetString (JNIEnv.CallNonvirtualObjectMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "getNationalPrefixFormattingRule", "()Ljava/lang/String;")), JniHandleOwnership.TransferLocalRef);
					} finally {
					}
				}
			}

			static Delegate cb_getPattern;
#pragma warning disable 0169
			static Delegate GetGetPatternHandler ()
			{
				if (cb_getPattern == null)
					cb_getPattern = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_GetPattern);
				return cb_getPattern;
			}

			/// <summary>
			/// Converts the managed Pattern value into a new Java string for the Java caller.
			/// </summary>
			static IntPtr n_GetPattern (IntPtr jnienv, IntPtr native__this)
			{
				Com.Google.I18n.Phonenumbers.Phonemetadata.NumberFormat __this = global::Java.Lang.Object.GetObject<Com.Google.I18n.Phonenumbers.Phonemetadata.NumberFormat> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
				return JNIEnv.NewString (__this.Pattern);
			}
#pragma warning restore 0169

			static IntPtr id_getPattern;
			public unsafe virtual string Pattern {
				// Metadata.xml XPath method reference: path="/api/package[@name='com.google.i18n.phonenumbers']/class[@name='Phonemetadata.NumberFormat']/method[@name='getPattern' and count(parameter)=0]"
				[Register ("getPattern", "()Ljava/lang/String;", "GetGetPatternHandler")]
				get {
					// Cached on the first read of Pattern.
					if (id_getPattern == IntPtr.Zero)
						id_getPattern = JNIEnv.GetMethodID (class_ref, "getPattern", "()Ljava/lang/String;");
					try {

						if (GetType () == ThresholdType)
							return JNIEnv.GetString (JNIEnv.CallObjectMethod  (Handle, id_getPattern), JniHandleOwnership.TransferLocalRef);
						else
							return JNIEnv.GetString (JNIEnv.CallNonvirtualObjectMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "getPattern", "()Ljava/lang/String;")), JniHandleOwnership.TransferLocalRef);
					} finally {
					}
				}
			}

			static Delegate cb_addLeadingDigitsPattern_Ljava_lang_String_;
#pragma warning disable 0169
			static Delegate GetAddLeadingDigitsPattern_Ljava_lang_String_Handler ()
			{
				if (cb_addLeadingDigitsPattern_Ljava_lang_String_ == null)
					cb_addLeadingDigitsPattern_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr, IntPtr>) n_AddLeadingDigitsPattern_Ljava_lang_String_);
				return cb_addLeadingDigitsPattern_Ljava_lang_String_;
			}

			/// <summary>
			/// Converts the Java string argument with DoNotTransfer, since the argument reference
			/// stays owned by the caller. It then calls the managed AddLeadingDigitsPattern and
			/// turns the result into a new local JNI reference to return to Java.
			/// </summary>
			static IntPtr n_AddLeadingDigitsPattern_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
			{
				Com.Google.I18n.Phonenumbers.Phonemetadata.NumberFormat __this = global::Java.Lang.Object.GetObject<Com.Google.I18n.Phonenumbers.Phonemetadata.NumberFormat> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
				string p0 = JNIEnv.GetString (native_p0, JniHandleOwnership.DoNotTransfer);
				IntPtr __ret = JNIEnv.ToLocalJniHandle (__this.AddLeadingDigitsPattern (p0));
				return __ret;
			}
#pragma warning restore 0169

			/// <summary>
			/// Slot for the Java method ID of addLeadingDigitsPattern(String); zero means it has
			/// not been looked up.
			/// </summary>
			static IntPtr id_addLeadingDigitsPattern_Ljava_lang_String_;

			static Delegate cb_clearNationalPrefixFormattingRule;
#pragma warning disable 0169
			static Delegate GetClearNationalPrefixFormattingRuleHandler ()
			{
				if (cb_clearNationalPrefixFormattingRule == null)
					cb_clearNationalPrefixFormattingRule = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_ClearNationalPrefixFormattingRule);
				return cb_clearNationalPrefixFormattingRule;
			}

			/// <summary>
			/// Calls the managed ClearNationalPrefixFormattingRule on the peer and hands the
			/// NumberFormat it returns back to Java as a fresh local reference.
			/// </summary>
			static IntPtr n_ClearNationalPrefixFormattingRule (IntPtr jnienv, IntPtr native__this)
			{
				Com.Google.I18n.Phonenumbers.Phonemetadata.NumberFormat __this = global::Java.Lang.Object.GetObject<Com.Google.I18n.Phonenumbers.Phonemetadata.NumberFormat> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
				return JNIEnv.ToLocalJniHandle (__this.ClearNationalPrefixFormattingRule ());
			}
#pragma warning restore 0169

			static IntPtr id_clearNationalPrefixFormattingRule;
			// Metadata.xml XPath method reference: path="/api/package[@name='com.google.i18n.phonenumbers']/class[@name='Phonemetadata.NumberFormat']/method[@name='clearNationalPrefixFormattingRule' and count(parameter)=0]"
			[Register ("clearNationalPrefixFormattingRule", "()Lcom/google/i18n/phonenumbers/Phonemetadata$NumberFormat;", "GetClearNationalPrefixFormattingRuleHandler")]
			public unsafe virtual Com.Google.I18n.Phonenumbers.Phonemetadata.NumberFormat ClearNationalPrefixFormattingRule ()
			{
				// Looked up once with the signature that returns a NumberFormat, then reused for
				// every later call.
				if (id_clearNationalPrefixFormattingRule == IntPtr.Zero)
					id_clearNationalPrefixFormattingRule = JNIEnv.GetMethodID (class_ref, "clearNationalPrefixFormattingRule", "()Lcom/google/i18n/phonenumbers/Phonemetadata$NumberFormat;");
				try {

					// GetObject wraps the returned Java reference as a managed NumberFormat and
					// takes over the local reference. Dispatch follows the same exact-type check
					// as the getters.
					if (GetType () == ThresholdType)
						return global::Java.Lang.Object.GetObject<Com.Google.I18n.Phonenumbers.Phonemetadata.NumberFormat> (JNIEnv.CallObjectMethod  (Handle, id_clearNationalPrefixFormattingRule), JniHandleOwnership.TransferLocalRef);
					else
						return global::Java.Lang.Object.GetObject<Com.Google.I18n.Phonenumbers.Phonemetadata.NumberFormat> (JNIEnv.CallNonvirtualObjectMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "clearNationalPrefixFormattingRule", "()Lcom/google/i18n/phonenumbers/Phonemetadata$NumberFormat;")), JniHandleOwnership.TransferLocalRef);
				} finally {
				}
			}

			static Delegate cb_getLeadingDigitsPattern_I;
#pragma warning disable 0169
			/// <summary>
			/// Builds the delegate for the Java getLeadingDigitsPattern(int) callback once. The
			/// delegate type adds an int index parameter after the environment and this pointers.
			/// </summary>
			static Delegate GetGetLeadingDigitsPattern_IHandler ()
			{
				if (cb_getLeadingDigitsPattern_I == null)
					cb_getLeadingDigitsPattern_I = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, int, IntPtr>) n_GetLeadingDigitsPattern_I);
				return cb_getLeadingDigitsPattern_I;
			}
#pragma warning restore 0169

			/// <summary>
			/// Method-ID slot for getLeadingDigitsPattern(int), starting at IntPtr.Zero.
			/// </summary>
			static IntPtr id_getLeadingDigitsPattern_I;

			/// <summary>
			/// In each pair of fields below, the delegate slot starts null and the method-ID slot
			/// starts IntPtr.Zero. Under the scheme used above, those values mean "not yet built"
			/// and "not yet looked up".
			/// </summary>
			static Delegate cb_leadingDigitPatterns;
			static IntPtr id_leadingDigitPatterns;

			static Delegate cb_leadingDigitsPatternSize;
			static IntPtr id_leadingDigitsPatternSize;

			/// <summary>
			/// Has a method-ID slot but no delegate slot beside it, unlike the other members listed
			/// here.
			/// </summary>
			static IntPtr id_newBuilder;

			/// <summary>
			/// This pair and the writeExternal pair match the two methods of the Java
			/// Externalizable interface that NumberFormat declares through Java.IO.IExternalizable.
			/// </summary>
			static Delegate cb_readExternal_Ljava_io_ObjectInput_;
			static IntPtr id_readExternal_Ljava_io_ObjectInput_;

			/// <summary>
			/// Slots for the Java setter that takes one String argument, following the same naming
			/// scheme.
			/// </summary>
			static Delegate cb_setDomesticCarrierCodeFormattingRule_Ljava_lang_String_;
			static IntPtr id_setDomesticCarrierCodeFormattingRule_Ljava_lang_String_;

			static Delegate cb_setFormat_Ljava_lang_String_;
			static IntPtr id_setFormat_Ljava_lang_String_;

			static Delegate cb_setNationalPrefixFormattingRule_Ljava_lang_String_;
			static IntPtr id_setNationalPrefixFormattingRule_Ljava_lang_String_;

			/// <summary>
			/// Slots for setNationalPrefixOptionalWhenFormatting; the Z suffix marks its single
			/// Java boolean parameter.
			/// </summary>
			static Delegate cb_setNationalPrefixOptionalWhenFormatting_Z;
			static IntPtr id_setNationalPrefixOptionalWhenFormatting_Z;

			static Delegate cb_setPattern_Ljava_lang_String_;
			static IntPtr id_setPattern_Ljava_lang_String_;

			/// <summary>
			/// Slots for writeExternal(ObjectOutput), the counterpart of readExternal above.
			/// </summary>
			static Delegate cb_writeExternal_Ljava_io_ObjectOutput_;
			static IntPtr id_writeExternal_Ljava_io_ObjectOutput_;
		}
	}
}
