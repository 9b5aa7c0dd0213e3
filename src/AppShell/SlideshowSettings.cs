/*
 * Reads the install path from the local-machine registry and exposes slideshow settings backed by
 * Settings.Default, caching each value in a static field on first read. Each cache holds a
 * sentinel (the Default enum member or -1) until loaded. Setters write both the setting and the
 * cache, and ResetCache restores the sentinels so the next read reloads.
 */
using System.Data;
using System.IO;
using System.Windows.Forms;
using FloraScreensaver.Properties;
using Microsoft.Win32;
using System.Reflection;

namespace AppShell {
	class SlideshowSettings {
		public SlideshowSettings() { }
		public static RegistryKey MachineKey = null;
		public static RegistryKey FallbackKey = null;
		/// <summary>
		/// Opens SOFTWARE\ plus the application name read-only and returns its Path value. If the
		/// key is missing, or any step throws (a missing Path makes ToString throw on null), it
		/// shows the reinstall message, calls Application.Exit and returns an empty string.
		/// </summary>
		public static string ReadInstallPath() {
			RegistryKey registryKey = Registry.LocalMachine;
			try {
				registryKey = registryKey.OpenSubKey("SOFTWARE\\" +  FloraScreensaver.Module.ApplicationName, false);
				if (registryKey == null) {
					FloraScreensaver.Module.ShowMessage(Resources.PlsReinst);
					// Application.Exit does not end this method, so control reaches the
					// empty-string return.
					Application.Exit();
				} else {
					using (registryKey) {
						return registryKey.GetValue("Path").ToString();
					}
				}
			} catch {
				FloraScreensaver.Module.ShowMessage(Resources.PlsReinst);
				Application.Exit();
			}
			return string.Empty;
		}
		private static ImageLayoutMode bgL = ImageLayoutMode.Default;
		private static TransitionEffect tE = TransitionEffect.Default;
		public static ImageLayoutMode Layout {
			get { 
				// Stored values 1 to 5 map to Tile through None, and any other value, 0 included,
				// gives Tile.
				if (bgL == ImageLayoutMode.Default) {
					int setting = FloraScreensaver.Properties.Settings.Default.BackgroundImageLayout;
					switch (setting) {
						case 1:
							bgL = ImageLayoutMode.Tile;
							break;
						case 2:
							bgL = ImageLayoutMode.Center;
							break;
						case 3:
							bgL = ImageLayoutMode.Stretch;
							break;
						case 4:
							bgL = ImageLayoutMode.Zoom;
							break;
						case 5:
							bgL = ImageLayoutMode.None;
							break;
						default:
							bgL = ImageLayoutMode.Tile;
							break;
					}
				}
				return bgL;
			}
			// The enum's ordinal matches the switch numbering, so Zoom is saved as 4 and read back
			// as Zoom.
			set { FloraScreensaver.Properties.Settings.Default.BackgroundImageLayout = (int)value;  bgL = value; }
		}
		public static TransitionEffect Transition {
			get {
				if (tE == TransitionEffect.Default) {
					int setting = FloraScreensaver.Properties.Settings.Default.TransitionEffect;
					// Values 1 to 7 follow the enum's ordinals, and anything else gives None.
					switch (setting) {
						case 1:
							tE = TransitionEffect.None;
							break;
						case 2:
							tE = TransitionEffect.Fade;
							break;
						case 3:
							tE = TransitionEffect.SlideUp;
							break;
						case 4:
							tE = TransitionEffect.SlideLeft;
							break;
						case 5:
							tE = TransitionEffect.Random;
							break;
						case 6:
							tE = TransitionEffect.SlideRight;
							break;
						case 7:
							tE = TransitionEffect.SlideDown;
							break;
						default:
							tE = TransitionEffect.None;
							break;
					}
				}
				return tE;
			}
			set { FloraScreensaver.Properties.Settings.Default.TransitionEffect = (int)value;  tE = value; }
		}
		private static int iCIS = -1;
		public static int ImageChangeInterval {
			get {
				if (iCIS == -1) {
					iCIS = FloraScreensaver.Properties.Settings.Default.ImageChangeIntervalSecs;
				}
				return iCIS;
			}
			set { FloraScreensaver.Properties.Settings.Default.ImageChangeIntervalSecs = value;  iCIS = value; }
		}
		private static int rO = -1;
		public static bool RandomOrder {
			get {
				if (rO == -1) {
					rO = FloraScreensaver.Properties.Settings.Default.RandomOrder;
				}
				// Only a stored 1 counts as true.
				return rO == 1;
			}
			// Reading the setting back keeps the cache at 0 or 1.
			set { FloraScreensaver.Properties.Settings.Default.RandomOrder = value ? 1 : 0; rO = FloraScreensaver.Properties.Settings.Default.RandomOrder; }
		}
		/// <summary>
		/// Call this after Settings.Default changes by other means, or the getters keep returning
		/// stale cached values.
		/// </summary>
		public static void ResetCache() {
            rO = -1;
            iCIS = -1;
            tE = TransitionEffect.Default;
            bgL = ImageLayoutMode.Default;
        }
		/// <summary>
		/// Default is the cache's not-loaded sentinel, not a stored layout.
		/// </summary>
		public enum ImageLayoutMode {
			Default,
			Tile,
			Center,
			Stretch,
			Zoom,
			None,
		}
		public enum TransitionEffect {
			Default,
			None,
			Fade,
			SlideUp,
			SlideLeft,
			Random,
			SlideRight,
			SlideDown,
		}
	}
}
