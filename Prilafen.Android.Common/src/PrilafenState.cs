/*
 * Keeps the app's flow state, the legal-acceptance time and two pending-service markers in small
 * files under the settings path, doing each read and write inside a Task started with
 * Task.Factory.StartNew. The state is stored as one byte holding a State value. The legal time is
 * stored as invariant-culture UTF-8 text and cached in memory. Fetch first migrates the older
 * state file, then picks a State from which files exist. The launch and onboarding markers each
 * hold one service name in a separate file. Callers should await a write before fetching, or the
 * fetch may read the previous contents.
 */
using System;

using Android.Content;

using System.IO;
using Prilafen.Framework;
using System.Threading.Tasks;

namespace Prilafen.Android.Common
{
	public static class PrilafenState
	{
		public enum State
		{
			None,
			TutorialLegalAndOnboarding,
			Tutorial,
			Legal,
			OnboardingStart,
			OnboardingNew,
			OnboardingFinished,
			LaunchServiceSettings,
			SettingsRestored,
			ServiceDelayedActivationAfterRestart
		}

		public static class LegalTimestamp
		{
			/// <summary>
			/// -1 means the file has not been read yet; long.MaxValue means there is no accepted
			/// time, whether the file is missing, removed or unreadable.
			/// </summary>
			private static long _acceptedTime = -1;

			public static long GetTime(Context c)
			{
				// Once a value is cached the file is not read again, so only changes made through
				// SetTime and RemoveTime are seen here.
				if (_acceptedTime != -1)
					return _acceptedTime;

				_acceptedTime = GetTimeInternal(c);
				return _acceptedTime;
			}

			public static void RemoveTime(Context c)
			{
				try
				{
					string file = GetLocation(c);

					if (System.IO.File.Exists(file))
						System.IO.File.Delete(file);
				}
				catch (Exception x)
				{
					Prilafen.Framework.Utils.DebugPrint("Failed to remove legal time: " + x);
				}

				// The cache is set even when the delete failed, so later GetTime calls return
				// long.MaxValue without touching the file.
				_acceptedTime = long.MaxValue;
			}

			private static void SetTime(Context c, long time)
			{
				// The cache is updated before the file write.
				_acceptedTime = time;
				WriteTime(c, _acceptedTime);
			}

			private static void WriteTime(Context c, long time)
			{
				// Invariant culture keeps the text parseable by GetTimeInternal whatever the
				// device locale is.
				string value = time.ToString(System.Globalization.CultureInfo.InvariantCulture);

				byte[] bytes = System.Text.Encoding.UTF8.GetBytes(value);

				System.IO.File.WriteAllBytes(GetLocation(c), bytes);
			}

			public static Task WriteTime(Context c)
			{
				return Task.Factory.StartNew(() =>
					{
						long time = Time.GetNowUnixTimestamp();
						SetTime(c, time);
					});
			}

			private static long GetTimeInternal(Context c)
			{
				try
				{
					string loc = GetLocation(c);
					if (System.IO.File.Exists(loc))
					{
						byte[] bytes = System.IO.File.ReadAllBytes(loc);

						string value = System.Text.Encoding.UTF8.GetString(bytes);

						// Empty or non-numeric contents throw here, so the catch deletes the file
						// and the caller gets long.MaxValue.
						return long.Parse(value, System.Globalization.CultureInfo.InvariantCulture);
					}
				}
				catch (Exception x)
				{
					Prilafen.Framework.Utils.DebugPrint("Failed to get legal time: " + x);
					RemoveTime(c);
				}

				return long.MaxValue;
			}

			public static string GetLocation(Context c)
			{
				return Path.Combine(AndroidPlatform.GetSettingsPath(c), "LegalTimestamp.txt");
			}
		}

		/// <summary>
		/// Older file name; Fetch adopts its contents as the state file.
		/// </summary>
		private static string GetLocationOld(Context c)
		{
			return Path.Combine(AndroidPlatform.GetSettingsPath(c), "TutorialIntroduction.txt");
		}

