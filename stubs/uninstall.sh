#!/bin/sh
# Stand-in for the program's uninstaller: removes what stubs/install.sh registered and laid.
rm -rf "@REG@/microsoft/themes" "@REG@/wow6432node/syveto b" "@REG@/florascreensaver" "@DIR@" "@IMG@"
echo "uninstalled @DIR@"
