/*
 * Exposes the Java callback interface com.facebook.datasource.DataSubscriber to C#, with its type
 * parameter T recorded only in an attribute. Java calls into these methods through the invoker
 * class named in the attributes, and each call receives the notifying data source.
 */
using System;
using Android.Runtime;
using Java.Interop;
using Com.Facebook.Datasource;

namespace Com.Facebook.Datasource {
	[global::Android.Runtime.RegisterAttribute ("com/facebook/datasource/DataSubscriber", "", "Com.Facebook.Datasource.IDataSubscriberInvoker")]
	[global::Java.Interop.JavaTypeParameters (new string [] {"T"})]
	public partial interface IDataSubscriber : global::Android.Runtime.IJavaObject, global::System.IDisposable {
		
		// The JNI signature takes one DataSource and returns void; the last string names the
		// handler getter the runtime uses to route Java calls here.
		[Register ("onCancellation", "(Lcom/facebook/datasource/DataSource;)V", "GetOnCancellation_Lcom_facebook_datasource_DataSource_Handler:Com.Facebook.Datasource.IDataSubscriberInvoker, Fresco.Core")]
		void OnCancellation (Com.Facebook.Datasource.IDataSource p0);
		
		// The data source is the only argument, so any failure detail has to be read from p0.
		[Register ("onFailure", "(Lcom/facebook/datasource/DataSource;)V", "GetOnFailure_Lcom_facebook_datasource_DataSource_Handler:Com.Facebook.Datasource.IDataSubscriberInvoker, Fresco.Core")]
		void OnFailure (Com.Facebook.Datasource.IDataSource p0);
		
		// Registered like the other callbacks.
		[Register ("onNewResult", "(Lcom/facebook/datasource/DataSource;)V", "GetOnNewResult_Lcom_facebook_datasource_DataSource_Handler:Com.Facebook.Datasource.IDataSubscriberInvoker, Fresco.Core")]
		void OnNewResult (Com.Facebook.Datasource.IDataSource p0);
		
		// Same single-DataSource, void shape as the others.
		[Register ("onProgressUpdate", "(Lcom/facebook/datasource/DataSource;)V", "GetOnProgressUpdate_Lcom_facebook_datasource_DataSource_Handler:Com.Facebook.Datasource.IDataSubscriberInvoker, Fresco.Core")]
		void OnProgressUpdate (Com.Facebook.Datasource.IDataSource p0);
	}
}