		private static string GetLocation(Context c)
		{
			return Path.Combine(AndroidPlatform.GetSettingsPath(c), "PrilafenState.txt");
		}

		public static Task<State> Fetch(Context c)
		{
			return Task<State>.Factory.StartNew(() =>
				{
					string loc = GetLocation(c);

					string locOld = GetLocationOld(c);

					if (System.IO.File.Exists(locOld))
					{
						Utils.DebugPrint("Moving old state system to new PrilafenState system...");
						try
						{
							// File.Move throws if the new file already exists, so with both files
							// present the fallback below overwrites the new file with State.None
							// and deletes the old one.
							System.IO.File.Move(locOld, loc);
						}
						catch (Exception x)
						{
							Utils.DebugPrint("Failed to move old system over. Will write new PrilafenState system... :" + x);

							try
							{
								System.IO.File.WriteAllBytes(loc, new byte[]{ (byte)State.None });

								try
								{
									System.IO.File.Delete(locOld);
								}
								catch(Exception xxx)
								{
									Utils.DebugPrint("Failed to delete old location: " + xxx);
								}
							}
							catch(Exception xx)
							{
								Utils.DebugPrint("Failed to move old system over, and failed to write new PrilafenState system: " + xx);
							}
						}
					}

					if (System.IO.File.Exists(loc))
					{
						// The legal check comes before the stored byte, so even a finished
						// onboarding reports Legal when the timestamp file is missing.
						if (!System.IO.File.Exists(LegalTimestamp.GetLocation(c)))
						{
							return State.Legal;
						}
						else
						{
							byte[] bytes = System.IO.File.ReadAllBytes(loc);

							// An empty state file falls through and yields State.None.
							if (bytes != null && bytes.Length > 0)
							{
								// The first byte is cast directly; the defined values are 0
								// through 9, and any other byte gives an unnamed State value.
								return (State)bytes[0];
							}
						}
					}
					else
					{
						// No state file at all means the full first-run flow.
						return State.TutorialLegalAndOnboarding;
					}

					return State.None;
				});
		}

		public static class ServiceLaunch
		{
			private static string GetServiceThatNeedsSetupLocation()
			{
				// Unlike the state files, this path comes from Platform.GetSettingsPath() with no
				// Context.
				return System.IO.Path.Combine(Platform.GetSettingsPath(), "LaunchService.txt");
			}

			public static Task<string> GetServiceThatNeedsSetup()
			{
				return Task<string>.Factory.StartNew(() =>
					{
						var location = GetServiceThatNeedsSetupLocation();

						try
						{
							if (System.IO.File.Exists(location))
							{
								return System.Text.Encoding.UTF8.GetString(System.IO.File.ReadAllBytes(location));
							}
						}
						catch (Exception x)
						{
							Prilafen.Framework.Utils.DebugPrint("Problem getting service that needs setup (plugin launch): " + x);
							System.IO.File.Delete(location);
						}

						// Null means no marker file exists or it could not be read.
						return null;
					});
			}

			public static Task SetServiceThatNeedsSetup(string serviceName)
			{
				return Task.Factory.StartNew(() =>
					{
						System.IO.File.WriteAllBytes(GetServiceThatNeedsSetupLocation(), System.Text.Encoding.UTF8.GetBytes(serviceName));
					});
			}

			public static Task KillServiceThatNeedsSetup()
			{
				return Task.Factory.StartNew(() =>
					{
						try
						{
							// Any failure to delete is swallowed, so the returned task completes
							// normally either way.
							System.IO.File.Delete(GetServiceThatNeedsSetupLocation());
						}
						catch
						{
						}
					});
			}
		}

