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
		/// On a missing key or any failure, including a missing Path value, this shows the
		/// reinstall message, requests exit and returns an empty string. Application.Exit does not
		/// stop this method, so callers still get the empty result.
		/// </summary>
		public static string ReadInstallPath() {
			RegistryKey registryKey = Registry.LocalMachine;
			try {
				registryKey = registryKey.OpenSubKey("SOFTWARE\\" +  FloraScreensaver.Module.ApplicationName, false);
				if (registryKey == null) {
					FloraScreensaver.Module.ShowMessage(Resources.PlsReinst);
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
		private static ImageLayout2 bgL = ImageLayout2.Default;
		private static TransitionKind tE = TransitionKind.Default;
		public static ImageLayout2 Layout {
			get { 
				// Default doubles as the not-yet-loaded marker. Unknown stored numbers fall back
				// to Tile.
				if (bgL == ImageLayout2.Default) {
					int setting = FloraScreensaver.Properties.Settings.Default.BackgroundImageLayout;
					switch (setting) {
						case 1:
							bgL = ImageLayout2.Tile;
							break;
						case 2:
							bgL = ImageLayout2.Center;
							break;
						case 3:
							bgL = ImageLayout2.Stretch;
							break;
						case 4:
							bgL = ImageLayout2.Zoom;
							break;
						case 5:
							bgL = ImageLayout2.None;
							break;
						default:
							bgL = ImageLayout2.Tile;
							break;
					}
				}
				return bgL;
			}
			// The stored number is the enum value, which matches the switch cases above, so
			// reordering the enum changes the meaning of saved settings.
			set { FloraScreensaver.Properties.Settings.Default.BackgroundImageLayout = (int)value;  bgL = value; }
		}
		public static TransitionKind Transition {
			get {
				if (tE == TransitionKind.Default) {
					int setting = FloraScreensaver.Properties.Settings.Default.TransitionEffect;
					switch (setting) {
						case 1:
							tE = TransitionKind.None;
							break;
						case 2:
							tE = TransitionKind.Fade;
							break;
						case 3:
							tE = TransitionKind.SlideUp;
							break;
						case 4:
							tE = TransitionKind.SlideLeft;
							break;
						case 5:
							tE = TransitionKind.Random;
							break;
						case 6:
							tE = TransitionKind.SlideRight;
							break;
						case 7:
							tE = TransitionKind.SlideDown;
							break;
						default:
							tE = TransitionKind.None;
							break;
					}
				}
				return tE;
			}
			// Enum values 1 to 7 must stay aligned with the cases above.
			set { FloraScreensaver.Properties.Settings.Default.TransitionEffect = (int)value;  tE = value; }
		}
		private static int iCIS = -1;
		public static int ImageChangeInterval {
			get {
				// -1 marks the value as not yet loaded.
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
				// Any stored value other than 1 reads as false.
				return rO == 1;
			}
			set { FloraScreensaver.Properties.Settings.Default.RandomOrder = value ? 1 : 0; rO = FloraScreensaver.Properties.Settings.Default.RandomOrder; }
		}
		/// <summary>
		/// Makes the next get of each property re-read the settings.
		/// </summary>
		public static void ResetCache() {
            rO = -1;
            iCIS = -1;
            tE = TransitionKind.Default;
            bgL = ImageLayout2.Default;
        }
		public enum ImageLayout2 {
			Default,
			Tile,
			Center,
			Stretch,
			Zoom,
			None,
		}
		public enum TransitionKind {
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
