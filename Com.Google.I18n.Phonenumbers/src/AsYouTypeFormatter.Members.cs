using System;
using Android.Runtime;

namespace Com.Google.I18n.Phonenumbers
{
	public partial class AsYouTypeFormatter
	{
		// Metadata.xml XPath method reference: path="/api/package[@name='com.google.i18n.phonenumbers']/class[@name='AsYouTypeFormatter']/method[@name='inputDigit' and count(parameter)=1 and parameter[1][@type='char']]"
		[global::Android.Runtime.Register ("inputDigit", "(C)Ljava/lang/String;", "GetInputDigit_CHandler")]
		public virtual unsafe string InputDigit (char p0)
		{
			if (id_inputDigit_C == IntPtr.Zero)
				id_inputDigit_C = JNIEnv.GetMethodID (class_ref, "inputDigit", "(C)Ljava/lang/String;");
			try {
				JValue* __args = stackalloc JValue [1];
				__args [0] = new JValue (p0);

				if (((object) this).GetType () == ThresholdType)
					return JNIEnv.GetString (JNIEnv.CallObjectMethod (Handle, id_inputDigit_C, __args), JniHandleOwnership.TransferLocalRef);
				else
					return JNIEnv.GetString (JNIEnv.CallNonvirtualObjectMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "inputDigit", "(C)Ljava/lang/String;"), __args), JniHandleOwnership.TransferLocalRef);
			} finally {
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.google.i18n.phonenumbers']/class[@name='AsYouTypeFormatter']/method[@name='inputDigitAndRememberPosition' and count(parameter)=1 and parameter[1][@type='char']]"
		[global::Android.Runtime.Register ("inputDigitAndRememberPosition", "(C)Ljava/lang/String;", "GetInputDigitAndRememberPosition_CHandler")]
		public virtual unsafe string InputDigitAndRememberPosition (char p0)
		{
			if (id_inputDigitAndRememberPosition_C == IntPtr.Zero)
				id_inputDigitAndRememberPosition_C = JNIEnv.GetMethodID (class_ref, "inputDigitAndRememberPosition", "(C)Ljava/lang/String;");
			try {
				JValue* __args = stackalloc JValue [1];
				__args [0] = new JValue (p0);

				if (((object) this).GetType () == ThresholdType)
					return JNIEnv.GetString (JNIEnv.CallObjectMethod (Handle, id_inputDigitAndRememberPosition_C, __args), JniHandleOwnership.TransferLocalRef);
				else
					return JNIEnv.GetString (JNIEnv.CallNonvirtualObjectMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "inputDigitAndRememberPosition", "(C)Ljava/lang/String;"), __args), JniHandleOwnership.TransferLocalRef);
			} finally {
			}
		}
	}
}
