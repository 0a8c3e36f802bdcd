using System;
using Android.Runtime;

namespace Com.Google.I18n.Phonenumbers
{
	public partial class ShortNumberInfo
	{
		// Metadata.xml XPath method reference: path="/api/package[@name='com.google.i18n.phonenumbers']/class[@name='ShortNumberInfo']/method[@name='connectsToEmergencyNumber' and count(parameter)=2 and parameter[1][@type='java.lang.String'] and parameter[2][@type='java.lang.String']]"
		[global::Android.Runtime.Register ("connectsToEmergencyNumber", "(Ljava/lang/String;Ljava/lang/String;)Z", "GetConnectsToEmergencyNumber_Ljava_lang_String_Ljava_lang_String_Handler")]
		public virtual unsafe bool ConnectsToEmergencyNumber (string p0, string p1)
		{
			if (id_connectsToEmergencyNumber_Ljava_lang_String_Ljava_lang_String_ == IntPtr.Zero)
				id_connectsToEmergencyNumber_Ljava_lang_String_Ljava_lang_String_ = JNIEnv.GetMethodID (class_ref, "connectsToEmergencyNumber", "(Ljava/lang/String;Ljava/lang/String;)Z");
			IntPtr native_p0 = JNIEnv.NewString (p0);
			IntPtr native_p1 = JNIEnv.NewString (p1);
			try {
				JValue* __args = stackalloc JValue [2];
				__args [0] = new JValue (native_p0);
				__args [1] = new JValue (native_p1);

				if (((object) this).GetType () == ThresholdType)
					return JNIEnv.CallBooleanMethod (Handle, id_connectsToEmergencyNumber_Ljava_lang_String_Ljava_lang_String_, __args);
				else
					return JNIEnv.CallNonvirtualBooleanMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "connectsToEmergencyNumber", "(Ljava/lang/String;Ljava/lang/String;)Z"), __args);
			} finally {
				JNIEnv.DeleteLocalRef (native_p0);
				JNIEnv.DeleteLocalRef (native_p1);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.google.i18n.phonenumbers']/class[@name='ShortNumberInfo']/method[@name='getExpectedCost' and count(parameter)=1 and parameter[1][@type='com.google.i18n.phonenumbers.Phonenumber.PhoneNumber']]"
		[global::Android.Runtime.Register ("getExpectedCost", "(Lcom/google/i18n/phonenumbers/Phonenumber$PhoneNumber;)Lcom/google/i18n/phonenumbers/ShortNumberInfo$ShortNumberCost;", "GetGetExpectedCost_Lcom_google_i18n_phonenumbers_Phonenumber_PhoneNumber_Handler")]
		public virtual unsafe global::Com.Google.I18n.Phonenumbers.ShortNumberInfo.ShortNumberCost GetExpectedCost (global::Com.Google.I18n.Phonenumbers.Phonenumber.PhoneNumber p0)
		{
			if (id_getExpectedCost_Lcom_google_i18n_phonenumbers_Phonenumber_PhoneNumber_ == IntPtr.Zero)
				id_getExpectedCost_Lcom_google_i18n_phonenumbers_Phonenumber_PhoneNumber_ = JNIEnv.GetMethodID (class_ref, "getExpectedCost", "(Lcom/google/i18n/phonenumbers/Phonenumber$PhoneNumber;)Lcom/google/i18n/phonenumbers/ShortNumberInfo$ShortNumberCost;");
			try {
				JValue* __args = stackalloc JValue [1];
				__args [0] = new JValue (p0);

				if (((object) this).GetType () == ThresholdType)
					return global::Java.Lang.Object.GetObject<global::Com.Google.I18n.Phonenumbers.ShortNumberInfo.ShortNumberCost> (JNIEnv.CallObjectMethod (Handle, id_getExpectedCost_Lcom_google_i18n_phonenumbers_Phonenumber_PhoneNumber_, __args), JniHandleOwnership.TransferLocalRef);
				else
					return global::Java.Lang.Object.GetObject<global::Com.Google.I18n.Phonenumbers.ShortNumberInfo.ShortNumberCost> (JNIEnv.CallNonvirtualObjectMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "getExpectedCost", "(Lcom/google/i18n/phonenumbers/Phonenumber$PhoneNumber;)Lcom/google/i18n/phonenumbers/ShortNumberInfo$ShortNumberCost;"), __args), JniHandleOwnership.TransferLocalRef);
			} finally {
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.google.i18n.phonenumbers']/class[@name='ShortNumberInfo']/method[@name='getExpectedCostForRegion' and count(parameter)=2 and parameter[1][@type='com.google.i18n.phonenumbers.Phonenumber.PhoneNumber'] and parameter[2][@type='java.lang.String']]"
		[global::Android.Runtime.Register ("getExpectedCostForRegion", "(Lcom/google/i18n/phonenumbers/Phonenumber$PhoneNumber;Ljava/lang/String;)Lcom/google/i18n/phonenumbers/ShortNumberInfo$ShortNumberCost;", "GetGetExpectedCostForRegion_Lcom_google_i18n_phonenumbers_Phonenumber_PhoneNumber_Ljava_lang_String_Handler")]
		public virtual unsafe global::Com.Google.I18n.Phonenumbers.ShortNumberInfo.ShortNumberCost GetExpectedCostForRegion (global::Com.Google.I18n.Phonenumbers.Phonenumber.PhoneNumber p0, string p1)
		{
			if (id_getExpectedCostForRegion_Lcom_google_i18n_phonenumbers_Phonenumber_PhoneNumber_Ljava_lang_String_ == IntPtr.Zero)
				id_getExpectedCostForRegion_Lcom_google_i18n_phonenumbers_Phonenumber_PhoneNumber_Ljava_lang_String_ = JNIEnv.GetMethodID (class_ref, "getExpectedCostForRegion", "(Lcom/google/i18n/phonenumbers/Phonenumber$PhoneNumber;Ljava/lang/String;)Lcom/google/i18n/phonenumbers/ShortNumberInfo$ShortNumberCost;");
			IntPtr native_p1 = JNIEnv.NewString (p1);
			try {
				JValue* __args = stackalloc JValue [2];
				__args [0] = new JValue (p0);
				__args [1] = new JValue (native_p1);

				if (((object) this).GetType () == ThresholdType)
					return global::Java.Lang.Object.GetObject<global::Com.Google.I18n.Phonenumbers.ShortNumberInfo.ShortNumberCost> (JNIEnv.CallObjectMethod (Handle, id_getExpectedCostForRegion_Lcom_google_i18n_phonenumbers_Phonenumber_PhoneNumber_Ljava_lang_String_, __args), JniHandleOwnership.TransferLocalRef);
				else
					return global::Java.Lang.Object.GetObject<global::Com.Google.I18n.Phonenumbers.ShortNumberInfo.ShortNumberCost> (JNIEnv.CallNonvirtualObjectMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "getExpectedCostForRegion", "(Lcom/google/i18n/phonenumbers/Phonenumber$PhoneNumber;Ljava/lang/String;)Lcom/google/i18n/phonenumbers/ShortNumberInfo$ShortNumberCost;"), __args), JniHandleOwnership.TransferLocalRef);
			} finally {
				JNIEnv.DeleteLocalRef (native_p1);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.google.i18n.phonenumbers']/class[@name='ShortNumberInfo']/method[@name='isCarrierSpecific' and count(parameter)=1 and parameter[1][@type='com.google.i18n.phonenumbers.Phonenumber.PhoneNumber']]"
		[global::Android.Runtime.Register ("isCarrierSpecific", "(Lcom/google/i18n/phonenumbers/Phonenumber$PhoneNumber;)Z", "GetIsCarrierSpecific_Lcom_google_i18n_phonenumbers_Phonenumber_PhoneNumber_Handler")]
		public virtual unsafe bool IsCarrierSpecific (global::Com.Google.I18n.Phonenumbers.Phonenumber.PhoneNumber p0)
		{
			if (id_isCarrierSpecific_Lcom_google_i18n_phonenumbers_Phonenumber_PhoneNumber_ == IntPtr.Zero)
				id_isCarrierSpecific_Lcom_google_i18n_phonenumbers_Phonenumber_PhoneNumber_ = JNIEnv.GetMethodID (class_ref, "isCarrierSpecific", "(Lcom/google/i18n/phonenumbers/Phonenumber$PhoneNumber;)Z");
			try {
				JValue* __args = stackalloc JValue [1];
				__args [0] = new JValue (p0);

				if (((object) this).GetType () == ThresholdType)
					return JNIEnv.CallBooleanMethod (Handle, id_isCarrierSpecific_Lcom_google_i18n_phonenumbers_Phonenumber_PhoneNumber_, __args);
				else
					return JNIEnv.CallNonvirtualBooleanMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "isCarrierSpecific", "(Lcom/google/i18n/phonenumbers/Phonenumber$PhoneNumber;)Z"), __args);
			} finally {
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.google.i18n.phonenumbers']/class[@name='ShortNumberInfo']/method[@name='isEmergencyNumber' and count(parameter)=2 and parameter[1][@type='java.lang.String'] and parameter[2][@type='java.lang.String']]"
		[global::Android.Runtime.Register ("isEmergencyNumber", "(Ljava/lang/String;Ljava/lang/String;)Z", "GetIsEmergencyNumber_Ljava_lang_String_Ljava_lang_String_Handler")]
		public virtual unsafe bool IsEmergencyNumber (string p0, string p1)
		{
			if (id_isEmergencyNumber_Ljava_lang_String_Ljava_lang_String_ == IntPtr.Zero)
				id_isEmergencyNumber_Ljava_lang_String_Ljava_lang_String_ = JNIEnv.GetMethodID (class_ref, "isEmergencyNumber", "(Ljava/lang/String;Ljava/lang/String;)Z");
			IntPtr native_p0 = JNIEnv.NewString (p0);
			IntPtr native_p1 = JNIEnv.NewString (p1);
			try {
				JValue* __args = stackalloc JValue [2];
				__args [0] = new JValue (native_p0);
				__args [1] = new JValue (native_p1);

				if (((object) this).GetType () == ThresholdType)
					return JNIEnv.CallBooleanMethod (Handle, id_isEmergencyNumber_Ljava_lang_String_Ljava_lang_String_, __args);
				else
					return JNIEnv.CallNonvirtualBooleanMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "isEmergencyNumber", "(Ljava/lang/String;Ljava/lang/String;)Z"), __args);
			} finally {
				JNIEnv.DeleteLocalRef (native_p0);
				JNIEnv.DeleteLocalRef (native_p1);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.google.i18n.phonenumbers']/class[@name='ShortNumberInfo']/method[@name='isPossibleShortNumber' and count(parameter)=1 and parameter[1][@type='com.google.i18n.phonenumbers.Phonenumber.PhoneNumber']]"
		[global::Android.Runtime.Register ("isPossibleShortNumber", "(Lcom/google/i18n/phonenumbers/Phonenumber$PhoneNumber;)Z", "GetIsPossibleShortNumber_Lcom_google_i18n_phonenumbers_Phonenumber_PhoneNumber_Handler")]
		public virtual unsafe bool IsPossibleShortNumber (global::Com.Google.I18n.Phonenumbers.Phonenumber.PhoneNumber p0)
		{
			if (id_isPossibleShortNumber_Lcom_google_i18n_phonenumbers_Phonenumber_PhoneNumber_ == IntPtr.Zero)
				id_isPossibleShortNumber_Lcom_google_i18n_phonenumbers_Phonenumber_PhoneNumber_ = JNIEnv.GetMethodID (class_ref, "isPossibleShortNumber", "(Lcom/google/i18n/phonenumbers/Phonenumber$PhoneNumber;)Z");
			try {
				JValue* __args = stackalloc JValue [1];
				__args [0] = new JValue (p0);

				if (((object) this).GetType () == ThresholdType)
					return JNIEnv.CallBooleanMethod (Handle, id_isPossibleShortNumber_Lcom_google_i18n_phonenumbers_Phonenumber_PhoneNumber_, __args);
				else
					return JNIEnv.CallNonvirtualBooleanMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "isPossibleShortNumber", "(Lcom/google/i18n/phonenumbers/Phonenumber$PhoneNumber;)Z"), __args);
			} finally {
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.google.i18n.phonenumbers']/class[@name='ShortNumberInfo']/method[@name='isPossibleShortNumberForRegion' and count(parameter)=2 and parameter[1][@type='com.google.i18n.phonenumbers.Phonenumber.PhoneNumber'] and parameter[2][@type='java.lang.String']]"
		[global::Android.Runtime.Register ("isPossibleShortNumberForRegion", "(Lcom/google/i18n/phonenumbers/Phonenumber$PhoneNumber;Ljava/lang/String;)Z", "GetIsPossibleShortNumberForRegion_Lcom_google_i18n_phonenumbers_Phonenumber_PhoneNumber_Ljava_lang_String_Handler")]
		public virtual unsafe bool IsPossibleShortNumberForRegion (global::Com.Google.I18n.Phonenumbers.Phonenumber.PhoneNumber p0, string p1)
		{
			if (id_isPossibleShortNumberForRegion_Lcom_google_i18n_phonenumbers_Phonenumber_PhoneNumber_Ljava_lang_String_ == IntPtr.Zero)
				id_isPossibleShortNumberForRegion_Lcom_google_i18n_phonenumbers_Phonenumber_PhoneNumber_Ljava_lang_String_ = JNIEnv.GetMethodID (class_ref, "isPossibleShortNumberForRegion", "(Lcom/google/i18n/phonenumbers/Phonenumber$PhoneNumber;Ljava/lang/String;)Z");
			IntPtr native_p1 = JNIEnv.NewString (p1);
			try {
				JValue* __args = stackalloc JValue [2];
				__args [0] = new JValue (p0);
				__args [1] = new JValue (native_p1);

				if (((object) this).GetType () == ThresholdType)
					return JNIEnv.CallBooleanMethod (Handle, id_isPossibleShortNumberForRegion_Lcom_google_i18n_phonenumbers_Phonenumber_PhoneNumber_Ljava_lang_String_, __args);
				else
					return JNIEnv.CallNonvirtualBooleanMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "isPossibleShortNumberForRegion", "(Lcom/google/i18n/phonenumbers/Phonenumber$PhoneNumber;Ljava/lang/String;)Z"), __args);
			} finally {
				JNIEnv.DeleteLocalRef (native_p1);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.google.i18n.phonenumbers']/class[@name='ShortNumberInfo']/method[@name='isValidShortNumber' and count(parameter)=1 and parameter[1][@type='com.google.i18n.phonenumbers.Phonenumber.PhoneNumber']]"
		[global::Android.Runtime.Register ("isValidShortNumber", "(Lcom/google/i18n/phonenumbers/Phonenumber$PhoneNumber;)Z", "GetIsValidShortNumber_Lcom_google_i18n_phonenumbers_Phonenumber_PhoneNumber_Handler")]
		public virtual unsafe bool IsValidShortNumber (global::Com.Google.I18n.Phonenumbers.Phonenumber.PhoneNumber p0)
		{
			if (id_isValidShortNumber_Lcom_google_i18n_phonenumbers_Phonenumber_PhoneNumber_ == IntPtr.Zero)
				id_isValidShortNumber_Lcom_google_i18n_phonenumbers_Phonenumber_PhoneNumber_ = JNIEnv.GetMethodID (class_ref, "isValidShortNumber", "(Lcom/google/i18n/phonenumbers/Phonenumber$PhoneNumber;)Z");
			try {
				JValue* __args = stackalloc JValue [1];
				__args [0] = new JValue (p0);

				if (((object) this).GetType () == ThresholdType)
					return JNIEnv.CallBooleanMethod (Handle, id_isValidShortNumber_Lcom_google_i18n_phonenumbers_Phonenumber_PhoneNumber_, __args);
				else
					return JNIEnv.CallNonvirtualBooleanMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "isValidShortNumber", "(Lcom/google/i18n/phonenumbers/Phonenumber$PhoneNumber;)Z"), __args);
			} finally {
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.google.i18n.phonenumbers']/class[@name='ShortNumberInfo']/method[@name='isValidShortNumberForRegion' and count(parameter)=2 and parameter[1][@type='com.google.i18n.phonenumbers.Phonenumber.PhoneNumber'] and parameter[2][@type='java.lang.String']]"
		[global::Android.Runtime.Register ("isValidShortNumberForRegion", "(Lcom/google/i18n/phonenumbers/Phonenumber$PhoneNumber;Ljava/lang/String;)Z", "GetIsValidShortNumberForRegion_Lcom_google_i18n_phonenumbers_Phonenumber_PhoneNumber_Ljava_lang_String_Handler")]
		public virtual unsafe bool IsValidShortNumberForRegion (global::Com.Google.I18n.Phonenumbers.Phonenumber.PhoneNumber p0, string p1)
		{
			if (id_isValidShortNumberForRegion_Lcom_google_i18n_phonenumbers_Phonenumber_PhoneNumber_Ljava_lang_String_ == IntPtr.Zero)
				id_isValidShortNumberForRegion_Lcom_google_i18n_phonenumbers_Phonenumber_PhoneNumber_Ljava_lang_String_ = JNIEnv.GetMethodID (class_ref, "isValidShortNumberForRegion", "(Lcom/google/i18n/phonenumbers/Phonenumber$PhoneNumber;Ljava/lang/String;)Z");
			IntPtr native_p1 = JNIEnv.NewString (p1);
			try {
				JValue* __args = stackalloc JValue [2];
				__args [0] = new JValue (p0);
				__args [1] = new JValue (native_p1);

				if (((object) this).GetType () == ThresholdType)
					return JNIEnv.CallBooleanMethod (Handle, id_isValidShortNumberForRegion_Lcom_google_i18n_phonenumbers_Phonenumber_PhoneNumber_Ljava_lang_String_, __args);
				else
					return JNIEnv.CallNonvirtualBooleanMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "isValidShortNumberForRegion", "(Lcom/google/i18n/phonenumbers/Phonenumber$PhoneNumber;Ljava/lang/String;)Z"), __args);
			} finally {
				JNIEnv.DeleteLocalRef (native_p1);
			}
		}
	}
}
