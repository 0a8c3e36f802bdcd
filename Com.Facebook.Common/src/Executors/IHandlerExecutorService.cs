/*
 * Binds the Java interface HandlerExecutorService on top of the bound ScheduledExecutorService,
 * adding one boolean property and one parameterless void method.
 */
using Android.Runtime;

namespace Com.Facebook.Common.Executors
{
	/// <java-name>com/facebook/common/executors/HandlerExecutorService</java-name>
	[Register ("com/facebook/common/executors/HandlerExecutorService", "", "Com.Facebook.Common.Executors.IHandlerExecutorServiceInvoker")]
	public partial interface IHandlerExecutorService : global::Java.Util.Concurrent.IScheduledExecutorService {
		/// <summary>
		/// Only isHandlerThread, with signature ()Z, is bound, so the property is read-only from
		/// C#.
		/// </summary>
		bool IsHandlerThread {
			[Register ("isHandlerThread", "()Z", "GetIsHandlerThreadHandler:Com.Facebook.Common.Executors.IHandlerExecutorServiceInvoker, Fresco.Core")]
			get;
		}

		[Register ("quit", "()V", "GetQuitHandler:Com.Facebook.Common.Executors.IHandlerExecutorServiceInvoker, Fresco.Core")]
		void Quit ();
	}
}