		public static class Onboarding
		{
			/// <summary>
			/// The dialog cannot be dismissed by back or outside touch, so the user must answer yes
			/// or no.
			/// </summary>
			public static global::Android.App.AlertDialog BuildSetupCancelDialog(Service service, global::Android.App.Activity activity)
			{
				global::Android.App.AlertDialog.Builder builder = new global::Android.App.AlertDialog.Builder(activity);

				builder.SetTitle(Resource.String.tutorial_cancel_service_dialog_title);

				builder.SetMessage(Resource.String.tutorial_cancel_service_dialog_message);

				builder.SetCancelable(false);

				builder.SetPositiveButton(Resource.String.prilafen_yes, async (sender, e) =>
					{
						try
						{
							// Unregistering and saving sit in separate try blocks, so a failure to
							// unregister still lets the save run.
							ServiceManager.Unregister(service);
						}
						catch(Exception x)
						{
							Utils.DebugPrint("Failed to unregister service on cancel dialog: " + x);
						}

						try
						{
							ServiceManager.RegisteredServicesDatabase.SaveAllRegistered();
						}
						catch(Exception x)
						{
							Utils.DebugPrint("Failed to save all registered services on cancel dialog: " + x);
						}

						// This resolves to Onboarding.KillServiceThatNeedsSetup, removing the
						// onboarding marker, not the launch one, and the marker is gone before the
						// activity finishes.
						await KillServiceThatNeedsSetup();

						// Result code 5 is returned to the calling activity before it closes.
						activity.SetResult((global::Android.App.Result)5);
						activity.Finish();
					});
				
				// No only closes the dialog, leaving the service registered and the marker in
				// place.
				builder.SetNegativeButton(Resource.String.prilafen_no, (sender, e) =>
					{
					});

				return builder.Create();
			}

			/// <summary>
			/// This dialog only informs; its OK button does nothing beyond closing it.
			/// </summary>
			public static global::Android.App.AlertDialog BuildAddServiceCancelDialogWarning(global::Android.App.Activity activity)
			{
				global::Android.App.AlertDialog.Builder builder = new global::Android.App.AlertDialog.Builder(activity);

				builder.SetTitle(Resource.String.tutorial_cancel_add_service_dialog_title);

				builder.SetMessage(Resource.String.tutorial_cancel_add_service_dialog_message);

				builder.SetCancelable(false);

				builder.SetPositiveButton(Resource.String.prilafen_ok, (sender, e) =>
					{
					});

				return builder.Create();
			}

			private static string GetServiceThatNeedsSetupLocation()
			{
				// The file is separate from the launch marker, so both markers can be set or
				// cleared independently.
				return System.IO.Path.Combine(Platform.GetSettingsPath(), "OnboardingService.txt");
			}

			public static Task<string> GetServiceThatNeedsSetup()
			{
				return Task<string>.Factory.StartNew(() =>
					{
						var location = GetServiceThatNeedsSetupLocation();

						try
						{
							if (System.IO.File.Exists(location))
							{
								return System.Text.Encoding.UTF8.GetString(System.IO.File.ReadAllBytes(location));
							}
						}
						catch (Exception x)
						{
							Prilafen.Framework.Utils.DebugPrint("Problem getting service that needs setup (tutorial): " + x);
							System.IO.File.Delete(location);
						}

						return null;
					});
			}

			public static Task SetServiceThatNeedsSetup(string serviceName)
			{
				return Task.Factory.StartNew(() =>
					{
						System.IO.File.WriteAllBytes(GetServiceThatNeedsSetupLocation(), System.Text.Encoding.UTF8.GetBytes(serviceName));
					});
			}

			public static Task KillServiceThatNeedsSetup()
			{
				return Task.Factory.StartNew(() =>
					{
						try
						{
							System.IO.File.Delete(GetServiceThatNeedsSetupLocation());
						}
						catch
						{
						}
					});
			}
		}

		/// <summary>
		/// The whole file is overwritten with one byte; every State value fits in a byte.
		/// </summary>
		public static Task Write(Context c, State state)
		{
			return Task.Factory.StartNew(() =>
				{
					System.IO.File.WriteAllBytes(GetLocation(c), new byte[] {(byte)state});
				});
		}
	}
}
