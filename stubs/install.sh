#!/bin/sh
# Stand-in for the Windows installer, which is not rebuilt. It lays the default content (the
# default list, and its pictures, blank placeholders, into the theme's image folder), the
# update checker and the uninstaller (stand-ins from this folder) into an install folder and
# registers that folder in Mono's registry (MONO_REGISTRY_PATH, else Mono's machine store) under
# the keys the program reads.
# Usage: install.sh [install folder] [update address]
set -e
here=$(cd "$(dirname "$0")" && pwd)
bin="$here/../src/FloraScreensaver/bin/Debug/net48"
dir=${1:-${XDG_DATA_HOME:-$HOME/.local/share}/belbenex Flora}
mkdir -p "$dir"
dir=$(cd "$dir" && pwd)
url=${2:-$(sed -n 's:.*<value>\(http.*version.txt\)</value>.*:\1:p' "$bin/FloraScreensaver.exe.config")}
# frmMain.ImageFolder under Mono: CommonApplicationData is /usr/share.
img="/usr/share/Microsoft/Bliss Slideshow/Themes"
reg=${MONO_REGISTRY_PATH:-/usr/share/.mono/registry}/LocalMachine/software

mkdir -p "$dir/update" "$img"
cp "$bin/config.xml" "$dir/config.xml"
for name in flora1 flora2; do cp "$here/../src/FloraScreensaver/Resources/blank.png" "$img/$name.png"; done
sed "s|@URL@|$url|" "$here/AddInUpgradeChecker.sh" > "$dir/update/AddInUpgradeChecker.exe"
sed "s|@REG@|$reg|g; s|@DIR@|$dir|g; s|@IMG@|$img|g" "$here/uninstall.sh" > "$dir/uninstall.exe"
chmod +x "$dir/update/AddInUpgradeChecker.exe" "$dir/uninstall.exe"
# The program's update address (Properties.Settings.UpdateURL).
sed -i "s|<value>http.*version.txt</value>|<value>$url</value>|" "$bin/FloraScreensaver.exe.config"

value() {
	mkdir -p "$reg/$1"
	printf '<values>\n<value name="%s"\ntype="string">%s</value>\n</values>\n' "$2" "$dir" > "$reg/$1/values.xml"
}
value microsoft/themes InstallPath
value "wow6432node/syveto b/themes" DefaultContentFolder
value florascreensaver Path
echo "installed in $dir"
