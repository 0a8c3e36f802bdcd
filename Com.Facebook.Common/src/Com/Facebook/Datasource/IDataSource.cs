/*
 * Binds the generic Java interface DataSource. The JavaTypeParameters attribute records its type
 * parameter T, which is erased in C#, so Result comes back as Java.Lang.Object and callers must
 * cast it. State is exposed through read-only properties, each bound to one Java getter, and Close
 * and Subscribe are the only methods.
 */
using System;
using Android.Runtime;

namespace Com.Facebook.Datasource
{

	/// <java-name>com/facebook/datasource/DataSource</java-name>
	[Register ("com/facebook/datasource/DataSource", "", "Com.Facebook.Datasource.IDataSourceInvoker")]
	[global::Java.Interop.JavaTypeParameters (new string [] { "T" })]
	public partial interface IDataSource : global::Android.Runtime.IJavaObject, IDisposable
	{

		global::Java.Lang.Throwable FailureCause {
			[Register ("getFailureCause", "()Ljava/lang/Throwable;", "GetGetFailureCauseHandler:Com.Facebook.Datasource.IDataSourceInvoker, Fresco.Core")]
			get;
		}

		// Boolean getters in this interface use JNI return type Z, and each maps to a plain C#
		// bool.
		bool HasFailed {
			[Register ("hasFailed", "()Z", "GetHasFailedHandler:Com.Facebook.Datasource.IDataSourceInvoker, Fresco.Core")]
			get;
		}

		bool HasResult {
			[Register ("hasResult", "()Z", "GetHasResultHandler:Com.Facebook.Datasource.IDataSourceInvoker, Fresco.Core")]
			get;
		}

		bool IsClosed {
			[Register ("isClosed", "()Z", "GetIsClosedHandler:Com.Facebook.Datasource.IDataSourceInvoker, Fresco.Core")]
			get;
		}

		bool IsFinished {
			[Register ("isFinished", "()Z", "GetIsFinishedHandler:Com.Facebook.Datasource.IDataSourceInvoker, Fresco.Core")]
			get;
		}

		float Progress {
			[Register ("getProgress", "()F", "GetGetProgressHandler:Com.Facebook.Datasource.IDataSourceInvoker, Fresco.Core")]
			get;
		}

		// getResult is typed java/lang/Object because T is erased; a caller must cast or convert
		// the value to the bound type it expects.
		global::Java.Lang.Object Result {
			[Register ("getResult", "()Ljava/lang/Object;", "GetGetResultHandler:Com.Facebook.Datasource.IDataSourceInvoker, Fresco.Core")]
			get;
		}

		// Bound with signature ()Z, so this Close returns a bool to the caller rather than void.
		[Register ("close", "()Z", "GetCloseHandler:Com.Facebook.Datasource.IDataSourceInvoker, Fresco.Core")]
		bool Close ();

		// Both arguments are Java interface bindings, so any C# object passed for either must be a
		// Java.Lang.Object subclass to cross the boundary.
		[Register ("subscribe", "(Lcom/facebook/datasource/DataSubscriber;Ljava/util/concurrent/Executor;)V", "GetSubscribe_Lcom_facebook_datasource_DataSubscriber_Ljava_util_concurrent_Executor_Handler:Com.Facebook.Datasource.IDataSourceInvoker, Fresco.Core")]
		void Subscribe (global::Com.Facebook.Datasource.IDataSubscriber p0, global::Java.Util.Concurrent.IExecutor p1);

	}
}
